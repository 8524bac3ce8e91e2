/*
 * Declares string resource lookup by key, optionally for a given CultureInfo.
 */
using System.Globalization;

namespace Quatadex.Mobile.Core.Resources
{
    public interface IResourceManager
    {
        string GetResource(string key);
        string GetResource(string key, CultureInfo cultureInfo);
    }
}
