/*
 * Holds a list of claim causes, the domain form of SinisterCauseDataDto.data.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Domain
{
    public class SinisterCauseDataModel
    {
        public IEnumerable<SinisterCauseModel> SinisterCauses { get; set; }
    }
}
