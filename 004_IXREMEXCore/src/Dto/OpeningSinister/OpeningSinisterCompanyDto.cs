/*
 * Holds the company claim under the server's field names, matching OpeningSinisterCompanyModel
 * position by position, for example Address to dirPerjudicado and Name to nombre.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Dto.OpeningSinister
{
    /// <summary>
    /// Company (non-auto) claim as the claims server takes it.
    /// </summary>
    public class OpeningSinisterCompanyDto
    {
        public string poliza { get; set; }
        public string nif { get; set; }
        /// <summary>
        /// tipoSiniestro has no counterpart in OpeningSinisterAutoDto.
        /// </summary>
        public string tipoSiniestro { get; set; }
        public string tipologiaSiniestro { get; set; }
        public string causaSiniestro { get; set; }
        /// <summary>
        /// fecha is a string like the model's Date, so no date format is enforced here.
        /// </summary>
        public string fecha { get; set; }
        public string dirPerjudicado { get; set; }
        public string cp { get; set; }
        public string poblacion { get; set; }
        public string circunstancias { get; set; }
        public string danos { get; set; }
        public string nombre { get; set; }
        public string telefono { get; set; }
        public string email { get; set; }
        public IEnumerable<HarmedPersonDto> perjudicados { get; set; }
    }
}
