/*
 * The two outcomes of a request, with Accepted as 0 and Declined as 1.
 */
namespace IXREMEX.Core.Enums
{
    public enum RequestStateEnum
    {
        Accepted,
        Declined
    }
}
