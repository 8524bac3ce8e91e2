/*
 * Fetches the contact configuration from IConfigAppService and maps it to ConfigContact.
 */
using System.Threading.Tasks;
using IXREMEX.Core.Domain.ConfigApp;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services.ConfigApp;
using IXREMEX.Mapper.ToModel.ConfigApp;

namespace IXREMEX.Managers
{
    /// <summary>
    /// The app's contact configuration, over IConfigAppService.
    /// </summary>
    public class ConfigAppManager : IConfigAppManager
    {
        private readonly IConfigAppService _configAppService;

        public ConfigAppManager(IConfigAppService configAppService)
        {
            _configAppService = configAppService;
        }

        public async Task<ConfigContact> GetConfigContact()
        {
            var configContact = await _configAppService.GetConfigContact();
            // The null-conditional keeps a null service answer away from the mapper, and the
            // caller gets null instead.
            return configContact?.ToModel();
        }
    }
}
