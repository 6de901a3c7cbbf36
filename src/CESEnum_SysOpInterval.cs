/// <summary>The server's periodic jobs whose interval (minutes) SysOpIntervalForm edits.</summary>
public enum CESEnum_SysOpInterval
{
    Sms = 1,
    CleanData = 2,
    SysLog = 3,
    Backup = 4,
    BackupLog = 5,
    Session = 6
}
