/*
 * Maps the core's IPageNavigation onto Xamarin.Forms by casting the core's IPage to Page and back.
 * Pushing, popping and the stack queries go through the INavigation of the page given to the
 * constructor. The main, detail and menu pages are set and read through
 * Application.Current.MainPage.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Quatadex.Mobile.Core.Navigation;
using Quatadex.Mobile.Core.Pages;
using Xamarin.Forms;

namespace Quatadex.Mobile.XamarinComponents.Navigation
{
    /// <summary>
    /// IPageNavigation over a Xamarin.Forms page's INavigation and the application's main page.
    /// </summary>
    public class PageNavigation : IPageNavigation
    {
        private readonly Page _page;

        public PageNavigation(Page page)
        {
            _page = page;
        }

        /// <summary>
        /// The cast throws InvalidCastException when the IPage is not a Xamarin.Forms Page.
        /// </summary>
        public Task PushModalAsync(IPage page, bool animated) => _page.Navigation.PushModalAsync((Page)page, animated);

        public Task PushAsync(IPage page, bool animated) => _page.Navigation.PushAsync((Page)page, animated);

        /// <summary>
        /// The popped page is converted with "as", so a page that is not an IPage comes back as
        /// null.
        /// </summary>
        public async Task<IPage> PopModalAsync(bool animated) => await _page.Navigation.PopModalAsync(animated) as IPage;

        public async Task<IPage> PopAsync(bool animated) => await _page.Navigation.PopAsync(animated) as IPage;

        public Task PopToRoot(bool animated) => _page.Navigation.PopToRootAsync(animated);

        /// <summary>
        /// A page that is not a Page becomes null here, and null is not normally on the modal
        /// stack, so the result is false.
        /// </summary>
        public bool IsModalPage(IPage page) => _page.Navigation.ModalStack.Contains(page as Page);

        /// <summary>
        /// True only when both the navigation stack and the modal stack are empty.
        /// </summary>
        public bool IsEmpty() => !_page.Navigation.NavigationStack.Any() && !_page.Navigation.ModalStack.Any();

        public void SetMainPage(IPage page) => Application.Current.MainPage = (Page)page;

        public IPage GetMainPage() => Application.Current.MainPage as IPage;

        /// <summary>
        /// Throws InvalidCastException unless the current main page is a FlyoutPage; the same holds
        /// for SetMenuPage.
        /// </summary>
        public void SetDetailPage(IPage page) => ((FlyoutPage)Application.Current.MainPage).Detail = (Page)page;

        public void SetMenuPage(IPage page) => ((FlyoutPage)Application.Current.MainPage).Flyout = (Page)page;

        public bool ContainsViewModelOnNavigation(Type viewModel)
        {
            // Matches the exact type only, so a subclass of viewModel does not count. Pages whose
            // BindingContext is null are skipped.
            return _page.Navigation.NavigationStack.Concat(_page.Navigation.ModalStack)
                .Any(p => p?.BindingContext != null && p.BindingContext.GetType() == viewModel);
        }
    }
}
