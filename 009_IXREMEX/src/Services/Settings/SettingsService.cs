/*
 * Holds the base URL in memory; it stays null until SetBaseUrlAddress runs, as
 * LoginService.GetUrlToApply does.
 */
using IXREMEX.Core.Services.Settings;

namespace IXREMEX.Services.Settings
{
    public class SettingsService : ISettingsService
    {
        private string _baseAddress;

        public string GetBaseUrlAddress()
        {
            return _baseAddress;
        }

        public void SetBaseUrlAddress(string url)
        {
            _baseAddress = url;
        }
    }
}
