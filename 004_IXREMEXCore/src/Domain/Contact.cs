/*
 * A contact email and a telephone number, both kept as plain strings.
 */
namespace IXREMEX.Core.Domain
{
    public class Contact
    {
        public string ContactEmail { get; set; }
        public string ContactTel { get; set; }
    }
}
