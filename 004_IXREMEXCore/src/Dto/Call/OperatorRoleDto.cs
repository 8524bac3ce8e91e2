using IXREMEX.Core.Enums.Call;

namespace IXREMEX.Core.Dto.Call
{
    /// <summary>
    /// Operator role with the current chat and video availability.
    /// </summary>
    public class OperatorRoleDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public OperatorStatusEnum StatusChat { get; set; }
        public OperatorStatusEnum StatusVideo { get; set; }
    }
}
