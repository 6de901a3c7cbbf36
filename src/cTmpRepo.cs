using System;
using CLDBCommon;

/// <summary>Templates (es_tmp) of the application database given to Connect.</summary>
public class cTmpRepo : BOSet
{
    /// <summary>Templates by number: condition keeps names containing it, limit &gt; 0 caps the rows, blockNoList leaves out template numbers (comma separated); reset is not needed (nothing is cached). Null on failure.</summary>
    public TmpSet GetAll(string condition, int limit, string blockNoList, bool reset)
    {
        IESRecordset rs = Query("SELECT rt_id, rt_no, rt_name, path, class_full_name FROM es_tmp ORDER BY rt_no");
        if (rs == null) return null;
        string[] block = (blockNoList ?? "").Split(',');
        TmpSet set = new TmpSet();
        for (rs.MoveFirst(); !rs.eof && (limit <= 0 || set.Count < limit); rs.MoveNext())
        {
            cTmp t = new cTmp { RtId = rs.get_fieldsText(0, ""), RtNo = rs.get_fieldsText(1, ""), RtName = rs.get_fieldsText(2, ""), Path = rs.get_fieldsText(3, ""), ClassFullName = rs.get_fieldsText(4, "") };
            if (t.RtName.Contains(condition ?? "") && Array.IndexOf(block, t.RtNo) < 0) set.Add(t);
        }
        return set;
    }
}
