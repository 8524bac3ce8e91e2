namespace IXREMEX.Core.Enums.ConfigApp
{
    /// <summary>
    /// None hides the contact button, Always opens UrlChat, Check goes to the operator list.
    /// </summary>
    public enum ContactStatusEnum
    {
        None,
        Always,
        Check
    }
}
