/*
 * Opens the SQLite database at the path the base wrapper supplies and makes sure tables for users,
 * user styles and login-image styles exist before returning the connection.
 */
using Quatadex.Mobile.Data.Core;
using IXREMEX.Core.Domain;

namespace IXREMEX.Data
{
    public class ConnectionWrapper : Quatadex.Mobile.Data.SQLite.ConnectionWrapper
    {

        public ConnectionWrapper(IDatabasePathProvider databasePathProvider) : base(databasePathProvider)
        {
          
        }

       protected override SQLite.SQLiteConnection CreateDataBase(string path)
        {
            var connection = new SQLite.SQLiteConnection(path, true);

            connection.CreateTable<User>();
            connection.CreateTable<UserStyleDbModel>();
            connection.CreateTable<UserStyleLoginImageDbModel>();

            return connection;
        }
    }
}
