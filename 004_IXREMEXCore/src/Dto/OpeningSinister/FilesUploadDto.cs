/*
 * Bundles one FilesUploadDataDto with a list of FilesUploadDocDto entries; nothing links the two,
 * and either may be null.
 */
using System.Collections.Generic;

namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class FilesUploadDto
    {
        public FilesUploadDataDto data { get; set; }
        public List<FilesUploadDocDto> docs { get; set; }
    }
}
