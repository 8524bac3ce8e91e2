/*
 * Handles login and account tasks for the signed-in user and keeps a locally cached visual style
 * in step with the server. DoLogin stores the credentials on the authentication service, loads the
 * user, then runs ManageStylesFromCurrentUser. That method calls UpdateStyles to download, save
 * and announce a new style when needed. Password changes update both the authentication service
 * and the stored user, and GetUrlToApply feeds the server-chosen base address into the settings
 * service.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using Quatadex.Mobile.Core.Attributes;
using Quatadex.Mobile.Core.Services.Http;
using IXREMEX.Core.Domain;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Dto.Password;
using IXREMEX.Core.Enums;
using IXREMEX.Core.Repositories;
using IXREMEX.Core.Services.Security;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.Settings;
using IXREMEX.Mapper.ToDto.User;
using IXREMEX.Mapper.ToModel.User;
using Xamarin.Forms;
using IXREMEX.Constants;

namespace IXREMEX.Services
{
    [Service]
    public class LoginService : ILoginService
    {
        private readonly IRestClientService _restService;
        private readonly IAuthentication _authentication;
        private readonly IStyleRepository _styleRepository;
        private readonly IUserRepository _userRepository;
        private readonly ISettingsService _settingsService;
        private readonly IHttpClientFactory _httpClientFactory;

        public LoginService(IRestClientService restService, IAuthentication authentication, IStyleRepository styleRepository, IUserRepository userRepository, ISettingsService settingsService, IHttpClientFactory httpClientFactory)
        {
            _restService = restService;
            _authentication = authentication;
            _styleRepository = styleRepository;
            _userRepository = userRepository;
            _httpClientFactory = httpClientFactory;
            _settingsService = settingsService;
        }

        /// <summary>
        /// Credentials are set before the request and are left in place even when the server
        /// returns no user; in that case null is returned and styles are not touched.
        /// </summary>
        public async Task<User> DoLogin(string userDni, string userCode)
        {
            User userResult = null;
            _authentication.SetUserCredentials(userDni, userCode);
            var httpResponse = await _restService.GetAsync<UserDto>("api/user/me");
            if (httpResponse.Entity != null)
            {
                userResult = httpResponse.Entity.ToModel();
                await ManageStylesFromCurrentUser(userResult);
            }

            return userResult;
        }

        /// <summary>
        /// Refreshes the style in three cases: nothing is cached yet, the cached key differs from
        /// the user's, or the cached version is below the server's, for example 1.0 cached against
        /// 1.5 fetched. A user with no style key causes no requests. Every error, including
        /// unreadable cached JSON, is swallowed so login still returns the user.
        /// </summary>
        private async Task ManageStylesFromCurrentUser(User userResult)
        {
            try
            {
                if (!string.IsNullOrEmpty(userResult.UserStyle))
                {
                    var userStyle = _styleRepository.GetUserStyle();
                    if (userStyle == null)
                    {
                        await UpdateStyles(userResult);
                        return;
                    }
                    var styleData = JsonConvert.DeserializeObject<UserStyleDto>(userStyle.Data);
                    if (styleData.Key != userResult.UserStyle)
                    {
                        await UpdateStyles(userResult);
                        return;
                    }
                    var actualVersion = await _restService.GetAsync<double>("api/getstyleversion");
                    if (styleData.Version < actualVersion.Entity)
                    {
                        await UpdateStyles(userResult);
                    }
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Requests the style for the longer screen side, so a 640 by 1136 screen asks for size
        /// 1136. It then caches the entity as JSON and broadcasts UpdateStyles only if the
        /// repository reports that the save succeeded.
        /// </summary>
        private async Task UpdateStyles(User userResult)
        {
            var screenSize = App.ScreenHeight;
            if (App.ScreenHeight < App.ScreenWidth)
            {
                screenSize = App.ScreenWidth;
            }
            var response = await _restService.GetAsync<UserStyleDto>($"api/getstyle/{userResult.UserStyle}/{screenSize}");
            if (response != null)
            {
                var style = new UserStyleDbModel { Data = JsonConvert.SerializeObject(response.Entity) };
                if (_styleRepository.SaveStyle(style))
                {
                    MessagingCenter.Send(this, MessagingConstants.UpdateStyles);
                }
            }
        }

        public async Task<string> RecoverPassword(string restoreValueNif, string restoreValueEmail)
        {
            // Both values are placed in the query string of a GET, and the server's message text
            // is returned.
            var httpResponse = await _restService.GetAsync<string>("api/recoverpassword/?userNif=" + restoreValueNif + "&userEmail=" + restoreValueEmail);
            return httpResponse.Entity;
        }

        public async Task<UserInfo> GetUserData()
        {
            var userHttpResponse = await _restService.GetAsync<UserInfoDto>("api/userinfo/me");
            return userHttpResponse.Entity.ToModel();
        }

        public async Task<bool> SaveUserData(UserInfo userDataEdit)
        {
            var userInfoDto = userDataEdit.ToDto();
            var httpResponse = await _restService.PostAsync<UserInfoDto, bool>("api/userinfo/edit", userInfoDto);
            return httpResponse.Entity;
        }

        /// <summary>
        /// On an Ok response, the new password replaces the old one both in the authentication
        /// service, under the current user name, and in the stored user record; other response
        /// types change nothing locally. The response entity and the stored user must not be null.
        /// </summary>
        public async Task<ChangePassResponseEnum> ChangeUserPassword(string newPassword, string oldPassword)
        {
            var changePassDto = new ChangePasswordDto
            {
                OldPassword = oldPassword,
                NewPassword = newPassword
            };

            var httpResponse = await _restService.PostAsync<ChangePasswordDto, ChangePasswordResponseDto>("api/user/changepassword", changePassDto);
            if (httpResponse.Entity.ResponseType == ChangePassResponseEnum.Ok)
            {
                var userName = _authentication.GetUserName();
                _authentication.SetUserCredentials(userName, newPassword);
                var user = _userRepository.CheckCurrentUser();
                user.Password = newPassword;
                _userRepository.SaveNewUser(user);
            }
            return httpResponse.Entity.ResponseType;
        }

        public async Task<double> GetAppVersion()
        {
            var httpResponse = await _restService.GetAsync<double>("api/getappversion");
            return httpResponse.Entity;
        }

        /// <summary>
        /// Only a non-empty URL replaces the base address; an empty answer or any exception leaves
        /// the previous address in place.
        /// </summary>
        public async Task GetUrlToApply()
        {
            try
            {
                var result = await _restService.GetAsync<string>("api/getappurlenvironment");
                if (!string.IsNullOrEmpty(result.Entity))
                {
                    _settingsService.SetBaseUrlAddress(result.Entity);
                }
            }
            catch (System.Exception)
            {

            }
        }      

        public async Task<string> GetSureactUrl()
        {
            var response = await _restService.GetAsync<string>("api/getsureacturl");
            return response.Entity;
        }
    }
}
