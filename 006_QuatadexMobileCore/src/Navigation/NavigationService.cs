/*
 * Carries out navigation on an IPageNavigation. Pages are created through IPageFactory. The push
 * overloads all end in the definition-based PushPage, whose flags decide whether the page replaces
 * the main, detail or menu slot, or goes onto the modal or regular stack. Popping asks the page
 * whether it is modal to choose the stack.
 */
using System.Threading.Tasks;
using Quatadex.Mobile.Core.Navigation.Definition;
using Quatadex.Mobile.Core.Pages;
using Quatadex.Mobile.Core.Pages.Factory;
using Quatadex.Mobile.Core.ViewModels;

namespace Quatadex.Mobile.Core.Navigation
{
    public class NavigationService : INavigationService
    {
        private readonly IPageFactory _pageFactory;


        public NavigationService(IPageFactory pageFactory)
        {
            _pageFactory = pageFactory;
        }


        /// <summary>
        /// The page passed in is returned unchanged after the push is awaited.
        /// </summary>
        public async Task<IPage> PushPage(IPageNavigation navigation, IPage page, bool isModal, bool isAnimated)
        {
            if (isModal)
                await navigation.PushModalAsync(page, isAnimated);
            else await navigation.PushAsync(page, isAnimated);

            return page;
        }
        /// <summary>
        /// The flags are checked in a fixed order and the first true one wins. For example, a
        /// definition with IsMain and IsModal both true sets the main page and ignores IsModal and
        /// Animation. Only a definition with none of the three flags is pushed.
        /// </summary>
        public async Task<IPage> PushPage(IPageNavigation navigation, IPage page, NavigationPlatformViewDefinition navigationDefinition)
        {
            if (navigationDefinition.IsMain)
            {
                navigation.SetMainPage(page);
                return page;
            }

            if (navigationDefinition.IsDetailPage)
            {
                navigation.SetDetailPage(page);
                return page;
            }

            if (navigationDefinition.IsMenu)
            {
                navigation.SetMenuPage(page);
                return page;
            }

            return await PushPage(navigation,page, navigationDefinition.IsModal, navigationDefinition.Animation);
        }

        /// <summary>
        /// The page is created without a view model, so nothing is set as its binding context here.
        /// </summary>
        public async Task<IPage> PushPage(IPageNavigation navigation, NavigationPlatformViewDefinition navigationDefinition)
        {
            // Create the page
            var page = _pageFactory.GetPage(navigationDefinition);

            return await PushPage(navigation, page, navigationDefinition);
        }

        /// <summary>
        /// The factory binds the view model to the page, and to any master, detail or navigation
        /// wrapper, before the page is shown.
        /// </summary>
        public async Task<IPage> PushPage(IPageNavigation navigation, NavigationPlatformViewDefinition navigationDefinition, IViewModel viewModel)
        {
            // Create the page
            var page = _pageFactory.GetPage(navigationDefinition,viewModel);
            // Check for modal
            return await PushPage(navigation, page, navigationDefinition);
        }


        public IPage GetPage(NavigationPlatformViewDefinition navigationDefinition, IViewModel viewModel)
        {
            // Create the page
            return _pageFactory.GetPage(navigationDefinition,viewModel);
        }

        /// <summary>
        /// Always pops with animation.
        /// </summary>
        public async Task<IPage> PopPage(IPageNavigation navigation, IPage page)
        {
            return await PopPage(navigation, page, true);
        }

        /// <summary>
        /// The page only chooses the stack. What is popped and returned is the top of that stack as
        /// the navigation reports it, not necessarily the page passed in.
        /// </summary>
        public async Task<IPage> PopPage(IPageNavigation navigation, IPage page, bool isAnimated)
        {
            if (page.IsModal())
            {

                return await navigation.PopModalAsync(isAnimated);

            }
            else
            {
                return await navigation.PopAsync(isAnimated);
            }

        }

      public async Task PopToRoot(IPageNavigation navigation, bool isAnimated)
      {
        await navigation.PopToRoot(isAnimated);
      }

        public bool ContainsViewModelOnNavigation(IPageNavigation navigation, System.Type viewModel)
        {
            return navigation.ContainsViewModelOnNavigation(viewModel);
        }
    }
}
