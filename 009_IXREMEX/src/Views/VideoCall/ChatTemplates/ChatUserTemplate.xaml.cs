/*
 * Backs a Xamarin.Forms list cell whose layout comes from build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.VideoCall.ChatTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatUserTemplate : ViewCell
    {
        public ChatUserTemplate()
        {
            // Creates the XAML-defined children, which exist only after this call.
            InitializeComponent();
        }
    }
}
