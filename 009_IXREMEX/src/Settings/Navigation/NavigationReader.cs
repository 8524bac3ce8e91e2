using Quatadex.Mobile.Core.Navigation.Definition;
using System.Reflection;

namespace IXREMEX.Settings.Navigation
{
	/// <summary>
	/// Hands the base reader the assembly holding this class and a fixed XML resource name for
	/// navigation definitions.
	/// </summary>
	public class NavigationReader : NavigationFormDefinitionReader
	{
		public NavigationReader() : base(typeof(NavigationReader).GetTypeInfo().Assembly, "IXREMEX.Settings.Navigation.AppNavigationDefs.xml")
		{
		}
	}
}
