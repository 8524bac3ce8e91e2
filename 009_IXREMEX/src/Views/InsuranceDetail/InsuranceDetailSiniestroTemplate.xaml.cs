/*
 * A tappable StackLayout template that dims and pulses its ContentControl, restores it, then
 * broadcasts a MessagingCenter message with itself as sender so subscribers can react.
 */
using IXREMEX.Constants;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.InsuranceDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InsuranceDetailSiniestroTemplate : StackLayout
    {
        public InsuranceDetailSiniestroTemplate()
        {
            InitializeComponent();
        }
        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            ContentControl.Opacity = AnimationConstants.OpacityAnimation;
            // Each scale step is awaited, so the grow and shrink run one after the other.
            await this.ContentControl.ScaleTo(AnimationConstants.ScaleAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicOut);
            await this.ContentControl.ScaleTo(AnimationConstants.ScaleFinalAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicIn);
            ContentControl.Opacity = AnimationConstants.OpacityFinalAnimation;
            // Sent only after both animations finish, so subscribers act once the pulse has ended.
            MessagingCenter.Send(this, MessagingConstants.InsuranceDetailSiniestro);
        }
    }
}
