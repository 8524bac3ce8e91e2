using IXREMEX.Core.Enums;
using System;

namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// An access request between two clients. The accept and deny buttons of a received request
    /// hide once it is in that state.
    /// </summary>
    public class UserRequestData
    {
        public int ClientIdOrigin { get; set; }
        public int ClientIdDestination { get; set; }
        public RequestStateEnum StateId { get; set; }
        public Client UserData { get; set; }
        public Nullable<DateTime> DateSolicitud { get; set; }
        public Nullable<DateTime> DateAceptacion { get; set; }
        public Nullable<DateTime> DateAnulacion { get; set; }

        public bool ShowAcceptOption => StateId != RequestStateEnum.Accepted;
        public bool ShowDenyOption => StateId != RequestStateEnum.Declined;
    }
}
