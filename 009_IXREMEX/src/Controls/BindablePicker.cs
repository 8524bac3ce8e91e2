using Xamarin.Forms;

namespace IXREMEX.Controls
{
    /// <summary>
    /// Picker bound through ItemsSource and SelectedItem; the pages open it by focusing it.
    /// </summary>
    public class BindablePicker : Picker
    {
    }
}
