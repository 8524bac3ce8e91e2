/*
 * A tappable receipt layout: on tap it changes its content's opacity, scales the content out and
 * back, then restores opacity and broadcasts a message.
 */
using System;
using IXREMEX.Constants;
using Xamarin.Forms;

namespace IXREMEX.Views.InsuranceDetail
{
    public partial class InsuranceDetailReciboTemplate : StackLayout
    {
        public InsuranceDetailReciboTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both scale steps are awaited, so the message is sent only after the animation finishes.
        /// </summary>
        async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            this.ContentControl.Opacity = AnimationConstants.OpacityAnimation;
            await this.ContentControl.ScaleTo(AnimationConstants.ScaleAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicOut);
            await this.ContentControl.ScaleTo(AnimationConstants.ScaleFinalAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicIn);
            this.ContentControl.Opacity = AnimationConstants.OpacityFinalAnimation;

            // Subscribers must register for this template type as the sender.
            MessagingCenter.Send(this,MessagingConstants.InsuranceDetailRecibo);
        }


    }
}
