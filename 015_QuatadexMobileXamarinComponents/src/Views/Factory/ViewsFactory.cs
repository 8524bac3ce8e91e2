/*
 * Overrides only navigation-page creation of the core's PageFactory; all other page building stays
 * in the base class.
 */
using Quatadex.Mobile.Core.Ioc;
using Quatadex.Mobile.Core.Pages;
using Quatadex.Mobile.Core.Pages.Factory;
using Quatadex.Mobile.XamarinComponents.Pages;
using Xamarin.Forms;

namespace Quatadex.Mobile.XamarinComponents.Views.Factory
{
    /// <summary>
    /// Page factory whose navigation pages are Xamarin.Forms navigation pages.
    /// </summary>
    public class ViewsFactory : PageFactory
    {
        public ViewsFactory(IIocResolver iocResolver) : base(iocResolver)
        {
        }

        public override INavigationPage GetNavigationPage(IPage root)
        {
            // The root is cast to Page, so an IPage that is not a Xamarin.Forms page throws
            // InvalidCastException.
            return new BaseNavigationPage((Page)root);
        }
    }
}
