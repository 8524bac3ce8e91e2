/*
 * Six lowercase string properties with no behavior; any of them stays null until assigned.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class ContraryDto
    {
        public string nombre { get; set; }
        public string apellido1 { get; set; }
        public string apellido2 { get; set; }
        public string matricula { get; set; }
        public string cia { get; set; }
        public string poliza { get; set; }
    }
}
