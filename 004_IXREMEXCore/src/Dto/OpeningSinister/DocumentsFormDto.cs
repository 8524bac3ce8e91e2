/*
 * Pairs a bool status with a sequence of DocumentFormDto entries held in data.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class DocumentsFormDto
    {
        public bool status { get; set; }
        public IEnumerable<DocumentFormDto> data { get; set; }
    }
}
