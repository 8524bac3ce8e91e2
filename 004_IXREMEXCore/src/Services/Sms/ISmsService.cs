/*
 * Declares one async read of an SMS from the inbox, returned as a string.
 */
using System.Threading.Tasks;

namespace IXREMEX.Core.Services.Sms
{
    public interface ISmsService
    {
        Task<string> ReadSmsFromInbox();
    }
}
