using Quatadex.Mobile.Core.ViewModel;
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels.Menu;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.Menu
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PersonalDataView : BaseContentPage
	{
		/// <summary>
		/// Page for personal data; layout comes from XAML, compiled at build time by
		/// XamlCompilation.
		/// </summary>
		public PersonalDataView ()
		{
            // Must run first; it builds the controls declared in the markup.
            InitializeComponent ();
		}
	}
}
