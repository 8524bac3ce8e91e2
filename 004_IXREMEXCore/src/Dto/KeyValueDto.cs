/*
 * Generic string key and value pair; UserStyleDto keeps its Colors as a list of these.
 */
namespace IXREMEX.Core.Dto
{
    public class KeyValueDto
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
