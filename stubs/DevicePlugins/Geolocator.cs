// Stand-in for Plugin.Geolocator (CrossGeolocator.Current and Abstractions.Position): the device's GPS.
// The position is the one the device stand-in sets (DevicePosition); none set means no fix, i.e. a timeout.
using System;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}

namespace Plugin.Geolocator
{
    public class Geolocator
    {
        public double DesiredAccuracy { get; set; }
        // The device: GPS switch and current fix, set by the start program or a test.
        public bool IsGeolocationEnabled { get; set; } = true;
        public Position DevicePosition { get; set; }

        public async Task<Position> GetPositionAsync(TimeSpan? timeout = null)
        {
            if (!IsGeolocationEnabled) throw new InvalidOperationException("Location is off");
            var position = DevicePosition;
            if (position == null)
            {
                await Task.Delay(timeout ?? TimeSpan.FromSeconds(5));
                position = DevicePosition ?? throw new TimeoutException("No position fix");
            }
            return new Position(position.Latitude, position.Longitude);
        }
    }

    public static class CrossGeolocator
    {
        public static Geolocator Current { get; } = new Geolocator();
    }
}
