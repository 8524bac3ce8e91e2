/*
 * One image of a DocumentDto; ImageControlModel has these same fields plus an ImageSource.
 */
namespace IXREMEX.Core.Dto.Document
{
    public class DocumentImageDto
    {
        public int Id { get; set; }
        public string ImageName { get; set; }
        public string Path { get; set; }
        public byte[] ImageBytes { get; set; }
    }
}
