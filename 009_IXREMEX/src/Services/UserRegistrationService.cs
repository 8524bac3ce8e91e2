/*
 * Registers the device user by phone number and SMS code and manages the locally stored user.
 * Registration first posts the phone number with the configured AppId, then CheckSmsCode posts the
 * received code. RegisterUsingCode marks the user registered and saves it only when that check
 * passes. RemoveCurrentUser turns off push for the stored user before deleting it.
 */
using System.Threading.Tasks;
using Quatadex.Mobile.Core.Attributes;
using Quatadex.Mobile.Core.Services.Http;
using Quatadex.Mobile.Core.Settings;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Repositories;
using IXREMEX.Core.Services;
using IXREMEX.Settings.Application;
using ApplicationSettings = IXREMEX.Settings.Application.ApplicationSettings;
using Xamarin.Forms;

namespace IXREMEX.Services
{
    [Service]
    public class UserRegistrationService : IUserRegistrationService
    {
        private readonly IRestClientService _restService;
        private readonly IUserRepository _userRepository;
        private readonly IPushManager _pushManager;
        private readonly ApplicationSettings _applicationSettings;

        public UserRegistrationService(IRestClientService restService, IUserRepository userRepository, IPushManager pushManager, ISettingsFactory<ApplicationSettings> settingsFactory)
        {
            _restService = restService;
            _userRepository = userRepository;
            _pushManager = pushManager;
            _applicationSettings = settingsFactory.GetSettings();
        }

        /// <summary>
        /// Only ResourceNotFoundException becomes false; any other exception from the post
        /// propagates to the caller.
        /// </summary>
        public async Task<bool> RegisterUser(int userId, string userTelf)
        {
            try
            {
                var userRegisterDto = new RegisterDto
                {
                    UserTelf = userTelf,
                    AppId = _applicationSettings.AppId
                };

                await _restService.PostAsync<RegisterDto>("api/user/register", userRegisterDto);
                return true;
            }
            catch (ResourceNotFoundException)
            {
                return false;
            }
        }

        public async Task<bool> CheckSmsCode(int userId, string smsCode)
        {
            try
            {
                var sendSmsDto = new RegisterSmsDto { SmsCode = smsCode };
                await _restService.PostAsync<RegisterSmsDto>("api/user/registersms/", sendSmsDto);
                return true;
            }
            catch (ResourceNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// If the code check fails, the user object and the store are left unchanged and false is
        /// returned.
        /// </summary>
        public async Task<bool> RegisterUsingCode(User user, string smsCode)
        {
            var result = await CheckSmsCode(user.Id, smsCode);
            if (result)
            {
                user.Registered = true;
                _userRepository.SaveNewUser(user);
            }

            return result;
        }

        /// <summary>
        /// Push is disabled while the user's id can still be read; deletion runs even when no user
        /// is stored, and its result is returned.
        /// </summary>
        public bool RemoveCurrentUser()
        {
            var currentUser = _userRepository.CheckCurrentUser();
            if (currentUser != null)
            {
                _pushManager.DisablePushToCurrentUser(currentUser.Id);
            }
            return _userRepository.DeleteUser();
        }

        public void SaveNewUser(User userInfo)
        {
            _userRepository.SaveNewUser(userInfo);
        }

        /// <summary>
        /// Reads the stored user first; if none is stored, RegisterUsingCode gets null and reading
        /// its Id throws.
        /// </summary>
        public async Task<bool> RegisterCurrentUserUsingCode(string smsCode)
        {
            var currentUser = GetCurrentUser();
            return await RegisterUsingCode(currentUser, smsCode);
        }

        public User GetCurrentUser()
        {
            return _userRepository.CheckCurrentUser();
        }
    }
}
