using System.Linq;
using Quatadex.Mobile.Core.Navigation;
using Quatadex.Mobile.Core.Pages;
using Quatadex.Mobile.XamarinComponents.Navigation;
using Xamarin.Forms;

namespace Quatadex.Mobile.XamarinComponents.Pages
{
    /// <summary>
    /// The navigation page that ViewsFactory wraps a page in when its definition asks for one.
    /// </summary>
    public class BaseNavigationPage : NavigationPage, INavigationPage
    {
        public BaseNavigationPage(Page root) : base(root)
        {
        }

        IPage INavigationPage.CurrentPage => CurrentPage as IPage;

        public bool IsMainPage { get; }
        public bool IsMenuPage { get; }
        public bool IsDetailPage { get; }

        public IPageNavigation PageNavigation => new PageNavigation(this);

        public bool IsModal()
        {
            return Navigation.ModalStack.Contains(this);
        }
    }
}
