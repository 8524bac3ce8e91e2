using System;

namespace IXREMEX.Core.Domain.Chat
{
    /// <summary>
    /// A chat line as shown in the chat list.
    /// </summary>
    public class ChatMessageModel
    {
        public Guid Id { get; set; }
        public ChatUserTypeEnum UserType { get; set; }
        public ChatMessageTypeEnum MessageType { get; set; }
        public string TextMessage { get; set; }
        public DateTime DateSended { get; set; }
    }
}
