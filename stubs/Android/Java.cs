// Stand-in for Java.IO.File, Java.Util.Date, AndroidX.Core.Content.FileProvider and Firebase.Iid: files are
// plain paths on disk; the push token is the device's own (made once, recorded when handed out).
using System;
using Android;
using Android.Content;
using Uri = Android.Net.Uri;

namespace Java.IO
{
    public class File
    {
        public File(string pathname) { Path = pathname; }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        /// <summary>
        /// Java changes the file's read permission here, but this stub changes nothing and only
        /// reports whether the path exists.
        /// </summary>
        public bool SetReadable(bool readable) => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
        public override string ToString() => Path;
    }
}

namespace Java.Util
{
    public class Date
    {
        public Date() : this(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) { }
        public Date(long milliseconds) { Time = milliseconds; }
        public long Time { get; }
        public bool After(Date when) => Time > when.Time;
    }
}

namespace AndroidX.Core.Content
{
    public static class FileProvider
    {
        public static Uri GetUriForFile(Context context, string authority, Java.IO.File file) =>
            Uri.Parse("content://" + authority + file.AbsolutePath);
    }
}

namespace Firebase.Iid
{
    public class FirebaseInstanceId
    {
        private readonly string _token = Guid.NewGuid().ToString("N");
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        public string Token
        {
            get { DeviceEvents.Record("push token " + _token); return _token; }
        }
    }
}
