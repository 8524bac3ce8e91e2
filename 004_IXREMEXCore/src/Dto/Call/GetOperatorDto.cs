using IXREMEX.Core.Enums.Call;

namespace IXREMEX.Core.Dto.Call
{
    /// <summary>
    /// Request for an available operator of a role and connection type.
    /// </summary>
    public class GetOperatorDto
    {
        public ConnectionTypeEnum ConnectionType { get; set; }
        public OperatorRoleDto OperatorRoleModel { get; set; }
    }
}
