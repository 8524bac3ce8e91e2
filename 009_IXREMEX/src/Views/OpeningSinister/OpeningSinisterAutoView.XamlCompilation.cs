using Xamarin.Forms;
using Quatadex.Mobile.Core;
using Quatadex.Mobile.Core.Files;
using Quatadex.Mobile.Core.Formats;
using IXREMEX.Core;
using IXREMEX.Data;
using IXREMEX.Controls;
using IXREMEX.Properties;
using Xamarin.Forms.Xaml;
using IXREMEX.ViewModels.OpeningSinister;
using IXREMEX.Helpers.Converter;
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.Interface;

namespace IXREMEX.Views.OpeningSinister
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OpeningSinisterAutoView : BaseContentPage
    {
    }
}
