/*
 * A flat record of ids and strings; the int fields read zero when never set, while the string
 * fields stay null.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class FormaBaseDataResultInfoDto
    {
        public int POL_Id { get; set; }
        public string Poliza { get; set; }
        public string Ramo { get; set; }
        public string Cia { get; set; }
        public string NIF { get; set; }
        public int grm_id { get; set; }
        public string Tipo_riesgo { get; set; }
        public string Riesgo { get; set; }
    }
}
