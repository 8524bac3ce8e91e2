/*
 * Carries only a tps_codigo, the same field that SinisterTypologyDto has.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class SinisterTypologyForCauseDto
    {
        public string tps_codigo { get; set; }
    }
}
