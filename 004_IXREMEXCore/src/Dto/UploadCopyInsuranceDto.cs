/*
 * Pairs an integer PolId with raw file bytes held in FileBytes.
 */
namespace IXREMEX.Core.Dto
{
    public class UploadCopyInsuranceDto
    {
        public int PolId { get; set; }
        public byte[] FileBytes { get; set; }
    }
}
