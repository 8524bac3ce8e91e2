/*
 * Holds one uploaded file as four plain strings, none required or checked, so any may be null.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class FileUploadFileDto
    {
        public string url { get; set; }
        public string type { get; set; }
        public string name { get; set; }
        public string new_name { get; set; }

    }
}
