/*
 * Builds the PermissionsView page from its XAML at runtime, then assigns the error label and the
 * two list views to their fields by name.
 */
using IXREMEX.ViewModels.Requests;
using IXREMEX.ViewModels.Requests.Permission;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Quatadex.Mobile.Core.ViewModel.ListGroupView;
using Quatadex.Mobile.XamarinComponents.Pages;
using Quatadex.Mobile.XamarinComponents.ViewController;
using Quatadex.Mobile.XamarinComponents.GlobalReferences;
using Quatadex.Mobile.Core.ApiRequest;
using IXREMEX.ViewModels;

namespace IXREMEX.Views.Permission
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PermissionsView : BaseContentPage
	{
		private void __InitComponentRuntime()
		{
            // Loading must come first, because FindByName can only find names registered once the
            // XAML tree exists.
            this.LoadFromXaml(typeof(PermissionsView));

            // Each lookup depends on the name matching the XAML exactly.
            this.ErrorMessageLabel = this.FindByName<Label>("ErrorMessageLabel");
            this.ListViewSended = this.FindByName<ListView>("ListViewSended");
            this.ListViewRecieved = this.FindByName<ListView>("ListViewRecieved"); 
		}
	}
}
