// Stand-in for the OpenTok video SDK's Android binding (Com.Opentok.Android), as far as 011's OpenTokViewControl
// renderer calls it, together with the video cloud its sessions meet in (in this process): a Session connects with
// a token to the session it was made for (the token must name that session and API key), publishes a Publisher's
// camera/microphone as a Stream, subscribes to the streams of the other connections and sends signals (type + text)
// to every connection of the session, the sender's own included. Events reach a session on the thread it was made on
// (the app's main thread), posted to its SynchronizationContext. Cameras and microphones are not read: a stream's
// view only says what it carries. The other end of the app's calls is OperatorConsole.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Android.Content;

namespace Com.Opentok.Android
{
    public class Connection
    {
        internal Connection(string data) { Data = data; }
        public string ConnectionId { get; } = Guid.NewGuid().ToString("N");
        public string Data { get; }
    }

    public class Stream
    {
        internal Stream(Connection connection, string name, bool hasVideo, bool hasAudio)
        {
            Connection = connection; Name = name; HasVideo = hasVideo; HasAudio = hasAudio;
        }
        public string StreamId { get; } = Guid.NewGuid().ToString("N");
        public Connection Connection { get; }
        public string Name { get; }
        public bool HasVideo { get; }
        public bool HasAudio { get; }

        internal string Describe() => $"\"{Name}\" camera {(HasVideo ? "on" : "off")}, microphone {(HasAudio ? "on" : "off")}";
    }

    public class Publisher
    {
        public Publisher(Context context, string name)
        {
            Name = name;
            View = new global::Android.Views.View(context) { ContentDescription = $"own camera \"{name}\" (not published)" };
        }
        public string Name { get; }
        public bool PublishVideo { get; set; } = true;
        public bool PublishAudio { get; set; } = true;
        public Stream Stream { get; internal set; }
        /// <summary>The preview of the user's own camera.</summary>
        public global::Android.Views.View View { get; }
    }

    public class Subscriber
    {
        public Subscriber(Context context, Stream stream)
        {
            Stream = stream;
            View = new global::Android.Views.View(context) { ContentDescription = "video " + stream.Describe() };
        }
        public Stream Stream { get; }
        public global::Android.Views.View View { get; }
    }

    public class StreamEventArgs : EventArgs
    {
        public StreamEventArgs(Stream stream) { Stream = stream; }
        public Stream Stream { get; }
    }

    public class ConnectionEventArgs : EventArgs
    {
        public ConnectionEventArgs(Connection connection) { Connection = connection; }
        public Connection Connection { get; }
    }

    public class SignalEventArgs : EventArgs
    {
        public SignalEventArgs(string type, string data, Connection connection) { Type = type; Data = data; Connection = connection; }
        public string Type { get; }
        public string Data { get; }
        /// <summary>The sender's connection.</summary>
        public Connection Connection { get; }
    }

    public class OpentokErrorEventArgs : EventArgs
    {
        public OpentokErrorEventArgs(string message) { Message = message; }
        public string Message { get; }
    }

    public class Session
    {
        private readonly SynchronizationContext _events;

        public Session(Context context, string apiKey, string sessionId) : this(apiKey, sessionId, SynchronizationContext.Current) { }

        internal Session(string apiKey, string sessionId, SynchronizationContext events)
        {
            ApiKey = apiKey; SessionId = sessionId; _events = events;
        }

        public string ApiKey { get; }
        public string SessionId { get; }
        /// <summary>This session's own connection, while connected.</summary>
        public Connection Connection { get; private set; }

        public event EventHandler Connected;
        public event EventHandler Disconnected;
        public event EventHandler<OpentokErrorEventArgs> Error;
        public event EventHandler<ConnectionEventArgs> ConnectionCreated;
        public event EventHandler<ConnectionEventArgs> ConnectionDestroyed;
        public event EventHandler<StreamEventArgs> StreamReceived;
        public event EventHandler<StreamEventArgs> StreamDropped;
        public event EventHandler<SignalEventArgs> SignalReceived;

        public void Connect(string token)
        {
            var data = VideoCloud.CheckToken(ApiKey, SessionId, token);
            if (data == null)
            {
                Raise(() => Error?.Invoke(this, new OpentokErrorEventArgs("invalid token for session " + SessionId)));
                return;
            }
            lock (VideoCloud.Lock)
            {
                if (Connection != null) return;
                var room = VideoCloud.Room(SessionId);
                Connection = new Connection(data);
                Raise(() => Connected?.Invoke(this, EventArgs.Empty));
                foreach (var other in room.Members.ToList())
                {
                    other.Raise(() => other.ConnectionCreated?.Invoke(other, new ConnectionEventArgs(Connection)));
                    var known = other.Connection;
                    Raise(() => ConnectionCreated?.Invoke(this, new ConnectionEventArgs(known)));
                }
                foreach (var stream in room.Streams.ToList())
                    Raise(() => StreamReceived?.Invoke(this, new StreamEventArgs(stream)));
                room.Members.Add(this);
            }
            VideoCloud.OnConnected(this);
        }

