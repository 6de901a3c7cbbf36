using System;
using CLDBCommon;
using System.Collections.Generic;

/// <summary>Plans of one kind (ESBKPlanRepo, ESLogBKPlanRepo): rows of es_auto_task with that kind's task_type, schedule included.</summary>
public class BKPlanRepo<T> : BOSet where T : cESBKPlan, new()
{
    /// <summary>The columns Save writes, each from the parameter of the same name.</summary>
    private static readonly string[] Saved = { "task_name", "enable", "path", "file_path", "app_ids", "del_old", "del_num", "del_unit", "bk_nfs_file",
        "clear_log", "log_scope", "cycle", "cycle_num", "wks", "month_day", "months", "times_one_day", "start_time", "end_time", "interval_num", "val_unit", "times" };
    private static readonly string Cols = "id, last_time, " + string.Join(", ", Saved);
    private readonly CESEnum_AutoTaskType kind;

    protected BKPlanRepo(CESEnum_AutoTaskType kind)
    {
        this.kind = kind;
    }

    /// <summary>The plan with that id; null (and ErrNumber set) when there is none or the read failed.</summary>
    public T GetOne(int id)
    {
        IESRecordset rs = Query("SELECT " + Cols + " FROM es_auto_task WHERE id = @id AND task_type = @k", new cESParams().Add("id", id).Add("k", kind));
        if (rs == null) return null;
        if (rs.rowCount == 0)
        {
            SetErr(-1, "no plan " + id);
            return null;
        }
        rs.MoveFirst();
        return Read(rs);
    }

    /// <summary>Adds the plans to list, in the order they were made; null on failure.</summary>
    protected TList Fill<TList>(TList list) where TList : List<T>
    {
        IESRecordset rs = Query("SELECT " + Cols + " FROM es_auto_task WHERE task_type = @k ORDER BY id", new cESParams().Add("k", kind));
        if (rs == null) return null;
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext()) list.Add(Read(rs));
        return list;
    }

    /// <summary>Inserts a new plan (TaskId 0, which then gets the new id) or updates the stored one.</summary>
    public bool Save(ref T plan)
    {
        ESSchedule s = plan.Schedule ?? new ESSchedule();
        ESLogBKPlan log = plan as ESLogBKPlan;
        cESParams p = new cESParams().Add("id", plan.TaskId).Add("k", kind).Add("task_name", plan.TaskName).Add("enable", plan.Enable)
            .Add("path", plan.Path).Add("file_path", plan.FilePath).Add("app_ids", plan.AppIds).Add("del_old", plan.DelOld).Add("del_num", plan.DelNum)
            .Add("del_unit", plan.DelUnit).Add("bk_nfs_file", plan.BkNFSFile).Add("clear_log", log != null && log.ClearLog).Add("log_scope", log == null ? 0 : log.LogScope)
            .Add("cycle", s.Cycle).Add("cycle_num", s.CycleNum).Add("wks", s.Wks).Add("month_day", s.MonthDay).Add("months", s.Months)
            .Add("times_one_day", s.TimesOneDay).Add("start_time", NoDate(s.StartTime)).Add("end_time", NoDate(s.EndTime))
            .Add("interval_num", s.Interval).Add("val_unit", s.ValUnit).Add("times", s.Times);
        if (plan.TaskId == 0)
        {
            if (Execute("INSERT INTO es_auto_task (task_type, " + string.Join(", ", Saved) + ") VALUES (@k, @" + string.Join(", @", Saved) + ")", p) < 0) return false;
            plan.TaskId = (int)Dba.LastInsertId;
            return true;
        }
        return Execute("UPDATE es_auto_task SET " + string.Join(", ", Array.ConvertAll(Saved, c => c + " = @" + c)) + " WHERE id = @id AND task_type = @k", p) >= 0;
    }

    public bool Delete(T plan)
    {
        return Execute("DELETE FROM es_auto_task WHERE id = @id AND task_type = @k", new cESParams().Add("id", plan.TaskId).Add("k", kind)) >= 0;
    }

    /// <summary>Asks for a run of the plan now: a waiting entry (state 0) in the task log, which the server's scheduler carries out.</summary>
    public bool Exec(T plan)
    {
        return Execute("INSERT INTO es_task_sche_log (task_id, task_name, task_type, state, msg, app_name, p_time) VALUES (@id, @n, @k, 0, '', '', @t)",
            new cESParams().Add("id", plan.TaskId).Add("n", plan.TaskName).Add("k", kind).Add("t", DateTime.Now)) > 0;
    }

    /// <summary>True when no scheduled task has that name; false with ErrNumber 0 when one has.</summary>
    public bool CheckUnique(string name)
    {
        IESRecordset rs = Query("SELECT COUNT(*) FROM es_auto_task WHERE task_name = @n", new cESParams().Add("n", name));
        return rs != null && rs.get_fieldsInt(0, 0) == 0;
    }

    private static object NoDate(DateTime d)
    {
        return d == DateTime.MinValue ? null : (object)d;
    }

    private static T Read(IESRecordset rs)
    {
        T plan = new T
        {
            TaskId = rs.get_fieldsInt("id", 0), TaskName = rs.get_fieldsText("task_name", ""), Enable = rs.get_fieldsInt("enable", 0) != 0,
            LastTime = (DateTime)rs.get_fields("last_time", DateTime.MinValue), Path = rs.get_fieldsText("path", ""), FilePath = rs.get_fieldsText("file_path", ""),
            AppIds = rs.get_fieldsText("app_ids", ""), DelOld = rs.get_fieldsInt("del_old", 0) != 0, DelNum = rs.get_fieldsInt("del_num", 0),
            DelUnit = rs.get_fieldsInt("del_unit", 0), BkNFSFile = rs.get_fieldsInt("bk_nfs_file", 0) != 0,
            Schedule = new ESSchedule
            {
                Cycle = (CESEnum_TimeUnit)rs.get_fieldsInt("cycle", 0), CycleNum = rs.get_fieldsInt("cycle_num", 1), Wks = rs.get_fieldsText("wks", ""),
                MonthDay = rs.get_fieldsInt("month_day", 1), Months = rs.get_fieldsText("months", ""), TimesOneDay = rs.get_fieldsInt("times_one_day", 1),
                StartTime = (DateTime)rs.get_fields("start_time", DateTime.MinValue), EndTime = (DateTime)rs.get_fields("end_time", DateTime.MinValue),
                Interval = rs.get_fieldsInt("interval_num", 0), ValUnit = rs.get_fieldsInt("val_unit", 0), Times = rs.get_fieldsInt("times", 0),
            },
        };
        ESLogBKPlan log = plan as ESLogBKPlan;
        if (log != null)
        {
            log.ClearLog = rs.get_fieldsInt("clear_log", 0) != 0;
            log.LogScope = rs.get_fieldsInt("log_scope", 0);
        }
        return plan;
    }
}
