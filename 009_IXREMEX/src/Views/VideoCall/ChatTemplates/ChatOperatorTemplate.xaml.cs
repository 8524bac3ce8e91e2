/*
 * Xamarin.Forms ViewCell whose content InitializeComponent builds from the paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IXREMEX.Views.VideoCall.ChatTemplates
{
    public partial class ChatOperatorTemplate : ViewCell
    {
        public ChatOperatorTemplate()
        {
            InitializeComponent();
        }
    }
}
