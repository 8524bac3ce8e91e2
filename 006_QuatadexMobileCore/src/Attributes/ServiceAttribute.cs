namespace Quatadex.Mobile.Core.Attributes
{
    /// <summary>
    /// Marks a service class for registration; a RegisterAttribute under the name the services use.
    /// </summary>
    public class ServiceAttribute : RegisterAttribute
    {
    }
}
