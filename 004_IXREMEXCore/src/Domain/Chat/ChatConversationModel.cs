using System;
using System.Collections.Generic;
using System.Linq;

namespace IXREMEX.Core.Domain.Chat
{
    /// <summary>
    /// A past chat conversation; LastMessageDate is its newest message, or its creation when it has
    /// none.
    /// </summary>
    public class ChatConversationModel
    {
        public int Id { get; set; }
        public int AppId { get; set; }
        public string AppName { get; set; }
        public int ClientId { get; set; }
        public string ClientName { get; set; }
        public int? OperatorId { get; set; }
        public int RolId { get; set; }
        public string RolName { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime? FinishDate { get; set; }
        public List<ChatMsgModel> ChatMessages { get; set; }

        public DateTime LastMessageDate => ChatMessages != null && ChatMessages.Any() ? ChatMessages.Max(m => m.DateSended) : CreationDate;
    }
}
