using System;

/// <summary>Filter of the task log: DateTime.MinValue means no bound (EndDate counts as a whole day), TaskType 0 all kinds, State -1 all states.</summary>
public class CESType_FilterTaskSche
{
    public DateTime StartDate = DateTime.MinValue;
    public DateTime EndDate = DateTime.MinValue;
    public CESEnum_AutoTaskType TaskType = CESEnum_AutoTaskType._AllTaskType;
    public int State = -1;
}
