/*
 * Holds a push message text for the user, with its Id and SendDate.
 */
using System;

namespace IXREMEX.Core.Domain
{
    public class PushUserInfo
    {
        public int Id { get; set; }
        public string PushMessage { get; set; }
        public DateTime SendDate { get; set; }
    }
}
