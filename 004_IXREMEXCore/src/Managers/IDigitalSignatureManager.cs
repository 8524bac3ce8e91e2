using IXREMEX.Core.Dto;
using System.Threading.Tasks;

namespace IXREMEX.Core.Managers
{
    /// <summary>
    /// Sends a PDF to the signing service and returns its status and signing link.
    /// </summary>
    public interface IDigitalSignatureManager
    {
        Task<DigitalSignRespondeModel> SignFile(byte[] file);
    }
}
