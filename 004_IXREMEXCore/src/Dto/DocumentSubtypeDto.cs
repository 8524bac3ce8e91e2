/*
 * Pairs an integer Id with a Subtype string and carries no other state or logic.
 */
namespace IXREMEX.Core.Dto
{
    public class DocumentSubtypeDto
    {
        public int Id { get; set; }
        public string Subtype { get; set; }
    }
}
