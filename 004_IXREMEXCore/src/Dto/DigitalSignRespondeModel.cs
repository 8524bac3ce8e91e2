/*
 * Holds a boolean Status and a string Link; Status is false until set.
 */
namespace IXREMEX.Core.Dto
{
    public class DigitalSignRespondeModel
    {
        public bool Status { get; set; }
        public string Link { get; set; }
    }
}
