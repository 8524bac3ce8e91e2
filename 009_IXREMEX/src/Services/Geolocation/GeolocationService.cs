/*
 * Reads the device position through the Geolocator plugin's shared CrossGeolocator instance, with
 * a five-second limit per lookup.
 */
using Plugin.Geolocator;
using IXREMEX.Core.Services.Geolocation;
using System;
using System.Threading.Tasks;

namespace IXREMEX.Services.Geolocation
{
    public class GeolocationService : IGeolocationService
    {
        public GeolocationService()
        {
            // This sets accuracy on the shared plugin instance, so it also applies to every other
            // caller of CrossGeolocator.Current.
            CrossGeolocator.Current.DesiredAccuracy = 50;
        }
        public bool IsGpsActivated() => CrossGeolocator.Current.IsGeolocationEnabled;
        public async Task<object> GetCurrentLocation()
        {
            try
            {
                return await CrossGeolocator.Current.GetPositionAsync(TimeSpan.FromSeconds(5));
            }
            catch (Exception)
            {
                // Any exception, including a timeout, ends here, so callers must handle null.
                return null;
            }
        }
    }
}
