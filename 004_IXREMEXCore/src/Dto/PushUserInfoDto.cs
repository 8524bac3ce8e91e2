/*
 * Pairs an integer Id with a PushMessage string and a SendDate timestamp.
 */
using System;

namespace IXREMEX.Core.Dto
{
    public class PushUserInfoDto
    {
        public int Id { get; set; }
        public string PushMessage { get; set; }
        public DateTime SendDate { get; set; }
    }
}
