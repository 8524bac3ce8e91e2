/*
 * Numbered implicitly from zero, so Denied is 0 and is the default value.
 */
namespace IXREMEX.UI.Models.Administration
{
    public enum RightType
    {
        Denied,
        Granted,
        Inherited
    }
}
