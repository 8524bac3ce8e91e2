/*
 * Pairs a bool status with a data sequence of strings, both named in lowercase as declared.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class CityFromPostalCodeDto
    {
        public bool status { get; set; }
        public IEnumerable<string> data { get; set; }
    }
}
