/*
 * Declares device hooks: closing the app and reading a device id string, both synchronous.
 */
namespace IXREMEX.Core.Services.Device
{
    public interface IDeviceService
    {
        void CloseApp();

        string GetDeviceId();
    }
}
