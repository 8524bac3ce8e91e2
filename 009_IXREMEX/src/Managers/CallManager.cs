/*
 * Wraps ICallService so callers get domain models. Each method awaits one service call and maps
 * the result with the ToModel or ToDto extension mappers. The operator list, operator lookup and
 * chat history pass a null service answer through as null. The session token, app data and
 * per-role history map the answer with no null check. The only state is the injected service, so
 * the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Domain.Call;
using IXREMEX.Core.Domain.Chat;
using IXREMEX.Core.Dto.Call;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services.Call;
using IXREMEX.Mapper.ToDto.Operator;
using IXREMEX.Mapper.ToModel.Application;
using IXREMEX.Mapper.ToModel.ChatConversation;
using IXREMEX.Mapper.ToModel.Operator;
using IXREMEX.Mapper.ToModel.Session;

namespace IXREMEX.Managers
{
    /// <summary>
    /// Operator calls and chat history in domain models, over ICallService.
    /// </summary>
    public class CallManager : ICallManager
    {
        private readonly ICallService _callService;

        public CallManager(ICallService callService)
        {
            _callService = callService;
        }

        public async Task<IEnumerable<OperatorRoleModel>> GetCurrentOperators()
        {
            var roles = await _callService.GetCurrentOperators();
            return roles?.ToModel();
        }

        /// <summary>
        /// Null when the server has no operator of the role free for the connection type.
        /// </summary>
        public async Task<Operator> GetOperatorFromRole(GetOperatorModel getOperatorModel)
        {
            // The request model is mapped to a DTO first, and the service decides which operator,
            // if any, is free.
            var operatorDto = await _callService.GetOperatorAvailable(getOperatorModel.ToDto());
            return operatorDto?.ToModel();
        }

        public async Task<TokSession> GetTokenFromSession(Operator operatorModel)
        {
            // The service receives the domain Operator itself, and its answer goes straight to the
            // mapper.
            return (await _callService.GetTokenFromSessionId(operatorModel)).ToModel();
        }

        public async Task<ApplicationModel> GetCurrentAppData()
        {
            return (await _callService.GetCurrentAppData()).ToModel();
        }

        public async Task<IEnumerable<ChatConversationModel>> GetChatHistory()
        {
            var conversations = await _callService.GetChatHistory();
            return conversations?.ToModel();
        }

        /// <summary>
        /// The role's messages, newest first: the videoconference screen inserts each at the top,
        /// so they end up oldest first.
        /// </summary>
        public async Task<IEnumerable<ChatMessageModel>> GetChatHistoryForCurrentRol(int rolId)
        {
            // Only the role Id is set on the request DTO.
            var conversations = (await _callService.GetChatHistoryFromRol(new OperatorRoleDto { Id = rolId })).ToModel();
            // Messages from all conversations are merged before sorting, so they are ordered by
            // DateSended across conversations; for example 10:00, 10:05 and 09:50 come out as
            // 10:05, 10:00, 09:50. Every message is typed as Text and gets a new Guid on each
            // call, so one message has a different Id each time the history is loaded.
            return conversations
                .SelectMany(c => c.ChatMessages)
                .OrderByDescending(m => m.DateSended)
                .Select(m => new ChatMessageModel
                {
                    Id = Guid.NewGuid(),
                    UserType = m.IsClientMsg ? ChatUserTypeEnum.Client : ChatUserTypeEnum.Operator,
                    MessageType = ChatMessageTypeEnum.Text,
                    TextMessage = m.Msg,
                    DateSended = m.DateSended
                })
                .ToList();
        }
    }
}
