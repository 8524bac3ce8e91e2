/*
 * Domain form of OperatorDto: the operator picked for a call, with its session id and status.
 */
using IXREMEX.Core.Enums.Call;

namespace IXREMEX.Core.Domain.Call
{
    public class Operator
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string NameDesc { get; set; }
        public string SessionId { get; set; }
        public OperatorStatusEnum Status { get; set; }
    }
}
