/*
 * Serves as the row template for an insurance list. When an Insurance is bound, it fills the first
 * option's icon and caption from application resources. On tap, it plays a shrink-and-restore
 * animation and then broadcasts the bound insurance through MessagingCenter under
 * ListProposalAssistence. The binding handler stores the insurance in a field that the tap handler
 * later sends, so a tap before any Insurance is bound sends null.
 */
using System;
using IXREMEX.Constants;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Resources = IXREMEX.Properties.Resources;

namespace IXREMEX.Views.Insurances
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListInsurancesAssistenceTemplate : StackLayout
    {
        /// <summary>
        /// Set only by the binding-context handler. It keeps the last Insurance even if the context
        /// later changes to something else.
        /// </summary>
        private Insurance _currentInsurance;

        public ListInsurancesAssistenceTemplate()
        {
            InitializeComponent();

            // The first argument is the iOS action, so only on iOS does the content fill and
            // expand vertically.
            Device.OnPlatform(
                () =>
                {
                    ContentControl.VerticalOptions = LayoutOptions.FillAndExpand;
                },
                null,
                null,
                null);
        }

        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            // The message is sent only after both scale steps finish, each lasting
            // AnimationTimeMilisec.
            ContentControl.Opacity = AnimationConstants.OpacityAnimation;
            await ContentControl.ScaleTo(AnimationConstants.ScaleAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicOut);
            await ContentControl.ScaleTo(AnimationConstants.ScaleFinalAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicIn);
            ContentControl.Opacity = AnimationConstants.OpacityFinalAnimation;

            MessagingCenter.Send(this, MessagingConstants.ListProposalAssistence, _currentInsurance);
        }

        private void ListInsurancesAssistenceTemplate_OnBindingContextChanged(object sender, EventArgs e)
        {
            if (BindingContext is Insurance insurance)
            {
                _currentInsurance = insurance;
                // When ShowFirstOption is false, the first option's image and text are left as
                // they were.
                if (_currentInsurance != null && _currentInsurance.ShowFirstOption)
                {
                    if (_currentInsurance.InsuranceType == InsuranceTypeEnum.Health)
                    {
                        // Health uses fixed resource keys instead of the type-numbered ones below.
                        var imageSource = (ImageSource)Application.Current.Resources["AutorizacionImageSource"];
                        ImageFirstOption.Source = imageSource;

                        TextFirstOption.Text = Properties.Resources.HealthAuth;
                    }
                    else if (_currentInsurance.InsuranceType != InsuranceTypeEnum.None)
                    {
                        // Keys come from the enum's integer value; a type whose value is 3 looks
                        // up "Type3Option1" and "Type3Option1Text". Both must exist, or the
                        // generic fallback is used.
                        var s1 = "Type" + ((int)_currentInsurance.InsuranceType) + "Option1";
                        var s2 = "Type" + ((int)_currentInsurance.InsuranceType) + "Option1Text";
                        if (Application.Current.Resources.ContainsKey(s1) && Application.Current.Resources.ContainsKey(s2))
                        {
                            var imgResourceKey = "Type" + ((int)_currentInsurance.InsuranceType) + "Option1";
                            var imageSource2 = (ImageSource)Application.Current.Resources[imgResourceKey];
                            ImageFirstOption.Source = imageSource2;

                            var imgTextResourceKey = "Type" + ((int)_currentInsurance.InsuranceType) + "Option1Text";
                            TextFirstOption.Text = (string)Application.Current.Resources[imgTextResourceKey];
                        }
                        else
                        {
                            var imageSource2 = (ImageSource)Application.Current.Resources["GruaImageSource"];
                            ImageFirstOption.Source = imageSource2;
                            TextFirstOption.Text = Properties.Resources.InsuranceAssistence;
                        }
                    }
                    else
                    {
                        // Type None gets the same fallback icon and text as a type without
                        // numbered resources.
                        var imageSource = (ImageSource)Application.Current.Resources["GruaImageSource"];
                        ImageFirstOption.Source = imageSource;
                        TextFirstOption.Text = Properties.Resources.InsuranceAssistence;
                    }
                }
            }
        }
    }
}
