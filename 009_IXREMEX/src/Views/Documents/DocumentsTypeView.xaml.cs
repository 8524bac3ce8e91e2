using IXREMEX.Controls;
using IXREMEX.Properties;
using Quatadex.Mobile.XamarinComponents.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IXREMEX.ViewModels.Documents;
using IXREMEX.Core.Domain;
using IXREMEX.Controls.Images;

namespace IXREMEX.Views.Documents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DocumentsTypeView : BaseContentPage, IDisposable
    {

        private bool _disposed;

        public DocumentsTypeView() : base()
        {
            InitializeComponent();

            SubscribeToDisplayAlertMessage("DocumentsTypeView");

            // The BannerControl in the XAML supplies the title, back and refresh buttons, so the
            // platform bar is hidden.
            NavigationPage.SetHasNavigationBar(this, false);
        }


        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }


        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    try
                    {
                        // Release managed resources
                        BindingContext = null;

                        Content = null;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Set on every call, so a second Dispose does nothing.
            _disposed = true;
        }

       

        private void ListViewDocuments_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection after each tap keeps the row from staying highlighted.
            ListViewDocuments.SelectedItem = null;
        }

        /// <summary>
        /// Raised by image thumbnails inside each row. Does nothing if the page's BindingContext is
        /// not a DocumentsTypeViewModel, which includes after Dispose has set it to null.
        /// </summary>
        private void ImageWithDeleteButton_OnImageGeneralTappedEventHandler(object sender, ImageControlModel e)
        {
              (this.BindingContext as DocumentsTypeViewModel)?.ShowImage(e);

        }
    }
}
