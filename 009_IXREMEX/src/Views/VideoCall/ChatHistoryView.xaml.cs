/*
 * Code-behind for a chat history page that hides the navigation bar and clears the list's
 * selection after every tap.
 */
using IXREMEX.Controls;
using Xamarin.Forms;

namespace IXREMEX.Views.VideoCall
{
    public partial class ChatHistoryView
    {
        public ChatHistoryView()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        private void ChatListView_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Resetting to null removes the tapped row's highlight.
            ChatListView.SelectedItem = null;
        }
    }
}
