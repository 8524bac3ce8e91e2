/*
 * Available is 0, so an unset StatusChat, StatusVideo or Status reads as Available.
 */
namespace IXREMEX.Core.Enums.Call
{
    public enum OperatorStatusEnum
    {
        Available,
        Busy,
        ConnectionPossible
    }
}
