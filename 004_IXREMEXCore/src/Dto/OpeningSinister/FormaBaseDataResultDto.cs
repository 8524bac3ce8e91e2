/*
 * Pairs a boolean status with an info payload; nothing ties status to whether data is set.
 */
namespace IXREMEX.Core.Dto.OpeningSinister
{
    public class FormaBaseDataResultDto
    {
        public bool status { get; set; }
        public FormaBaseDataResultInfoDto data { get; set; }
    }
}
