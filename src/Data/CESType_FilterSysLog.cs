using System;

/// <summary>Filter of the system log list: DateTime.MinValue means no bound; EndDate counts as a whole day; Desc is looked for in the text.</summary>
public class CESType_FilterSysLog
{
    public DateTime StartDate = DateTime.MinValue;
    public DateTime EndDate = DateTime.MinValue;
    public string Desc = "";
}
