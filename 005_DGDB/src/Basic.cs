/*
 * Holds shared pieces of the DG.DB layer: a date value that is sent as NULL, a SQL quoting helper,
 * an IDbConnection contract for commands, queries, transactions and scripts, and an exception type
 * that passes its message and inner exception on to Exception.
 */
using System;

namespace DG.DB
{
    public static class Basic
    {
        /// <summary>
        /// Stands for a date with no value; it is sent to the server as NULL.
        /// </summary>
        public static readonly DateTime DateNull = DateTime.MinValue;

        /// <summary>
        /// Doubles each single quote and wraps the result in quotes, so it's becomes 'it''s'; a
        /// null value throws NullReferenceException.
        /// </summary>
        public static string SQLQuotedString(string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }
    }

    public interface IDbConnection
    {
        System.Data.IDbCommand GetIDbCommand();
        void ExecuteCommand(Command cmd);
        Results ExecuteCommandWithRs(Command cmd);
        void ExecuteSQLString(SQLString sq);
        Results ExecuteSQLStringWithRs(SQLString sq);
        void ExecuteStatement(SQLStatement st, SQLStatement.StatementType type);
        string GetSingleDBValueString(string sql);
        string GetSingleDBValueNZString(string sql);
        void BeginTransaction(string name);
        void CommitTransaction(string name);
        void RollbackTransaction(string name);
        void RunScriptFromFile(string path);
        void RunScriptFromString(string script);
    }
}

namespace DG.Exceptions
{
    public class InformationalException : Exception
    {
        public InformationalException(string message, Exception innerException) : base(message, innerException) { }
    }
}
