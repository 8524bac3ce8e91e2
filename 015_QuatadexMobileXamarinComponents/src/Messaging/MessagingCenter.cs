/*
 * Adapts the core's IMessagingCenter onto Xamarin.Forms' MessagingCenter. A dialog request is
 * packed, together with its callback, into a DialogMessageWrapper and sent like any other message.
 * A page subscribed under that key, such as BaseContentPage's alert subscription, can then show
 * the dialog and report the result back through the callback. The adapter passes only the payload
 * to subscribers.
 */
using System;
using Quatadex.Mobile.Core.Messaging.Dialogs;
using Quatadex.Mobile.Core.Navigation.Messaging;

namespace Quatadex.Mobile.XamarinComponents.Messaging
{
    /// <summary>
    /// IMessagingCenter over Xamarin.Forms' MessagingCenter; every message goes out with object as
    /// its sender type, so subscribers match on key and message type alone.
    /// </summary>
    public class MessagingCenter : IMessagingCenter
    {
        public void SendMessage<T>(T message, string messageKeyEntry) where T : class
        {
            // Xamarin.Forms matches subscribers by key, sender type and argument type. Subscribers
            // must therefore use object as the sender type, as Subscribe and BaseContentPage do,
            // or they will never receive the message.
            Xamarin.Forms.MessagingCenter.Send<object, T>(this, messageKeyEntry, message);
        }

        public void SendMessage(DialogMessage message, string messageKeyEntry, Action<DialogMessageResult> callback)
        {
            SendMessage(new DialogMessageWrapper { DialogMessage = message, CallBack = callback }, messageKeyEntry);
        }

        public void Subscribe<T>(object subscriber, string message, Action<T> callback) where T : class
        {
            // The sender is dropped, so callbacks see only the payload.
            Xamarin.Forms.MessagingCenter.Subscribe<object, T>(subscriber, message, (sender, args) => callback(args));
        }

        public void Subscribe(object subscriber, string message, Action<DialogMessageWrapper> callback)
        {
            Subscribe<DialogMessageWrapper>(subscriber, message, callback);
        }

        public void UnSubscribe<T>(object subscriber, string message) where T : class
        {
            // Unsubscribing must name the same T used to subscribe. The non-generic overload below
            // fixes T to DialogMessageWrapper to match the dialog subscription.
            Xamarin.Forms.MessagingCenter.Unsubscribe<object, T>(subscriber, message);
        }

        public void UnSubscribe(object subscriber, string message)
        {
            UnSubscribe<DialogMessageWrapper>(subscriber, message);
        }
    }
}
