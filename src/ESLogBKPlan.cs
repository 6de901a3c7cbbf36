/// <summary>A log-backup plan: a backup plan of logs. LogScope holds one bit a log kind (login 1, SMS 2, IM 4, mail 8,
/// operation 16); ClearLog empties the backed-up logs.</summary>
public class ESLogBKPlan : cESBKPlan
{
    public bool ClearLog;
    public int LogScope;

    public bool LoginLogEnable { get { return (LogScope & 1) != 0; } }
    public bool SmsLogEnable { get { return (LogScope & 2) != 0; } }
    public bool ImLogEnable { get { return (LogScope & 4) != 0; } }
    public bool MailLogEnable { get { return (LogScope & 8) != 0; } }
    public bool OptLogEnable { get { return (LogScope & 16) != 0; } }
}
