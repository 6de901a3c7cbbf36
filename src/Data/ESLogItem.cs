using System;

/// <summary>One system log entry: source (a title or path), detail text, application, kind and an extra text.</summary>
public class ESLogItem
{
    public ESLogItem(string source, string detail, CESEnum_AppNo appNo, CESEnum_LogType logType, string extra)
    {
        Source = source ?? "";
        Detail = detail ?? "";
        AppNo = appNo;
        LogType = logType;
        Extra = extra ?? "";
        LogTime = DateTime.Now;
    }

    public DateTime LogTime { get; set; }
    public string Source { get; set; }
    public string Detail { get; set; }
    public CESEnum_AppNo AppNo { get; set; }
    public CESEnum_LogType LogType { get; set; }
    public string Extra { get; set; }
}
