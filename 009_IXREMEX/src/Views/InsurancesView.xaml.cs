/*
 * Code-behind for the insurances page: the constructor builds the UI, subscribes to alert messages
 * under the page's name and hides the navigation bar. Dispose undoes the subscription with the
 * same key and clears the page once. Back presses go to the view model's close-app command.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InsurancesView : BaseContentPage, IDisposable
    {
        private bool _disposed = false;

        public InsurancesView()
        {
            InitializeComponent();

            // The key must match the one unsubscribed in Dispose.
            SubscribeToDisplayAlertMessage(nameof(InsurancesView));

            NavigationPage.SetHasNavigationBar(this, false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls return here, so cleanup runs only once.
            if (_disposed)
                return;

            if (disposing)
            {
                try
                {
                    UnSubscribeToDisplayAlertMessage(nameof(InsurancesView));

                    BindingContext = null;

                    Content = null;
                }
                catch (Exception)
                {
                }
            }

            _disposed = true;
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as InsurancesViewModel)?.CloseAppCommand.Execute(null);

            // Returning true suppresses default back navigation even when the binding context is
            // not an InsurancesViewModel.
            return true;
        }


        private void ListViewInsurances_OnItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            // Clearing the selection keeps the tapped row from staying highlighted.
            ListViewInsurances.SelectedItem = null;
        }
    }
}
