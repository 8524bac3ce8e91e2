/*
 * Declares a keyed publish-subscribe contract for generic messages of reference type T. A dialog
 * variant adds a result callback when sending, and its subscribers receive a DialogMessageWrapper.
 */
using Quatadex.Mobile.Core.Messaging.Dialogs;
using System;

namespace Quatadex.Mobile.Core.Navigation.Messaging
{
    public interface IMessagingCenter
    {
        void SendMessage<T>(T message, string messageKeyEntry) where T : class;
        void SendMessage(DialogMessage message, string messageKeyEntry, Action<DialogMessageResult> callback);
        void Subscribe<T>(object subscriber, string message, Action<T> callback) where T : class;
        void Subscribe(object subscriber, string message, Action<DialogMessageWrapper> callback);
        void UnSubscribe<T>(object subscriber, string message) where T : class;
        void UnSubscribe(object subscriber, string message);
    }
}
