/*
 * Domain form of GetOperatorDto: the connection type and role an operator is requested for.
 */
using IXREMEX.Core.Enums.Call;

namespace IXREMEX.Core.Domain.Call
{
    public class GetOperatorModel
    {
        public ConnectionTypeEnum ConnectionType { get; set; }
        public OperatorRoleModel OperatorRoleModel { get; set; }
    }
}
