using System.Threading.Tasks;
using Newtonsoft.Json;
using IXREMEX.Core.Dto;
using IXREMEX.Core.Managers;
using IXREMEX.Core.Services;
using IXREMEX.Core.Services.DigitalSignature;

namespace IXREMEX.Managers
{
    /// <summary>
    /// Sends a PDF to the signing service whose URL the backend gives (api/getsureacturl) and
    /// reads its answer.
    /// </summary>
    public class DigitalSignatureManager : IDigitalSignatureManager
    {
        private readonly ILoginService _loginService;
        private readonly IDigitalSignatureService _digitalSignatureService;

        public DigitalSignatureManager(ILoginService loginService, IDigitalSignatureService digitalSignatureService)
        {
            _loginService = loginService;
            _digitalSignatureService = digitalSignatureService;
        }

        /// <summary>
        /// No answer from the service gives a result with Status false.
        /// </summary>
        public async Task<DigitalSignRespondeModel> SignFile(byte[] file)
        {
            var urlSureact = await _loginService.GetSureactUrl();
            var response = await _digitalSignatureService.SendFileToSign(file, urlSureact);
            if (string.IsNullOrEmpty(response))
            {
                return new DigitalSignRespondeModel();
            }
            return JsonConvert.DeserializeObject<DigitalSignRespondeModel>(response);
        }
    }
}
