/*
 * Client identity made of ClientId, a name, two surnames and Dni; UserRequestData holds one as
 * UserData.
 */
namespace IXREMEX.Core.Domain
{
    public class Client
    {
        public int ClientId { get; set; }
        public string Name { get; set; }
        public string Surname1 { get; set; }
        public string Surname2 { get; set; }
        public string Dni { get; set; }
    }
}
