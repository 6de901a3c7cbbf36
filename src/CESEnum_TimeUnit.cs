/// <summary>How often a schedule repeats (ESSchedule.Cycle).</summary>
public enum CESEnum_TimeUnit
{
    Daily = 0,
    Weekly = 1,
    Monthly = 2,
    RegularTimed = 3,
}
