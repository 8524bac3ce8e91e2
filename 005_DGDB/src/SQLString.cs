/*
 * Builds SQL text in pieces and keeps named values beside it. ToCommand turns each [@Name] marker
 * into @Name and adds the value to the given SqlCommand as a parameter. SQLStatement adds only a
 * StatementType enum.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

namespace DG.DB
{
    /// <summary>
    /// SQL text whose values stand as [@Name] markers; each value added is sent as the SQL
    /// parameter @Name, never spliced into the text.
    /// </summary>
    public class SQLString
    {
        private StringBuilder _sql = new StringBuilder();
        private List<SqlParameter> _params = new List<SqlParameter>();

        public SQLString()
        {
        }

        public SQLString(string sql)
        {
            Append(sql);
        }

        public void Append(string sql)
        {
            _sql.Append(sql);
        }

        public void addString(string name, string value)
        {
            // name must carry the @ used in the marker. A null value is stored as DBNull and so
            // sent as NULL.
            _params.Add(new SqlParameter(name, (object)value ?? DBNull.Value));
        }

        public void Reset()
        {
            _sql.Clear();
            _params.Clear();
        }

        internal SqlCommand ToCommand(SqlCommand cmd)
        {
            string text = _sql.ToString();
            foreach (SqlParameter p in _params)
            {
                // For example, addString("@Id", "5") turns "WHERE ID = [@Id]" into "WHERE ID =
                // @Id", with @Id set to 5.
                text = text.Replace("[" + p.ParameterName + "]", p.ParameterName);
                // A fresh SqlParameter is added because one SqlParameter can belong to only one
                // command's collection; this lets the same SQLString run again.
                cmd.Parameters.Add(new SqlParameter(p.ParameterName, p.Value));
            }
            cmd.CommandText = text;
            return cmd;
        }
    }

    public class SQLStatement : SQLString
    {
        public enum StatementType
        {
            Select,
            Insert,
            Update,
            Delete
        }
    }
}
