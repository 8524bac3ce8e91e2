/*
 * Associates an ImageKey string with raw bytes in ImageByte; UserStyleDto keeps a list of these.
 */
namespace IXREMEX.Core.Dto
{
    public class ImageStyleDto
    {
        public string ImageKey { get; set; }
        public byte[] ImageByte { get; set; }
    }
}
