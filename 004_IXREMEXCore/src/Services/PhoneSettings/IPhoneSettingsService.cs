/*
 * Declares one synchronous call to open the device's GPS settings.
 */
namespace IXREMEX.Core.Services.PhoneSettings
{
    public interface IPhoneSettingsService
    {
        void OpenGpsSettings();
    }
}
