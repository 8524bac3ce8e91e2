/*
 * A claim cause with an Id and a Description, matching SinisterCauseDto's csn_ fields.
 */
namespace IXREMEX.Core.Domain
{
    public class SinisterCauseModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
