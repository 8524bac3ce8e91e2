/*
 * Domain form of DocumentDto with the same fields, except that Images is an ObservableCollection
 * of ImageControlModel, which raises notifications as images are added or removed.
 */
using IXREMEX.Core.Enums;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace IXREMEX.Core.Domain
{
    public class DocumentModel
    {
        public int Id { get; set; }
        public DocumentTypeEnum DocumentType { get; set; }
        public string Subtype { get; set; }
        public string Description { get; set; }
        public ObservableCollection<ImageControlModel> Images { get; set; }
        public ImageSource ImageSourceType { get; set; }
    }
}
