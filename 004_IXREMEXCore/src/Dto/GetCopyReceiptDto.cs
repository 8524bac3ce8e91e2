/*
 * Carries a byte array File together with an IsSigned flag that defaults to false.
 */
namespace IXREMEX.Core.Dto
{
    public class GetCopyReceiptDto
    {
        public bool IsSigned { get; set; }
        public byte[] File { get; set; }
    }
}
