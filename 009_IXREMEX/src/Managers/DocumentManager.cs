/*
 * Builds the document-type catalogue locally from DocumentTypeEnum and the app's resources.
 * Listing, adding and deleting documents and fetching subtypes go to IDocumentService, with
 * mapping between DTOs and domain models. Fetched documents get their image bytes wrapped in an
 * ImageSource so grids can show them. New documents are assembled from the form's type, comment,
 * images and optional subtype before being sent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services.Document;
using IXREMEX.Mapper.ToDto.Document;
using IXREMEX.Mapper.ToModel.Document;
using Xamarin.Forms;

namespace IXREMEX.Managers
{
    /// <summary>
    /// The user's documents in domain models, over IDocumentService.
    /// </summary>
    public class DocumentManager : IDocumentManager
    {
        private readonly IDocumentService _documentService;

        public DocumentManager(IDocumentService documentService)
        {
            _documentService = documentService;
        }

        /// <summary>
        /// One entry per DocumentTypeEnum value, titled by the resource of its name and shown with
        /// the app's "Doc..." image (Others uses DocOtrasPolizas).
        /// </summary>
        public IEnumerable<DocumentTypeModel> GetDocumentTypes()
        {
            var documentTypes = new List<DocumentTypeModel>();
            // Enum.GetValues returns the members in ascending numeric order, so the catalogue
            // keeps that order. Each title comes from the string resource named after the value.
            foreach (DocumentTypeEnum docType in Enum.GetValues(typeof(DocumentTypeEnum)))
            {
                // Keys follow the enum names, so a value named X uses key DocX, except Others. A
                // missing key or no running application leaves image null, and that type shows
                // without a picture.
                var imageKey = docType == DocumentTypeEnum.Others ? "DocOtrasPolizas" : "Doc" + docType;
                object image = null;
                Application.Current?.Resources.TryGetValue(imageKey, out image);
                documentTypes.Add(new DocumentTypeModel
                {
                    DocType = docType,
                    Title = Properties.Resources.ResourceManager.GetString(docType.ToString()),
                    ImageSourceType = image as ImageSource
                });
            }
            return documentTypes;
        }

        public async Task<IEnumerable<DocumentModel>> GetDocumentsByType(DocumentTypeEnum documentTypeDocType)
        {
            // ToList makes the sequence concrete, so the ImageSource set below stays on the same
            // objects that are returned.
            var documents = (await _documentService.GetDocumentsTypeFromCurrentUser(documentTypeDocType)).ToModel().ToList();
            // The images come as bytes; the grid shows them through ImageSource.
            foreach (var image in documents.SelectMany(d => d.Images).Where(i => i.ImageBytes != null))
            {
                // The array is copied to a local, so the lambda captures this image's bytes.
                var bytes = image.ImageBytes;
                // The factory runs on every load, so each load gets a fresh stream over the same
                // bytes. Images without bytes keep whatever ImageSource the mapper set.
                image.ImageSource = ImageSource.FromStream(() => new MemoryStream(bytes));
            }
            return documents;
        }

        public async Task<bool> DeleteDocument(DocumentModel documentModel)
        {
            // The result is the service's own success answer.
            return await _documentService.DelDocument(documentModel.ToDto());
        }

        public async Task<bool> AddDocument(DocumentTypeModel documentType, string insuranceRequestComment, ObservableCollection<ImageControlModel> listImages, DocumentSubtype otherTypesSelectedItem)
        {
            // The form's collection itself becomes Images. A null subtype selection leaves Subtype
            // null.
            var document = new DocumentModel
            {
                DocumentType = documentType.DocType,
                Description = insuranceRequestComment,
                Subtype = otherTypesSelectedItem?.Subtype,
                Images = listImages
            };
            return await _documentService.AddDocumentToCurrentUser(document.ToDto());
        }

        public async Task<IEnumerable<DocumentSubtype>> GetOtherInsuranceTypes()
        {
            // The subtypes come from the service and fill the selection offered for the Others
            // type.
            return (await _documentService.GetOtherInsuranceTypes()).ToModel();
        }
    }
}
