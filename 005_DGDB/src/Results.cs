/*
 * Wraps an IDataReader that has already read its first row. Callers test HasMoreRecords before
 * reading fields, call MoveNext to advance, and close it when done.
 */
using System;
using System.Data;

namespace DG.DB
{
    /// <summary>
    /// A forward-only set of rows, standing on its current row until MoveNext.
    /// </summary>
    public class Results
    {
        private IDataReader _reader;
        private bool _hasRecord;

        public Results(IDataReader reader)
        {
            _reader = reader;
            // This Read puts a new Results on its first row; an extra Read by a caller would skip
            // that row.
            _hasRecord = _reader.Read();
        }

        public bool HasMoreRecords()
        {
            return _hasRecord;
        }

        public void MoveNext()
        {
            _hasRecord = _reader.Read();
        }

        public int FieldValueInt(int index)
        {
            // A DBNull field makes Convert.ToInt32 throw InvalidCastException, unlike
            // FieldValueString, which turns DBNull into "".
            return Convert.ToInt32(_reader.GetValue(index));
        }

        public bool FieldValueBool(string name)
        {
            return Convert.ToBoolean(_reader[name]);
        }

        public string FieldValueString(string name)
        {
            object value = _reader[name];
            return Convert.IsDBNull(value) ? "" : value.ToString();
        }

        public void Close()
        {
            _reader.Dispose();
        }
    }
}
