/*
 * A claim typology with Id, Code and Description, matching SinisterTypologyDto's tps_ fields.
 */
namespace IXREMEX.Core.Domain
{
    public class SinisterTypologyModel
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
