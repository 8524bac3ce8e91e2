/*
 * Holds NewPassword and OldPassword as plain strings, with no logic of its own.
 */
namespace IXREMEX.Core.Dto.Password
{
    public class ChangePasswordDto
    {
        public string NewPassword { get; set; }
        public string OldPassword { get; set; }
    }
}
