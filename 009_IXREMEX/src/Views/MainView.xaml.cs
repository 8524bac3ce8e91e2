using Quatadex.Mobile.XamarinComponents.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views
{
    /// <summary>
    /// Page of MainViewModel, which exposes nothing: the app's banner with its logo.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainView : BaseContentPage
    {
        public MainView()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
