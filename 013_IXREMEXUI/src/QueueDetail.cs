namespace IXREMEX.UI
{
    /// <summary>
    /// A row of ixremex.Groups_GetAvailableTechnicians: a technician the user's groups reach, and
    /// whether the user may pull calls from them.
    /// </summary>
    public class QueueDetail
    {
        public int AgentID { get; set; }
        public bool CanPull { get; set; }
    }
}
