/*
 * Serves the user's insurance data over the shared REST client: policies, receipts, claims,
 * payment details, policy copies, and about and contact text, plus posting incidences, requests
 * and signed copies. Read methods map DTOs to domain models with the ToModel mappers where one is
 * used, and otherwise return the Entity directly. The write methods differ in how failure reaches
 * the caller: AddInsuranceRequest turns any exception into false, while AddNewIncidence and
 * UploadCopySigned catch and discard exceptions so the caller sees no error.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Quatadex.Mobile.Core.Attributes;
using Quatadex.Mobile.Core.Services.Http;
using Quatadex.Mobile.Core.Settings;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Services;
using IXREMEX.Mapper.ToModel.Contact;
using IXREMEX.Mapper.ToModel.Insurance;
using IXREMEX.Mapper.ToModel.Receipt;
using IXREMEX.Mapper.ToModel.Sinister;
using IXREMEX.Settings.Application;
using ApplicationSettings = IXREMEX.Settings.Application.ApplicationSettings;
using System;

namespace IXREMEX.Services
{
    [Service]
    public class InsurancesService : IInsurancesService
    {
        private readonly IRestClientService _restService;
        public InsurancesService(IRestClientService restService, ISettingsFactory<ApplicationSettings> settingsFactory)
        {
            _restService = restService;
            var settings = settingsFactory.GetSettings();
        }

        public async Task<IEnumerable<Insurance>> GetInsurancesFromUser()
        {
            var httpResponse = await _restService.GetAsync<IEnumerable<InsuranceDto>>("api/insurance/me");
            return httpResponse.Entity.ToModel();
        }

        /// <summary>
        /// Declared async void, so the caller cannot await it or learn whether the post succeeded;
        /// only the policy number, GPS position and assistance type go into the DTO.
        /// </summary>
        public async void AddNewIncidence(int clientId, string numPoliza, string positionGps, int assistenceType, InsuranceTypeEnum itemModelInsuranceType)
        {
            var addIncidence = new RegisterIncidenceDto()
            {
                NumPoliza = numPoliza,
                PositionGps = positionGps,
                AssistenceType = assistenceType
            };
            try
            {
                await _restService.PostAsync<RegisterIncidenceDto>("api/insurance/addincidence", addIncidence);
            }
            catch (Exception)
            {
            }
        }

        public async Task<IEnumerable<Receipt>> GetReceiptsFromPolizaId(int polId)
        {
            var httpResponse = await _restService.GetAsync<IEnumerable<ReceiptDto>>($"api/insurance/receipts/{polId}");
            return httpResponse.Entity.ToModel();
        }

        public async Task<IEnumerable<Sinister>> GetSinistersFromPolizaId(int polId)
        {
            var httpResponse = await _restService.GetAsync<IEnumerable<SinisterDto>>($"api/insurance/sinisters/{polId}");
            return httpResponse.Entity.ToModel();
        }

        /// <summary>
        /// Despite the verb, this is a GET that reads payment details for the policy id and maps
        /// them to a PayReceipt model.
        /// </summary>
        public async Task<PayReceipt> PayReceipt(int polId)
        {
            var httpResponse = await _restService.GetAsync<PayReceiptDto>($"api/insurance/payreceipt/{polId}");
            return httpResponse.Entity.ToModel();
        }

        /// <summary>
        /// GetCopyReceipt returns raw bytes, while GetCopyInsurance below returns the
        /// GetCopyReceiptDto wrapper unmapped.
        /// </summary>
        public async Task<byte[]> GetCopyReceipt(int recId)
        {
            var httpResponse = await _restService.GetAsync<byte[]>($"api/insurance/getcopyreceipt/{recId}");
            return httpResponse.Entity;
        }

        public async Task<GetCopyReceiptDto> GetCopyInsurance(int insuranceModelPolId)
        {
            var httpResponse = await _restService.GetAsync<GetCopyReceiptDto>($"api/insurance/getcopy/{insuranceModelPolId}");
            return httpResponse.Entity;
        }
        /// <summary>
        /// Any exception from the post, such as a network failure, yields false, so false can mean
        /// either a server refusal or a failed call.
        /// </summary>
        public async Task<bool> AddInsuranceRequest(AddInsuranceRequestDto dto)
        {
            try
            {
                var httpResponse = await _restService.PostAsync<AddInsuranceRequestDto, bool>("api/insurance/addhealthrequest", dto);
                return httpResponse.Entity;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Wraps the policy id and file bytes in one DTO. The bool the server returns is ignored
        /// and any exception is swallowed, so the returned task completes without error.
        /// </summary>
        public async Task UploadCopySigned(int insurancePolId, byte[] file)
        {
            try
            {
                var uploadDto = new UploadCopyInsuranceDto()
                {
                    PolId = insurancePolId,
                    FileBytes = file
                };
                await _restService.PostAsync<UploadCopyInsuranceDto, bool>("api/insurance/uploadcopysigned", uploadDto);

            }
            catch (Exception)
            {

            }
        }

        public async Task<string> GetAboutUs()
        {
            var httpResponse = await _restService.GetAsync<string>($"api/about");
            return httpResponse.Entity;
        }

        public async Task<Contact> GetContactInfo()
        {
            var httpResponse = await _restService.GetAsync<ContactDto>($"api/contactinfo");
            return httpResponse.Entity.ToModel();
        }
    }
}
