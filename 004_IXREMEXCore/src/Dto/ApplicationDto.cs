/*
 * Holds an integer Id alongside three string fields, with no logic; unset strings stay null.
 */
namespace IXREMEX.Core.Dto
{
    public class ApplicationDto
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string StyleKey { get; set; }
        public string AppId { get; set; }
    }
}
