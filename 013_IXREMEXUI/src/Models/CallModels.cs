/*
 * View models and grouping containers for call screens: the call-creation form, option rows for
 * call types and contracts, group administration and membership rows, equipment and
 * serviceable-item summaries, and buckets that collect calls by bill code or call type. Most types
 * are plain property bags filled by controllers. A few add logic: call-type categories map short
 * codes to labels, a contract's selection mirrors its default flag, an integer flag becomes a
 * bool, and a zero bill code becomes a placeholder bucket.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using IXREMEX.Core;

namespace IXREMEX.UI.Models
{
    /// <summary>
    /// Form model for creating a call. Only Caller and Description are marked Required, and the IDs
    /// are non-nullable ints, so an unposted dropdown binds as 0.
    /// </summary>
    public class CallCreateModel
    {
        [Display(Name = "Date")]
        public DateTime CreateDate { get; set; }

        [Required]
        public string Caller { get; set; }

        [Required]
        public string Description { get; set; }

        [Display(Name = "Entity")]
        public int EntityID { get; set; }

        [Display(Name = "Call Type")]
        public int CallTypeID { get; set; }

        [Display(Name = "Technician")]
        public int TechnicianID { get; set; }

        [Display(Name = "Contract")]
        public int ContractID { get; set; }

        public string Model { get; set; }

        [Display(Name = "Serial Number")]
        public string SerialNumber { get; set; }
        
        public string EquipmentDescription { get; set; }

        /// <summary>
        /// These two flags are posted with the form alongside the equipment fields and the chosen
        /// contract.
        /// </summary>
        public bool CreateEquipment { get; set; }
        public bool DefaultContract { get; set; }

        public Customer Location { get; set; }

        /// <summary>
        /// Option lists for the form's dropdowns. They carry no validation attributes and are
        /// supplied by the controller when it builds the view.
        /// </summary>
        public IEnumerable<EntityOptionModel> EntityOptions { get; set; }
        public IEnumerable<CallTypeOptionModel> CallTypeOptions { get; set; }
        public IEnumerable<SelectListItem> TechnicianOptions { get; set; }
        public IEnumerable<ContractOptionModel> ContractOptions { get; set; }
    }


    /// <summary>
    /// Call-type option row carrying a category code that is expanded into a readable label.
    /// </summary>
    public class CallTypeOptionModel
    {
        public int CallTypeID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// Trims and upper-cases the code before matching, so " pm " yields "Preventative
        /// Maintenance". Codes not listed yield an empty string, and Category must not be null,
        /// because Trim is called on it.
        /// </summary>
        public string CategoryDescription
        {
            get
            {
                string ret = "";
                switch (Category.Trim().ToUpper())
                {
                    case "CM":
                        ret = "Corrective Maintenance";
                        break;
                    case "CC":
                        ret = "Courtesy Call";
                        break;
                    case "IR":
                        ret = "Install / Pickup";
                        break;
                    case "PF":
                        ret = "Phone Fix";
                        break;
                    case "SH":
                        ret = "Shop";
                        break;
                    case "O":
                        ret = "Other";
                        break;
                    case "PM":
                        ret = "Preventative Maintenance";
                        break;
                }
                return ret;
            }
        }
        /// <summary>
        /// Marks the option to pre-select in the dropdown.
        /// </summary>
        public bool Selected { get; set; }
    }

    public class ContractOptionModel
    {
        public int ContractID { get; set; }
        public string ContractNumber { get; set; }
        public int? ContractDetailID { get; set; }
        public string ContractCode { get; set; }
        public string ContractCodeDesc { get; set; }
        public int? BillCodeID { get; set; }
        public int? ServiceHourCodeID { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? ExpDate { get; set; }
        public bool IsDefault { get; set; }
        /// <summary>
        /// Selected is an alias of IsDefault: setting either one changes the other, so the default
        /// contract shows as selected.
        /// </summary>
        public bool Selected { get { return IsDefault; } set { IsDefault = value; } }
    }

    public class GroupFilterModel
    {
        public int GroupId { get; set; }
        public string Name { get; set; }
        public bool IsPrimary { get; set; }
    }

    /// <summary>
    /// State for the group-filter popup: the action to post back to, the current filters, and the
    /// groups to choose from.
    /// </summary>
    public class PopupGroupFilterModel
    {
        public string Action { get; set; }
        public string Filter { get; set; }
        public string SubFilter { get; set; }
        public string CurrentGroup { get; set; }
        public int? CurrentGroupId { get; set; }
        public IEnumerable<GroupFilterModel> Groups { get; set; }
    }

    public class GroupModel
    {
        public int GroupID { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public bool UserCanAdminister { get; set; }
    }

    public class GroupsModel
    {
        public IEnumerable<GroupModel> Groups { get; set; }
    }

    /// <summary>
    /// One agent's membership in a group, with per-member visibility and administration flags.
    /// </summary>
    public class GroupMemberModel
    {
        public int GroupID { get; set; }
        public string GroupName { get; set; }
        public int AgentID { get; set; }
        public string PrefFullName { get; set; }
        public bool IsTech { get; set; }
        public bool RTVisible { get; set; }
        public bool IXREMEXVisible { get; set; }
        public bool CanAdminister { get; set; }
        public bool IsQueue { get; set; }
    }

    /// <summary>
    /// Relation between two groups, holding push, pull and administer permissions for each side
    /// separately, plus whether the current user may edit the relation.
    /// </summary>
    public class GroupRelationModel
    {
        public bool UserCanAdminister { get; set; }
        public int GroupID { get; set; }
        public string GroupName { get; set; }
        public int RelatedGroupID { get; set; }
        public string RelatedGroupName { get; set; }
        public bool GroupCanPush { get; set; }
        public bool GroupCanPull { get; set; }
        public bool GroupCanAdminister { get; set; }
        public bool RelatedCanPush { get; set; }
        public bool RelatedCanPull { get; set; }
        public bool RelatedCanAdminister { get; set; }
    }

    public class AvailableAgentsModel
    {
        public int GroupID { get; set; }
        public IEnumerable<Agent> Agents { get; set; }
    }

    public class AvailableQueueTechniciansModel
    {
        public int GroupID { get; set; }
        public IEnumerable<Agent> Agents { get; set; }
    }

    public class AvailableGroupsModel
    {
        public int GroupID { get; set; }
        public IEnumerable<GroupModel> Groups { get; set; }
    }

    /// <summary>
    /// Row whose istech column is an integer. IsTech is true only when that value is exactly 1, so
    /// 0, 2 or -1 all give false.
    /// </summary>
    public class AvailableQueueTechnician
    {
        public int AgentID { get; set; }
        public string PrefFullName { get; set; }
        public int istech { get; set; }
        public bool IsTech 
        {
            get 
            { 
                return istech == 1; 
            }
        }
    }

    /// <summary>
    /// Pairs an equipment item and its location with counts of active, inactive and pending
    /// contracts.
    /// </summary>
    public class EquipmentDetails
    {
        public Equipment Equipment { get; set; }
        public Customer Location { get; set; }

        public int ActiveContractCount { get; set; }
        public int InactiveContractCount { get; set; }
        public int PendingContractCount { get; set; }
    }

    public class ServiceableItemDetails
    {
        public ServiceableItem ServiceableItem { get; set; }
        public Customer Location { get; set; }

        public int ActiveContractCount { get; set; }
        public int InactiveContractCount { get; set; }
        public int PendingContractCount { get; set; }
    }

    /// <summary>
    /// Bucket of calls sharing one bill code, with a read-only header and a call list that starts
    /// empty.
    /// </summary>
    public class BillCodeCalls
    {
        private int _BillCodeID;
        private string _BillCode;
        private string _Description;
        private List<Call> _Calls;
        public BillCodeCalls(int billcodeid, string billcode, string description)
        {
            // A bill code ID of 0 means no bill code. The passed code and description are ignored
            // and BillCode becomes "None", so calls without a code fall into one named bucket.
            if (billcodeid != 0)
            {
                _BillCodeID = billcodeid;
                _BillCode = billcode;
                _Description = description;
            }
            else { _BillCodeID = 0; _BillCode = "None"; _Description = ""; }
            _Calls = new List<Call>();
        }
        public int BillCodeID { get { return _BillCodeID; } }
        public string BillCode { get { return _BillCode; } }
        public string Description { get { return _Description; } }
        public List<Call> Calls { get { return _Calls; } }
    }

    /// <summary>
    /// Bucket of calls sharing one call type. The list is exposed for callers to append to.
    /// </summary>
    public class CallTypeCalls
    {
        private CallType _CallType;
        private List<Call> _Calls;
        public CallTypeCalls(CallType calltype)
        {
            _CallType = calltype;
            _Calls = new List<Call>();
        }
        public CallType CallType { get { return _CallType; } }
        public List<Call> Calls { get { return _Calls; } }
    }

}
