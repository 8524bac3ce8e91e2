/*
 * Keeps one SqlConnection per thread in thread-static fields, along with that thread's current
 * transaction and its name. It runs SQLString, Command and plain text through commands built on
 * that connection. OpenConnection must run on a thread before any other call there, because every
 * command comes from GetIDbCommand on that thread's connection and carries the open transaction.
 * Queries hand back a Results standing on its first row, which the caller closes with
 * CloseResults. Transactions are committed or rolled back by name, and scripts run as batches
 * split at GO lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;

namespace DG.DB
{
    /// <summary>
    /// The shared SQL Server connection. Each thread has its own, so requests served on different
    /// threads never share a connection or a transaction.
    /// </summary>
    public static class Connection
    {
        /// <summary>
        /// ThreadStatic with no initializer: each thread starts with null and sees only the values
        /// it set itself.
        /// </summary>
        [ThreadStatic] private static SqlConnection _conn;
        [ThreadStatic] private static SqlTransaction _trans;
        [ThreadStatic] private static string _transName;

        public static bool IsOpen()
        {
            return _conn != null && _conn.State == ConnectionState.Open;
        }

        public static void OpenConnection(string server, string database, string user, string password, string appName)
        {
            // Any earlier connection on this thread is disposed first, and SqlConnection rolls
            // back its uncommitted transaction.
            CloseConnection();
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.DataSource = server;
            csb.InitialCatalog = database;
            csb.UserID = user;
            csb.Password = password;
            csb.ApplicationName = appName;
            _conn = new SqlConnection(csb.ConnectionString);
            _conn.Open();
        }

        public static void ChangeDatabase(string database)
        {
            _conn.ChangeDatabase(database);
        }

        public static void CloseConnection()
        {
            if (_conn != null)
            {
                _conn.Dispose();
                _conn = null;
                _trans = null;
                _transName = null;
            }
        }

        public static IDbCommand GetIDbCommand()
        {
            SqlCommand cmd = _conn.CreateCommand();
            // SqlCommand refuses to run on a connection with a pending transaction unless its
            // Transaction is set, so each command is tied to the current transaction, or to null
            // when there is none.
            cmd.Transaction = _trans;
            return cmd;
        }

        /// <summary>
        /// Runs the query and leaves rs on its first row; false when there is no row.
        /// </summary>
        public static bool ExecuteSQLStringWithRs(SQLString sql, out Results rs)
        {
            // The reader stays open inside rs. Without MultipleActiveResultSets in the connection
            // string, no other command can run on this connection until CloseResults.
            rs = new Results(sql.ToCommand((SqlCommand)GetIDbCommand()).ExecuteReader());
            return rs.HasMoreRecords();
        }

        public static void ExecuteSQLString(SQLString sql)
        {
            sql.ToCommand((SqlCommand)GetIDbCommand()).ExecuteNonQuery();
        }

        public static void ExecuteStatement(SQLStatement st, SQLStatement.StatementType type)
        {
            ExecuteSQLString(st);
        }

        public static bool GetResults(string sql, out Results rs)
        {
            return ExecuteSQLStringWithRs(new SQLString(sql), out rs);
        }

        public static void Execute(string sql)
        {
            ExecuteSQLString(new SQLString(sql));
        }

        public static void CloseResults(Results rs)
        {
            if (rs != null)
                rs.Close();
        }

        /// <summary>
        /// DBNull when no row matches.
        /// </summary>
        public static object GetSingleDBValueObject(string field, string table, string where)
        {
            // The three parts are joined into the text as given, so ("Name", "Users", "ID = 3")
            // gives SELECT Name FROM Users WHERE ID = 3.
            return GetSingleDBValue("SELECT " + field + " FROM " + table + " WHERE " + where);
        }

        public static string GetSingleDBValueString(string sql)
        {
            object value = GetSingleDBValue(sql);
            // No row and a NULL column both come back as null here, and as "" from
            // GetSingleDBValueNZString.
            return Convert.IsDBNull(value) ? null : value.ToString();
        }

        public static string GetSingleDBValueNZString(string sql)
        {
            return GetSingleDBValueString(sql) ?? "";
        }

        private static object GetSingleDBValue(string sql)
        {
            IDbCommand cmd = GetIDbCommand();
            cmd.CommandText = sql;
            // ExecuteScalar returns the first column of the first row, or null when there is no
            // row; that null is turned into DBNull.
            return cmd.ExecuteScalar() ?? DBNull.Value;
        }

        public static void ExecuteCommand(Command cmd)
        {
            cmd.ToCommand((SqlCommand)GetIDbCommand()).ExecuteNonQuery();
        }

        public static bool ExecuteCommandWithRs(Command cmd, out Results rs)
        {
            rs = new Results(cmd.ToCommand((SqlCommand)GetIDbCommand()).ExecuteReader());
            return rs.HasMoreRecords();
        }

        public static void BeginTrans(string name)
        {
            // GetIDbCommand attaches this transaction to every later command on this thread until
            // it is committed or rolled back.
            _trans = _conn.BeginTransaction(name);
            _transName = name;
        }

        public static void CommitTrans(string name)
        {
            CheckTransName(name);
            _trans.Commit();
            // Only _trans is cleared. _transName stays, but the null transaction makes a second
            // commit or rollback under the same name throw.
            _trans = null;
        }

        public static void RollbackTrans(string name)
        {
            CheckTransName(name);
            _trans.Rollback(name);
            _trans = null;
        }

        private static void CheckTransName(string name)
        {
            // Throws InvalidOperationException when no transaction is open, or when name differs
            // from the one given to BeginTrans.
            if (_trans == null || _transName != name)
                throw new InvalidOperationException("No transaction named " + name + " is open.");
        }

        public static bool RunScriptFromFile(string path, out string errMsg)
        {
            // The file is read outside RunScriptFromString's try block, so file errors are thrown
            // rather than returned in errMsg.
            return RunScriptFromString(File.ReadAllText(path), out errMsg);
        }

        /// <summary>
        /// Runs the script batch by batch, the batches split at lines holding only GO.
        /// </summary>
        public static bool RunScriptFromString(string script, out string errMsg)
        {
            errMsg = "";
            try
            {
                // Multiline makes ^ and $ match at each line, and IgnoreCase also accepts go. A
                // script with two GO lines yields up to three batches, and blank ones, such as the
                // text after a final GO, are skipped.
                foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length > 0)
                        Execute(batch);
                }
                return true;
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught. Batches that ran before the failing one stay
                // applied unless a transaction was opened around the call.
                errMsg = ex.Message;
                return false;
            }
        }
    }
}
