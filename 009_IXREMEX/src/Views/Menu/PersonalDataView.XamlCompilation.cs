using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels.Menu;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.Menu
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PersonalDataView : BaseContentPage
	{
	}
}
