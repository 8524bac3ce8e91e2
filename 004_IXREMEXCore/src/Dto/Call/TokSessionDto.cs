namespace IXREMEX.Core.Dto.Call
{
    /// <summary>
    /// OpenTok session data for a call: session id, token and API key.
    /// </summary>
    public class TokSessionDto
    {
        public string Id { get; set; }
        public string ApiKey { get; set; }
        public string Token { get; set; }
        public string Location { get; set; }
        public bool ArchiveModeManual { get; set; }
        public bool Routed { get; set; }
    }
}
