namespace IXREMEX.Core.Domain.Call
{
    /// <summary>
    /// Client position sent to the operator during a call.
    /// </summary>
    public class LocationCallModel
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
