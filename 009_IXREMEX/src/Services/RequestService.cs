/*
 * Reads, adds and updates the current user's requests through the shared REST client, returning
 * each response Entity unmapped.
 */
using System.Threading.Tasks;
using Quatadex.Mobile.Core.Attributes;
using Quatadex.Mobile.Core.Services.Http;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Services;

namespace IXREMEX.Services
{
    [Service]
    public class RequestService : IRequestService
    {
        private readonly IRestClientService _restService;

        public RequestService(IRestClientService restService)
        {
            _restService = restService;
        }

        public async Task<UserRequestsDto> GetRequestsFromCurrentUser()
        {
            var httpResponse = await _restService.GetAsync<UserRequestsDto>("api/user/requests");
            return httpResponse.Entity;
        }

        /// <summary>
        /// The POST returns an AddRequestResponseDto, which is passed through untouched; nothing is
        /// cached here between add and update.
        /// </summary>
        public async Task<AddRequestResponseDto> AddRequestToCurrentUser(AddRequestDto addRequestDto)
        {
            var httpResponse = await _restService.PostAsync<AddRequestDto, AddRequestResponseDto>("api/user/addrequest", addRequestDto);
            return httpResponse.Entity;
        }

        /// <summary>
        /// The bool is the server's answer; a failed request is not caught here and reaches the
        /// caller.
        /// </summary>
        public async Task<bool> UpdateRequest(UpdateRequestDto dto)
        {
            var httpResponse = await _restService.PostAsync<UpdateRequestDto, bool>("api/user/updaterequest", dto);
            return httpResponse.Entity;
        }
    }
}
