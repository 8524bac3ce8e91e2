/*
 * Declares the DTO-level push calls: registering with a bool result, changing push state, and
 * reading PushUserInfoDto records, parallel to IPushManager.
 */
using IXREMEX.Core.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IXREMEX.Core.Services.Push
{
    public interface IPushService
    {
        Task<bool> RegisterUserPush(PushRegisterDto pushDto);

        Task ChangePushState(PushChangeStateDto pushStateDto);

        Task<IEnumerable<PushUserInfoDto>> GetUserPushInfo();
    }
}
