/*
 * Hosts a video call and chat page by wiring callbacks on TokViewControl to handlers that switch
 * panels and pass work to the VideoconferenceViewModel held in BindingContext. The page starts
 * with the buttons shown and the video hidden. Accepting a call reveals the video, and accepting a
 * chat swaps the buttons for the chat panel. Both then send the current location through the
 * control when one is found. Incoming messages go into the view model and the chat list scrolls to
 * the newest one, while outgoing messages and call or chat endings are relayed to the control's
 * delegates.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Quatadex.Mobile.XamarinComponents.Pages;
using IXREMEX.ViewModels.VideoCall;

namespace IXREMEX.Views.VideoCall
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoconferenceView : BaseContentPage
    {
        public VideoconferenceView()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            // Both the end-chat and close-chat callbacks point to EndChat, so either one shows the
            // alert and then navigates back.
            TokViewControl.CallAccepted = CallAccepted;
            TokViewControl.CloseCall = CloseCall;
            TokViewControl.ChatAccepted = ChatAccepted;
            TokViewControl.EndChat = EndChat;
            TokViewControl.CloseChat = EndChat;
            TokViewControl.MessageReceived = MessageReceived;
            ButtonsStack.IsVisible = true;
            TokViewControl.IsVisible = false;
        }

        /// <summary>
        /// When BindingContext is not a VideoconferenceViewModel, the message is dropped and
        /// nothing scrolls.
        /// </summary>
        void MessageReceived(Core.Domain.Chat.ChatMessageModel chatMessageModel)
        {
            var vm = (BindingContext as VideoconferenceViewModel);
            vm?.AddChatMessage(chatMessageModel);
            if (vm != null)
            {
                // The list and the scroll view around it are both moved so the newest message
                // stays visible.
                ChatListView.ScrollTo(vm.ChatMessageList.LastOrDefault(), ScrollToPosition.End, false);
                ChatScroll.ScrollToAsync(ChatScroll, ScrollToPosition.End, false);
            }
        }

        public async void EndChat()
        {
            // Navigation back waits until the user dismisses this alert.
            await DisplayAlert(Properties.Resources.Chat,
                Properties.Resources.ChatCloseMessage,
                Properties.Resources.Accept);

            (BindingContext as VideoconferenceViewModel)?.GoBackCommand.Execute(null);
        }
        async void ChatAccepted()
        {
            VideoBanner.ShowGoBack = true;
            ButtonsStack.IsVisible = false;
            ChatStack.IsVisible = true;
            GridCalling.IsVisible = false;
            if (BindingContext is VideoconferenceViewModel vm)
            {
                // The location is fetched only after the panels have switched, so the screen
                // changes without waiting for it; a null result sends nothing.
                var location = await vm.GetCurrentLocation();
                if (location != null)
                {
                    TokViewControl.SendLocation?.Invoke(location);
                }
            }
        }

        void CloseCall()
        {
            (BindingContext as VideoconferenceViewModel)?.GoBackCommand.Execute(null);
        }

        async void CallAccepted()
        {
            GridCalling.IsVisible = false;
            ButtonsStack.IsVisible = true;
            TokViewControl.IsVisible = true;
            if (BindingContext is VideoconferenceViewModel vm)
            {
                var location = await vm.GetCurrentLocation();
                if (location != null)
                {
                    TokViewControl.SendLocation?.Invoke(location);
                }
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the hardware back button, so this page is left only through
            // the call and chat handlers.
            return true;
        }

        void Button_OnClicked(object sender, EventArgs e)
        {
            TokViewControl.IsVisible = false;
            TokViewControl?.EndCall?.Invoke();
            // The page navigates back here only on iOS; on other platforms, ending the call does
            // not navigate by itself.
            if (Device.OS == TargetPlatform.iOS)
            {
                (BindingContext as VideoconferenceViewModel)?.GoBackCommand.Execute(null);
            }
        }
        public void CancelCall()
        {
            TokViewControl.IsVisible = false;
            TokViewControl?.EndCall?.Invoke();
        }

        private void ChatListView_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            ChatListView.SelectedItem = null;
        }

        public void SendMessage(Core.Domain.Chat.ChatMessageModel messageModel)
        {
            TokViewControl?.SendMessage?.Invoke(messageModel);
        }

        public void CloseChat()
        {
            TokViewControl?.EndChat?.Invoke();
        }

        public void ScrollChatToEnd()
        {
            // The Any check keeps ScrollTo from receiving the null that LastOrDefault returns on
            // an empty list; the scroll view is moved in either case.
            if (BindingContext is VideoconferenceViewModel vm && vm.ChatMessageList.Any())
            {
                ChatListView.ScrollTo(vm.ChatMessageList.LastOrDefault(), ScrollToPosition.End, false);
            }

            ChatScroll.ScrollToAsync(ChatScroll, ScrollToPosition.End, false);
        }

        private void GridChatContent_OnSizeChanged(object sender, EventArgs e)
        {
            // The list gets the chat panel's height minus the entry row and a 15-unit margin; for
            // example, a 600 panel with a 50 entry row yields 535.
            ChatListView.HeightRequest = ChatStack.Height - (ChatEntryStack.Height + 15);
        }
    }
}
