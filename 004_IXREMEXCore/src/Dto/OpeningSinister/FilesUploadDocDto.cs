/*
 * Pairs a numeric doc_id with a description string, neither of them validated.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class FilesUploadDocDto
    {
        public int doc_id { get; set; }
        public string doc_descripcion { get; set; }
    }
}
