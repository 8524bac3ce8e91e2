using IXREMEX.Constants;
using Quatadex.Mobile.XamarinComponents.Extensions;
using Quatadex.Mobile.XamarinComponents.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.OpeningSinister
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OpeningSinisterCompanyView : BaseContentPage
    {
    }
}
