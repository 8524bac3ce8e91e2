/*
 * Declares retrieval of ApplicationSettings-derived settings for the current environment or a
 * named one.
 */
namespace Quatadex.Mobile.Core.Settings
{
    public interface ISettingsFactory<TSettings> where TSettings : ApplicationSettings, new()
    {
        TSettings GetSettings();
        TSettings GetSettingsFor(string environment);
        string GetCurrentEnvironment();
    }
}
