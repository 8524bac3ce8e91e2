/*
 * Code-behind of the receipt payment page. It hides the navigation bar and forwards the hardware
 * back button and the WebView's navigation events to PayReceiptViewModel's commands. When the
 * binding context is of another type, each handler does nothing.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels.Receipts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.Receipt
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayReceiptView : BaseContentPage
    {
        public PayReceiptView()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as PayReceiptViewModel)?.GoBackCommand.Execute(null);
            // Returning true stops the default back navigation, so leaving the page is left to
            // GoBackCommand.
            return true;
        }

        /// <summary>
        /// The web page's navigation events go to the view model's commands with their arguments.
        /// </summary>
        private void WebView_OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            (BindingContext as PayReceiptViewModel)?.NavigatingWebViewCommand.Execute(e);
        }

        private void WebView_OnNavigated(object sender, WebNavigatedEventArgs e)
        {
            (BindingContext as PayReceiptViewModel)?.NavigatedWebViewCommand.Execute(e);
        }
    }
}
