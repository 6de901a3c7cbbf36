using System;
using CLDBCommon;

/// <summary>The SMS queue (table es_sms): messages to send by state, and received ones (state recv).</summary>
public class ESSmsQ : BOSet
{
    private const string Cols = "SELECT id, create_time, user_name, mobile_phone, sm_text, send_time, err_desc, state FROM es_sms";

    /// <summary>The messages of a state (all when state is All), oldest first; appId is not used. Errors in ErrNumber.</summary>
    public CESType_Sms ExportToGrid(CESEnum_SmState state, int appId)
    {
        CESType_Sms list = new CESType_Sms();
        IESRecordset rs = Rows(state);
        if (rs == null) return list;
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            if (rs.get_fieldsInt("state", 0) == (int)CESEnum_SmState.recv)
                list.Add(new CESType_SmRecv { SmId = rs.get_fieldsInt("id", 0), RecvTime = (DateTime)rs.get_fields("create_time", DateTime.MinValue), MobilePhone = rs.get_fieldsText("mobile_phone", ""), SmText = rs.get_fieldsText("sm_text", "") });
            else
                list.Add(new CESType_SmSend { SmId = rs.get_fieldsInt("id", 0), CreTime = (DateTime)rs.get_fields("create_time", DateTime.MinValue), UserName = rs.get_fieldsText("user_name", ""), MobilePhone = rs.get_fieldsText("mobile_phone", ""), SmText = rs.get_fieldsText("sm_text", ""), SendTime = (DateTime)rs.get_fields("send_time", DateTime.MinValue), ErrDesc = rs.get_fieldsText("err_desc", "") });
        }
        return list;
    }

    /// <summary>Deletes the messages matching the filter.</summary>
    public bool Delete(cCESType_FilterSmQ filter)
    {
        cESParams p = new cESParams();
        string w = "";
        if (filter.State != CESEnum_SmState.All)
        {
            w += " AND state = @state";
            p.Add("state", filter.State);
        }
        if (!string.IsNullOrEmpty(filter.Ids))
        {
            string inList = InList(filter.Ids, p);
            if (inList == null) return false;
            w += " AND id" + inList;
        }
        if (!string.IsNullOrEmpty(filter.ReceiverNumber))
        {
            w += " AND mobile_phone = @phone";
            p.Add("phone", filter.ReceiverNumber);
        }
        w += DayRange("create_time", filter.StartTime.Date, filter.EndTime, p);
        if (!string.IsNullOrEmpty(filter.Content))
        {
            w += " AND sm_text LIKE @text";
            p.Add("text", "%" + filter.Content + "%");
        }
        return Execute("DELETE FROM es_sms" + (w.Length == 0 ? "" : " WHERE" + w.Substring(4)), p) >= 0;
    }

    /// <summary>Puts the failed messages among ids (comma-separated) back in the queue to be sent.</summary>
    public bool SendAgain(string ids)
    {
        cESParams p = new cESParams().Add("wait", CESEnum_SmState.qsWait).Add("fail", CESEnum_SmState.qsFault);
        string inList = InList(ids, p);
        if (inList == null) return false;
        return Execute("UPDATE es_sms SET state = @wait, send_time = NULL, err_desc = '' WHERE state = @fail AND id" + inList, p) >= 0;
    }

    /// <summary>Writes every message to a text file (RecordsetFile layout); appId is not used.</summary>
    public void WriteAllSmQ(string fileName, int appId)
    {
        WriteSms(fileName, CESEnum_SmState.All, appId);
    }

    /// <summary>Writes the messages of a state to a text file (RecordsetFile layout); appId is not used.</summary>
    public void WriteSms(string fileName, CESEnum_SmState state, int appId)
    {
        IESRecordset rs = Rows(state);
        if (rs == null) return;
        try
        {
            RecordsetFile.Write(rs, fileName);
        }
        catch (Exception ex)
        {
            Fail(ex, 0);
        }
    }

    private IESRecordset Rows(CESEnum_SmState state)
    {
        if (state == CESEnum_SmState.All) return Query(Cols + " ORDER BY create_time, id");
        return Query(Cols + " WHERE state = @state ORDER BY create_time, id", new cESParams().Add("state", state));
    }

    /// <summary>" IN (@id0, ...)" for a comma-separated id list, with the ids added to p; null (and the error set) when one is no number.</summary>
    private string InList(string ids, cESParams p)
    {
        string[] items = (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        string names = "";
        for (int i = 0; i < items.Length; i++)
        {
            int id;
            if (!int.TryParse(items[i].Trim(), out id)) return Fail(new FormatException("not an id: " + items[i]), (string)null);
            p.Add("id" + i, id);
            names += (i == 0 ? "" : ", ") + "@id" + i;
        }
        return items.Length == 0 ? " IN (NULL)" : " IN (" + names + ")";
    }
}
