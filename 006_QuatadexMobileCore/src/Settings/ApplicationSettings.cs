/*
 * Holds the current environment's key-value settings beside the Default ones, plus a language
 * settings map, and answers key lookups from the first two.
 */
using System.Collections.Generic;

namespace Quatadex.Mobile.Core.Settings
{
    /// <summary>
    /// Values of one environment, falling back to the Default environment's values.
    /// </summary>
    public class ApplicationSettings
    {
        private Dictionary<string, string> _values = new Dictionary<string, string>();
        private Dictionary<string, string> _defaults = new Dictionary<string, string>();
        private Dictionary<string, Dictionary<string, string>> _languageSettings = new Dictionary<string, Dictionary<string, string>>();

        public void SetValues(Dictionary<string, string> values, Dictionary<string, string> defaults)
        {
            // Both dictionaries are kept as passed, not copied, and a null one becomes empty.
            _values = values ?? new Dictionary<string, string>();
            _defaults = defaults ?? new Dictionary<string, string>();
        }

        public void SetLanguageSettings(Dictionary<string, Dictionary<string, string>> languageSettings)
        {
            _languageSettings = languageSettings;
        }

        public string GetValue(string key)
        {
            string value;
            // The environment's value wins, then the default, else null. With values {Api: a} and
            // defaults {Api: d, Timeout: 30}, Api gives a and Timeout gives 30; a null key throws
            // ArgumentNullException.
            if (_values.TryGetValue(key, out value) || _defaults.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
