/*
 * Declares a setter and getter for the base URL address string.
 */
namespace IXREMEX.Core.Services.Settings
{
    public interface ISettingsService
    {
        void SetBaseUrlAddress(string url);

        string GetBaseUrlAddress();
    }
}
