/*
 * Domain form of UploadFileResultDto: the Status, NewName and Url of an upload.
 */
namespace IXREMEX.Core.Domain
{
    public class UploadFileResultModel
    {
        public bool Status { get; set; }
        public string NewName { get; set; }
        public string Url { get; set; }
    }
}
