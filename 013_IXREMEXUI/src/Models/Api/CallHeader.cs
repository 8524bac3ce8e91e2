/*
 * A flattened read model of one service call, with its type, technician, territory, location,
 * priority, bill code, equipment and date milestones. Status holds a short code, and three
 * computed properties work from it: a display name, a label for the most relevant date, and that
 * date itself. Label and date use matching case groups, so the two describe the same milestone.
 * EnsureDateTimeKind relabels every date as local time and has to run after the values are loaded
 * for the relabelling to take effect.
 */
using System;

namespace IXREMEX.UI.Models.Api
{
    public class CallHeader
    {
        public int CallId { get; set; }
        public string CallNumber { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        
        public int CallTypeId { get; set; }
        public string CallType { get; set; }
        public string CallTypeDescription { get; set; }

        public int TechnicianId { get; set; }
        public string TechnicianNumber { get; set; }
        public string TechnicianName { get; set; }

        public int TerritoryID { get; set; }
        public string Territory { get; set; }
        public string TerritoryDescription { get; set; }

        public int LocationId { get; set; }
        public string LocationNumber { get; set; }
        public string LocationName { get; set; }
        public string LocationPhone { get; set; }
        public string Caller { get; set; }
        public string CallerPhone { get; set; }
        public string CallerEmail { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// The coordinates are nullable, so a call can carry no position at all.
        /// </summary>
        public decimal? Lat { get; set; }
        public decimal? Lng { get; set; }

        public string Status { get; set; }
        /// <summary>
        /// Status codes are matched case-sensitively, and any unknown code or a null Status falls
        /// to the default case and gives an empty string; for example "OKB" gives "Ok to Invoice".
        /// </summary>
        public string StatusDescription
        {
            get
            {
                switch (Status)
                {
                    case "D": return "Dispatched";
                    case "S": return "Scheduled";
                    case "P": return "Pending";
                    case "H": return "On Hold";
                    case "CMP": return "Completed";
                    case "C": return "Cleared";
                    case "OKB": return "Ok to Invoice";
                    case "I": return "Invoiced";
                    case "X": return "Cancelled";
                    default: return "";
                }
            }
        }
        /// <summary>
        /// For "D" the label reports the furthest milestone that has a value, and unknown or null
        /// codes get "Due Time", which matches the ReqDate default in StatusInformationalDate.
        /// </summary>
        public string StatusInformationalDateLabel
        {
            get
            {
                switch (Status)
                {
                    case "D":
                        // Order matters here: when both dates are set the label is Departed, in
                        // line with the DepartureDate-first fallback in StatusInformationalDate.
                        if (DepartureDate.HasValue) return "Departed";
                        if (ArrivalDate.HasValue) return "Arrived";
                        return "Dispatched";
                    case "S": return "Scheduled";
                    case "P":
                    case "H":
                        return "Due Time";
                    case "C":
                    case "CMP":
                    case "OKB":
                    case "I": return "Closed";
                    case "X": return "Cancelled";
                    default: return "Due Time";
                }
            }
        }
        /// <summary>
        /// Returns the date that StatusInformationalDateLabel names. For example, a "D" call with
        /// ArrivalDate 09:30 and no DepartureDate returns 09:30 under the label Arrived.
        /// </summary>
        public DateTime? StatusInformationalDate
        {
            get
            {
                switch (Status)
                {
                    case "D": return DepartureDate ?? ArrivalDate ?? DispatchDate;
                    // A scheduled call with no EstStartDate yields null.
                    case "S": return EstStartDate;
                    case "P":
                    case "H":
                        return ReqDate;
                    case "C":
                    case "CMP":
                    case "OKB":
                    case "I":
                    // Closed and cancelled codes use CloseDate when it is set and otherwise fall
                    // back to ReqDate, so for these codes the result is never null.
                    case "X": return CloseDate ?? ReqDate;
                    default: return ReqDate;
                }
            }
        }

        /// <summary>
        /// Nullable because a call need not be on hold.
        /// </summary>
        public int? OnHoldCodeId { get; set; }
        public string OnHoldCode { get; set; }
        public string OnHoldCodeDescription { get; set; }

        public int PriorityId { get; set; }
        public string Priority { get; set; }
        public string PriorityDescription { get; set; }
        public int PriorityRank { get; set; }

        public int? BillCodeId { get; set; }
        public string BillCode { get; set; }
        public string BillCodeDescription { get; set; }

        /// <summary>
        /// The equipment id is nullable, so a call can have no serviceable entity; the related text
        /// fields are then whatever the loader supplied.
        /// </summary>
        public int? ServiceableEntityId { get; set; }
        public string ServiceableEntityType { get; set; }
        public string ServiceableEntityNumber { get; set; }
        public string ServiceableEntityDescription { get; set; }
        public string ServiceableEntitySerial { get; set; }
        public string ServiceableEntityModel { get; set; }
        public string ServiceableEntityModelDescription { get; set; }
        
        /// <summary>
        /// ReqDate is the only non-nullable milestone, which is why the status properties use it as
        /// their last fallback.
        /// </summary>
        public DateTime ReqDate { get; set; }
        public DateTime? EstStartDate { get; set; }
        public DateTime? DispatchDate { get; set; }
        public DateTime? ArrivalDate { get; set; }
        public DateTime? DepartureDate { get; set; }
        public DateTime? CloseDate { get; set; }

        public bool IsReschedule { get; set; }
        public bool IsIncomplete { get; set; }
        public bool IsCallback { get; set; }
        public bool IsCallAlert { get; set; }

        /// <summary>
        /// SpecifyKind only changes the Kind label and leaves the clock value as it is, so 14:00
        /// stays 14:00 and no UTC conversion happens. Nullable dates are relabelled only when they
        /// have a value, while Date and ReqDate are always relabelled. Each property is assigned
        /// again because DateTime is an immutable value type.
        /// </summary>
        public void EnsureDateTimeKind()
        {
            if (ArrivalDate.HasValue) ArrivalDate = DateTime.SpecifyKind(ArrivalDate.Value, DateTimeKind.Local);
            if (CloseDate.HasValue) CloseDate = DateTime.SpecifyKind(CloseDate.Value, DateTimeKind.Local);
            Date = DateTime.SpecifyKind(Date, DateTimeKind.Local);
            if (DepartureDate.HasValue) DepartureDate = DateTime.SpecifyKind(DepartureDate.Value, DateTimeKind.Local);
            if (DispatchDate.HasValue) DispatchDate = DateTime.SpecifyKind(DispatchDate.Value, DateTimeKind.Local);
            if (EstStartDate.HasValue) EstStartDate = DateTime.SpecifyKind(EstStartDate.Value, DateTimeKind.Local);
            ReqDate = DateTime.SpecifyKind(ReqDate, DateTimeKind.Local);
        }
    }
}
