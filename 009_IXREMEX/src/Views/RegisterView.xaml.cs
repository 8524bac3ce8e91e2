/*
 * Code-behind of the registration page. It hides the navigation bar and sends the hardware back
 * button to RegisterViewModel's GoBackCommand instead of letting the platform pop the page.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterView : BaseContentPage
    {
        public RegisterView()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as RegisterViewModel)?.GoBackCommand.Execute(null);
            return true;
        }
    }
}
