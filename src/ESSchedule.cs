using System;
using System.Globalization;

/// <summary>When a plan runs. Cycle every CycleNum days/weeks/months (weekly: Wks, one '1'/'0' a weekday from Sunday;
/// monthly and RegularTimed: day MonthDay, RegularTimed only in Months such as "9,10"); once a day at StartTime
/// (TimesOneDay 1) or every Interval hours (ValUnit 0) or minutes (ValUnit 1) from StartTime until EndTime or Times runs.</summary>
public class ESSchedule
{
    public CESEnum_TimeUnit Cycle = CESEnum_TimeUnit.Daily;
    public int CycleNum = 1;
    public string Wks = "";
    public int MonthDay = 1;
    public string Months = "";
    public int TimesOneDay = 1;
    public DateTime StartTime = DateTime.MinValue;
    public DateTime EndTime = DateTime.MinValue;
    public int Interval = 1;
    public int ValUnit;
    public int Times;

    /// <summary>The schedule in one line, as the plan lists and editors show it.</summary>
    public string Description()
    {
        string s;
        string day = MonthDay == 0 ? KeyBuilder.LoadMessageStr(5723, "") : "day " + MonthDay;
        switch (Cycle)
        {
            case CESEnum_TimeUnit.Weekly:
                string days = "";
                for (int i = 0; i < 7 && i < (Wks ?? "").Length; i++)
                    if (Wks[i] == '1') days += (days == "" ? "" : ",") + CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedDayNames[i];
                s = "Every " + CycleNum + " week(s) on " + days;
                break;
            case CESEnum_TimeUnit.Monthly:
                s = "Every " + CycleNum + " month(s) on " + day;
                break;
            case CESEnum_TimeUnit.RegularTimed:
                s = "Months " + Months + " on " + day;
                break;
            default:
                s = "Every " + CycleNum + " day(s)";
                break;
        }
        if (TimesOneDay == 1) return s + " at " + StartTime.ToString("HH:mm");
        s += ", every " + Interval + (ValUnit == 0 ? " h" : " min") + " from " + StartTime.ToString("HH:mm");
        return Times > 0 ? s + ", " + Times + " times" : s + " to " + EndTime.ToString("HH:mm");
    }
}
