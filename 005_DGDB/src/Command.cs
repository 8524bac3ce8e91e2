/*
 * Collects a stored procedure name and its SqlParameters, which Connection turns into a SqlCommand
 * through ToCommand; output values are read back by position after the call. SetProcedure must
 * come first because it replaces the parameter list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DG.DB
{
    /// <summary>
    /// A stored procedure call; parameters are read back by their position after it runs.
    /// </summary>
    public class Command
    {
        public enum ParameterDirection
        {
            IN,
            OUT
        }

        private string _procedure;
        private List<SqlParameter> _params = new List<SqlParameter>();

        public void SetProcedure(string name, int parameterCount)
        {
            _procedure = name;
            // parameterCount only sets the list's starting capacity, and any parameters added
            // earlier are dropped.
            _params = new List<SqlParameter>(parameterCount);
        }

        public void AddDateTime(string name, DateTime value, ParameterDirection direction)
        {
            SqlParameter p = new SqlParameter(name, SqlDbType.DateTime);
            // Basic.DateNull is sent as NULL, since SqlDbType.DateTime cannot hold
            // DateTime.MinValue: year 1 lies before the type's lower bound of 1753.
            p.Value = value == Basic.DateNull ? (object)DBNull.Value : value;
            // OUT becomes InputOutput, so the value is both sent and filled in by the procedure.
            p.Direction = direction == ParameterDirection.OUT ? System.Data.ParameterDirection.InputOutput : System.Data.ParameterDirection.Input;
            _params.Add(p);
        }

        public DateTime ParameterDateTime(int index)
        {
            // index counts Add calls from 0. When the command ran through a data reader, output
            // values arrive only after that reader is closed.
            object value = _params[index].Value;
            return Convert.IsDBNull(value) ? Basic.DateNull : (DateTime)value;
        }

        internal SqlCommand ToCommand(SqlCommand cmd)
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = _procedure;
            cmd.Parameters.AddRange(_params.ToArray());
            return cmd;
        }
    }
}
