/*
 * Carries AppId, DeviceId and an Enabled flag; UserId is nullable, so it may be left absent.
 */
namespace IXREMEX.Core.Dto
{
    public class PushChangeStateDto
    {
        public int? UserId { get; set; }
        public string AppId { get; set; }
        public string DeviceId { get; set; }
        public bool Enabled { get; set; }
    }
}
