/*
 * One typology as the server sends it: tps_id, tps_codigo and tps_descripcion.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class SinisterTypologyDto
    {
        public int tps_id { get; set; }
        public string tps_codigo { get; set; }
        public string tps_descripcion { get; set; }
    }
}
