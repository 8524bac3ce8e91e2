using Quatadex.Mobile.Core.Messaging;

namespace Quatadex.Mobile.Core.Navigation.Messaging
{
    /// <summary>
    /// Navigation center within the messaging center
    /// </summary>
    public class MessagingNavigationCenter : INavigationCenter
    {
        private readonly IMessagingCenter _messagingCenter;

        public MessagingNavigationCenter(IMessagingCenter messagingCenter)
        {
            _messagingCenter = messagingCenter;
        }

        /// <summary>
        /// Send a message to the page to redirect from one page to another
        /// </summary>
        /// <param name="message">message</param>
        public void SendMessage(ViewModelNavigationMessage message)
        {
            // NavigationMessageEntry is used as the message key, so subscribers must listen on
            // that same entry.
            _messagingCenter.SendMessage<ViewModelNavigationMessage>(message, message.NavigationMessageEntry);
        }
    }
}
