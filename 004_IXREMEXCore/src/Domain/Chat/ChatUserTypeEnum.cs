/*
 * Client is 0, the default, so an unset ChatMessageModel.UserType reads as Client.
 */
namespace IXREMEX.Core.Domain.Chat
{
    public enum ChatUserTypeEnum
    {
        Client,
        Operator
    }
}
