/*
 * Talks to two remote claim-opening backends, one for companies and one for autos, whose base URIs
 * come from application settings read once in the constructor. Each method maps its domain model
 * to a DTO where needed, POSTs it to the base URI with an endpoint name appended, and returns the
 * result DTO or maps it back to a model. Unlike the other services, it uses IHttpRestService,
 * whose PostAsync takes the result type first and the request type second and returns the result
 * itself rather than a response wrapper.
 */
using Quatadex.Mobile.Core.Attributes;
using Quatadex.Mobile.Core.Services.Http;
using Quatadex.Mobile.Core.Settings;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto.OpeningSinister;
using IXREMEX.Core.Services.Http;
using IXREMEX.Core.Services.OpeningSinister;
using IXREMEX.Mapper.ToDto.OpeningSinister;
using IXREMEX.Mapper.ToModel.OpeningSinister;
using IXREMEX.Settings.Application;
using ApplicationSettings = IXREMEX.Settings.Application.ApplicationSettings;
using System.IO;
using System.Threading.Tasks;

namespace IXREMEX.Services
{
    [Service]
    public class OpeningSinisterService : IOpeningSinisterService
    {
        private readonly IHttpRestService _httpRestService;
        private readonly ApplicationSettings _applicationSettings;

        public OpeningSinisterService(IHttpRestService httpRestService, ISettingsFactory<ApplicationSettings> settingsFactory)
        {
            _httpRestService = httpRestService;
            _applicationSettings = settingsFactory.GetSettings();
        }

        public async Task<FormaBaseDataResultDto> CheckDniPoliza(FormBaseDataModel model)
        {

            var dto = model.ToDto();

            // Endpoint names are appended to the base URI without a separator, so
            // SinistersCompaniesUri has to end with one for the URL to be well formed.
            return await _httpRestService.PostAsync<FormaBaseDataResultDto, FormBaseDataDto>(
                _applicationSettings.SinistersCompaniesUri + "checkDNIPoliza",
                dto
               );
   
        }

        public async Task<System.Collections.Generic.IEnumerable<SinisterTypologyModel>> GetSinisterTypologies(int grmId)
        {
            var typology = new GrmIdDto { grm_id = grmId };

            var result = await _httpRestService.PostAsync<SinisterTypologyDataDto, GrmIdDto>(
                _applicationSettings.SinistersCompaniesUri + "tipologiaSiniestros",
                typology
               );
            return result.ToModel().SinisterTypologies;
        }

        /// <summary>
        /// Causes are fetched from the autos backend, unlike typologies, which come from the
        /// companies one; the typology code travels as tps_codigo.
        /// </summary>
        public async Task<System.Collections.Generic.IEnumerable<SinisterCauseModel>> GetSinisterCauses(string typologyId)
        {
            {
                var causa = new SinisterTypologyForCauseDto { tps_codigo = typologyId };

                var result = await _httpRestService.PostAsync<SinisterCauseDataDto, SinisterTypologyForCauseDto>(
                    _applicationSettings.SinistersAutosUri + "causaSiniestros",
                    causa
                   );
                return result.ToModel().SinisterCauses;
            }
        }

        public async Task<System.Collections.Generic.IEnumerable<string>> GetCitiesFromPostalCode(string postalCode)
        {
            var codigoPostal = new PostalCodeDto { cp = postalCode };

            var result = await _httpRestService.PostAsync<CityFromPostalCodeDto, PostalCodeDto>(
                _applicationSettings.SinistersCompaniesUri + "checkCP",
                codigoPostal
               );
            return result.ToModel().Cities;
        }

        public async Task<SaveSinisterResultDto> SaveSinister(OpeningSinisterCompanyModel sinister)
        {
            var sinisterDto = sinister.ToDto();
            return await _httpRestService.PostAsync<SaveSinisterResultDto, OpeningSinisterCompanyDto>(
                _applicationSettings.SinistersCompaniesUri + "grabar_siniestro",
                sinisterDto
            );

        }

        /// <summary>
        /// The endpoint takes no parameters, so an empty DTO is posted as the body.
        /// </summary>
        public async Task<System.Collections.Generic.IEnumerable<DocumentFormModel>> GetDocuments()
        {
            var documentsDto = new EmptyDto { };

            var result = await _httpRestService.PostAsync<DocumentsFormDto, EmptyDto>(
                _applicationSettings.SinistersCompaniesUri + "getDocuments",
                documentsDto
               );
            return result.ToModel().Documents;
        }

        /// <summary>
        /// Sends the file body as a stream over DataArray and labels it with the document type
        /// description rather than the file name. The extension is derived from the file name:
        /// photo.JPG gives JPG, archive.tar.gz gives gz, and a name with no dot gives an empty
        /// string. The upload is posted form-url-encoded, and only three result fields are copied
        /// into the model.
        /// </summary>
        public async Task<UploadFileResultModel> UploadFile(FileModel fileModel, int sinisterId)
        {

            FileInfo fi = new FileInfo(fileModel.FileName);

            var uploadFileDto = new UploadFileDto
            {
                select_file = new System.IO.MemoryStream(fileModel.DataArray),
                file_name = fileModel.DocumentTypeDescription,
                sin_id = sinisterId,
                file_extension = fi.Extension.Replace(".", "")
            };

            var result = await _httpRestService.PostAsync<UploadFileResultDto, UploadFileDto>(
                _applicationSettings.SinistersCompaniesUri + "uploadFileRaw",
                uploadFileDto,
                 Quatadex.Mobile.Core.Services.ContentTypeEnum.FormUrlEncoded,
                 true
               );
            return new UploadFileResultModel { NewName = result.new_name, Status = result.status, Url = result.url };

        }

        /// <summary>
        /// Validates auto contact data against checkParams on the autos backend and returns the
        /// result DTO unmapped for the caller to inspect.
        /// </summary>
        public async Task<OpeningSinisterAutoDataResultDto> CheckContactData(OpeningSinisterAutoDataModel model)
        {
            var dto = model.ToDto();

            return await _httpRestService.PostAsync<OpeningSinisterAutoDataResultDto, OpeningSinisterAutoDataDto>(
                _applicationSettings.SinistersAutosUri + "checkParams",
                dto
               );
        }


        public async Task<OpeningSinisterAutoResultDto> SaveAutoSinister(OpeningSinisterAutoModel sinister)
        {
            var sinisterDto = sinister.ToDto();

            return await _httpRestService.PostAsync<OpeningSinisterAutoResultDto, OpeningSinisterAutoDto>(
                _applicationSettings.SinistersAutosUri + "grabar_siniestro",
                sinisterDto
            );

        }

        /// <summary>
        /// Company and auto file uploads send the same DTO to the same endpoint name and differ
        /// only in base URI; each returns the status flag from the result.
        /// </summary>
        public async Task<bool> SaveCompanyFiles(FilesUploadDto filesUpload)
        {
            var response = await _httpRestService.PostAsync<FilesUploadResultDto, FilesUploadDto>(
                _applicationSettings.SinistersCompaniesUri + "cargarFicheros",
                filesUpload
            );

            return response.status;
        }

        public async Task<bool> SaveAutoFiles(FilesUploadDto filesUpload)
        {
            var response = await _httpRestService.PostAsync<FilesUploadResultDto, FilesUploadDto>(
                _applicationSettings.SinistersAutosUri + "cargarFicheros",
                filesUpload
                );

            return response.status;
        }

    }
}
