/*
 * Settings reader tied to one resource: the parameterless constructor hands the base reader the
 * assembly holding this class and a fixed XML resource name, and the other constructor accepts any
 * assembly and resource.
 */
using System.Reflection;
using Quatadex.Mobile.Core.Settings;

namespace IXREMEX.Settings.Application
{
	public class ApplicationSettingsReader : XmlResourceApplicationSettingsReader<ApplicationSettings>
	{
		public ApplicationSettingsReader() : base(typeof(ApplicationSettingsReader).GetTypeInfo().Assembly, "IXREMEX.Settings.ApplicationModel.ApplicationSettings.xml")
		{
		}

		public ApplicationSettingsReader(Assembly assembly, string resourceFullName) : base(assembly, resourceFullName)
		{
		}
	}
}
