/*
 * View models bound by the portal's forms: the options of the new call form, an agent's
 * unavailability entry and a group's details page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace IXREMEX.UI.Models
{
    /// <summary>
    /// An equipment item (positive EntityID) or serviceable item (negative) offered on the new call
    /// form; 0 is "Unknown".
    /// </summary>
    public class EntityOptionModel
    {
        public int EntityID { get; set; }
        public string Number { get; set; }
        public string Description { get; set; }
        public string Model { get; set; }
        public string Serial { get; set; }
        public bool Selected { get; set; }
    }

    public class UnavailableEntry
    {
        public int AgentID { get; set; }

        /// <summary>
        /// ActivityCodeID is a non-nullable int, so MVC's model validation treats it as implicitly
        /// required.
        /// </summary>
        [Display(Name = "Activity Code")]
        public int ActivityCodeID { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Nothing in this model requires FromDate to come before ToDate; any ordering rule must be
        /// enforced elsewhere.
        /// </summary>
        [Display(Name = "From")]
        public DateTime FromDate { get; set; }

        [Display(Name = "To")]
        public DateTime ToDate { get; set; }

        [Display(Name = "Use backup technician")]
        public bool UseBackupTechnician { get; set; }
    }

    public class GroupDetailsModel
    {
        public int GroupID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool UserCanAdminister { get; set; }
        /// <summary>
        /// Members and RelatedGroups have no initialiser, so they stay null until whoever builds
        /// the model sets them.
        /// </summary>
        public List<GroupMemberModel> Members { get; set; }
        public GroupMemberModel QueueTechnician { get; set; }
        public List<GroupRelationModel> RelatedGroups { get; set; }
    }
}
