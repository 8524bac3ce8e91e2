namespace IXREMEX.UI.EnumTypes
{
    /// <summary>
    /// note: dupe of ixremex.ItemType
    /// </summary>
    public enum ItemType
    {
        /// <summary>
        /// Numbers must stay in step with ixremex.ItemType.
        /// </summary>
        Inventory = 1,
        Expense = 2,
        NonInventory = 3
    }
}
