/*
 * Shows a tappable receipt entry that keeps the receipt it is bound to, plays a shrink-and-restore
 * press animation on tap, then broadcasts that receipt through MessagingCenter. A tap before any
 * receipt is bound sends null.
 */
using System;
using IXREMEX.Constants;
using IXREMEX.Core.Domain;
using IXREMEX.Properties;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.Receipt
{
    public partial class ReceiptPayTemplate : StackLayout
    {
        private Core.Domain.Receipt _currentReceipt;

        public ReceiptPayTemplate ()
        {
            InitializeComponent ();
        }
        
        private void ReceiptPayTemplate_OnBindingContextChanged(object sender, EventArgs e)
        {
            // Binding contexts that are not a Receipt are ignored, so the receipt captured earlier
            // stays in place.
            if (BindingContext is Core.Domain.Receipt receipt)
            {
                _currentReceipt = receipt;
            }
        }
        
        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            ContentControl.Opacity = AnimationConstants.OpacityAnimation;
            // Both scale steps are awaited in turn, so the message goes out only after the
            // animation finishes.
            await ContentControl.ScaleTo(AnimationConstants.ScaleAnimation,
                                         AnimationConstants.AnimationTimeMilisec,
                                         Easing.CubicOut);
            await ContentControl.ScaleTo(AnimationConstants.ScaleFinalAnimation,
                                         AnimationConstants.AnimationTimeMilisec,
                                         Easing.CubicIn);
            ContentControl.Opacity = AnimationConstants.OpacityFinalAnimation;
                        
            // Subscribers get this template as sender and the captured receipt as argument.
            MessagingCenter.Send(this, MessagingConstants.ListReceiptPay, _currentReceipt);
        }
    }
}
