/*
 * Declares the document operations the app works with in domain models: listing document types,
 * fetching documents of one DocumentTypeEnum, and adding or deleting a document. GetDocumentTypes
 * is the only synchronous member.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Enums;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace IXREMEX.Core.Managers
{
    public interface IDocumentManager
    {
        IEnumerable<DocumentTypeModel> GetDocumentTypes();

        Task<IEnumerable<DocumentModel>> GetDocumentsByType(DocumentTypeEnum documentTypeDocType);

        Task<bool> DeleteDocument(DocumentModel documentModel);

        /// <summary>
        /// Takes the chosen type, a comment, the attached images and a subtype together; the
        /// subtype is the same DocumentSubtype type that GetOtherInsuranceTypes returns.
        /// </summary>
        Task<bool> AddDocument(DocumentTypeModel documentType, string insuranceRequestComment, ObservableCollection<ImageControlModel> listImages, DocumentSubtype otherTypesSelectedItem);

        Task<IEnumerable<DocumentSubtype>> GetOtherInsuranceTypes();
    }
}
