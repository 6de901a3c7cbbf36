/// <summary>State of a queued mail (es_mail_q.state). The callers name each state in several ways.</summary>
public enum CESEnum_mailState
{
    Init = 0,
    mail_wait = 0,
    email_wait = 0,
    succ = 1,
    mail_succ = 1,
    email_succu = 1,
    fail = 2,
    mail_fail = 2,
    email_error = 2,
    /// <summary>Every state.</summary>
    total = 3,
    email_send = 3
}
