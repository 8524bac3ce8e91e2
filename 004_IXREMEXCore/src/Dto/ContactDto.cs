/*
 * Pairs two string properties, ContactEmail and ContactTel, with no validation on either.
 */
namespace IXREMEX.Core.Dto
{
    public class ContactDto
    {
        public string ContactEmail { get; set; }
        public string ContactTel { get; set; }
    }
}
