using IXREMEX.ViewModels.Permission;
using Xamarin.Forms;

namespace IXREMEX.Views.Permission
{
    public partial class PermissionsView
    {
        public PermissionsView()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            // Sent requests show the other party's DNI and the state; the received rows in the
            // XAML add the accept and deny buttons.
            ListViewSended.ItemTemplate = new DataTemplate(CreatePermissionItemCell);
        }

        /// <summary>
        /// Always returns true so the platform never pops the page itself; if the binding context
        /// is not a PermissionsViewModel, back presses are swallowed with no navigation.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            (BindingContext as PermissionsViewModel)?.GoBackCommand.Execute(null);

            return true;
        }

        private void ListViewSended_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing selection lets the same row be tapped again and drops the highlight.
            ListViewSended.SelectedItem = null;
        }

        private void ListViewRecieved_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            ListViewRecieved.SelectedItem = null;
        }
    }
}
