/*
 * Declares one synchronous call to open the phone dialer for a number string.
 */
namespace IXREMEX.Core.Services.PhoneDialer
{
    public interface IPhoneDialerService
    {
        void OpenPhoneDialer(string phoneNumber);
    }
}
