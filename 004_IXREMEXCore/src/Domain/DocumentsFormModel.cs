/*
 * The document types the claims form offers, each a selectable DocumentFormModel.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Domain
{
    public class DocumentsFormModel
    {
        public IEnumerable<DocumentFormModel> Documents { get; set; }
    }
}
