/*
 * Carries licensing state for display: the activation flag, customer number, product key,
 * expiration, user count, the named users and the pooled IxremexLicenseLease entries.
 */
using IXREMEX.AuthManager;
using System;
using System.Collections.Generic;
using System.Web;

namespace IXREMEX.UI.Models.Administration
{
    public class ServerInfo
    {
        public bool IsActivated { get; set; }
        public string CustomerNumber { get; set; }
        public string ProductKey { get; set; }
        public DateTime Expiration { get; set; }
        public int UserCount { get; set; }
        public IEnumerable<string> NamedUsers { get; set; }
        public IEnumerable<IxremexLicenseLease> PooledUsers { get; set; }
    }
}
