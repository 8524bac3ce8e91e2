/*
 * The causes reply: a status flag plus the cause list that SinisterCauseDataModel mirrors.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class SinisterCauseDataDto
    {
        public bool status { get; set; }
        public IEnumerable<SinisterCauseDto> data { get; set; }
    }
}
