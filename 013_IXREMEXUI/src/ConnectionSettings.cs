using System.Configuration;
using System.Data.EntityClient;
using System.Data.SqlClient;

namespace IXREMEX.UI
{
    /// <summary>
    /// The database settings, all read from web.config's "Entities" connection string: the entity
    /// connection string itself and the server, database and login inside it.
    /// </summary>
    public static class ConnectionSettings
    {
        public static string ConnectionString { get { return "name=Entities"; } }

        public static string LogConnectionString { get { return ProviderConnection.ConnectionString; } }

        public static string SQLServer { get { return ProviderConnection.DataSource; } }
        public static string Database { get { return ProviderConnection.InitialCatalog; } }
        public static string Username { get { return ProviderConnection.UserID; } }
        public static string Password { get { return ProviderConnection.Password; } }

        private static SqlConnectionStringBuilder ProviderConnection
        {
            get
            {
                var entities = new EntityConnectionStringBuilder(ConfigurationManager.ConnectionStrings["Entities"].ConnectionString);
                return new SqlConnectionStringBuilder(entities.ProviderConnectionString);
            }
        }
    }
}
