/*
 * Domain copy of ChatMsgDto; ChatConversationModel.LastMessageDate takes the largest DateSended
 * among these messages.
 */
using System;

namespace IXREMEX.Core.Domain.Chat
{
    public class ChatMsgModel
    {
        public int Id { get; set; }
        public int ConvId { get; set; }
        public string Msg { get; set; }
        public bool IsClientMsg { get; set; }
        public DateTime DateSended { get; set; }
    }
}
