/*
 * Declares one async read of contact configuration as a ConfigContactDto.
 */
using IXREMEX.Core.Dto.ConfigApp;
using System.Threading.Tasks;

namespace IXREMEX.Core.Services.ConfigApp
{
    public interface IConfigAppService
    {
        Task<ConfigContactDto> GetConfigContact();
    }
}
