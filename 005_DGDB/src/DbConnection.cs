/*
 * Exposes an instance IDbConnection whose members forward to Connection and keep no state of their
 * own. Calls that report success through a bool plus an out value are reshaped: results come back
 * as a return value, or as null when the call returns false. Script runs that fail throw an
 * Exception carrying the reported message.
 */
using DG.DB;
using System;
using System.Data;

namespace DG.DB
{
    public class DbConnection
    : IDbConnection
    {
        public IDbCommand GetIDbCommand()
        {
            return Connection.GetIDbCommand();
        }

        public void ExecuteCommand(Command cmd)
        {
            Connection.ExecuteCommand(cmd);
        }

        public Results ExecuteCommandWithRs(Command cmd)
        {
            Results rs;
            // A false return discards rs and yields null, so callers must check for null rather
            // than expect an empty Results.
            return Connection.ExecuteCommandWithRs(cmd, out rs) ? rs : null;
        }

        public void ExecuteSQLString(SQLString sq)
        {
            Connection.ExecuteSQLString(sq);
        }

        public Results ExecuteSQLStringWithRs(SQLString sq)
        {
            Results rs;
            return Connection.ExecuteSQLStringWithRs(sq, out rs) ? rs : null;
        }

        public void ExecuteStatement(SQLStatement st, SQLStatement.StatementType type)
        {
            Connection.ExecuteStatement(st, type);
        }

        public string GetSingleDBValueString(string sql)
        {
            return Connection.GetSingleDBValueString(sql);
        }

        public string GetSingleDBValueNZString(string sql)
        {
            return Connection.GetSingleDBValueNZString(sql);
        }

        /// <summary>
        /// The transaction name passes through unchanged, and commit and rollback take a name the
        /// same way.
        /// </summary>
        public void BeginTransaction(string name)
        {
            Connection.BeginTrans(name);
        }

        public void CommitTransaction(string name)
        {
            Connection.CommitTrans(name);
        }

        public void RollbackTransaction(string name)
        {
            Connection.RollbackTrans(name);
        }

        public void RunScriptFromFile(string path)
        {
            string errMsg;
            if (!Connection.RunScriptFromFile(path, out errMsg))
            {
                // Failures surface as a plain Exception, so callers can tell script errors apart
                // only by the message text.
                throw new Exception(errMsg);
            }
        }

        public void RunScriptFromString(string script)
        {
            string errMsg;
            if (!Connection.RunScriptFromString(script, out errMsg))
            {
                throw new Exception(errMsg);
            }
        }
    }
}
