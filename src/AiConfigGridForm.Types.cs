#pragma warning disable 1591

internal partial class AiConfigGridForm : BaseForm
{
    /// <summary>
    /// Plain property bag: every property reads and writes its backing field with no checks, so any
    /// value is stored as given, including a null Caption or an int cast to an enum that matches no
    /// declared member.
    /// </summary>
    private class ViewState
    {
        private string caption;
        /// <summary>
        /// Starts at zero, which no NodeKind member uses, so a new ViewState holds an unnamed node
        /// kind until NodeKind is set.
        /// </summary>
        private AiConfigGridForm.NodeKind nodeKind;
        private int position;
        private bool isEnabled;
        /// <summary>
        /// Holds a LogCategory value despite its name, so a fresh ViewState reads as
        /// LogCategory.None.
        /// </summary>
        private AiConfigGridForm.LogCategory appType;
        private int level;
        private int sequence;

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public AiConfigGridForm.NodeKind NodeKind
        {
            get { return nodeKind; }
            set { nodeKind = value; }
        }

        public int Position
        {
            get { return position; }
            set { position = value; }
        }

        public bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        public AiConfigGridForm.LogCategory AppType
        {
            get { return appType; }
            set { appType = value; }
        }

        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        public int Sequence
        {
            get { return sequence; }
            set { sequence = value; }
        }
    }

    /// <summary>
    /// Values run 1 to 9 with no zero member, so default(ServiceNo) is not a named value.
    /// </summary>
    private enum ServiceNo : int
    {
        sysService = 1,
        smsService = 2,
        smtpService = 3,
        promptService = 4,
        sysOption = 5,
        OpInterval = 6,
        NFSService = 7,
        ShareDocService = 8,
        AiService = 9,
    }

    /// <summary>
    /// Members are numbered 1 to 70 with no gaps or duplicates. Because every number is explicit,
    /// reordering lines keeps the values, but renumbering a member changes what any stored or
    /// compared int means.
    /// </summary>
    private enum NodeKind : int
    {
        nodRoot = 1,
        nodApps = 2,
        noddss = 3,
        nodDs = 4,
        nodSrv = 5,
        nodTask = 6,
        nodBackup = 7,
        nodLog = 8,
        nodSess = 9,
        nodLog_sms = 10,
        nodLog_mail = 11,
        nodLog_general = 12,
        nodDs_App = 13,
        nodDs_Foreign = 14,
        nodDs_His = 15,
        nodsms = 16,
        nodSms_wait = 17,
        nodSms_succ = 18,
        nodSms_fail = 19,
        nodSmRecv = 20,
        nodmail = 21,
        nodmail_wait = 22,
        nodmail_succ = 23,
        nodlog_today = 24,
        nodlog_week = 25,
        nodlog_month = 26,
        nodlog_result = 27,
        nodNFS = 28,
        nodNFS_FileServer = 29,
        nodmail_today = 30,
        nodmail_week = 31,
        nodmail_month = 32,
        nodmail_result = 33,
        nodmail_fail = 34,
        nodIm = 35,
        nodImWait = 36,
        nodImWaitNormal = 37,
        nodImWaitWx = 38,
        nodImSucc = 39,
        nodImSuccNormal = 40,
        nodImSuccNormalToday = 41,
        nodImSuccNormalWeek = 42,
        nodImSuccNormalMonth = 43,
        nodImSuccWx = 44,
        nodImSuccWxToday = 45,
        nodImSuccWxWeek = 46,
        nodImSuccWxMonth = 47,
        nodImFail = 48,
        nodImFailNormal = 49,
        nodImFailWx = 50,
        nodImResult = 51,
        nodTaskSch = 52,
        nodTaskSchCom = 53,
        nodTaskSchWait = 54,
        nodTaskSchResult = 55,
        nodStats = 56,
        nodStatsLogin = 57,
        nodGlobal = 58,
        nodOrg = 59,
        nodDept = 60,
        nodUser = 61,
        nodUserDept = 62,
        nodSafe = 63,
        nodLoginLog = 64,
        nodAiParam = 65,
        nodAiModelParam = 66,
        nodAiCoze = 67,
        nodAiCozeParam = 68,
        nodAiLog = 69,
        nodBackupLog = 70,
    }

    /// <summary>
    /// Numbered 1 to 4, with no zero member.
    /// </summary>
    private enum SafeItemKind : int
    {
        safePwd = 1,
        safeAcl = 2,
        safeTmp = 3,
        safeIp = 4,
    }

    /// <summary>
    /// FieldKind and SettingField both use 1 for ID and 2 for Name, but they are distinct types.
    /// Moving between them needs an explicit cast through int.
    /// </summary>
    private enum FieldKind : int
    {
        ID = 1,
        Name = 2,
    }

    private enum SettingField : int
    {
        ID = 1,
        Name = 2,
        Setting = 3,
        Status = 4,
    }

    /// <summary>
    /// This is the only enum here with a zero member (None), which is the value every
    /// default-initialised LogCategory field takes.
    /// </summary>
    private enum LogCategory : int
    {
        None = 0,
        App = 1,
        ds = 2,
        ds_App = 3,
        ds_foreign = 4,
        ds_his = 5,
        Task = 6,
        Service = 7,
        Log = 8,
        Sess = 9,
        sms = 10,
        mail = 11,
        eFileServer = 12,
        eHostDir = 13,
        smsRecv = 14,
        mailFailed = 15,
        mailWait = 16,
        im = 17,
        user = 18,
        Safe = 19,
        AiModelParam = 20,
        AiCozeParam = 21,
        AiLog = 22,
        LogTask = 23,
    }

    /// <summary>
    /// Values are explicit, unordered and each distinct, so casting an int back yields at most one
    /// name. A new member needs an unused number, or it becomes an alias of an existing one.
    /// </summary>
    private enum MenuCommand : int
    {
        mnHelp = 3,
        mnSysSetting = 52758,
        mnReg = 52704,
        mnNewApp = 52710,
        mnAttachApp = 52711,
        mnRegDs = 52712,
        mnNew = 52724,
        mnProp = 52713,
        mnBackup = 52714,
        mnRestore = 52715,
        mnBackupHis = 52716,
        mndel = 52717,
        mnSet = 52720,
        mnStart = 52721,
        mnStop = 52722,
        mnRestart = 52723,
        mnLogout = 52703,
        mnSQ = 52718,
        mnAssignApp = 52719,
        mnBackupAll = 52795,
        mnRestoreAll = 52796,
        mnSysOption = 52803,
        mnSearch = 52804,
        mnHistroy = 52806,
        mnTerminated = 52793,
        mnNFSServer = 52810,
        mnNFSFolder = 52811,
        mnNFSUsed = 52812,
        mnNFSAssign = 52813,
        mnOpInterval = 52819,
        mnDeleteSelItem = 52829,
        mnDeleteByFilter = 52830,
        mndeleteAll = 52831,
        mnMaxUn = 52834,
        mnMailCls = 52838,
        mnMailresend = 52845,
        mnSaveLog = 52850,
        mnClearLog = 52851,
        mnExportToTxt = 52853,
        mnSaveIm = 52867,
        mnClearIm = 52868,
        mnSearchSaveAs = 52870,
    }
}
#pragma warning restore 1591
