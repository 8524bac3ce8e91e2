using IXREMEX.Core.Enums.Call;

namespace IXREMEX.Core.Domain.Call
{
    /// <summary>
    /// Everything the call page needs: session token, user, app, role and connection type.
    /// </summary>
    public class CallingModel
    {
        public TokSession TokenData { get; set; }
        public User UserInfo { get; set; }
        public ApplicationModel AppData { get; set; }
        public ConnectionTypeEnum ConnectionType { get; set; }
        public OperatorRoleModel RoleSelected { get; set; }
        public bool ShowClientVideo { get; set; }
    }
}
