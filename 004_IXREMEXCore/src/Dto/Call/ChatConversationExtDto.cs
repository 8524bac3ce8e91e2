/*
 * Its fields match ChatConversationModel, which holds the messages as a List<ChatMsgModel> and
 * adds a derived LastMessageDate.
 */
using System;
using System.Collections.Generic;

namespace IXREMEX.Core.Dto.Call
{
    /// <summary>
    /// Stored chat conversation with its application, client, role and messages.
    /// </summary>
    public class ChatConversationExtDto
    {
        public int Id { get; set; }
        public int AppId { get; set; }
        public string AppName { get; set; }
        public int ClientId { get; set; }
        public string ClientName { get; set; }
        /// <summary>
        /// Nullable, so a conversation may carry no operator id.
        /// </summary>
        public int? OperatorId { get; set; }
        public int RolId { get; set; }
        public string RolName { get; set; }
        public DateTime CreationDate { get; set; }
        /// <summary>
        /// Null while no finish date is set.
        /// </summary>
        public DateTime? FinishDate { get; set; }
        public IEnumerable<ChatMsgDto> ChatMessages { get; set; }
    }
}
