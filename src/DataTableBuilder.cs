using System;
using System.Data;
using CLDBCommon;

public static class DataTableBuilder
{
    /// <summary>A table with the recordset's columns and rows (each column typed by its first value, text when it has none); the recordset is left at its first row. option is not used.</summary>
    public static DataTable BuildDataTable(IESRecordset rs, string tableName, object option)
    {
        DataTable t = new DataTable(tableName ?? "");
        if (rs == null) return t;
        for (int i = 0; i < rs.fieldCount; i++)
        {
            Type type = null;
            for (rs.MoveFirst(); !rs.eof && type == null; rs.MoveNext())
            {
                object v = rs.get_fields(i, null);
                if (v != null) type = v.GetType();
            }
            t.Columns.Add(rs.get_fieldName(i), type ?? typeof(string));
        }
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            object[] values = new object[rs.fieldCount];
            for (int i = 0; i < values.Length; i++) values[i] = rs.get_fields(i, DBNull.Value);
            t.Rows.Add(values);
        }
        rs.MoveFirst();
        return t;
    }
}
