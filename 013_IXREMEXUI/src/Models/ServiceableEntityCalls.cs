/*
 * View models that pair a core entity with its calls, and shapes that summarise call and service
 * activity. ServiceableEntityCalls, TechnicianCalls and WorkOrderCalls each keep the object passed
 * to their constructor along with a new, empty list of calls. Callers fill that list through the
 * read-only Calls getter. CallsAtaGlance is a flat row of technician, status and count, and the
 * two detail classes hold such counts grouped per technician or per status. ServiceStatistics is
 * one row shape with mostly nullable call and technician figures.
 */
using System.Collections.Generic;
using IXREMEX.Core;

namespace IXREMEX.UI.Models
{
    public class ServiceableEntityCalls
    {
        private ServiceableEntity _ServiceableEntity;
        private List<Call> _Calls;

        /// <summary>
        /// The entity is optional. When it is given and IsEquipment is false, its Location is
        /// cleared before it is stored, while equipment keeps its location.
        /// </summary>
        public ServiceableEntityCalls(ServiceableEntity serviceableEntity = null)
        {
            _ServiceableEntity = serviceableEntity;
            if (_ServiceableEntity != null && !_ServiceableEntity.IsEquipment)
            {
                _ServiceableEntity.Location = null;
            }
            // Calls starts empty and never null, and only a getter is exposed, so callers add to
            // this list instead of replacing it.
            _Calls = new List<Call>();
        }

        public ServiceableEntity ServiceableEntity
        {
            get { return _ServiceableEntity; }
        }

        public List<Call> Calls
        {
            get { return _Calls; }
        }
    }

    /// <summary>
    /// One history row for an item, keyed by ParentID and DetailID and tagged with an
    /// ItemHistoryEntryType; the parent fields carry the parent's number, status and on-hold code
    /// with their descriptions.
    /// </summary>
    public class ItemHistoryEntry
    {
        public int ParentID { get; set; }
        public int DetailID { get; set; }
        public ItemHistoryEntryType Type { get; set; }
        public string Item { get; set; }
        public string ItemDescription { get; set; }
        public string ParentNumber { get; set; }
        public string ParentStatus { get; set; }
        public string ParentStatusDescription { get; set; }
        public string ParentOnHoldCode { get; set; }
        public string ParentOnHoldCodeDescription { get; set; }
        public System.DateTime Date { get; set; }
        /// <summary>
        /// Quantity and BackOrdered are decimals, so fractional amounts are kept.
        /// </summary>
        public decimal Quantity { get; set; }
        public decimal BackOrdered { get; set; }
    }

    /// <summary>
    /// A flat row that pairs a technician (AgentNumber, PrefFullName) with a Status, a SubStatus
    /// and a Count.
    /// </summary>
    public class CallsAtaGlance
    {
        public string AgentNumber {get;set;}
        public string PrefFullName {get;set;}
        public string Status {get;set;}
        public string SubStatus {get;set;}
        public int Count {get;set;}
    }

    public class CallsAtaGlanceByTechDetail
    {
        public CallsAtaGlanceByTechDetail(string agentnumber, string preffullname)
        {
            AgentNumber = agentnumber;
            PrefFullName = preffullname;
            Statuses = new Dictionary<string, int>();
            Statuses.Add("O", 0);
            Statuses.Add("D", 0);
            Statuses.Add("S", 0);
            Statuses.Add("P", 0);
            Statuses.Add("H", 0);
            Statuses.Add("C", 0);
            Statuses.Add("CMP", 0);
            Statuses.Add("OKB", 0);
            // SubStatuses starts empty, so each key has to be added before it can be incremented.
            SubStatuses = new Dictionary<string, int>();
        }

        public string AgentNumber {get;set;}
        public string PrefFullName {get;set;}
        public Dictionary<string, int> Statuses {get;set;}
        public Dictionary<string, int> SubStatuses {get;set;}
        /// <summary>
        /// TotalCalls is set separately and is not derived from Statuses.
        /// </summary>
        public int TotalCalls { get; set; }
    }

    public class CallsAtaGlanceByStatusDetail
    {
        /// <summary>
        /// Starts with an empty technician list, and TotalCalls stays 0 until it is set.
        /// </summary>
        public CallsAtaGlanceByStatusDetail(string status, string substatus)
        {
            Status = status;
            SubStatus = substatus;
            Technicians = new List<Technician>();
        }

        /// <summary>
        /// This is a struct, so Technicians[i].CallCount = n does not compile. To change an entry,
        /// copy it, modify the copy and store it back: var t = Technicians[i]; t.CallCount++;
        /// Technicians[i] = t;.
        /// </summary>
        public struct Technician
        {
            public string AgentNumber {get;set;}
            public string PrefFullName {get;set;}
            public int CallCount {get;set;}
        }

