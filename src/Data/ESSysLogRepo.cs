using System;
using System.IO;
using System.Text;
using CLDBCommon;

/// <summary>The system log (table es_sys_log).</summary>
public class ESSysLogRepo : BOSet
{
    public bool Add(ESLogItem item)
    {
        return Execute("INSERT INTO es_sys_log (log_time, app_no, log_type, source, detail, extra) VALUES (@t, @a, @l, @s, @d, @e)",
            new cESParams().Add("t", item.LogTime).Add("a", item.AppNo).Add("l", item.LogType).Add("s", item.Source).Add("d", item.Detail).Add("e", item.Extra)) > 0;
    }

    /// <summary>One page (1-based pageIndex; all rows when pageSize &lt;= 0) of the entries matching filter, newest first, with the columns log_time, source, detail; total gets the number of matching entries. null on failure.</summary>
    public IESRecordset GetAll(CESType_FilterSysLog filter, ref int total, int pageSize, int pageIndex, string extra)
    {
        cESParams p = new cESParams();
        string where = Where(filter, p);
        IESRecordset count = Query("SELECT COUNT(*) FROM es_sys_log" + where, p);
        if (count == null) return null;
        total = count.get_fieldsInt(0, 0);
        return Query(PageSql("SELECT log_time, source, detail FROM es_sys_log" + where + " ORDER BY log_time DESC, id DESC", pageSize, pageIndex), p);
    }

    /// <summary>Writes every entry, oldest first, to a UTF-8 text file: time, source and detail separated by tabs.</summary>
    public bool SaveSysLog(string fileName)
    {
        IESRecordset rs = Query("SELECT log_time, source, detail FROM es_sys_log ORDER BY log_time, id");
        if (rs == null) return false;
        try
        {
            StringBuilder sb = new StringBuilder();
            for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
            {
                sb.Append(rs.get_fieldsText(0, "")).Append('\t').Append(rs.get_fieldsText(1, "")).Append('\t').Append(rs.get_fieldsText(2, "")).AppendLine();
            }
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
            return true;
        }
        catch (Exception ex)
        {
            return Fail(ex, false);
        }
    }

    /// <summary>Deletes the entries older than the date in before; all entries when clearAll is set or before is no date.</summary>
    public bool ClearSysLog(bool clearAll, string before)
    {
        DateTime d;
        if (!clearAll && DateTime.TryParse(before, out d)) return Execute("DELETE FROM es_sys_log WHERE log_time < @d", new cESParams().Add("d", d)) >= 0;
        return Execute("DELETE FROM es_sys_log") >= 0;
    }

    private static string Where(CESType_FilterSysLog f, cESParams p)
    {
        string w = "";
        if (f == null) return w;
        w += DayRange("log_time", f.StartDate, f.EndDate, p);
        if (!string.IsNullOrEmpty(f.Desc))
        {
            w += " AND (source LIKE @desc OR detail LIKE @desc)";
            p.Add("desc", "%" + f.Desc + "%");
        }
        return w.Length == 0 ? "" : " WHERE" + w.Substring(4);
    }
}
