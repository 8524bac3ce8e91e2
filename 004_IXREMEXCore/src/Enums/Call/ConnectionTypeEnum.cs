/*
 * VIDEO is 0, so an unset ConnectionType on any model means VIDEO.
 */
namespace IXREMEX.Core.Enums.Call
{
    public enum ConnectionTypeEnum
    {
        VIDEO,
        CHAT
    }
}
