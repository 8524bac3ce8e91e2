/*
 * Domain form of OperatorRoleDto: a role's Id and Name, with chat and video availability kept
 * separately.
 */
using IXREMEX.Core.Enums.Call;

namespace IXREMEX.Core.Domain.Call
{
    public class OperatorRoleModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public OperatorStatusEnum StatusChat { get; set; }
        public OperatorStatusEnum StatusVideo { get; set; }
    }
}
