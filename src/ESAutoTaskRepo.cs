using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CLDBCommon;

/// <summary>Scheduled tasks (es_auto_task) and their run log (es_task_sche_log).</summary>
public class ESAutoTaskRepo : BOSet
{
    /// <summary>Turns the task with that id on or off.</summary>
    public bool SetEnable(int id, bool enable)
    {
        return Execute("UPDATE es_auto_task SET enable = @e WHERE id = @id", new cESParams().Add("e", enable).Add("id", id)) >= 0;
    }

    /// <summary>One page (1-based pageIndex; all when pageSize &lt;= 0) of the log entries matching filter, newest first; total gets the number of matching entries. null on failure.</summary>
    public List<ESTaskSche> GetTaskScheLog(int pageIndex, int pageSize, ref int total, CESType_FilterTaskSche filter)
    {
        cESParams p = new cESParams();
        string where = Where(filter, p);
        IESRecordset rs = Query("SELECT COUNT(*) FROM es_task_sche_log" + where, p);
        if (rs == null) return null;
        total = rs.get_fieldsInt(0, 0);
        rs = Query(PageSql("SELECT sch_no, task_name, task_type, state, msg, app_name, p_time FROM es_task_sche_log" + where + " ORDER BY p_time DESC, sch_no DESC", pageSize, pageIndex), p);
        if (rs == null) return null;
        List<ESTaskSche> list = new List<ESTaskSche>();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            list.Add(new ESTaskSche
            {
                SchNo = rs.get_fieldsInt(0, 0), TaskName = rs.get_fieldsText(1, ""), TaskType = (CESEnum_AutoTaskType)rs.get_fieldsInt(2, 0), State = rs.get_fieldsInt(3, 0),
                Msg = rs.get_fieldsText(4, ""), AppName = rs.get_fieldsText(5, ""), PTime = (DateTime)rs.get_fields(6, DateTime.MinValue),
            });
        }
        return list;
    }

    /// <summary>Writes the whole log, oldest first, to a UTF-8 text file: time, task, application, type, state and message separated by tabs.</summary>
    public bool SaveLog(string fileName)
    {
        IESRecordset rs = Query("SELECT p_time, task_name, app_name, task_type, state, msg FROM es_task_sche_log ORDER BY p_time, sch_no");
        if (rs == null) return false;
        try
        {
            StringBuilder sb = new StringBuilder();
            for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
            {
                for (int i = 0; i < 6; i++) sb.Append(i == 0 ? "" : "\t").Append(rs.get_fieldsText(i, ""));
                sb.AppendLine();
            }
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
            return true;
        }
        catch (Exception ex)
        {
            return Fail(ex, false);
        }
    }

    /// <summary>Empties the task log.</summary>
    public bool ClearSLog()
    {
        return Execute("DELETE FROM es_task_sche_log") >= 0;
    }

    private static string Where(CESType_FilterTaskSche f, cESParams p)
    {
        string w = "";
        if (f == null) return w;
        w += DayRange("p_time", f.StartDate, f.EndDate, p);
        if (f.TaskType != CESEnum_AutoTaskType._AllTaskType)
        {
            w += " AND task_type = @type";
            p.Add("type", f.TaskType);
        }
        if (f.State != -1)
        {
            w += " AND state = @state";
            p.Add("state", f.State);
        }
        return w.Length == 0 ? "" : " WHERE" + w.Substring(4);
    }
}