        public string Status {get;set;}
        public string SubStatus {get;set;}
        public List<Technician> Technicians { get; set; }
        public int TotalCalls { get; set; }
    }

    /// <summary>
    /// Per-call fields such as CallNumber and the milestone dates share this type with aggregate
    /// fields such as averages and totals. Nearly every value is nullable, so a row can leave out
    /// figures that do not apply to it.
    /// </summary>
    public class ServiceStatistics
    {
        public string BranchName {get;set;}
        public string AgentNumber {get;set;}
        public string PrefFullName {get;set;}
        public bool Detail {get;set;}
        public string Status {get;set;}
        public string CallNumber {get;set;}
        public System.DateTime? Date {get;set;}
        public System.DateTime? ArrivalDate {get;set;}
        public System.DateTime? DispatchDate {get;set;}
        public System.DateTime? DepartureDate {get;set;}
        public decimal? LaborHours {get;set;}
        public decimal? OvertimeHours {get;set;}
        public decimal? ActualHours {get;set;}
        public string Customer {get;set;}
        public decimal? ResponseHours {get;set;}
        public bool? IncludeInAvgResponse {get;set;}
        public decimal? TravelHours {get;set;}
        public decimal? ProductiveHours {get;set;}
        public decimal? InterruptHours {get;set;}
        public decimal? CustomerHours {get;set;}
        public decimal? LaborCost {get;set;}
        public bool? Recall {get;set;}
        public bool? Incomplete {get;set;}
        public decimal? InventoryValue {get;set;}
        public decimal? PartsCost {get;set;}
        public decimal? Mileage {get;set;}
        public bool? AssistCall {get;set;}
        public int? CallTypeID {get;set;}
        public string CallType {get;set;}
        public string CallTypeCategory {get;set;}
        public string BillCode {get;set;}
        public int? DaysWorked {get;set;}
        public decimal? AvgResponseTime {get;set;}
        public decimal? AvgDailyProductiveHours {get;set;}
        public decimal? AvgDailyCustHours {get;set;}
        public decimal? GrossCallsPerDay {get;set;}
        public int? TotalCallsRan {get;set;}
        public decimal? NetCallsPerDay {get;set;}
        public int? Recalls {get;set;}
        public decimal? AvgRecallPercentage {get;set;}
        public decimal? MeanTimeToRepair {get;set;}
        public int? IncompleteCalls {get;set;}
        public decimal? AvgIncompleteCallPercentage {get;set;}
        public decimal? Efficiency {get;set;}
        public decimal? TotalInventoryValue {get;set;}
        public decimal? AvgInventoryTurns {get;set;}
        public decimal? CustHrsInPeriod {get;set;}
        public decimal? TrvlHoursInPeriod {get;set;}
        public decimal? TotalCustomerTravelHours {get;set;}
        public decimal? TotalLaborCost {get;set;}
        public decimal? AvgLaborCost {get;set;}
        public decimal? TotalPartsCost {get;set;}
        public decimal? AvgPartsCost {get;set;}
        public decimal? PartsLaborTotal {get;set;}
        public decimal? AvgTravelTime {get;set;}
        public decimal? TotalMilesDriven {get;set;}
        public decimal? AvgMilesDriven {get;set;}
        public decimal? AvgMPH {get;set;}
        /// <summary>
        /// The average times are strings, so they arrive already formatted and cannot be used in
        /// arithmetic.
        /// </summary>
        public string AvgStartTime {get;set;}
        public string AvgEndTime {get;set;}
    }


    /// <summary>
    /// Follows the same pattern as ServiceableEntityCalls, but the technician is stored as given,
    /// without a null check or any fields being cleared.
    /// </summary>
    public class TechnicianCalls
    {
        private Technician _Technician;
        private List<Call> _Calls;

        public TechnicianCalls(Technician technician)
        {
            _Technician = technician;
            _Calls = new List<Call>();
        }

        public Technician Technician
        {
            get { return _Technician; }
        }

        public List<Call> Calls
        {
            get { return _Calls; }
        }
    }

    /// <summary>
    /// Follows the same pattern again: the work order is stored unchanged, and Calls starts as an
    /// empty list that callers fill.
    /// </summary>
    public class WorkOrderCalls
    {
        private WorkOrder _WorkOrder;
        private List<Call> _Calls;

        public WorkOrderCalls(WorkOrder workorder)
        {
            _WorkOrder = workorder;
            _Calls = new List<Call>();
        }

        public WorkOrder WorkOrder
        {
            get { return _WorkOrder; }
        }

        public List<Call> Calls
        {
            get { return _Calls; }
        }
    }
}
