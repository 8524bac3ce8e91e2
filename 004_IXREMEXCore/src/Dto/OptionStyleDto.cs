/*
 * Same shape as ImageStyleDto plus a Text string; InsuranceStyleTypeDto.Options holds these.
 */
namespace IXREMEX.Core.Dto
{
    public class OptionStyleDto
    {
        public string ImageKey { get; set; }
        public byte[] ImageByte { get; set; }
        public string Text { get; set; }
    }
}
