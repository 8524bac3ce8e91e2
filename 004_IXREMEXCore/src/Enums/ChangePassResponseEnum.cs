/*
 * Ok is 0, so an unset value of this enum reads as Ok.
 */
namespace IXREMEX.Core.Enums
{
    public enum ChangePassResponseEnum
    {
        Ok,
        NotSuccess,
        RepeatOldPassword,
        OldPassError
    }
}
