/*
 * Results of adding a request; NotDefine is 0, which is the unset default.
 */
namespace IXREMEX.Core.Enums
{
    public enum AddRequestResponseEnum
    {
        NotDefine,
        Done,
        Already,
        NotFoundUser,
        SameUser
    }
}
