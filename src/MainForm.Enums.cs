internal partial class MainForm : BaseForm
{
    /// <summary>
    /// Kinds of node, numbered implicitly upward from nodRoot = 1: nodApps is 2, noddss 3, nodDs 4
    /// and so on through nodBackupLog. none stays 0, the default value of the enum.
    /// </summary>
    private enum NodeKind
    {
        none = 0,
        nodRoot = 1,
        nodApps,
        noddss,
        nodDs,
        nodSrv,
        nodTask,
        nodBackup,
        nodLog,
        nodSess,
        nodLog_sms,
        nodLog_mail,
        nodLog_general,
        nodDs_App,
        nodDs_Foreign,
        nodDs_His,
        nodsms,
        nodSms_wait,
        nodSms_succ,
        nodSms_fail,
        nodSmRecv,
        nodmail,
        nodmail_wait,
        nodmail_succ,
        nodlog_today,
        nodlog_week,
        nodlog_month,
        nodlog_result,
        nodNFS,
        nodNFS_FileServer,
        nodmail_today,
        nodmail_week,
        nodmail_month,
        nodmail_result,
        nodmail_fail,
        nodIm,
        nodImWait,
        nodImWaitNormal,
        nodImWaitWx,
        nodImSucc,
        nodImSuccNormal,
        nodImSuccNormalToday,
        nodImSuccNormalWeek,
        nodImSuccNormalMonth,
        nodImSuccWx,
        nodImSuccWxToday,
        nodImSuccWxWeek,
        nodImSuccWxMonth,
        nodImFail,
        nodImFailNormal,
        nodImFailWx,
        nodImResult,
        nodTaskSch,
        nodTaskSchCom,
        nodTaskSchWait,
        nodTaskSchResult,
        nodStats,
        nodStatsLogin,
        nodGlobal,
        nodOrg,
        nodDept,
        nodUser,
        nodUserDept,
        nodSafe,
        nodLoginLog,
        nodAiParam,
        nodAiModelParam,
        nodAiCoze,
        nodAiCozeParam,
        nodAiLog,
        /// <summary>
        /// A member added after nodBackupLog takes the next number, while inserting one earlier
        /// shifts the number of every member after it.
        /// </summary>
        nodBackupLog
    }

    /// <summary>
    /// Numbered from 1, so ID is 1, Name 2, Setting 3 and Status 4, and 0 is not a named member.
    /// </summary>
    private enum GridColumn
    {
        ID = 1,
        Name,
        Setting,
        Status
    }
}
