/*
 * Holds a UserTelf string and an AppId string, with no logic.
 */
namespace IXREMEX.Core.Dto
{
    public class RegisterDto
    {
        public string UserTelf { get; set; }
        public string AppId { get; set; }
    }
}
