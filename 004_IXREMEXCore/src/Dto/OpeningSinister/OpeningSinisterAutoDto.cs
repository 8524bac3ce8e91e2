/*
 * Holds the auto claim under the server's field names, matching OpeningSinisterAutoModel position
 * by position, for example LicensePlate to matricula and Telf to movil.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Dto.OpeningSinister
{
    /// <summary>
    /// Auto claim as the claims server takes it.
    /// </summary>
    public class OpeningSinisterAutoDto
    {
        public string poliza { get; set; }
        public string matricula { get; set; }
        public string nifTomador { get; set; }
        public string nifColaborador { get; set; }
        public string movil { get; set; }
        public string email { get; set; }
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
        public string contrario { get; set; }
        public IEnumerable<ContraryDto> contrarios { get; set; }
        /// <summary>
        /// pol_id and pol_oficode are ints and stay 0 when unset.
        /// </summary>
        public int pol_id { get; set; }
        public int pol_oficode { get; set; }
    }
}
