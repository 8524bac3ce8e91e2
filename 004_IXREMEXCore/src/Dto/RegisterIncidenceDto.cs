/*
 * Holds NumPoliza, PositionGps and AppId strings plus an integer AssistenceType that defaults to
 * 0.
 */
namespace IXREMEX.Core.Dto
{
    public class RegisterIncidenceDto
    {
        public string NumPoliza { get; set; }
        public string PositionGps { get; set; }
        public int AssistenceType { get; set; }
        public string AppId { get; set; }
    }
}
