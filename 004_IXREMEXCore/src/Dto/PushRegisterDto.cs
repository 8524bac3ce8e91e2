/*
 * Carries the same four fields as PushChangeStateDto, plus Platform, PushToken and a Tags
 * sequence.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Dto
{
    public class PushRegisterDto
    {
        public int? UserId { get; set; }
        public string Platform { get; set; }
        public string AppId { get; set; }
        public string DeviceId { get; set; }
        public string PushToken { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// Tags stays null, not empty, when it is never assigned.
        /// </summary>
        public IEnumerable<string> Tags { get; set; }
    }
}
