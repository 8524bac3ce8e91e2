/*
 * Pairs an Id with a Subtype name; DocumentModel and DocumentDto keep Subtype as plain text.
 */
namespace IXREMEX.Core.Domain
{
    public class DocumentSubtype
    {
        public int Id { get; set; }
        public string Subtype { get; set; }
    }
}
