/*
 * Holds CliIdOrigin and CliIdDestination as integers, plus a NewState value of RequestStateEnum.
 */
using IXREMEX.Core.Enums;

namespace IXREMEX.Core.Dto
{
    public class UpdateRequestDto
    {
        public int CliIdOrigin { get; set; }
        public int CliIdDestination { get; set; }
        public RequestStateEnum NewState { get; set; }
    }
}
