/*
 * Carries only a boolean status, which reads false when never set.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class FilesUploadResultDto
    {
        public bool status { get; set; }
        
    }
}
