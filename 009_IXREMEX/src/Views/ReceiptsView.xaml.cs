/*
 * Code-behind for a receipts page that subscribes to alert messages under its own name, hides the
 * navigation bar, and hands the back button to the view model's GoBack command.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReceiptsView : BaseContentPage
    {
        public ReceiptsView()
        {
            InitializeComponent();
            SubscribeToDisplayAlertMessage(nameof(ReceiptsView));
            NavigationPage.SetHasNavigationBar(this, false);
        }

        private void ListViewReceipts_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection stops a tapped row from staying highlighted.
            ListViewReceipts.SelectedItem = null;
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ReceiptsViewModel)?.
                GoBackCommand.Execute(null);
            // Returning true marks the back press as handled, so the page is not popped by
            // default. Navigation is left to the command, and nothing happens if the
            // BindingContext is not a ReceiptsViewModel.
            return true;
        }
    }
}
