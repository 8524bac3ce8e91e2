/*
 * Hides the navigation bar, installs item templates on four bindable stacks, and forwards back
 * presses and postal code focus changes to commands on the bound view model, doing nothing when
 * none is bound.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels.OpeningSinister;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.OpeningSinister
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OpeningSinisterCompanyView : BaseContentPage
    {
        public OpeningSinisterCompanyView()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            // Rows built in code, one fresh view tree per item: typologies, injured parties, the
            // files to attach and the document types to choose.
            BindableLayout.SetItemTemplate(SinisterTypologiesStack, CreateTypologyItemTemplate());
            BindableLayout.SetItemTemplate(HarmedUsersStack, CreateHarmedPersonTemplate());
            BindableLayout.SetItemTemplate(FilesToAddStack, CreateFileItemTemplate());
            BindableLayout.SetItemTemplate(DocumentsTypesStack, CreateDocumentItemTemplate());
        }
        protected override bool OnBackButtonPressed()
        {
            (BindingContext as OpeningSinisterCompanyViewModel)?.GoBackCommand.Execute(null);
            // Returning true consumes the back press, so the platform does not pop the page and
            // the GoBack command decides navigation; with no matching view model the press is
            // simply swallowed.
            return true;
        }

        /// <summary>
        /// Leaving the postal code field asks the view model to look up the city for the entered
        /// code.
        /// </summary>
        private void PostalCodeEntry_Unfocused(object sender, FocusEventArgs e)
        {
            (BindingContext as OpeningSinisterCompanyViewModel)?.GetCityFromPostalCodeCommand.Execute(null);
        }

        /// <summary>
        /// Entering the field disables the cities picker, which the unfocus handler above pairs
        /// with the city lookup.
        /// </summary>
        private void PostalCodeEntry_Focused(object sender, FocusEventArgs e)
        {
            (BindingContext as OpeningSinisterCompanyViewModel)?.DisableCitiesPickerCommand.Execute(null);
        }
    }
}
