/*
 * Pulses its ContentControl when tapped, then broadcasts a MessagingCenter message so a subscriber
 * can act on the tap.
 */
using System;
using IXREMEX.Constants;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.InsuranceDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InsuranceDetailDuplicadoTemplate : StackLayout
    {
        public InsuranceDetailDuplicadoTemplate()
        {
            InitializeComponent();
        }
        
        async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            ContentControl.Opacity = AnimationConstants.OpacityAnimation;
            // The two awaited ScaleTo calls run one after the other, scaling out and then back.
            await ContentControl.ScaleTo(AnimationConstants.ScaleAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicOut);
            await ContentControl.ScaleTo(AnimationConstants.ScaleFinalAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicIn);
            ContentControl.Opacity = AnimationConstants.OpacityFinalAnimation;
            // Sent only after both animations finish, with this template as sender, so subscribers
            // must register for this type.
            MessagingCenter.Send(this, MessagingConstants.InsuranceDetailDuplicado);
        }
    }
}
