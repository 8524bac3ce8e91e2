/*
 * Domain form of TokSessionDto: the OpenTok session id, API key and token that the call page uses.
 */
namespace IXREMEX.Core.Domain.Call
{
    public class TokSession
    {
        public string Id { get; set; }
        public string ApiKey { get; set; }
        public string Token { get; set; }
        public string Location { get; set; }
        public bool ArchiveModeManual { get; set; }
        public bool Routed { get; set; }
    }
}
