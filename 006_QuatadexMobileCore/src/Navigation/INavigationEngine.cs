/*
 * Page-stack contract: push a named page for a view model, build one without pushing, pop one or
 * back to root, and test whether a view-model type is already on the stack.
 */
using Quatadex.Mobile.Core.Pages;
using Quatadex.Mobile.Core.ViewModels;
using System;
using System.Threading.Tasks;

namespace Quatadex.Mobile.Core.Navigation
{
    public interface INavigationEngine
    {
        Task<IPage> PushPage(IPageNavigation navigation, string pageName, IViewModel viewModel);

        IPage GetPage(string pageName, IViewModel currentViewModel);

        Task<IPage> PopPage(IPageNavigation navigation, IPage page);

        Task PopToRoot(IPageNavigation navigation, bool isAnimated);

        bool ContainsViewModelOnNavigation(IPageNavigation navigation, Type viewModel);
    }
}
