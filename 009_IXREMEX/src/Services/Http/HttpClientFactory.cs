/*
 * Builds a new HttpClient for each request and configures it in a fixed order inside Create: a new
 * client, the application settings, the base address, the credentials and then an AppId header. A
 * base URL stored through the settings service takes precedence over BackendUri from the
 * application settings. Credentials come from the shared authentication service and are attached
 * only when it reports it has some. The protected virtual steps let a subclass swap the handler or
 * change how the address and credentials are chosen.
 */
using Quatadex.Mobile.Core.Services.Http;
using Quatadex.Mobile.Core.Settings;
using IXREMEX.Core.Services.Security;
using IXREMEX.Core.Services.Settings;
using IXREMEX.Settings.Application;
using ApplicationSettings = IXREMEX.Settings.Application.ApplicationSettings;
using System;
using System.Net.Http;
using System.Threading.Tasks;


namespace IXREMEX.Services.Http
{
    public class HttpClientFactory : IHttpClientFactory
    {
        private readonly ISettingsFactory<ApplicationSettings> _factory;
        private readonly IAuthentication _authentication;
        private readonly ISettingsService _settingsService;

        public HttpClientFactory(IAuthentication authentication, ISettingsService settingsService, ISettingsFactory<ApplicationSettings> factory)
        {
            _factory = factory;
            _authentication = authentication;
            _settingsService = settingsService;
        }

        public async Task<HttpClient> Create()
        {
            var client = CreateClient();
            var settings = _factory.GetSettings();
            SetBaseAddress(settings, client);
            SetCredentials(client);
            SetAppId(client, settings);


            // The work is synchronous; Task.FromResult only adapts it to the async interface.
            return await Task.FromResult(client);
        }

        private void SetAppId(HttpClient client, ApplicationSettings configuration)
        {
            client.DefaultRequestHeaders.Add("AppId", configuration.AppId);
        }

        protected virtual void SetCredentials(HttpClient client)
        {
            // Without stored credentials no Authorization header is set, and the request goes out
            // unauthenticated.
            if (_authentication.HasCredentials())
            {
                _authentication.SetRequestCredentials(client);
            }
        }

        protected virtual void SetBaseAddress(ApplicationSettings appSettings, HttpClient client)
        {
            // An empty or null override falls back to BackendUri. GetBaseUrlAddress is called
            // twice, so both calls must return the same value.
            if(!string.IsNullOrEmpty(_settingsService.GetBaseUrlAddress()))
            {
                // new Uri throws UriFormatException for a malformed or relative string.
                client.BaseAddress = new Uri(_settingsService.GetBaseUrlAddress());
            }
            else{
                client.BaseAddress = new Uri(appSettings.BackendUri);
            }
        }

        protected virtual HttpClient CreateClient()
        {
            var httpClientHandler = new HttpClientHandler();

            // The client owns this handler, so disposing the client also disposes the handler.
            return new HttpClient(httpClientHandler);
        }
    }
}
