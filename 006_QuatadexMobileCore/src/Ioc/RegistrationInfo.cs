/*
 * Scan result: implementation type, registration type and lifetime.
 */
namespace Quatadex.Mobile.Core.Ioc
{
    public class RegistrationInfo
    {
        public System.Type ServiceType { get; set; }

        public System.Type InterfaceType { get; set; }

        public LifeTimeEnum LifeTime { get; set; }
    }
}
