/*
 * Keeps the push token handed in by SetTokenValues and sends it to IPushService as an enabled
 * registration, together with the stored user's id, the running platform, the configured app id
 * and this device's id. Only TryRegisterPush reads the token, so SetTokenValues must run before it
 * for anything to be sent. ChangePushState and DisablePushToCurrentUser name the device by app and
 * device id alone, with no token. GetUserPushInfo maps the service's answer to domain models.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Quatadex.Mobile.Core.Settings;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Repositories;
using IXREMEX.Core.Services.Device;
using IXREMEX.Core.Services.Push;
using IXREMEX.Mapper.ToModel.User;
using ApplicationSettings = IXREMEX.Settings.Application.ApplicationSettings;
using Xamarin.Forms;

namespace IXREMEX.Managers
{
    /// <summary>
    /// Registers this device's push token for the stored user and switches its pushes on and off.
    /// </summary>
    public class PushManager : IPushManager
    {
        private readonly IPushService _pushService;
        private readonly IUserRepository _userRepository;
        private readonly IDeviceService _deviceService;
        private readonly ApplicationSettings _applicationSettings;
        /// <summary>
        /// Null until SetTokenValues runs. TryRegisterPush returns early while it is null or empty.
        /// </summary>
        private string _pushToken;

        public PushManager(IPushService pushService, IUserRepository userRepository, IDeviceService deviceService, ISettingsFactory<ApplicationSettings> settingsFactory)
        {
            _pushService = pushService;
            _userRepository = userRepository;
            _deviceService = deviceService;
            // The settings object is fetched once here, and its AppId is read again on each call.
            _applicationSettings = settingsFactory.GetSettings();
        }

        public void SetTokenValues(string pushToken)
        {
            _pushToken = pushToken;
        }

        /// <summary>
        /// Fire-and-forget: does nothing without a token or a stored user, and a failed call
        /// leaves the app as it is.
        /// </summary>
        public async void TryRegisterPush()
        {
            try
            {
                // Looked up on every attempt, so a user stored after the token arrived is picked
                // up by the next call.
                var user = _userRepository.CheckCurrentUser();
                if (string.IsNullOrEmpty(_pushToken) || user == null)
                {
                    return;
                }
                await _pushService.RegisterUserPush(new PushRegisterDto
                {
                    UserId = user.Id,
                    Platform = Device.RuntimePlatform,
                    AppId = _applicationSettings.AppId,
                    DeviceId = _deviceService.GetDeviceId(),
                    PushToken = _pushToken,
                    Enabled = true
                });
            }
            catch (System.Exception)
            {
            }
        }

        public async Task ChangePushState(int clientId, bool pushEnabled)
        {
            // pushEnabled false is exactly what DisablePushToCurrentUser sends.
            await _pushService.ChangePushState(new PushChangeStateDto
            {
                UserId = clientId,
                AppId = _applicationSettings.AppId,
                DeviceId = _deviceService.GetDeviceId(),
                Enabled = pushEnabled
            });
        }

        public async Task DisablePushToCurrentUser(int userId)
        {
            await ChangePushState(userId, false);
        }

        public async Task<IEnumerable<PushUserInfo>> GetUserPushInfo()
        {
            return (await _pushService.GetUserPushInfo()).ToModel();
        }
    }
}
