/*
 * Answers the SMS inbox read with null itself rather than a Task, so awaiting the result throws.
 */
using IXREMEX.Core.Services.Sms;
using System.Threading.Tasks;

namespace IXREMEX.Services.Sms
{
    public class SmsService : ISmsService
    {
        Task<string> ISmsService.ReadSmsFromInbox()
        {
            return null;
        }
    }
}
