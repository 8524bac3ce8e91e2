using IXREMEX.ViewModels.OpeningSinister;
using Quatadex.Mobile.Core.AppFramework;
using Quatadex.Mobile.Core.DependencyInjection;
using Quatadex.Mobile.Core.Services.Interfaces.Alerts;
using Quatadex.Mobile.Core.Services.Interfaces.FileServices;
using Quatadex.Mobile.XamarinComponents.Pages;
using Quatadex.Mobile.XamarinComponents.Popups;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IXREMEX.Services.Network.Objects.OpeningSinister;
using IXREMEX.Data.Models.Opening.Dtos;
using IXREMEX.ViewModels.Partial;
using Quatadex.Mobile.XamarinComponents.Layout;
using Quatadex.Mobile.Core.Extensions;
using Quatadex.Mobile.XamarinComponents.Extensions;
using IXREMEX.Utils.Extensions;
using Quatadex.Mobile.Core.Services.Interfaces.Network;
using IXREMEX.Services.Network.Objects.Opening;
using IXREMEX.Data.Models.Dtos.Partials;
using static IXREMEX.Core.Common.Enums;
using IXREMEX.Utils;
using IXREMEX.Core.Common.Extensions;
using Acr.Media.Manager;
using Plugin.FilePicker.Abstractions;
using Quatadex.Mobile.Core.Services.Interfaces.LoadingIndicator;
using IXREMEX.Services.Network.Objects.Partial;
using IXREMEX.Data.Constants;
using IXREMEX.Configuration.Constants;

namespace IXREMEX.Views.OpeningSinister
{
    [XamlFilePath("Views\\OpeningSinister\\OpeningSinisterAutoView.xaml")]
    public partial class OpeningSinisterAutoView : BaseContentPage
    {
    }
}
