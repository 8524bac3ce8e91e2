using IXREMEX.Core.Enums;
using System.Collections.Generic;

namespace IXREMEX.Core.Dto.Document
{
    /// <summary>
    /// A user document of one type with its images.
    /// </summary>
    public class DocumentDto
    {
        public int Id { get; set; }
        public DocumentTypeEnum DocumentType { get; set; }
        public string Subtype { get; set; }
        public string Description { get; set; }
        public IEnumerable<DocumentImageDto> Images { get; set; }
    }
}
