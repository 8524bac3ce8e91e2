/*
 * Code-behind for a page that adds a document: it hides the navigation bar and passes user actions
 * to an AddDocumentViewModel held in BindingContext. Image delete and tap events and the hardware
 * back button go to the view model; if the binding context is some other type, these handlers do
 * nothing. Tapping the subtype row moves focus to the subtype picker.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.Core.Domain;
using IXREMEX.ViewModels.Documents;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.Documents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddDocumentView : BaseContentPage, IDisposable
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AddDocumentView"/> class.
        /// </summary>
        public AddDocumentView()
        {
            InitializeComponent();
            SubscribeToDisplayAlertMessage(nameof(AddDocumentView));
            NavigationPage.SetHasNavigationBar(this, false);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Set at the end of the first Dispose call so that later calls return at once.
        /// </summary>
        private bool _disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [SuppressMessage("Design", "CA1031:Do not catch general exception types")]
        [SuppressMessage("Code Analysis", "CA200:Dispose objects before losing scope")]
        protected virtual void Dispose(bool disposing)
        {
            if(_disposed)
            {
                return;
            }

            if(disposing)
            {
                try
                {
                    // Drops the page's references to its view model and visual tree; any exception
                    // is swallowed so that _disposed is still set.
                    BindingContext = null;
                    Content = null;
                }
                catch(Exception)
                {
                }
            }

            _disposed = true;
        }

        #endregion

        #region Methods

        private void ImageWithDeleteButton_OnDeleteButtonTappedEventHandler(object sender, ImageControlModel e)
        {
            (BindingContext as AddDocumentViewModel)?.DeleteImage(e);
        }

        private void ImageWithDeleteButton_OnImageGeneralTappedEventHandler(object sender, ImageControlModel e)
        {
            (BindingContext as AddDocumentViewModel)?.ShowImage(e);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as AddDocumentViewModel)?.GoBackCommand.Execute(null);
            // Returning true cancels the default back navigation, leaving GoBackCommand to handle
            // it.
            return true;
        }

        private void Subtype_OnTapped(object sender, EventArgs e)
        {
            // Focus changes run on the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                // An already focused picker is unfocused first, so Focus is called on an unfocused
                // picker even on a repeated tap.
                if(SubtypeFilterPicker.IsFocused == true)
                {
                    SubtypeFilterPicker.Unfocus();
                }

                SubtypeFilterPicker.Focus();
            });
        }

        #endregion
    }
}
