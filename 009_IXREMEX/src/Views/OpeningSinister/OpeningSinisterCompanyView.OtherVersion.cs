using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using IXREMEX.Helpers.Extensions;
using IXREMEX.ViewModels.OpeningSinister;
using IXREMEX.Models.Data;
using IXREMEX.Helpers;
using Quatadex.Mobile.Core.Models;

namespace IXREMEX.Views.OpeningSinister
{	
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OpeningSinisterCompanyView : Quatadex.Mobile.XamarinComponents.Pages.BaseContentPage
    {
    }
}
