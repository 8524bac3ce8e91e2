/*
 * Fetches basic data for one policy number and maps the DTO list to domain models.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Quatadex.Mobile.Core.Attributes;
using Quatadex.Mobile.Core.Services.Http;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Services;
using IXREMEX.Mapper.ToModel.InsuranceBasicData;

namespace IXREMEX.Services
{
    [Service]
    public class InsuranceBasicDataService : IInsuranceBasicDataService
    {
        private readonly IRestClientService _restService;

        public InsuranceBasicDataService(IRestClientService restService)
        {
            _restService = restService;
        }

        public async Task<IEnumerable<InsuranceBasicData>> GetInsuranceBasicData(string poliza)
        {
            // The policy string is concatenated straight onto the path, so "ABC1" requests
            // api/polizaBasicData/get/ABC1, and the resulting list is then mapped with ToModel.
            var httpResponse = await _restService.GetAsync<IEnumerable<InsuranceBasicDataDto>>("api/polizaBasicData/get/" + poliza);
            return httpResponse.Entity.ToModel();
        }
    }
}
