namespace IXREMEX.Core.Enums
{
    /// <summary>
    /// The assistance option of a health policy opens the authorization request, so TypeAuth and
    /// Assistence share a value; Sinister is the refund request.
    /// </summary>
    public enum HealthRequestTypeEnum
    {
        Assistence = 0,
        TypeAuth = Assistence,
        Sinister = 1
    }
}
