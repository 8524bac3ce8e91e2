/*
 * Pairs an integer doc_id with a doc_descripcion string; DocumentsFormDto lists these.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class DocumentFormDto
    {
        public int doc_id { get; set; }
        public string doc_descripcion { get; set; }
    }
}
