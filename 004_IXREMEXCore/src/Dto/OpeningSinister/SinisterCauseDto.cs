/*
 * One cause as the server sends it: csn_id and csn_descripcion.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class SinisterCauseDto
    {
        public int csn_id { get; set; }
        public string csn_descripcion { get; set; }
    }
}
