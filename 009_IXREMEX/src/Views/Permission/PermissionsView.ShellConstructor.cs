/*
 * Gives the Shell-routed permissions page a parameterless constructor that builds its XAML layout.
 */
using Quatadex.Mobile.XamarinComponents.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.Permission
{
    [QueryProperty(nameof(ViewModelParams), nameof(ViewModelParams))]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PermissionsView : BaseContentPage
    {
        public PermissionsView()
        {
            // Creates the markup's elements; none of them exist before this call.
            InitializeComponent();
        }
    }
}
