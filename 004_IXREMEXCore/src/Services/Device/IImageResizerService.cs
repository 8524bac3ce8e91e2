/*
 * Declares synchronous resizing of raw image bytes to a target width, in plain or square form,
 * with resizeAlways passed as a flag.
 */
namespace IXREMEX.Core.Services.Device
{
    public interface IImageResizerService
    {
        byte[] ResizeImage(byte[] imageData, double targetWidth, bool resizeAlways);

        byte[] ResizeSquareImage(byte[] imageData, double targetWidth, bool resizeAlways);
    }
}
