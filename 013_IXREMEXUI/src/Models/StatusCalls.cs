/*
 * Buckets that group Call objects by status and sub-status, by priority, by location or by due
 * date. Each bucket takes its header values in the constructor and exposes them read-only, along
 * with a call list that starts empty. Callers fill a bucket by adding to its Calls list.
 */
using System.Collections.Generic;
using IXREMEX.Core;

namespace IXREMEX.UI.Models
{
    /// <summary>
    /// Bucket keyed by status and sub-status. Two buckets with the same status but different
    /// sub-status IDs are separate.
    /// </summary>
    public class StatusCalls
    {
        private string _Status;
        private string _Description;
        private int _SubStatusID;
        private string _SubStatus;
        private List<Call> _Calls;
        public StatusCalls(string status, string description, int substatusid, string substatus)
        {
            _Status = status;
            _Description = description;
            _SubStatusID = substatusid;
            _SubStatus = substatus;
            _Calls = new List<Call>();
        }
        public string Status { get { return _Status; } }
        public string Description { get { return _Description; } }
        public int SubStatusID { get { return _SubStatusID; } }
        public string SubStatus { get { return _SubStatus; } }
        public List<Call> Calls { get { return _Calls; } }
    }

    /// <summary>
    /// Bucket for one priority. Rank is kept alongside the name so callers can order the buckets.
    /// </summary>
    public class PriorityCalls
    {
        private int _PriorityID;
        private string _Priority;
        private string _Description;
        private int _Rank;
        private List<Call> _Calls;
        public PriorityCalls(int priorityid, string priority, string description, int rank)
        {
            _PriorityID = priorityid;
            _Priority = priority;
            _Description = description;
            _Rank = rank;
            _Calls = new List<Call>();
        }
        public int PriorityID { get { return _PriorityID; } }
        public string Priority { get { return _Priority; } }
        public string Description { get { return _Description; } }
        public int Rank { get { return _Rank; } }
        public List<Call> Calls { get { return _Calls; } }
    }

    /// <summary>
    /// Bucket holding the calls at one customer location.
    /// </summary>
    public class LocationCalls
    {
        private Customer _Location;
        private List<Call> _Calls;
        public LocationCalls(Customer location)
        {
            _Location = location;
            _Calls = new List<Call>();
        }
        public Customer Location { get { return _Location; } }
        public List<Call> Calls { get { return _Calls; } }
    }

    /// <summary>
    /// Bucket for one due date. The DateTime is stored exactly as passed, including any time part.
    /// </summary>
    public class DueDateCalls
    {
        private System.DateTime _Date;
        private List<Call> _Calls;

        public DueDateCalls(System.DateTime date)
        {
            _Date = date;
            _Calls = new List<Call>();
        }

        public System.DateTime Date 
        { 
            get { return _Date; } 
        }
        public List<Call> Calls 
        { 
            get { return _Calls; } 
        }
    }
}
