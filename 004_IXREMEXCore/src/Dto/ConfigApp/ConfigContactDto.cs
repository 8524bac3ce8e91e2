using IXREMEX.Core.Enums.ConfigApp;

namespace IXREMEX.Core.Dto.ConfigApp
{
    /// <summary>
    /// How the app offers contact: status and chat URL.
    /// </summary>
    public class ConfigContactDto
    {
        public ContactStatusEnum Status { get; set; }
        public string UrlChat { get; set; }
    }
}
