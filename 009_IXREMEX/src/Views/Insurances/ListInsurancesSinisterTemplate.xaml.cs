/*
 * A list-item view for one insurance that reads its bound Insurance to choose the image and
 * caption of a second option. Tapping the item plays a shrink-and-restore animation, then
 * publishes the remembered insurance through MessagingCenter. The tap handler sends whatever the
 * binding-context handler last stored, or null if it never stored one.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IXREMEX.Constants;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Enums;

namespace IXREMEX.Views.Insurances
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ListInsurancesSinisterTemplate
	{
		/// <summary>
		/// Set only when the binding context is an Insurance, so a later context of another type
		/// keeps the previous value.
		/// </summary>
		private Insurance _currentInsurance;

		public ListInsurancesSinisterTemplate()
		{
			InitializeComponent();

			// On iOS only, the content stretches to fill vertical space; other platforms keep the
			// XAML layout.
			Device.OnPlatform(iOS: () => {
				ContentControl.VerticalOptions = LayoutOptions.FillAndExpand;
			});
		}

		private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
		{
			ContentControl.Opacity = AnimationConstants.OpacityAnimation;

			// Both scale steps are awaited in turn, so the message goes out only after the full
			// animation ends.
			await ContentControl.ScaleTo(AnimationConstants.ScaleAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicOut);

			await ContentControl.ScaleTo(AnimationConstants.ScaleFinalAnimation, AnimationConstants.AnimationTimeMilisec, Easing.CubicIn);

			ContentControl.Opacity = AnimationConstants.OpacityFinalAnimation;

			MessagingCenter.Send(this, MessagingConstants.ListProposalSinister, _currentInsurance);
		}

		private void ListInsurancesSinisterTemplate_OnBindingContextChanged(object sender, EventArgs e)
		{
			var insurance = BindingContext as Insurance;

			if (insurance != null)
			{
				_currentInsurance = insurance;

				// When ShowSecondOption is false, the image and text keep whatever the XAML or an
				// earlier binding set.
				if (_currentInsurance != null && _currentInsurance.ShowSecondOption)
				{
					if (_currentInsurance.InsuranceType == InsuranceTypeEnum.MedicalInsurance)
					{
						var imageSource = (ImageSource)Application.Current.Resources["ReembolsoImageSource"];
						ImageSecondOption.Source = imageSource;
						TextSecondOption.Text = Properties.Resources.HealthRefund;
					}
					else if (_currentInsurance.InsuranceType != InsuranceTypeEnum.NotAssigned)
					{
						// Keys come from the enum's numeric value; a value of 3 gives
						// "Type3Option2" and "Type3Option2Text". Only the image key's presence
						// decides the branch.
						var insuranceType = "Type" + (int)_currentInsurance.InsuranceType + "Option2";
						var insuranceTypeText = "Type" + (int)_currentInsurance.InsuranceType + "Option2Text";

						if (Application.Current.Resources.ContainsKey(insuranceType))
						{
							var imageSource = (ImageSource)Application.Current.Resources[insuranceType];
							ImageSecondOption.Source = imageSource;
							TextSecondOption.Text = (string)Application.Current.Resources[insuranceTypeText];
						}
						else
						{
							// Same fallback image and text as the NotAssigned case.
							var imageSource = (ImageSource)Application.Current.Resources["ParteImageSource"];
							ImageSecondOption.Source = imageSource;
							TextSecondOption.Text = Properties.Resources.InsuranceSinister;
						}
					}
					else
					{
						var imageSource = (ImageSource)Application.Current.Resources["ParteImageSource"];
						ImageSecondOption.Source = imageSource;
						TextSecondOption.Text = Properties.Resources.InsuranceSinister;
					}
				}
			}
		}
	}
}
