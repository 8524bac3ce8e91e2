/*
 * Hides the navigation bar, clears list selection after each tap, and forwards back presses and
 * call or chat taps to commands on the bound view model.
 */
using System;
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels.VideoCall;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.VideoCall
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OperatorsListView : BaseContentPage
	{
		public OperatorsListView()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
		}

		private void ListViewOperators_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			// Clearing the selection keeps the tapped row from staying highlighted.
			ListViewOperators.SelectedItem = null;
		}

		protected override bool OnBackButtonPressed()
		{
			if (BindingContext is OperatorsListViewModel model)
				model.GoBackCommand.Execute(null);

			// True marks the press handled, so the system never pops the page here, even without
			// that view model.
			return true;
		}

		private void TapCall(object sender, EventArgs e)
		{
			if (BindingContext is OperatorsListViewModel model)
				model.StartVideoCommand.Execute(null);
		}

		private void TapChat(object sender, EventArgs e)
		{
			if (BindingContext is OperatorsListViewModel model)
				model.StartChatCommand.Execute(null);
		}
	}
}
