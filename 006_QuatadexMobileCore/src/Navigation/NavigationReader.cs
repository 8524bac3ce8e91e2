/*
 * Builds a NavigationFormDefinitionReader, which reads and parses the embedded XML immediately.
 */
using System.Reflection;
using Quatadex.Mobile.Core.Navigation.Definition;

namespace Quatadex.Mobile.Core.Navigation
{
    public class NavigationReader
    {

        public static INavigationFormDefinitionReader GetNavigationReaderFor(Assembly assembly, string resourcePath)
        {
            return new NavigationFormDefinitionReader(assembly, resourcePath);
        }


    }
}
