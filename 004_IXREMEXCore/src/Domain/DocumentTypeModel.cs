using IXREMEX.Core.Enums;
using Xamarin.Forms;

namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// A document category as listed on the documents page.
    /// </summary>
    public class DocumentTypeModel
    {
        public DocumentTypeEnum DocType { get; set; }
        public string Title { get; set; }
        public ImageSource ImageSourceType { get; set; }
    }
}
