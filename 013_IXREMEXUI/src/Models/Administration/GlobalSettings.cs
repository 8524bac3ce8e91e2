/*
 * A flat set of boolean switches for global administration settings, one for CEOJuice alerts and
 * one for each call action and search feature. Search_Customer and Search_EquipmentItem have the
 * same names as the roles that AngularController checks with User.IsInRole.
 */
using System.Web;

namespace IXREMEX.UI.Models.Administration
{
    public class GlobalSettings
    {
        public bool Alerts_CEOJuice { get; set; }
        public bool Calls_Assistants { get; set; }
        public bool Calls_HoldRelease { get; set; }
        public bool Calls_HoldSet { get; set;}
        public bool Calls_Reassign { get; set; }
        public bool Calls_Schedule { get; set; }
        public bool Calls_Cancel { get; set; }
        public bool Calls_Create { get; set; }
        public bool Calls_SelectContract { get; set; }
        public bool Search_Customer { get; set; }
        public bool Search_EquipmentItem { get; set; }
    }
}
