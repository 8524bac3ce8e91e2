/*
 * Wraps the remote call-and-chat endpoints behind ICallService. Each method issues one GET or POST
 * through the shared REST client and returns the deserialized Entity of the response unchanged. No
 * state is kept between calls beyond the injected client, so the methods can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Quatadex.Mobile.Core.Attributes;
using Quatadex.Mobile.Core.Services.Http;
using IXREMEX.Core.Domain.Call;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Dto.Call;
using IXREMEX.Core.Services.Call;

namespace IXREMEX.Services
{
    [Service]
    public class CallService : ICallService
    {
        private readonly IRestClientService _restService;

        public CallService(IRestClientService restService)
        {
            _restService = restService;
        }

        /// <summary>
        /// Builds the path from the operator's Id, so an operator with Id 12 requests
        /// api/sessiontoken/12.
        /// </summary>
        public async Task<TokSessionDto> GetTokenFromSessionId(Operator selectedItem)
        {
            var httpResponse = await _restService.GetAsync<TokSessionDto>($"api/sessiontoken/{selectedItem.Id}");
            return httpResponse.Entity;
        }

        public async Task<IEnumerable<OperatorRoleDto>> GetCurrentOperators()
        {
            var httpResponse = await _restService.GetAsync<IEnumerable<OperatorRoleDto>>("api/operator/getoperators");
            return httpResponse.Entity;
        }

        /// <summary>
        /// Posts the request DTO and returns whatever operator the server sends back; no check is
        /// made on the entity here.
        /// </summary>
        public async Task<OperatorDto> GetOperatorAvailable(GetOperatorDto dto)
        {
            var httpResponse = await _restService.PostAsync<GetOperatorDto, OperatorDto>("api/operator/getavailable", dto);
            return httpResponse.Entity;
        }

        public async Task<ApplicationDto> GetCurrentAppData()
        {
            var httpResponse = await _restService.GetAsync<ApplicationDto>("api/user/getappdata");
            return httpResponse.Entity;
        }

        public async Task<IEnumerable<ChatConversationExtDto>> GetChatHistory()
        {
            var httpResponse = await _restService.GetAsync<IEnumerable<ChatConversationExtDto>>("api/chat/client/all");
            return httpResponse.Entity;
        }

        /// <summary>
        /// Unlike GetChatHistory, which takes no arguments, this posts the role DTO so the server
        /// can filter conversations by that role.
        /// </summary>
        public async Task<IEnumerable<ChatConversationExtDto>> GetChatHistoryFromRol(OperatorRoleDto rolDto)
        {
            var httpResponse = await _restService.PostAsync<OperatorRoleDto, IEnumerable<ChatConversationExtDto>>("api/chat/getbyrol", rolDto);
            return httpResponse.Entity;
        }
    }
}
