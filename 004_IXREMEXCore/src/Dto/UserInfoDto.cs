/*
 * Nine string properties prefixed Cli, with no logic; CliCp and CliTlf are strings too, so leading
 * zeros survive.
 */
namespace IXREMEX.Core.Dto
{
    public class UserInfoDto
    {
        public string CliName { get; set; }
        public string CliSurname1 { get; set; }
        public string CliSurname2 { get; set; }
        public string CliDir { get; set; }
        public string CliCp { get; set; }
        public string CliCity { get; set; }
        public string CliTlf { get; set; }
        public string CliEmail { get; set; }
        public string CliBankAccount { get; set; }
    }
}
