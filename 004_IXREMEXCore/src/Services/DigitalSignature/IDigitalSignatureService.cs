/*
 * Declares sending PDF bytes to a signing service at the given URL, with a string as the result.
 */
using System.Threading.Tasks;

namespace IXREMEX.Core.Services.DigitalSignature
{
    public interface IDigitalSignatureService
    {
        Task<string> SendFileToSign(byte[] pdfBytes, string urlSureact);
    }
}
