namespace IXREMEX.Core.Enums
{
    /// <summary>
    /// Product type of a policy, cast from the server's numeric value. The option templates test
    /// None/NotAssigned and Health/MedicalInsurance for the same cases, so those pairs share a
    /// value.
    /// </summary>
    public enum InsuranceTypeEnum
    {
        None = 0,
        NotAssigned = None,
        Home = 1,
        Health = 2,
        MedicalInsurance = Health
    }
}
