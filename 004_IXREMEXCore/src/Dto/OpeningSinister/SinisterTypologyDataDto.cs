/*
 * The typologies reply: a status flag plus the typology list that SinisterTypologyDataModel
 * mirrors.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class SinisterTypologyDataDto
    {
        public bool status { get; set; }
        public IEnumerable<SinisterTypologyDto> data { get; set; }
    }
}
