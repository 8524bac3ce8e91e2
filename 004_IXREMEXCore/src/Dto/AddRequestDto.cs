/*
 * Wraps a single string property, Dni, in an object with no behavior.
 */
namespace IXREMEX.Core.Dto
{
    public class AddRequestDto
    {
        public string Dni { get; set; }
    }
}
