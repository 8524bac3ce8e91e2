using Xamarin.Forms;

namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// An image of a request or document: full bytes to send, a thumbnail to show.
    /// </summary>
    public class ImageControlModel
    {
        public int Id { get; set; }
        public string ImageName { get; set; }
        public string Path { get; set; }
        public byte[] ImageBytes { get; set; }
        public ImageSource ImageSource { get; set; }
    }
}
