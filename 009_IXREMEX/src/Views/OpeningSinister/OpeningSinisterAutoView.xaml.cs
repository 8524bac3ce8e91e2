using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IXREMEX.ViewModels.OpeningSinister;

namespace IXREMEX.Views.OpeningSinister
{
    public partial class OpeningSinisterAutoView : Quatadex.Mobile.XamarinComponents.Pages.BaseContentPage
    {
        public OpeningSinisterAutoView()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as OpeningSinisterAutoViewModel)?
                .GoBackCommand.Execute(null);

            // Returning true consumes the hardware back press, so the platform does not pop the
            // page itself; navigation happens only through the view model's GoBackCommand, and
            // nothing happens if the binding context is not that view model.
            return true;
        }

        /// <summary>
        /// Leaving the postal code field triggers the city lookup.
        /// </summary>
        private void PostalCodeEntry_Unfocused(object sender, FocusEventArgs e)
        {
            (BindingContext as OpeningSinisterAutoViewModel)?
                .GetCityFromPostalCodeCommand.Execute(null);
        }

        /// <summary>
        /// Entering the field disables the city picker.
        /// </summary>
        private void PostalCodeEntry_Focused(object sender, FocusEventArgs e)
        {
            (BindingContext as OpeningSinisterAutoViewModel)?
                .DisableCitiesPickerCommand.Execute(null);
        }
    }
}
