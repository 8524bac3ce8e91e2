using System;
using IXREMEX.Core.Domain.Call;
using IXREMEX.Core.Domain.Chat;
using Xamarin.Forms;

namespace IXREMEX.Controls.OpenTok
{
    /// <summary>
    /// Place of the video call / chat session on the videoconference page. The page binds the
    /// session to ConnectionValue and exchanges the session events through the Action properties:
    /// the session raises CallAccepted, CloseCall, ChatAccepted, EndChat, CloseChat and
    /// MessageReceived; the page calls EndCall, SendLocation and SendMessage. The platform's renderer
    /// (on Android OpenTokViewControlRenderer in the Android head) fills them over the video SDK.
    /// </summary>
    public class OpenTokViewControl : ContentView
    {
        public static readonly BindableProperty ConnectionValueProperty =
            BindableProperty.Create(nameof(ConnectionValue), typeof(CallingModel), typeof(OpenTokViewControl));

        public CallingModel ConnectionValue
        {
            get => (CallingModel)GetValue(ConnectionValueProperty);
            set => SetValue(ConnectionValueProperty, value);
        }

        public Action CallAccepted { get; set; }
        public Action CloseCall { get; set; }
        public Action ChatAccepted { get; set; }
        public Action EndChat { get; set; }
        public Action CloseChat { get; set; }
        public Action EndCall { get; set; }
        public Action<ChatMessageModel> MessageReceived { get; set; }
        public Action<LocationCallModel> SendLocation { get; set; }
        public Action<ChatMessageModel> SendMessage { get; set; }
    }
}
