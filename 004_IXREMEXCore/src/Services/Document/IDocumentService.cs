/*
 * Declares the DTO-level document calls for the current user: reading all documents or only those
 * of one DocumentTypeEnum, adding and deleting a DocumentDto with a bool result, and listing
 * subtypes. Its members parallel IDocumentManager's, which uses domain models instead.
 */
using IXREMEX.Core.Dto;
using IXREMEX.Core.Dto.Document;
using IXREMEX.Core.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IXREMEX.Core.Services.Document
{
    public interface IDocumentService
    {
        Task<IEnumerable<DocumentDto>> GetDocumentFromCurrentUser();

        Task<IEnumerable<DocumentDto>> GetDocumentsTypeFromCurrentUser(DocumentTypeEnum docType);

        Task<bool> AddDocumentToCurrentUser(DocumentDto documentDto);

        Task<bool> DelDocument(DocumentDto documentDto);

        Task<IEnumerable<DocumentSubtypeDto>> GetOtherInsuranceTypes();
    }
}
