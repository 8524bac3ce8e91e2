/*
 * Carries the same fields as FormaBaseDataResultInfoDto and adds Pol_oficode plus three untyped
 * columns; int fields read zero when unset.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class OpeningSinisterAutoDataInfoDto
    {
        public int POL_Id { get; set; }
        public int Pol_oficode { get; set; }
        public string Poliza { get; set; }
        public string Ramo { get; set; }
        public string Cia { get; set; }
        public string NIF { get; set; }
        public int grm_id { get; set; }
        public string Tipo_riesgo { get; set; }
        public string Riesgo { get; set; }
        /// <summary>
        /// Typed as object, so any value can be stored in these three and callers must check the
        /// runtime type before use.
        /// </summary>
        public object Col1 { get; set; }
        public object Col2 { get; set; }
        public object Col3 { get; set; }
    }
}
