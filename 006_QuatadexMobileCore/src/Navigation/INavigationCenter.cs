/*
 * Sink for view-model navigation messages, such as MessagingViewModelNavigation's.
 */
using Quatadex.Mobile.Core.Messaging;

namespace Quatadex.Mobile.Core.Navigation
{
    public interface INavigationCenter
    {
        void SendMessage(ViewModelNavigationMessage message);
    }
}
