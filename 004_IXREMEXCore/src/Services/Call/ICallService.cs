/*
 * Declares the calls for reaching an operator: listing operator roles, finding an available
 * operator from a GetOperatorDto, getting a TokSessionDto for a chosen Operator, and reading app
 * data and chat history.
 */
using IXREMEX.Core.Domain.Call;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Dto.Call;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IXREMEX.Core.Services.Call
{
    public interface ICallService
    {
        Task<TokSessionDto> GetTokenFromSessionId(Operator selectedItem);

        Task<IEnumerable<OperatorRoleDto>> GetCurrentOperators();

        Task<OperatorDto> GetOperatorAvailable(GetOperatorDto dto);

        Task<ApplicationDto> GetCurrentAppData();

        Task<IEnumerable<ChatConversationExtDto>> GetChatHistory();

        /// <summary>
        /// Takes an OperatorRoleDto of the kind GetCurrentOperators returns, where GetChatHistory
        /// takes no argument.
        /// </summary>
        Task<IEnumerable<ChatConversationExtDto>> GetChatHistoryFromRol(OperatorRoleDto rolDto);
    }
}
