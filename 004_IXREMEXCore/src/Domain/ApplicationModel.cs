/*
 * Describes an application with a numeric Id, a text AppId, a Description and a StyleKey;
 * CallingModel carries one as AppData.
 */
namespace IXREMEX.Core.Domain
{
    public class ApplicationModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string StyleKey { get; set; }
        public string AppId { get; set; }
    }
}
