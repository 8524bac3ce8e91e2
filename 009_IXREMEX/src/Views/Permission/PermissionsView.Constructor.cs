/*
 * Creates the permissions page and loads its compiled XAML layout when constructed.
 */
using Xamarin.Forms.Xaml; 

namespace IXREMEX.Views.Permission
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PermissionsView : Quatadex.Mobile.XamarinComponents.Pages.BaseContentPage
	{
		public PermissionsView()
		{
			// Builds the elements declared in XAML, which are null until this runs.
			InitializeComponent();

		}  
	   
	}
}
