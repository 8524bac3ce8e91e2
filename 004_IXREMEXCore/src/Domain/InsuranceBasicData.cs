/*
 * A compact policy record with PolId, Poliza, Ramo, Cia, NIF, GrmId, TipoRiesgo, Riesgo, Name and
 * Telf; unlike Insurance, it has no dates or display flags.
 */
namespace IXREMEX.Core.Domain
{
    public class InsuranceBasicData
    {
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
