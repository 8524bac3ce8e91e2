/*
 * Adapts ApplicationSettingsReader to ISettingsFactory. The reader passed in at construction is
 * kept for the object's lifetime, and each call (current environment, default settings, settings
 * for a named environment) is forwarded to it unchanged.
 */
using Quatadex.Mobile.Core.Settings;
using IXREMEX.Settings.Application;
using ApplicationSettings = IXREMEX.Settings.Application.ApplicationSettings;

namespace IXREMEX.Settings
{
	public class ApplicationSettingsFactory : ISettingsFactory<ApplicationSettings>
	{
		private readonly ApplicationSettingsReader _reader;

		public ApplicationSettingsFactory(ApplicationSettingsReader applicationSettingsReader)
		{
			_reader = applicationSettingsReader;
		}

		public string GetCurrentEnvironment()
		{
			return _reader.CurrentEnvironment;
		}

		public ApplicationSettings GetSettings()
		{
			return _reader.GetSettings();
		}

		public ApplicationSettings GetSettingsFor(string environment)
		{
			return _reader.GetSettingsFor(environment);
		}
	}
}
