/*
 * Code-behind for a page without a navigation bar that sends hardware back presses to the bound
 * view model's go-back command and clears list selection after each tap.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.Menu
{
    using ViewModels.Menu;
    using Quatadex.Mobile.XamarinComponents.Pages;
    using Properties;

    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NotificationsView : BaseContentPage
    {
		///<inheritdoc/>
		public NotificationsView()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this,false);
		}

		///<inheritdoc/>
		protected override bool OnBackButtonPressed()
		{
			(BindingContext as NotificationsViewModel)?.GoBackCommand.Execute(null);
			// Returning true stops the default back navigation, even when the binding context is
			// not a NotificationsViewModel.
			return true;
		}

		void ListViewInsurances_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
            // Clearing the selection removes the highlight so the same row can be tapped again.
            ListViewNotifications.SelectedItem = null;
		}
	}
}
