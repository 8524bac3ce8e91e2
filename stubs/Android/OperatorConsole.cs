// Stand-in for the insurer's operator console, the other end of the app's video calls and chats: it is told by the
// video cloud (OpenTok.cs) when a client connects to a session, joins it on `answer` (with camera and microphone
// once the client's stream is there, i.e. in a video call), sends the operator's messages as "msg" signals (Base64
// of the UTF-8 text, as the app's messages travel) and leaves the session on `end`. What the client sends it (its
// messages, its location, its stream, its leaving) is written as "[operator] ...". Played from the launcher with
// `operator answer`, `operator say TEXT`, `operator end`.
using System;
using System.Globalization;
using System.Text;
using System.Text.Json;

namespace Com.Opentok.Android
{
    public static class OperatorConsole
    {
        private static Session _waiting;   // the client's session ringing
        private static Session _session;   // the operator's own connection to the call

        /// <summary>Where the console's lines go.</summary>
        public static Action<string> Output { get; set; } = Console.WriteLine;

        /// <summary>The video cloud tells the console of each connection made to a session.</summary>
        internal static void Connected(Session client)
        {
            if (client == _session) return;
            _waiting = client;
            Write($"incoming call from {client.Connection?.Data} (session {client.SessionId}): `operator answer`");
        }

        /// <summary>One console command: answer | say TEXT | end.</summary>
        public static void Handle(string command)
        {
            var words = (command ?? "").Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            switch (words.Length > 0 ? words[0].ToLowerInvariant() : "")
            {
                case "answer": Answer(); break;
                case "say" when words.Length == 2: Say(words[1]); break;
                case "end": End(); break;
                default: Write("commands: operator answer | operator say TEXT | operator end"); break;
            }
        }

        public static void Answer()
        {
            var client = _waiting;
            if (client?.Connection == null || _session != null) { Write(_session != null ? "already in a call" : "no call waiting"); return; }
            _waiting = null;
            var session = _session = new Session(client.ApiKey, client.SessionId, null);
            session.StreamReceived += (s, e) =>
            {
                Write("the client's video: " + e.Stream.Describe());
                if (session.Connection != null) session.Publish(new Publisher(null, "Operador"));
            };
            session.SignalReceived += (s, e) =>
            {
                if (e.Connection == session.Connection) return;
                if (e.Type == "msg") Write("message from the client: " + Encoding.UTF8.GetString(Convert.FromBase64String(e.Data)));
                else if (e.Type == "location") Write("location of the client: " + Location(e.Data));
                else Write($"signal {e.Type}: {e.Data}");
            };
            session.ConnectionDestroyed += (s, e) =>
            {
                Write("the client left the session");
                Leave();
            };
            var data = $"partner_id={client.ApiKey}&sig=:session_id={client.SessionId}&role=publisher&connection_data=operator";
            session.Connect("T1==" + Convert.ToBase64String(Encoding.UTF8.GetBytes(data)));
            Write("answered");
        }

        public static void Say(string text)
        {
            if (_session == null) { Write("not in a call"); return; }
            _session.SendSignal("msg", Convert.ToBase64String(Encoding.UTF8.GetBytes(text)));
        }

        public static void End()
        {
            if (_session == null) { Write("not in a call"); return; }
            Leave();
            Write("call ended");
        }

        private static void Leave()
        {
            var session = _session;
            _session = null;
            session?.Disconnect();
        }

        private static string Location(string json)
        {
            using var document = JsonDocument.Parse(json);
            string Value(string name) => document.RootElement.GetProperty(name).GetDouble().ToString(CultureInfo.InvariantCulture);
            return Value("Latitude") + ", " + Value("Longitude");
        }

        private static void Write(string line) => Output("[operator] " + line);
    }
}
