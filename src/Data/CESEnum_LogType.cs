/// <summary>Kinds of system log entries: the login entry and operation entries.</summary>
public enum CESEnum_LogType
{
    eSLogInfoApp = 1,
    ltOperate = 2
}
