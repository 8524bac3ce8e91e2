/*
 * Holds the city names found for one postal code, as strings.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Domain
{
    public class CityFromPostalCodeModel
    {
        public IEnumerable<string> Cities { get; set; }
    }
}
