/*
 * Fetches the app's contact configuration from a fixed relative backend path through the injected
 * REST client and hands back only the Entity of the response, dropping the rest of the response
 * wrapper.
 */
using Quatadex.Mobile.Core.Services.Http;
using IXREMEX.Core.Dto.ConfigApp;
using IXREMEX.Core.Services.ConfigApp;
using System.Threading.Tasks;

namespace IXREMEX.Services.ConfigApp
{
    public class ConfigAppService : IConfigAppService
    {
        private readonly IRestClientService _restClientService;
        public ConfigAppService(IRestClientService restClientService)
        {
            _restClientService = restClientService;
        }

        public async Task<ConfigContactDto> GetConfigContact()
        {
            var response = await _restClientService.GetAsync<ConfigContactDto>("api/ConfigApp/GetConfigContactApp");
            return response.Entity;
        }
    }
}
