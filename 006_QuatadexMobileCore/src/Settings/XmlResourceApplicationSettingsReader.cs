/*
 * Loads per-environment application settings from XML, supplied as a string or an embedded
 * resource, into TSettings objects. Under the AppSettings root, a CurrentEnvironment element names
 * the active environment, and every other child is an environment with key elements and an
 * optional Languages block. Read must finish before GenerateSettings, since it fills both the raw
 * maps and the language map that GenerateSettings consumes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Quatadex.Mobile.Core.Resources;

namespace Quatadex.Mobile.Core.Settings
{
	public class XmlResourceApplicationSettingsReader<TSettings> where TSettings : ApplicationSettings, new()
	{
		private const string DefaultEnvironment = "Default";

		protected readonly Dictionary<string, TSettings> _settings;
		/// <summary>
		/// Initialized inline so it exists while the constructor's Read call fills it; each key is
		/// the environment name, an underscore and the language Key attribute.
		/// </summary>
		protected readonly Dictionary<string, Dictionary<string, string>> _languageSettings = new Dictionary<string, Dictionary<string, string>>();
	
		public string CurrentEnvironment { get; protected set; }

		public XmlResourceApplicationSettingsReader(string settingContent)
		{
			var settings = Read(settingContent);
			_settings = GenerateSettings(settings);
		}

		public XmlResourceApplicationSettingsReader(Assembly assembly, string resourceName)
		{
			var settings = Read(assembly, resourceName);
			_settings = GenerateSettings(settings);
		}

	    protected Dictionary<string, Dictionary<string, string>> Read(string settingContent)
	    {
		    MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(settingContent ?? ""));
	        return Read(stream);
	    }

        protected Dictionary<string, Dictionary<string, string>> Read(Assembly assembly, string resourceName)
		{
			var stream = EmbeddedResourcesReader.GetEmbeddedResourceStream(assembly, resourceName);
			return Read(stream);
		}

		protected Dictionary<string, Dictionary<string, string>> Read(Stream stream)
		{
			// A missing AppSettings root makes Element return null, which throws here.
			var environmentEntries = XDocument.Load(stream).Element("AppSettings").Elements();

			var settings = new Dictionary<string, Dictionary<string, string>>();
			foreach (var environmentEntry in environmentEntries)
			{
				if (environmentEntry.Name.LocalName == "CurrentEnvironment")
				{
					CurrentEnvironment = GetEnvironment(environmentEntry.Value);
				}
				else
				{
					LoadEnvironmentEntry(environmentEntry, settings);
				}
			}
			return settings;
		}

		private void LoadEnvironmentEntry(XElement environmentEntry, Dictionary<string, Dictionary<string, string>> settings)
		{
			var environment = GetEnvironment(environmentEntry.Name.LocalName);
			// Add and ToDictionary throw on a repeated environment or key name; the Languages
			// element is skipped so it is not read as a setting.
			settings.Add(environment, environmentEntry.Elements().Where(x=>x.Name.LocalName != "Languages").ToDictionary(k => k.Name.LocalName, v => v.Value));

			var languages = environmentEntry.Elements().SingleOrDefault(c => c.Name.LocalName == "Languages");
			if (languages != null)
			{
				foreach (var lang in languages.Elements("Language"))
				{
					_languageSettings.Add(environment+"_"+lang.Attribute("Key").Value, lang.Elements().ToDictionary(k => k.Name.LocalName, v => v.Value));
				}
			}
		}

		protected Dictionary<string, TSettings> GenerateSettings(Dictionary<string, Dictionary<string, string>> settings)
		{
			var dic = new Dictionary<string, TSettings>();

			// The Default environment only supplies fallback values and never gets its own
			// TSettings; this is null when Default is absent.
			var defaultValues = settings.ContainsKey(DefaultEnvironment)?settings[DefaultEnvironment]:null;

		    foreach (var entry in settings)
			{
				if (entry.Key != DefaultEnvironment)
				{
					var applicationSettings = new TSettings();
				    applicationSettings.SetValues(settings[entry.Key], defaultValues);

					// Collects this environment's languages by prefix: for environment Dev with
					// keys Dev_en and Dev_de, the result maps en and de to their value
					// dictionaries.
					var languageSettings = _languageSettings.Keys.Where(c=>c.StartsWith(entry.Key+"_")).Select(v=>v.Remove(0,entry.Key.Length+1)).ToDictionary(k=>k,v=>_languageSettings[entry.Key+"_"+v]);
					applicationSettings.SetLanguageSettings(languageSettings);

					dic.Add(entry.Key, applicationSettings);
				}
			}
			return dic;
		}

		protected string GetEnvironment(string name)
		{
			return name;
		}

		public TSettings GetSettings()
		{
			return GetSettingsFor(CurrentEnvironment);
		}

		public TSettings GetSettingsFor(string environment)
		{
			// A null or unknown environment gets a fresh TSettings instead of an exception; a
			// known one returns the same stored instance each time.
			if (environment == null || !_settings.ContainsKey(environment))
			{
				return new TSettings();
			}

			return _settings[environment];
		}
	}
}
