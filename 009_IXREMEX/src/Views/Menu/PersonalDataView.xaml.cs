/*
 * Code-behind for a page that hides its navigation bar and sends the hardware back button to the
 * view model's go-back command.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels.Menu;
using Xamarin.Forms;

namespace IXREMEX.Views.Menu
{
    public partial class PersonalDataView : BaseContentPage
    {
        public PersonalDataView()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as PersonalDataViewModel)?.GoBackCommand.Execute(null);

            // Returning true marks the press as handled, so the page is not popped by default; if
            // the BindingContext is not that view model, the press does nothing.
            return true;
        }
    }
}
