/*
 * Code-behind for a XAML page that hides its navigation bar, sets the Android soft-keyboard mode
 * to resize, assigns item templates to its lists, and hands back presses and postal-code focus
 * changes to commands on an OpeningSinisterAutoViewModel binding context.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using IXREMEX.ViewModels.OpeningSinister;

namespace IXREMEX.Views.OpeningSinister
{
    public partial class OpeningSinisterAutoView : Quatadex.Mobile.XamarinComponents.Pages.BaseContentPage
    {
        public OpeningSinisterAutoView()
        {
            // This must run first, because it creates the named XAML elements that the template
            // calls below use.
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            // This is set on Application.Current, so the resize mode applies to the whole app, not
            // only this page.
            Xamarin.Forms.Application.Current.On<Xamarin.Forms.PlatformConfiguration.Android>().UseWindowSoftInputModeAdjust(Xamarin.Forms.PlatformConfiguration.AndroidSpecific.WindowSoftInputModeAdjust.Resize);

            // The templates are factory methods, so each row gets its own fresh view tree
            // rather than sharing one instance. A tap on a typology row loads that typology's causes
            // (GetSinisterCausesCommand).
            ExistingContrariesListView.ItemTemplate = new DataTemplate(CreateExistingContraryView);
            BindableLayout.SetItemTemplate(SinisterTypologiesStack, CreateTypologyItemTemplate());
            BindableLayout.SetItemTemplate(SinisterCausesStack, CreateSinisterCauseItemTemplate());
            BindableLayout.SetItemTemplate(DocumentsTypesStack, CreateDocumentItemTemplate());
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as OpeningSinisterAutoViewModel)?
                .GoBackCommand.Execute(null);

            // Returning true blocks the default page pop, so GoBackCommand alone handles
            // navigation, and nothing happens if the binding context is a different type.
            return true;
        }

        /// <summary>
        /// Together with the Focused handler, this disables the cities picker while the postal code
        /// is being edited and runs the city lookup once the entry loses focus.
        /// </summary>
        private void PostalCodeEntry_Unfocused(object sender, FocusEventArgs e)
        {
            (BindingContext as OpeningSinisterAutoViewModel)?
                .GetCityFromPostalCodeCommand.Execute(null);
        }

        private void PostalCodeEntry_Focused(object sender, FocusEventArgs e)
        {
            (BindingContext as OpeningSinisterAutoViewModel)?
                .DisableCitiesPickerCommand.Execute(null);
        }
    }
}
