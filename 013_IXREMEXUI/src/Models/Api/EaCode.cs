/*
 * A generic lookup code: a numeric id, a short code, a description and an optional sort position.
 */
namespace IXREMEX.UI.Models.Api
{
    public class EaCode
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int? Sort { get; set; }
    }
}
