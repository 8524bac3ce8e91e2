/*
 * Scales encoded images to a target width and returns them re-encoded as JPEG at quality 100.
 * ResizeImage keeps the aspect ratio, while ResizeSquareImage sets the height equal to the new
 * width. Both return the image at its original size, still re-encoded, when resizeAlways is false
 * and the width already fits the rounded target. GetBitmapBytes does the encoding on every path.
 */
using Android.Graphics;
using IXREMEX.Core.Services.Device;
using System;
using System.IO;
using System.Linq;

namespace IXREMEX.Droid.Services
{
    public class ImageResizerService : IImageResizerService
    {
        public byte[] ResizeImage(byte[] imageData, double targetWidth, bool resizeAlways)
        {
            using (var originalImage = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length))
            {
                if (!resizeAlways && originalImage.Width <= Math.Round(targetWidth))
                {
                    return GetBitmapBytes(originalImage, 100);
                }

                // Example: a 2000×1500 image with target 500 gives a ratio of 0.25 and a 500×375
                // result, with sizes truncated by the int cast. With resizeAlways true, a narrower
                // image is scaled up.
                double ratio = targetWidth / originalImage.Width;

                var scaledImage = Bitmap.CreateScaledBitmap(originalImage, (int)(originalImage.Width * ratio), (int)(originalImage.Height * ratio), false);

                return GetBitmapBytes(scaledImage, 100);
            }
        }

        public byte[] ResizeSquareImage(byte[] imageData, double targetWidth, bool resizeAlways)
        {
            // An empty array returns null here, before decoding.
            if (!imageData.Any())
            {
                return null;
            }

            using (var originalImage = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length))
            {
                if (!resizeAlways && originalImage.Width <= Math.Round(targetWidth))
                {
                    return GetBitmapBytes(originalImage, 100);
                }

                double ratio = targetWidth / originalImage.Width;

                // Height is also computed from the width, so the same 2000×1500 image at target
                // 500 becomes 500×500 and the content is stretched.
                var scaledImage = Bitmap.CreateScaledBitmap(originalImage, (int)(originalImage.Width * ratio), (int)(originalImage.Width * ratio), false);

                return GetBitmapBytes(scaledImage, 100);
            }
        }

        private byte[] GetBitmapBytes(Bitmap bitmap, int quality = 100)
        {
            using (var stream = new MemoryStream())
            {
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, quality, stream);
                return stream.ToArray();
            }
        }
    }
}