        public void Publish(Publisher publisher)
        {
            lock (VideoCloud.Lock)
            {
                if (Connection == null) return;
                var stream = publisher.Stream = new Stream(Connection, publisher.Name, publisher.PublishVideo, publisher.PublishAudio);
                publisher.View.ContentDescription = "own camera " + stream.Describe();
                var room = VideoCloud.Room(SessionId);
                room.Streams.Add(stream);
                foreach (var other in room.Members.Where(m => m != this).ToList())
                    other.Raise(() => other.StreamReceived?.Invoke(other, new StreamEventArgs(stream)));
            }
        }

        /// <summary>The stream's picture and sound go to the subscriber's view; here the view describes the stream.</summary>
        public void Subscribe(Subscriber subscriber) { }

        public void SendSignal(string type, string data)
        {
            lock (VideoCloud.Lock)
            {
                var from = Connection;
                if (from == null) return;
                foreach (var member in VideoCloud.Room(SessionId).Members.ToList())
                    member.Raise(() => member.SignalReceived?.Invoke(member, new SignalEventArgs(type, data, from)));
            }
        }

        public void Disconnect()
        {
            lock (VideoCloud.Lock)
            {
                var own = Connection;
                if (own == null) return;
                var room = VideoCloud.Room(SessionId);
                room.Members.Remove(this);
                foreach (var stream in room.Streams.Where(s => s.Connection == own).ToList())
                {
                    room.Streams.Remove(stream);
                    foreach (var other in room.Members.ToList())
                        other.Raise(() => other.StreamDropped?.Invoke(other, new StreamEventArgs(stream)));
                }
                foreach (var other in room.Members.ToList())
                    other.Raise(() => other.ConnectionDestroyed?.Invoke(other, new ConnectionEventArgs(own)));
                Connection = null;
                Raise(() => Disconnected?.Invoke(this, EventArgs.Empty));
            }
        }

        private void Raise(Action action)
        {
            if (_events != null) _events.Post(_ => action(), null);
            else action();
        }
    }

    /// <summary>The video platform's side: the sessions' connections and streams, and who is told of new connections.</summary>
    internal static class VideoCloud
    {
        internal static readonly object Lock = new object();
        private static readonly Dictionary<string, SessionRoom> Rooms = new Dictionary<string, SessionRoom>();

        internal sealed class SessionRoom
        {
            public readonly List<Session> Members = new List<Session>();
            public readonly List<Stream> Streams = new List<Stream>();
        }

        internal static SessionRoom Room(string sessionId)
        {
            if (!Rooms.TryGetValue(sessionId ?? "", out var room)) Rooms[sessionId ?? ""] = room = new SessionRoom();
            return room;
        }

        /// <summary>The operator console is told of every connection made (its callers ringing).</summary>
        internal static void OnConnected(Session session) => OperatorConsole.Connected(session);

        /// <summary>
        /// The connection data of a token made for this API key and session ("T1==" + Base64 of
        /// "partner_id=KEY&amp;sig=...:session_id=ID&amp;...&amp;connection_data=DATA"); null for any other token.
        /// </summary>
        internal static string CheckToken(string apiKey, string sessionId, string token)
        {
            if (string.IsNullOrEmpty(token) || !token.StartsWith("T1==")) return null;
            string text;
            try { text = Encoding.UTF8.GetString(Convert.FromBase64String(token.Substring(4))); }
            catch (FormatException) { return null; }
            var parts = text.Split(':', 2);
            if (parts.Length != 2) return null;
            var fields = (parts[0] + "&" + parts[1]).Split('&').Select(f => f.Split('=', 2)).Where(f => f.Length == 2)
                .GroupBy(f => f[0]).ToDictionary(g => g.Key, g => g.First()[1]);
            if (!string.IsNullOrEmpty(apiKey) && fields.GetValueOrDefault("partner_id") == apiKey
                && !string.IsNullOrEmpty(sessionId) && fields.GetValueOrDefault("session_id") == sessionId)
                return fields.GetValueOrDefault("connection_data") ?? string.Empty;
            return null;
        }
    }
}
