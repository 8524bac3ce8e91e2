/*
 * Declares the calls for opening a sinister in two forms: a company form (CheckDniPoliza,
 * SaveSinister, SaveCompanyFiles) and an auto form (CheckContactData, SaveAutoSinister,
 * SaveAutoFiles). Lookups feed the forms: typologies, causes, cities by postal code, and document
 * forms.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto.OpeningSinister;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IXREMEX.Core.Services.OpeningSinister
{
    public interface IOpeningSinisterService
    {
        Task<FormaBaseDataResultDto> CheckDniPoliza(FormBaseDataModel model);

        Task<IEnumerable<SinisterTypologyModel>> GetSinisterTypologies(int grmId);

        /// <summary>
        /// Typology ids are strings here, though GetSinisterTypologies is keyed by an int grmId.
        /// </summary>
        Task<IEnumerable<SinisterCauseModel>> GetSinisterCauses(string typologyId);

        Task<IEnumerable<string>> GetCitiesFromPostalCode(string postalCode);

        Task<SaveSinisterResultDto> SaveSinister(OpeningSinisterCompanyModel sinister);

        Task<IEnumerable<DocumentFormModel>> GetDocuments();

        /// <summary>
        /// Needs the numeric sinisterId alongside the file.
        /// </summary>
        Task<UploadFileResultModel> UploadFile(FileModel fileModel, int sinisterId);

        Task<OpeningSinisterAutoDataResultDto> CheckContactData(OpeningSinisterAutoDataModel model);

        Task<OpeningSinisterAutoResultDto> SaveAutoSinister(OpeningSinisterAutoModel sinister);

        Task<bool> SaveCompanyFiles(FilesUploadDto filesUpload);

        Task<bool> SaveAutoFiles(FilesUploadDto filesUpload);
    }
}
