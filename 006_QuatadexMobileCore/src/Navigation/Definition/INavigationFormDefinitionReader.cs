/*
 * Declares a reader contract whose single Get method returns a NavigationFormDefinitionList.
 */
namespace Quatadex.Mobile.Core.Navigation.Definition
{
    public interface INavigationFormDefinitionReader
    {
        NavigationFormDefinitionList Get();
    }
}
