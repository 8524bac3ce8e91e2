/*
 * Code-behind for a chat history page that hides the navigation bar and keeps the message list
 * scrolled to its last message.
 */
using IXREMEX.Core.Domain.Chat;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

using Xamarin.Forms;

namespace IXREMEX.Views.VideoCall
{
	public partial class ChatHistoryDetailView
	{
		#region Constructors
		public ChatHistoryDetailView()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
		}
		#endregion

		#region Event Handler
		void ChatListView_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			// Clearing the selection after each tap stops a tapped row from staying highlighted.
			ChatListView.SelectedItem = null;
		}

		void ChatListView_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
            // Runs on every list property change, not only ItemsSource changes. It scrolls only
            // when the source is a non-empty ObservableCollection<ChatMessageModel>.
            var messages = ((ListView)sender).ItemsSource as ObservableCollection<ChatMessageModel>;
            if (messages != null && messages.Any())
            {
                // The false argument jumps to the last message without animation.
                ChatListView.ScrollTo(messages.LastOrDefault(), ScrollToPosition.End, false);
            }
        }
        #endregion
    }
}
