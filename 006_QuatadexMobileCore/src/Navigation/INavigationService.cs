/*
 * Declares a service contract for pushing, popping and building pages on an IPageNavigation. Pages
 * come either ready-made as an IPage or from a NavigationPlatformViewDefinition, optionally paired
 * with an IViewModel. Every push and pop returns a Task of IPage, PopToRoot returns a bare Task,
 * and GetPage builds a page synchronously without navigating.
 */
using System.Threading.Tasks;
using Quatadex.Mobile.Core.Pages;
using Quatadex.Mobile.Core.Navigation.Definition;
using Quatadex.Mobile.Core.ViewModels;

namespace Quatadex.Mobile.Core.Navigation
{
    public interface INavigationService
    {
        Task<IPage> PushPage(IPageNavigation navigation, IPage page, bool isModal, bool isAnimated);
        IPage GetPage(NavigationPlatformViewDefinition navigationDefinition, IViewModel viewModel);
        Task<IPage> PushPage(IPageNavigation navigation, NavigationPlatformViewDefinition navigationDefinition);
        Task<IPage> PushPage(IPageNavigation navigation, NavigationPlatformViewDefinition navigationDefinition, IViewModel viewModel);
        Task<IPage> PopPage(IPageNavigation navigation, IPage page, bool isAnimated);
        Task<IPage> PopPage(IPageNavigation navigation, IPage page);
        Task PopToRoot(IPageNavigation navigation, bool isAnimated);
        Task<IPage> PushPage(IPageNavigation navigation, IPage page, NavigationPlatformViewDefinition navigationDefinition);
        /// <summary>
        /// Takes a System.Type rather than a generic parameter, matching the same-named
        /// IPageNavigation member.
        /// </summary>
        bool ContainsViewModelOnNavigation(IPageNavigation navigation, System.Type viewModel);
    }
}
