// Stand-in for Android.Graphics (BitmapFactory, Bitmap): real decoding, scaling and JPEG encoding through
// SkiaSharp. Undecodable data gives null, as on Android.
using System;
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public static class BitmapFactory
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            using (var bytes = SKData.CreateCopy(new ReadOnlySpan<byte>(data, offset, length)))
            using (var codec = SKCodec.Create(bytes))
                return codec == null ? null : new Bitmap(SKBitmap.Decode(codec));
        }
    }

    public class Bitmap : IDisposable
    {
        private readonly SKBitmap _bitmap;

        internal Bitmap(SKBitmap bitmap) { _bitmap = bitmap; }

        public int Width => _bitmap.Width;
        public int Height => _bitmap.Height;

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) =>
            new Bitmap(src._bitmap.Resize(new SKSizeI(dstWidth, dstHeight), new SKSamplingOptions(filter ? SKFilterMode.Linear : SKFilterMode.Nearest)));

        public bool Compress(CompressFormat format, int quality, Stream stream) =>
            _bitmap.Encode(stream, format == CompressFormat.Jpeg ? SKEncodedImageFormat.Jpeg : SKEncodedImageFormat.Png, quality);

        public void Dispose() => _bitmap.Dispose();

        /// <summary>
        /// Only Jpeg and Png exist here, while Android's Bitmap.CompressFormat also offers Webp
        /// formats.
        /// </summary>
        public enum CompressFormat { Jpeg, Png }
    }
}
