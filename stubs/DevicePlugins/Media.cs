// Stand-in for Plugin.Media (CrossMedia.Current TakePhotoAsync/PickPhotoAsync -> Abstractions.MediaFile): the
// device's camera and gallery. NextPhoto is the photo the camera takes or the user picks from the gallery next
// (a path; null = cancelled), set by the start program or a test; the photo is read from disk.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public class StoreCameraMediaOptions
    {
    }

    public class MediaFile : IDisposable
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream() => File.OpenRead(Path);

        // Each GetStream is closed by its reader; the photo itself stays on the device.
        public void Dispose()
        {
        }
    }
}

namespace Plugin.Media
{
    public class MediaImplementation
    {
        public Func<string> NextPhoto { get; set; }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult(Photo());

        public Task<MediaFile> PickPhotoAsync() => Task.FromResult(Photo());

        private MediaFile Photo()
        {
            var path = NextPhoto?.Invoke();
            return string.IsNullOrEmpty(path) ? null : new MediaFile(path);
        }
    }

    public static class CrossMedia
    {
        public static MediaImplementation Current { get; } = new MediaImplementation();
    }
}
