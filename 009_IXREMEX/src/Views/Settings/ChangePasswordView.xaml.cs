/*
 * Code-behind for a settings page that hides its navigation bar and sends the hardware back button
 * to the bound view model's back command.
 */
using IXREMEX.ViewModels.Settings;
using Xamarin.Forms;
using Quatadex.Mobile.XamarinComponents.Pages;

namespace IXREMEX.Views.Settings
{
    public partial class ChangePasswordView : BaseContentPage
    {
        #region Constructor and Initialization

        public ChangePasswordView()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        #endregion

        #region On Back

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ChangePasswordViewModel)?.GoBackCommand.Execute(null);
            // Returning true marks the press as handled, so the page is not popped by default,
            // even when the BindingContext is not a ChangePasswordViewModel and nothing executes.
            return true;
        }

        #endregion
    }
}
