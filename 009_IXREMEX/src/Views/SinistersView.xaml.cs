/*
 * Page that hides its navigation bar, listens for alert messages keyed by its own name, clears
 * list selection after each tap, and hands the hardware back button to the view model's go-back
 * command.
 */
using Quatadex.Mobile.Core;
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels;
using Xamarin.Forms;

namespace IXREMEX.Views
{
    public partial class SinistersView : BaseContentPage
    {
        public SinistersView()
        {
            InitializeComponent();

            this.SubscribeToDisplayAlertMessage(nameof(SinistersView));

            NavigationPage.SetHasNavigationBar(this, false);
        }

        private void ListViewSinisters_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection drops the row highlight after each tap.
            ListViewSinisters.SelectedItem = null;
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as SinistersViewModel)?.GoBackCommand.Execute(null);
            // Returning true marks the press as handled, so the page is not popped by default;
            // with no SinistersViewModel bound, back does nothing.
            return true;
        }
    }
}
