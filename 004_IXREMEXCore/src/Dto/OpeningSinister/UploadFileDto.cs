using System.IO;

namespace IXREMEX.Core.Dto.OpeningSinister
{
    /// <summary>
    /// Raw file upload for a saved claim; the stream is sent as the body.
    /// </summary>
    public class UploadFileDto
    {
        public Stream select_file { get; set; }
        public string file_name { get; set; }
        public int sin_id { get; set; }
        public string file_extension { get; set; }
    }
}
