/*
 * Holds the administration summary values: application, eAuto and database versions, the SQL
 * Server, database and company names, an update-required flag and RTPath.
 */
namespace IXREMEX.UI.Models.Administration
{
    public class GeneralInfo
    {
        public string IxremexVersion { get; set; }
        public string SQLServerName { get; set; }
        public string CompanyName { get; set; }
        public string DatabaseName { get; set; }
        public string eAutoVersion { get; set; }
        public string DbVersion { get; set; }
        public bool UpdateRequired { get; set; }
        public string RTPath { get; set; }
    }
}
