using System;

namespace CLDBCommon
{
    /// <summary>A result read into memory, walked with a cursor (MoveFirst/MoveNext until eof). Fields are addressed by index (int) or by column name (string).</summary>
    public interface IESRecordset : IDisposable
    {
        int rowCount { get; }
        int fieldCount { get; }
        bool eof { get; }
        void MoveFirst();
        void MoveNext();
        /// <summary>Value of the field in the current row; defaultValue when the row, the field or the value is missing (Missing.Value counts as "").</summary>
        object get_fields(object field, object defaultValue);
        int get_fieldsInt(object field, int defaultValue);
        string get_fieldsText(object field, string defaultValue);
        string get_fieldName(int index);
        /// <summary>Column index of a name, -1 when there is none.</summary>
        int get_fieldIndex(string fieldName);
        object ARecord(int index, string defaultValue);
    }
}
