/*
 * Holds a StyleKey string with integer MinSize and MaxSize, both of which default to zero.
 */
namespace IXREMEX.Core.Dto
{
    public class GetStyleDto
    {
        public string StyleKey { get; set; }
        public int MinSize { get; set; }
        public int MaxSize { get; set; }
    }
}
