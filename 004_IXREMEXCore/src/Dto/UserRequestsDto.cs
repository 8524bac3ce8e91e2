/*
 * Splits UserRequestDataDto items into two lists, RequestsSended and RequestsRecieved; both start
 * null.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Dto
{
    public class UserRequestsDto
    {
        public List<UserRequestDataDto> RequestsSended { get; set; }
        public List<UserRequestDataDto> RequestsRecieved { get; set; }
    }
}
