/*
 * Gives generic create, read, update and delete access to a SQLite table of entity type T through
 * the sqlite-net library. Each public method asks the injected wrapper for a fresh connection,
 * makes one library call, and disposes the connection before returning. No connection is shared
 * between calls, so there is no required call order. Results are fully read before disposal.
 */
using System.Collections.Generic;
using System.Linq;
using Quatadex.Mobile.Data.Core;
using SQLite;

namespace Quatadex.Mobile.Data.SQLite
{
    /// <summary>
    /// Base repository.
    /// </summary>
    public class BaseRepository<T> : IRepository<T>
        where T : new()
    {
        private readonly IConnectionWrapper _connectionWrapper;

        public BaseRepository(IConnectionWrapper connectionWrapper)
        {
            _connectionWrapper = connectionWrapper;
        }

        /// <summary>
        /// Gets connection as sqlite connection
        /// </summary>
        private SQLiteConnection GetConnection()
        {
            // If the wrapper returns anything other than a SQLiteConnection, the cast yields null.
            return _connectionWrapper.GetConnection() as SQLiteConnection;
        }

        public int Insert(T entity)
        {
            using (var connection = GetConnection())
            {
                return connection.Insert(entity);
            }
        }

        public int InsertOrUpdate(T entity)
        {
            using (var connection = GetConnection())
            {
                return connection.InsertOrReplace(entity);
            }
        }

        public int Remove(T entity)
        {
            using (var connection = GetConnection())
            {
                return connection.Delete(entity);
            }
        }

        /// <summary>
        /// Find gives default (null for classes) when no row matches, whereas Get(pk) throws.
        /// </summary>
        public T Find(object pk)
        {
            using (var connection = GetConnection())
            {
                return connection.Find<T>(pk);
            }
        }

        public T Get(object pk)
        {
            using (var connection = GetConnection())
            {
                return connection.Get<T>(pk);
            }
        }

        public T Get(System.Func<T, bool> predicate)
        {
            using (var connection = GetConnection())
            {
                // The predicate is a Func rather than an expression, so rows are read and filtered
                // in memory, not in SQL.
                return connection.Table<T>().FirstOrDefault(predicate);
            }
        }

        public List<T> GetAll()
        {
            using (var connection = GetConnection())
            {
                // ToList reads every row before the connection is disposed.
                return connection.Table<T>().ToList();
            }
        }

        protected List<T> Query(string sqlQuery, params object[] parameters)
        {
            using (var connection = GetConnection())
            {
                return connection.Query<T>(sqlQuery, parameters);
            }
        }
    }
}
