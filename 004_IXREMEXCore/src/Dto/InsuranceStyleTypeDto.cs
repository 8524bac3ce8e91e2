/*
 * Pairs a TypeKey with a sequence of OptionStyleDto; UserStyleDto holds a sequence of these.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Dto
{
    public class InsuranceStyleTypeDto
    {
        public string TypeKey { get; set; }
        public IEnumerable<OptionStyleDto> Options { get; set; }
    }
}
