/*
 * Declares the insurance service calls: listing the user's insurances, reading receipts and
 * sinisters by a policy id, paying, fetching copies, reading about-us and contact info, adding an
 * insurance request, and uploading a signed copy.
 */
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IXREMEX.Core.Services
{
    public interface IInsurancesService
    {
        Task<IEnumerable<Insurance>> GetInsurancesFromUser();

        /// <summary>
        /// Unlike the other members this is void and synchronous, so callers get no task to await
        /// and no result.
        /// </summary>
        void AddNewIncidence(int clientId, string numPoliza, string positionGps, int assistenceType, InsuranceTypeEnum itemModelInsuranceType);

        Task<IEnumerable<Receipt>> GetReceiptsFromPolizaId(int insuranceModelPolId);

        Task<IEnumerable<Sinister>> GetSinistersFromPolizaId(int insuranceModelPolId);

        Task<PayReceipt> PayReceipt(int polId);

        Task<byte[]> GetCopyReceipt(int recId);

        Task<string> GetAboutUs();

        Task<Contact> GetContactInfo();

        /// <summary>
        /// Returns a GetCopyReceiptDto, the same DTO type used for receipt copies, while
        /// GetCopyReceipt returns raw bytes.
        /// </summary>
        Task<GetCopyReceiptDto> GetCopyInsurance(int insuranceModelPolId);

        Task<bool> AddInsuranceRequest(AddInsuranceRequestDto dto);

        /// <summary>
        /// Takes the numeric id, where IInsurancesManager.UploadCopySigned takes the whole
        /// Insurance.
        /// </summary>
        Task UploadCopySigned(int insurancePolId, byte[] file);
    }
}
