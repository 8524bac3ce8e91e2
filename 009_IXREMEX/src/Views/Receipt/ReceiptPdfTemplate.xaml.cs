/*
 * Backs a receipt PDF view that remembers its bound receipt and, when tapped, plays a
 * shrink-and-restore animation before broadcasting that receipt through MessagingCenter. The
 * receipt is stored only on binding-context changes, so a tap before any receipt is bound sends
 * null.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IXREMEX.Constants;

namespace IXREMEX.Views.Receipt
{
    public partial class ReceiptPdfTemplate : StackLayout
    {
        private IXREMEX.Core.Domain.Receipt _currentReceipt;

        public ReceiptPdfTemplate()
        {
            InitializeComponent();
        }

        private void ReceiptPdfTemplate_OnBindingContextChanged(object sender, EventArgs e)
        {
            // A context that is not a receipt leaves the previously stored receipt in place
            // instead of clearing it.
            if (BindingContext is IXREMEX.Core.Domain.Receipt receipt)
            {
                _currentReceipt = receipt;
            }
        }

        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            ContentControl.Opacity = AnimationConstants.OpacityAnimation;
            await ContentControl.ScaleTo(AnimationConstants.ScaleAnimation,
                AnimationConstants.AnimationTimeMilisec, Easing.CubicOut);
            await ContentControl.ScaleTo(AnimationConstants.ScaleFinalAnimation,
                AnimationConstants.AnimationTimeMilisec, Easing.CubicIn);
            ContentControl.Opacity = AnimationConstants.OpacityFinalAnimation;

            // Sent only after both scale awaits finish, so subscribers react once the animation
            // has completed.
            MessagingCenter.Send(this, MessagingConstants.ListReceiptPdf, _currentReceipt);
        }
    }
}
