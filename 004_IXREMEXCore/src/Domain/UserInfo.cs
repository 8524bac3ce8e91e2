namespace IXREMEX.Core.Domain
{
    /// <summary>
    /// Personal data of the client as shown and edited on the personal data page.
    /// </summary>
    public class UserInfo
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

        public string CliFullName => $"{CliName} {CliSurname1} {CliSurname2}".Trim();

        /// <summary>
        /// Copy used for editing, so cancelling leaves the shown data untouched.
        /// </summary>
        public UserInfo Clone()
        {
            return (UserInfo)MemberwiseClone();
        }
    }
}
