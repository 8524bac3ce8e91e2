/*
 * Plays a two-step scale and opacity animation on ContentControl when tapped, then announces the
 * tap through MessagingCenter for a subscriber elsewhere to handle.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.InsuranceDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InsuranceDetailDigitalSignTemplate : StackLayout
    {
        public InsuranceDetailDigitalSignTemplate()
        {
            InitializeComponent();
        }

        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            ContentControl.Opacity = Constants.AnimationConstants.OpacityAnimation;
            // Both ScaleTo calls are awaited in turn, so the message goes out only after the full
            // animation finishes.
            await ContentControl.ScaleTo(Constants.AnimationConstants.ScaleAnimation, Constants.AnimationConstants.AnimationTimeMilisec, Easing.CubicOut);
            await ContentControl.ScaleTo(Constants.AnimationConstants.ScaleFinalAnimation, Constants.AnimationConstants.AnimationTimeMilisec, Easing.CubicIn);
            ContentControl.Opacity = Constants.AnimationConstants.OpacityFinalAnimation;
            // Subscribers must register for this template type and this message key to receive it.
            MessagingCenter.Send(this, Constants.MessagingConstants.InsuranceDetailFirmaDigital);
        }
    }
}
