namespace IXREMEX.Core
{
    /// <summary>
    /// A plain holder for three contract tallies. ServiceableEntity carries the same three counts.
    /// </summary>
    public class ServiceableEntityContractCounts
    {
        /// <summary>
        /// Gets or sets ActiveContractCount.
        /// </summary>
        public int ActiveContractCount { set; get; }

        /// <summary>
        /// Gets or sets InactiveContractCount.
        /// </summary>
        public int InactiveContractCount { set; get; }

        /// <summary>
        /// Gets or sets PendingContractCount.
        /// </summary>
        public int PendingContractCount { set; get; }
    }
}
