/*
 * Code-behind of the file signing page. It hides the navigation bar and forwards the hardware back
 * button and the WebView's navigation events to SigningFileViewModel's commands. When the binding
 * context is of another type, each handler does nothing.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels.SigningFile;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.SigningFile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SigningFileView : BaseContentPage
    {
        public SigningFileView()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as SigningFileViewModel)?.GoBackCommand.Execute(null);
            // Returning true stops the default back navigation, so leaving the page is left to
            // GoBackCommand.
            return true;
        }

        /// <summary>
        /// The web page's navigation events go to the view model's commands with their arguments.
        /// </summary>
        private void WebView_OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            (BindingContext as SigningFileViewModel)?.NavigatingWebViewCommand.Execute(e);
        }

        private void WebView_OnNavigated(object sender, WebNavigatedEventArgs e)
        {
            (BindingContext as SigningFileViewModel)?.NavigatedWebViewCommand.Execute(e);
        }
    }
}
