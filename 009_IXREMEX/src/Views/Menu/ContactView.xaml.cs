/*
 * Code-behind for a page that hides its navigation bar and sends the hardware back button to the
 * bound view model's back command instead of the default page pop.
 */
using IXREMEX.ViewModels.Menu;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactView : Quatadex.Mobile.XamarinComponents.Pages.BaseContentPage
    {
        public ContactView()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            var viewModel = BindingContext as ContactViewModel;
            if (viewModel != null)
            {
                viewModel.GoBackCommand.Execute(null);
            }

            // Returning true marks the press as handled, so the page is not popped even when the
            // binding context is not a ContactViewModel.
            return true;
        }
    }
}
