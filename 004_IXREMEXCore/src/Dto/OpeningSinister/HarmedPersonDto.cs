/*
 * Groups seven independent strings for one HarmedPersonDto entry; none is required or checked, so
 * any may be null.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class HarmedPersonDto
    {
        public string nombre { get; set; }
        public string tipoPerjudicado { get; set; }
        public string empresa { get; set; }
        public string apellido1 { get; set; }
        public string apellido2 { get; set; }
        public string telefono { get; set; }
        public string email { get; set; }
    }
}
