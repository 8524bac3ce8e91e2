/*
 * Holds a list of claim typologies, the domain form of SinisterTypologyDataDto.data.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Domain
{
    public class SinisterTypologyDataModel
    {
        public IEnumerable<SinisterTypologyModel> SinisterTypologies { get; set; }
    }
}
