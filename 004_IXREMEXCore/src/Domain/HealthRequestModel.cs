using IXREMEX.Core.Enums;

namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// Policy and request type handed to the health request page.
    /// </summary>
    public class HealthRequestModel
    {
        public Insurance Insurance { get; set; }
        public HealthRequestTypeEnum RequestType { get; set; }
    }
}
