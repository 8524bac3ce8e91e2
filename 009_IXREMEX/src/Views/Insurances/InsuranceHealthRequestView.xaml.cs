/*
 * Code-behind for a page that hides its navigation bar and hands image delete and tap events to
 * the bound InsuranceHealthRequestViewModel. The hardware back button runs that view model's
 * GoBackCommand. Disposing the page clears its binding context and content. Handlers do nothing
 * when the binding context is another type.
 */
using System;
using IXREMEX.Controls.Images;
using IXREMEX.Core.Domain;
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels.Insurances;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.Insurances
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InsuranceHealthRequestView : BaseContentPage, IDisposable
    {
        private bool _disposed;
        public InsuranceHealthRequestView()
        {
            InitializeComponent();
            SubscribeToDisplayAlertMessage(nameof(InsuranceHealthRequestView));
            NavigationPage.SetHasNavigationBar(this, false);
        }

        void ImageWithDeleteButton_OnDeleteButtonTappedEventHandler(System.Object sender, IXREMEX.Core.Domain.ImageControlModel e)
        {
            (BindingContext as InsuranceHealthRequestViewModel)?.DeleteImage(e);
        }

        void ImageWithDeleteButton_OnImageGeneralTappedEventHandler(System.Object sender, IXREMEX.Core.Domain.ImageControlModel e)
        {
            (BindingContext as InsuranceHealthRequestViewModel)?.ShowImage(e);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as InsuranceHealthRequestViewModel)?.GoBackCommand.Execute(null);
            // Returning true marks the back press as handled, so the platform does not pop the
            // page; navigation is left to the command.
            return true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Later calls return here, so clearing runs once.
            if (_disposed)
                return;

            if (disposing)
            {
                // Any exception while clearing is ignored, so _disposed is still set.
                try
                {
                    BindingContext = null;
                    Content = null;
                }
                catch (Exception) { }
            }

            _disposed = true;
        }

    }
}
