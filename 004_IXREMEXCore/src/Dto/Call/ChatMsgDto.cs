/*
 * Its fields match ChatMsgModel; ChatConversationExtDto carries a sequence of these as its
 * ChatMessages.
 */
using System;

namespace IXREMEX.Core.Dto.Call
{
    /// <summary>
    /// One stored chat message.
    /// </summary>
    public class ChatMsgDto
    {
        public int Id { get; set; }
        public int ConvId { get; set; }
        public string Msg { get; set; }
        public bool IsClientMsg { get; set; }
        public DateTime DateSended { get; set; }
    }
}
