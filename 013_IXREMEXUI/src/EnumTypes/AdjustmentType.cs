/*
 * Two adjustment kinds numbered from 1, so zero names neither.
 */
namespace IXREMEX.UI.EnumTypes
{
    public enum AdjustmentType
    {
        Charge = 1,
        Discount = 2
    }
}
