/*
 * A reusable stack layout whose tap handler plays a press animation on ContentControl, then
 * broadcasts a pay message through MessagingCenter with itself as sender.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IXREMEX.Constants;

namespace IXREMEX.Views.InsuranceDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InsuranceDetailPayTemplate : StackLayout
    {
        public InsuranceDetailPayTemplate()
        {
            InitializeComponent();
        }

        async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            // The two awaited ScaleTo calls run one after the other, scaling out then back, and
            // opacity is restored only once both finish.
            ContentControl.Opacity = AnimationConstants.OpacityAnimation;
            await ContentControl.ScaleTo(AnimationConstants.ScaleAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicOut);
            await ContentControl.ScaleTo(AnimationConstants.ScaleFinalAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicIn);
            ContentControl.Opacity = AnimationConstants.OpacityFinalAnimation;
            // Sent only after the animation completes, so subscribers react after the visual
            // feedback.
            MessagingCenter.Send(this, MessagingConstants.InsuranceDetailPay);
        }
    }
}
