using System;
using System.ComponentModel;
using Android.Content;
using Android.Widget;
using Com.Opentok.Android;
using IXREMEX.Controls.OpenTok;
using IXREMEX.Core.Domain.Call;
using IXREMEX.Core.Domain.Chat;
using IXREMEX.Core.Enums.Call;
using IXREMEX.Droid.Renderers;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(OpenTokViewControl), typeof(OpenTokViewControlRenderer))]

namespace IXREMEX.Droid.Renderers
{
    /// <summary>
    /// The video call / chat session of OpenTokViewControl over the OpenTok SDK. When the page binds a
    /// CallingModel it connects to TokenData's session; a video call publishes the camera (if the user
    /// accepted sending video) and the microphone and shows the operator's stream with the own preview.
    /// Messages and the location travel as signals to the whole session: the app's own messages come
    /// back as signals too, which is how they reach the chat list.
    /// </summary>
    public class OpenTokViewControlRenderer : ViewRenderer<OpenTokViewControl, FrameLayout>
    {
        private const string MessageSignal = "msg";
        private const string LocationSignal = "location";

        private CallingModel _callingModel;
        private Session _session;
        private Publisher _publisher;
        private Subscriber _subscriber;
        // Set once the session's end has been reported to the page, so it is reported only once.
        private bool _ended;

        public OpenTokViewControlRenderer(Context context) : base(context)
        {
        }

        private bool IsVideo => _callingModel?.ConnectionType == ConnectionTypeEnum.VIDEO;

        protected override void OnElementChanged(ElementChangedEventArgs<OpenTokViewControl> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                e.OldElement.EndCall = null;
                e.OldElement.SendMessage = null;
                e.OldElement.SendLocation = null;
                Disconnect();
            }

            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    SetNativeControl(new FrameLayout(Context));
                }

                e.NewElement.EndCall = EndCall;
                e.NewElement.SendMessage = SendMessage;
                e.NewElement.SendLocation = SendLocation;
                Connect(e.NewElement.ConnectionValue);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == OpenTokViewControl.ConnectionValueProperty.PropertyName)
            {
                Connect(Element.ConnectionValue);
            }
        }

        private void Connect(CallingModel callingModel)
        {
            if (callingModel?.TokenData == null || callingModel == _callingModel)
            {
                return;
            }

            Disconnect();
            _callingModel = callingModel;
            _ended = false;

            _session = new Session(Context, callingModel.TokenData.ApiKey, callingModel.TokenData.Id);
            _session.Connected += Session_Connected;
            _session.Disconnected += Session_Disconnected;
            _session.Error += Session_Error;
            _session.ConnectionCreated += Session_ConnectionCreated;
            _session.ConnectionDestroyed += Session_ConnectionDestroyed;
            _session.StreamReceived += Session_StreamReceived;
            _session.StreamDropped += Session_StreamDropped;
            _session.SignalReceived += Session_SignalReceived;
            _session.Connect(callingModel.TokenData.Token);
        }

        private void Session_Connected(object sender, EventArgs e)
        {
            if (!IsVideo)
            {
                return;
            }

            var user = _callingModel.UserInfo;
            _publisher = new Publisher(Context, user == null ? string.Empty : $"{user.Name} {user.Surname}".Trim())
            {
                PublishVideo = _callingModel.ShowClientVideo,
                PublishAudio = true
            };
            _session.Publish(_publisher);
        }

        private void Session_StreamReceived(object sender, StreamEventArgs e)
        {
            if (!IsVideo || _subscriber != null)
            {
                return;
            }

            // The operator's stream: shown full size, the own camera's preview over it.
            _subscriber = new Subscriber(Context, e.Stream);
            _session.Subscribe(_subscriber);
            Control.RemoveAllViews();
            Control.AddView(_subscriber.View);
            if (_publisher != null)
            {
                Control.AddView(_publisher.View);
            }

            Element?.CallAccepted?.Invoke();
        }

        private void Session_StreamDropped(object sender, StreamEventArgs e)
        {
            if (_subscriber != null && e.Stream == _subscriber.Stream)
            {
                Control.RemoveView(_subscriber.View);
                _subscriber = null;
            }
        }

        private void Session_ConnectionCreated(object sender, ConnectionEventArgs e)
        {
            // The operator joining a chat is its answer.
            if (!IsVideo)
            {
                Element?.ChatAccepted?.Invoke();
            }
        }

        private void Session_ConnectionDestroyed(object sender, ConnectionEventArgs e)
        {
            // The operator left: the call or chat is over.
            Ended(Element?.EndChat);
        }

        private void Session_Disconnected(object sender, EventArgs e)
        {
            Ended(Element?.CloseChat);
        }

        // Reports the session's end to the page once: CloseCall for a video call, else the chat's end given.
        private void Ended(Action chatEnded)
        {
            if (_ended)
            {
                return;
            }

            _ended = true;
            (IsVideo ? Element?.CloseCall : chatEnded)?.Invoke();
        }

        private void Session_Error(object sender, OpentokErrorEventArgs e)
        {
            // A session that cannot connect ends as a dropped one does, so the page does not wait for ever.
            Session_Disconnected(sender, e);
        }

        private void Session_SignalReceived(object sender, SignalEventArgs e)
        {
            if (e.Type != MessageSignal)
            {
                return;
            }

            var own = e.Connection?.ConnectionId == _session?.Connection?.ConnectionId;
            Element?.MessageReceived?.Invoke(new ChatMessageModel
            {
                Id = Guid.NewGuid(),
                UserType = own ? ChatUserTypeEnum.Client : ChatUserTypeEnum.Operator,
                MessageType = ChatMessageTypeEnum.Text,
                TextMessage = e.Data,
                DateSended = DateTime.Now
            });
        }

        private void EndCall()
        {
            if (_session?.Connection != null)
            {
                _session.Disconnect();
            }
            else
            {
                Session_Disconnected(this, EventArgs.Empty);
            }
        }

        private void SendMessage(ChatMessageModel chatMessageModel)
        {
            // TextMessage is already Base64 of the UTF-8 text.
            _session?.SendSignal(MessageSignal, chatMessageModel.TextMessage);
        }

        private void SendLocation(LocationCallModel locationCallModel)
        {
            _session?.SendSignal(LocationSignal, JsonConvert.SerializeObject(locationCallModel));
        }

        private void Disconnect()
        {
            var session = _session;
            if (session == null)
            {
                return;
            }

            session.Connected -= Session_Connected;
            session.Disconnected -= Session_Disconnected;
            session.Error -= Session_Error;
            session.ConnectionCreated -= Session_ConnectionCreated;
            session.ConnectionDestroyed -= Session_ConnectionDestroyed;
            session.StreamReceived -= Session_StreamReceived;
            session.StreamDropped -= Session_StreamDropped;
            session.SignalReceived -= Session_SignalReceived;
            session.Disconnect();
            _session = null;
            _publisher = null;
            _subscriber = null;
            _callingModel = null;
            Control?.RemoveAllViews();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Disconnect();
            }

            base.Dispose(disposing);
        }
    }
}
