/*
 * A Xamarin.Forms page for documents that hides its navigation bar, hands hardware back presses to
 * its view model's GoBackCommand, clears list selection after each tap, and drops its binding
 * context and content on disposal.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.Controls;
using IXREMEX.ViewModels.Documents;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.Documents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DocumentsView: BaseContentPage, IDisposable
    {
        bool _disposed;

        public DocumentsView()
        {
            InitializeComponent();

            SubscribeToDisplayAlertMessage(nameof(DocumentsView));

            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as DocumentsViewModel)?.GoBackCommand.Execute(null);

            // Returning true marks the press handled, so default back navigation never runs, even
            // when the binding context is not a DocumentsViewModel.
            return true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls return here.
            if (_disposed)
                return;

            if (disposing)
            {
                // Errors while clearing are swallowed so the page is still marked disposed.
                try
                {
                    BindingContext = null;

                    Content = null;
                }
                catch (Exception)
                {
                }
            }

            _disposed = true;
        }

        private void ListViewDocuments_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing selection lets the same row be tapped again.
            ListViewDocuments.SelectedItem = null;
        }
    }
}
