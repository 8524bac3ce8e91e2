/*
 * Holds two client ids, a RequestStateEnum, a nested ClientDto and three optional dates.
 */
using IXREMEX.Core.Enums;
using System;

namespace IXREMEX.Core.Dto
{
    public class UserRequestDataDto
    {
        public int ClientIdOrigin { get; set; }
        public int ClientIdDestination { get; set; }
        public RequestStateEnum StateId { get; set; }
        public ClientDto UserData { get; set; }
        /// <summary>
        /// The three dates are Nullable&lt;DateTime&gt;, so unset ones read as null rather than
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<DateTime> DateSolicitud { get; set; }
        public Nullable<DateTime> DateAceptacion { get; set; }
        public Nullable<DateTime> DateAnulacion { get; set; }
    }
}
