using System;
using CLDBCommon;

/// <summary>The IM message queue (table es_im_queue): list, export and clear by filter.</summary>
public class ImQuery : BOSet
{
    private const string Cols = "SELECT id, create_time, sender, receiver, content, target, state, send_time FROM es_im_queue";

    /// <summary>One page (1-based pageIndex; all rows when pageSize &lt;= 0) of the entries matching filter, newest first; total gets the number of matching entries. mode, search, enterpriseId and depId are not used. null on failure.</summary>
    public IESRecordset GetAll(CESType_ImFilter filter, ref int total, int mode, int pageSize, int pageIndex, string search, int enterpriseId, int depId)
    {
        cESParams p = new cESParams();
        string where = Where(filter, p);
        IESRecordset count = Query("SELECT COUNT(*) FROM es_im_queue" + where, p);
        if (count == null) return null;
        total = count.get_fieldsInt(0, 0);
        return Query(PageSql(Cols + where + " ORDER BY create_time DESC, id DESC", pageSize, pageIndex), p);
    }

    /// <summary>Writes every entry, oldest first, to a text file (RecordsetFile layout); exportType is not used.</summary>
    public bool SaveIm2Txt(string fileName, int exportType)
    {
        return SaveSearchImResult(null, fileName, exportType);
    }

    /// <summary>Writes the entries matching filter (all when null), oldest first, to a text file (RecordsetFile layout); exportType is not used.</summary>
    public bool SaveSearchImResult(CESType_ImFilter filter, string fileName, int exportType)
    {
        cESParams p = new cESParams();
        IESRecordset rs = Query(Cols + Where(filter, p) + " ORDER BY create_time, id", p);
        if (rs == null) return false;
        try
        {
            RecordsetFile.Write(rs, fileName);
            return true;
        }
        catch (Exception ex)
        {
            return Fail(ex, false);
        }
    }

    /// <summary>Deletes the entries matching filter; exportType is not used.</summary>
    public bool ClearIm(CESType_ImFilter filter, int exportType)
    {
        cESParams p = new cESParams();
        return Execute("DELETE FROM es_im_queue" + Where(filter, p), p) >= 0;
    }

    private static string Where(CESType_ImFilter f, cESParams p)
    {
        string w = "";
        if (f == null) return w;
        w += DayRange("create_time", f.StartDate.Date, f.EndDate, p);
        if (f.State != 0)
        {
            w += " AND state = @state";
            p.Add("state", f.State);
        }
        if (f.Target != CESEnum_ImQTarget.qtAll)
        {
            w += " AND target = @target";
            p.Add("target", f.Target);
        }
        if (!string.IsNullOrEmpty(f.Content))
        {
            w += " AND content LIKE @content";
            p.Add("content", "%" + f.Content + "%");
        }
        return w.Length == 0 ? "" : " WHERE" + w.Substring(4);
    }
}
