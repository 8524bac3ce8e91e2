/*
 * Declares push-notification handling: setting a token and attempting registration, both
 * synchronous with no result, then changing, disabling or reading per-user push state.
 */
using IXREMEX.Core.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IXREMEX.Core.Managers
{
    public interface IPushManager
    {
        void SetTokenValues(string pushToken);

        void TryRegisterPush();

        Task ChangePushState(int clientId, bool pushEnabled);

        Task DisablePushToCurrentUser(int userId);

        Task<IEnumerable<PushUserInfo>> GetUserPushInfo();
    }
}
