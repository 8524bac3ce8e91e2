/*
 * Looks strings up by key in the generated Properties.Resources table, optionally for a given
 * culture, and returns an empty string instead of null when no entry matches.
 */
using Quatadex.Mobile.Core.Resources;
using System.Globalization;
using IXREMEX.Properties;

namespace IXREMEX.Resources
{
    public class ResourceManager : IResourceManager
    {
        public string GetResource(string key)
        {
            return Properties.Resources.ResourceManager.GetString(key) ?? string.Empty;
        }

        public string GetResource(string key, CultureInfo cultureInfo)
        {
            return Properties.Resources.ResourceManager.GetString(key, cultureInfo) ?? string.Empty;
        }
    }
}
