using System.Linq;
using Quatadex.Mobile.Core.Messaging.Dialogs;
using Quatadex.Mobile.Core.Navigation;
using Quatadex.Mobile.Core.Pages;
using Quatadex.Mobile.XamarinComponents.Navigation;
using Xamarin.Forms;

namespace Quatadex.Mobile.XamarinComponents.Pages
{
    /// <summary>
    /// Base of the app's XAML pages: a ContentPage seen by the core as an IPage.
    /// </summary>
    public class BaseContentPage : ContentPage, IPage
    {
        public bool IsMainPage { get; }
        public bool IsMenuPage { get; }
        public bool IsDetailPage { get; }

        public IPageNavigation PageNavigation => new PageNavigation(this);

        public bool IsModal()
        {
            return Navigation.ModalStack.Any(p => p == this || (p as NavigationPage)?.RootPage == this);
        }

        /// <summary>
        /// Shows as an alert each DialogMessage that a view model sends under this key, and hands
        /// the button pressed to the message's callback.
        /// </summary>
        public void SubscribeToDisplayAlertMessage(string messageKey)
        {
            MessagingCenter.Subscribe<object, DialogMessageWrapper>(this, messageKey, async (sender, wrapper) =>
            {
                var message = wrapper.DialogMessage;
                var accepted = true;
                if (string.IsNullOrEmpty(message.CancelText))
                    await DisplayAlert(message.Title, message.Text, message.AcceptText);
                else
                    accepted = await DisplayAlert(message.Title, message.Text, message.AcceptText, message.CancelText);

                wrapper.CallBack?.Invoke(new DialogMessageResult { DialogResult = accepted ? DialogResult.Ok : DialogResult.Cancel });
            });
        }

        public void UnSubscribeToDisplayAlertMessage(string messageKey)
        {
            MessagingCenter.Unsubscribe<object, DialogMessageWrapper>(this, messageKey);
        }
    }
}
