/*
 * Data shapes for CEOJuice alerts: alert types, single alerts with read, dismissal and expiry
 * state, and a grouping of alerts under one type with a HasUnread flag. JuiceContext is a
 * DbContext that only passes a name or connection string to its base and declares no DbSet
 * properties of its own.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace IXREMEX.UI.Models.CEOJuice
{
    public class JuiceAlertType
    {
        public int TypeID {get;set;}
        public string TypeName {get;set;}
        public string TypeDescription {get;set;}
    }

    public class JuiceContext : DbContext
    {
        public JuiceContext (string nameOrConnectionString ) : base(nameOrConnectionString)
        {
        }
    }

    public class JuiceAlert
    {
        public int AlertID { get; set; }
        public int AgentID { get; set; }
        public DateTime Date { get; set; }
        public int TypeID { get; set; }
        public string TypeName { get; set; }
        public string TypeDescription { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// The linked entity is optional, so both the id and the type can be absent.
        /// </summary>
        public int? LinkedEntityID { get; set; }
        public string LinkedEntityType { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public bool Unread { get; set; }
        public bool Dismissed { get; set; }
        public DateTime? DismissedDate { get; set; }
    }

    public class JuiceAlertsByType
    {
        public int TypeID { get; set; }
        public string TypeName { get; set; }
        public string TypeDescription { get; set; }
        public bool HasUnread { get; set; }
        /// <summary>
        /// Nothing in this class creates the list, so it stays null until a caller assigns it.
        /// </summary>
        public List<JuiceAlert> JuiceAlerts { get; set; }
    }
}
