namespace IXREMEX.UI.Models
{
    /// <summary>
    /// note: dupe of ixremex.ItemHistoryEntryType, this is just the c# representation
    /// </summary>
    public enum ItemHistoryEntryType
    {
        ServiceCall = 1,
        /// <summary>
        /// Implicitly 2; must stay in step with ixremex.ItemHistoryEntryType.
        /// </summary>
        SalesOrder
    }
}
