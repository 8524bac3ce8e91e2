/*
 * A reply with a status flag and, in data, the auto claim data.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class OpeningSinisterAutoDataResultDto
    {
        public bool status { get; set; }
        public OpeningSinisterAutoDataInfoDto data { get; set; }
    }
}
