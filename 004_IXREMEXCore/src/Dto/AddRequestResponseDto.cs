/*
 * Wraps one AddRequestResponseEnum value, which reads as the enum's zero value until it is set.
 */
using IXREMEX.Core.Enums;

namespace IXREMEX.Core.Dto
{
    public class AddRequestResponseDto
    {
        public AddRequestResponseEnum ResponseCode { get; set; }
    }
}
