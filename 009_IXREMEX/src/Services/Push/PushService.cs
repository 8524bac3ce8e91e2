/*
 * Registers the device for push notifications, changes the push state and fetches per-user push
 * info, each through the injected REST client against a fixed relative API path.
 */
using Quatadex.Mobile.Core.Services.Http;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Services.Push;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IXREMEX.Services.Push
{
    public class PushService : IPushService
    {
        private readonly IRestClientService _restService;
        public PushService(IRestClientService restService)
        {
            _restService = restService;
        }

        public async Task<bool> RegisterUserPush(PushRegisterDto pushDto)
        {
            var response = await _restService.PostAsync<PushRegisterDto, bool>("api/push/register", pushDto);
            return response.Entity;
        }

        public async Task ChangePushState(PushChangeStateDto pushStateDto)
        {
            // Nothing from the state-change response is returned to the caller.
            await _restService.PostAsync("api/push/changestate", pushStateDto);
        }

        public async Task<IEnumerable<PushUserInfoDto>> GetUserPushInfo()
        {
            var response = (await _restService.GetAsync<IEnumerable<PushUserInfoDto>>("api/user/pushinfo"));
            return response.Entity;
        }
    }
}
