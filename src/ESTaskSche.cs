using System;

/// <summary>One entry of the task log (table es_task_sche_log): a run of a scheduled task; State 0 waiting, 1 completed, otherwise Msg says what happened.</summary>
public class ESTaskSche
{
    public int SchNo;
    public string TaskName = "";
    public CESEnum_AutoTaskType TaskType;
    public int State;
    public string Msg = "";
    public string AppName = "";
    public DateTime PTime;
}
