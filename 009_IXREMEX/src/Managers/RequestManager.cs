/*
 * A thin layer over IRequestService: it wraps arguments into DTOs and maps replies to domain
 * values. Fetching gives null when the service returns null. Adding reduces the reply to its
 * response code, and updating passes the service's boolean through unchanged.
 */
using System.Threading.Tasks;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Mapper.ToModel.User;

namespace IXREMEX.Managers
{
    /// <summary>
    /// Permission requests between clients, over IRequestService.
    /// </summary>
    public class RequestManager : IRequestManager
    {
        private readonly IRequestService _requestService;

        public RequestManager(IRequestService requestService)
        {
            _requestService = requestService;
        }

        public async Task<UserRequests> GetRequestsFromCurrentUser()
        {
            var requests = await _requestService.GetRequestsFromCurrentUser();
            // A null reply stays null rather than becoming an empty model, so callers must check
            // for it.
            return requests?.ToModel();
        }

        /// <summary>
        /// No answer from the server gives NotDefine.
        /// </summary>
        public async Task<AddRequestResponseEnum> AddRequestToCurrentUser(string userDni)
        {
            var response = await _requestService.AddRequestToCurrentUser(new AddRequestDto { Dni = userDni });
            return response?.ResponseCode ?? AddRequestResponseEnum.NotDefine;
        }

        /// <summary>
        /// Only the origin and destination client ids are read from requestData and sent with the
        /// new state.
        /// </summary>
        public async Task<bool> UpdateRequest(UserRequestData requestData, RequestStateEnum newState)
        {
            return await _requestService.UpdateRequest(new UpdateRequestDto
            {
                CliIdOrigin = requestData.ClientIdOrigin,
                CliIdDestination = requestData.ClientIdDestination,
                NewState = newState
            });
        }
    }
}
