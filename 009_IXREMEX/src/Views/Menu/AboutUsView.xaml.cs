namespace IXREMEX.Views.Menu
{
    using Quatadex.Mobile.XamarinComponents.Pages;
    using IXREMEX.ViewModels.Menu;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// About us view.
    /// </summary>
    public partial class AboutUsView : BaseContentPage
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Initializes a new instance of the <see cref="AboutUsView"/> class.
        /// </summary>
        public AboutUsView()
        {
            this.InitializeComponent();
            // Hidden because the BannerControl in the XAML supplies the title and back button.
            NavigationPage.SetHasNavigationBar(this, false);
        }

        #endregion

        #region METODOS

        /// <summary>
        /// Invocado siempre que se pulse el boton volver atras.
        /// </summary>
        /// <returns>True si la pulsacion no debe ignorarse</returns>
        protected override bool OnBackButtonPressed()
        {
            (this.BindingContext as AboutUsViewModel)?.GoBackCommand.Execute(null);
            // Returning true consumes the press, so the page is never popped here. Only
            // GoBackCommand navigates, and nothing happens if the binding context is not an
            // AboutUsViewModel.
            return true;
        }

        #endregion
    }
}
