/*
 * Presents a DataTable as a forward-only cursor. The shared position starts at 0, so a new
 * recordset already stands on its first row without MoveFirst. get_fields is the single read path:
 * it resolves a column name or index and gives the default when at eof, for an unknown column, or
 * for null and DBNull. The int and text readers call it with a null default, so null means "no
 * value" to them.
 */
using System;
using System.Data;
using System.Reflection;

namespace CLDBCommon
{
    /// <summary>IESRecordset over a DataTable.</summary>
    public class cESRecordset : IESRecordset
    {
        private readonly DataTable table;
        /// <summary>
        /// Index of the current row; equal to the row count means eof.
        /// </summary>
        private int pos;

        public cESRecordset(DataTable table)
        {
            this.table = table;
        }

        public int rowCount { get { return table.Rows.Count; } }
        public int fieldCount { get { return table.Columns.Count; } }
        public bool eof { get { return pos >= table.Rows.Count; } }

        public void MoveFirst() { pos = 0; }

        /// <summary>
        /// Stops at the row count, so extra calls keep eof true.
        /// </summary>
        public void MoveNext() { if (pos < table.Rows.Count) pos++; }

        public object get_fields(object field, object defaultValue)
        {
            // Missing.Value comes from late-bound callers that omit the argument; it is turned
            // into "".
            if (defaultValue == Missing.Value) defaultValue = "";
            // An unknown name gives -1 from IndexOf, which the range check below turns into the
            // default.
            int i = field is string ? get_fieldIndex((string)field) : Convert.ToInt32(field);
            if (eof || i < 0 || i >= table.Columns.Count) return defaultValue;
            object v = table.Rows[pos][i];
            return v == null || v == DBNull.Value ? defaultValue : v;
        }

        public int get_fieldsInt(object field, int defaultValue)
        {
            // Example: true gives 1, "12" gives 12, "abc" gives the default, and 3.7 is rounded by
            // Convert.ToInt32 to 4.
            object v = get_fields(field, null);
            int n;
            if (v == null) return defaultValue;
            if (v is bool) return (bool)v ? 1 : 0;
            if (v is string) return int.TryParse((string)v, out n) ? n : defaultValue;
            try { return Convert.ToInt32(v); } catch (Exception) { return defaultValue; }
        }

        public string get_fieldsText(object field, string defaultValue)
        {
            object v = get_fields(field, null);
            return v == null ? defaultValue : Convert.ToString(v);
        }

        public string get_fieldName(int index)
        {
            return index >= 0 && index < table.Columns.Count ? table.Columns[index].ColumnName : "";
        }

        public int get_fieldIndex(string fieldName)
        {
            return table.Columns.IndexOf(fieldName);
        }

        public object ARecord(int index, string defaultValue)
        {
            return get_fields(index, defaultValue);
        }

        public void Dispose()
        {
            // Disposes the table it was given, so the recordset owns it.
            table.Dispose();
        }
    }
}
