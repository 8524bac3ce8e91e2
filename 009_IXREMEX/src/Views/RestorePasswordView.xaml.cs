/*
 * Code-behind of the password restore page. It hides the navigation bar, and because
 * OnBackButtonPressed returns true, RestorePasswordViewModel's GoBackCommand alone decides what
 * the hardware back button does.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RestorePasswordView : BaseContentPage
    {
        public RestorePasswordView()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as RestorePasswordViewModel)?.GoBackCommand.Execute(null);
            return true;
        }
    }
}
