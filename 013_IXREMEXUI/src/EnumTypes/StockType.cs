/*
 * Three stock kinds with values 1 to 3, so default zero names none.
 */
namespace IXREMEX.UI.EnumTypes
{
    public enum StockType
    {
        Standard = 1,
        Defective = 2,
        Unavailable = 3
    }
}
