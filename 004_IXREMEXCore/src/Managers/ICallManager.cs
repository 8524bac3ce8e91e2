using IXREMEX.Core.Domain;
using IXREMEX.Core.Domain.Call;
using IXREMEX.Core.Domain.Chat;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IXREMEX.Core.Managers
{
    /// <summary>
    /// Operator calls and chat history for the app, in domain models.
    /// </summary>
    public interface ICallManager
    {
        Task<IEnumerable<OperatorRoleModel>> GetCurrentOperators();

        /// <summary>
        /// Null when no operator of the role can take the connection type now.
        /// </summary>
        Task<Operator> GetOperatorFromRole(GetOperatorModel getOperatorModel);

        Task<TokSession> GetTokenFromSession(Operator operatorModel);

        Task<ApplicationModel> GetCurrentAppData();

        Task<IEnumerable<ChatConversationModel>> GetChatHistory();

        /// <summary>
        /// The messages of the user's past chats with one operator role, as chat lines.
        /// </summary>
        Task<IEnumerable<ChatMessageModel>> GetChatHistoryForCurrentRol(int rolId);
    }
}
