using System.IO;
using System.Text;
using CLDBCommon;

/// <summary>Writes a recordset to a UTF-8 text file, a row a line with the fields separated by tabs (the layout of the system log export).</summary>
internal static class RecordsetFile
{
    internal static void Write(IESRecordset rs, string fileName)
    {
        StringBuilder sb = new StringBuilder();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            for (int i = 0; i < rs.fieldCount; i++) sb.Append(i == 0 ? "" : "\t").Append(rs.get_fieldsText(i, ""));
            sb.AppendLine();
        }
        File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
    }
}
