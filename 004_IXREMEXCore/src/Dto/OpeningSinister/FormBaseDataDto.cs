/*
 * Holds two independent strings, nif and poliza, with no format checks.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class FormBaseDataDto
    {
        public string nif { get; set; }
        public string poliza { get; set; }
    }
}
