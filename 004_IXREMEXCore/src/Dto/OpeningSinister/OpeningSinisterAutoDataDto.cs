/*
 * Holds four string inputs, two of them separate NIF values; none is required or validated.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class OpeningSinisterAutoDataDto
    {
        public string poliza { get; set; }
        public string matricula { get; set; }
        public string nifTomador { get; set; }
        public string nifColaborador  { get; set; }
    }
}
