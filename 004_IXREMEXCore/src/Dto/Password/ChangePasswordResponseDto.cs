/*
 * Wraps a ChangePassResponseEnum, which reads as the enum's zero value until set.
 */
using IXREMEX.Core.Enums;

namespace IXREMEX.Core.Dto.Password
{
    public class ChangePasswordResponseDto
    {
        public ChangePassResponseEnum ResponseType
        {
            get;
            set;
        }
    }
}
