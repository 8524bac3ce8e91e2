/*
 * Opens a new SQLite connection on each call, to the path supplied by the provider. A missing
 * database file is handed to the subclass's CreateDataBase.
 */
using Quatadex.Mobile.Data.Core;
using SQLite;

namespace Quatadex.Mobile.Data.SQLite
{
    /// <summary>
    /// Connection wrapper.
    /// </summary>
    public abstract class ConnectionWrapper : IConnectionWrapper
    {
        private readonly IDatabasePathProvider _databasePathProvider;
        /// <summary>
        /// Called only when no file exists at the given path.
        /// </summary>
        protected abstract SQLiteConnection CreateDataBase(string path);

        public ConnectionWrapper(IDatabasePathProvider databasePathProvider)
        {
            _databasePathProvider = databasePathProvider;
        }

        public object GetConnection()
        {
            var path = _databasePathProvider.GetDatabasePath();

            return _databasePathProvider.DatabaseFileExists(path) ?
                        new SQLiteConnection(path) : CreateDataBase(path);
        }
    }
}
