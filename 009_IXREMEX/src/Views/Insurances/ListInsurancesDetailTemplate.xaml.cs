/*
 * A list-row template that remembers the Insurance it is bound to and, when tapped, plays a
 * shrink-and-restore press animation before publishing that Insurance through MessagingCenter. The
 * binding-context handler fills the cached field that the tap handler later sends.
 */
using IXREMEX.Constants;
using IXREMEX.Core.Domain;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.Insurances
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListInsurancesDetailTemplate : StackLayout
    {
        #region Member

        /// <summary>
        /// Stays null until an Insurance binding context arrives, so a tap before then sends null.
        /// </summary>
        private Insurance _currentInsurance;

        #endregion

        #region Initializer

        public ListInsurancesDetailTemplate()
        {
            InitializeComponent();

            // The lone action fills OnPlatform's iOS slot, so only iOS stretches ContentControl
            // vertically.
            Device.OnPlatform(() =>
            {
                ContentControl.VerticalOptions = LayoutOptions.FillAndExpand;
            });
        }
        #endregion

        #region Events

        private async void TapGestureRecognizer_OnTapped(object sender, System.EventArgs e)
        {
            ContentControl.Opacity = AnimationConstants.OpacityAnimation;

            await ContentControl.ScaleTo(AnimationConstants.ScaleAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicOut);
            await ContentControl.ScaleTo(AnimationConstants.ScaleFinalAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicIn);

            ContentControl.Opacity = AnimationConstants.OpacityFinalAnimation;

            // Sent only after both awaited scales finish.
            MessagingCenter.Send(this, MessagingConstants.ListProposalShowDetail, _currentInsurance);
        }

        private void ListInsurancesDetailTemplate_OnBindingContextChanged(object sender, System.EventArgs e)
        {
            // Any other context leaves the previous Insurance cached.
            if (BindingContext is Insurance insurance)
            {
                _currentInsurance = insurance;
            }
        }

        #endregion
    }
}
