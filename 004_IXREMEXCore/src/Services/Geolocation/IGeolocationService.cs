/*
 * Declares a synchronous GPS check and an async location read typed only as object.
 */
using System.Threading.Tasks;

namespace IXREMEX.Core.Services.Geolocation
{
    public interface IGeolocationService
    {
        bool IsGpsActivated();

        Task<object> GetCurrentLocation();
    }
}
