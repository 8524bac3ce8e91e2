/*
 * Bundles the integer ClientId with four string fields; nothing validates them, so any string may
 * be null.
 */
namespace IXREMEX.Core.Dto
{
    public class ClientDto
    {
        public int ClientId { get; set; }
        public string Name { get; set; }
        public string Surname1 { get; set; }
        public string Surname2 { get; set; }
        public string Dni { get; set; }
    }
}
