/*
 * Flat record of two integer ids and eight string fields, with no behavior.
 */
namespace IXREMEX.Core.Dto
{
    public class InsuranceBasicDataDto
    {
        /// <summary>
        /// PolId and GrmId are non-nullable ints, so an unset id reads as 0 rather than null.
        /// </summary>
        public int PolId { get; set; }
        public string Poliza { get; set; }
        public string Ramo { get; set; }
        public string Cia { get; set; }
        public string NIF { get; set; }
        public int GrmId { get; set; }
        public string TipoRiesgo { get; set; }
        public string Riesgo { get; set; }
        public string Name { get; set; }
        public string Telf { get; set; }
    }
}
