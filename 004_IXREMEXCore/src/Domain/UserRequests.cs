/*
 * Splits UserRequestData entries into a list of sent requests and a list of received ones.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Domain
{
    public class UserRequests
    {
        public List<UserRequestData> RequestsSended { get; set; }
        public List<UserRequestData> RequestsRecieved { get; set; }
    }
}
