using IXREMEX.Core.Enums.Call;

namespace IXREMEX.Core.Dto.Call
{
    /// <summary>
    /// Operator picked by the server for a call.
    /// </summary>
    public class OperatorDto
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string NameDesc { get; set; }
        public string SessionId { get; set; }
        public OperatorStatusEnum Status { get; set; }
    }
}
