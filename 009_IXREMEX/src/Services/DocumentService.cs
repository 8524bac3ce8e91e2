/*
 * Exposes the current user's documents through the shared REST client: listing all of them or one
 * type, adding, deleting, fetching an image and listing extra insurance subtypes. Each method
 * makes exactly one request and returns the response Entity without mapping, so the DTOs reach
 * callers as the server sent them.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Quatadex.Mobile.Core.Attributes;
using Quatadex.Mobile.Core.Services.Http;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Dto.Document;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Repositories;
using IXREMEX.Core.Services.Document;
using IXREMEX.Core.Services.Http;
using IXREMEX.Core.Services.Settings;
using IXREMEX.Mapper.ToModel.User;
using IXREMEX.Settings.Application;
using Xamarin.Forms;

namespace IXREMEX.Services
{
    [Service]
    public class DocumentService : IDocumentService
    {
        private readonly IRestClientService _restService;

        public DocumentService(IRestClientService restService)
        {
            _restService = restService;
        }

        public async Task<IEnumerable<DocumentDto>> GetDocumentFromCurrentUser()
        {
            var httpResponse = await _restService.GetAsync<IEnumerable<DocumentDto>>("api/documents/me");
            return httpResponse.Entity;
        }

        public async Task<IEnumerable<DocumentDto>> GetDocumentsTypeFromCurrentUser(DocumentTypeEnum docType)
        {
            // The enum goes into the path as its numeric value, so a type whose value is 3
            // requests api/documents/me/3.
            var httpResponse = await _restService.GetAsync<IEnumerable<DocumentDto>>($"api/documents/me/{(int)docType}");
            return httpResponse.Entity;
        }

        /// <summary>
        /// Returns the server's bool as is; both add and delete send the whole DTO in the POST
        /// body.
        /// </summary>
        public async Task<bool> AddDocumentToCurrentUser(DocumentDto documentDto)
        {
            var httpResponse = await _restService.PostAsync<DocumentDto, bool>("api/documents/add", documentDto);
            return httpResponse.Entity;
        }

        public async Task<bool> DelDocument(DocumentDto documentDto)
        {
            var httpResponse = await _restService.PostAsync<DocumentDto, bool>("api/documents/delete", documentDto);
            return httpResponse.Entity;
        }

        public async Task<IEnumerable<DocumentSubtypeDto>> GetOtherInsuranceTypes()
        {
            var httpResponse = await _restService.GetAsync<IEnumerable<DocumentSubtypeDto>>("api/insurance/getotherinsurancetypes");
            return httpResponse.Entity;
        }

        /// <summary>
        /// Returns the image as a raw byte array keyed by its id, for example
        /// api/documents/image/42.
        /// </summary>
        public async Task<byte[]> GetDocumentImage(int imageId)
        {
            var httpResponse = await _restService.GetAsync<byte[]>($"api/documents/image/{imageId}");
            return httpResponse.Entity;
        }
    }
}
