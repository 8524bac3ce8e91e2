/*
 * Gathers under one Key the KeyValueDto colors, InsuranceStyleTypeDto entries, ImageStyleDto
 * images, a Version and a VideoUrl.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Dto
{
    public class UserStyleDto
    {
        public string Key { get; set; }
        public List<KeyValueDto> Colors { get; set; }
        public IEnumerable<InsuranceStyleTypeDto> InsuranceTypes { get; set; }
        public List<ImageStyleDto> Images { get; set; }
        /// <summary>
        /// Version is a double, so it can hold fractional values.
        /// </summary>
        public double Version { get; set; }
        public string VideoUrl { get; set; }
    }
}
