/*
 * Declares page creation by generic type, by System.Type, or from a
 * NavigationPlatformViewDefinition optionally with a view model, plus wrapping a root page in an
 * INavigationPage.
 */
using Quatadex.Mobile.Core.Navigation.Definition;
using Quatadex.Mobile.Core.ViewModels;

namespace Quatadex.Mobile.Core.Pages.Factory
{
    public interface IPageFactory
    {
        T GetPage<T>() where T : IPage;
        IPage GetPage(System.Type type);
        IPage GetPage(System.Type type, bool isNavigationPage);
        INavigationPage GetNavigationPage(IPage root);
        IPage GetPage(NavigationPlatformViewDefinition definition);
        IPage GetPage(NavigationPlatformViewDefinition definition, IViewModel viewModel);
    }
}
