using IXREMEX.Core.Domain.ConfigApp;
using System.Threading.Tasks;

namespace IXREMEX.Core.Managers
{
    /// <summary>
    /// App configuration read from the server, in domain models.
    /// </summary>
    public interface IConfigAppManager
    {
        Task<ConfigContact> GetConfigContact();
    }
}
