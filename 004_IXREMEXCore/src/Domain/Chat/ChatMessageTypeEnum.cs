/*
 * Text is the only member and is 0, so an unset MessageType is Text.
 */
namespace IXREMEX.Core.Domain.Chat
{
    public enum ChatMessageTypeEnum
    {
        Text
    }
}
