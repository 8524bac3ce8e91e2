/*
 * Holds a single postal code string, cp, as its only field.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class PostalCodeDto
    {
        public string cp { get; set; }
    }
}
