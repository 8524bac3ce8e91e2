/*
 * Domain form of ConfigContactDto; Status decides how the contact button behaves.
 */
using IXREMEX.Core.Enums.ConfigApp;

namespace IXREMEX.Core.Domain.ConfigApp
{
    public class ConfigContact
    {
        public ContactStatusEnum Status { get; set; }
        public string UrlChat { get; set; }
    }
}
