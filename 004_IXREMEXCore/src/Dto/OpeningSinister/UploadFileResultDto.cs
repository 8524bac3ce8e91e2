/*
 * Reply fields of a file upload: a status flag, new_name and url.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class UploadFileResultDto
    {
        public bool status { get; set; }
        public string new_name { get; set; }
        public string url { get; set; }
    }
}
