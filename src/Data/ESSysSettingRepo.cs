using System;
using System.Collections.Generic;
using CLDBCommon;

/// <summary>System settings, stored as key/value rows of es_sys_setting.</summary>
public class ESSysSettingRepo : BOSet
{
    /// <summary>The options; null on failure.</summary>
    public cESSysSetting GetOption(bool reLoad)
    {
        IESRecordset rs = Query("SELECT setting_key, setting_value FROM es_sys_setting");
        if (rs == null) return null;
        cESSysSetting s = new cESSysSetting();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            string v = rs.get_fieldsText(1, "");
            switch (rs.get_fieldsText(0, ""))
            {
                case "SysPwd": s.SysPwd = v; break;
                case "MaintainUser": s.MaintainUser = v == "1"; break;
                case "ConsolidatedAccount": s.ConsolidatedAccount = v == "1"; break;
                case "IpList": s.IpList = v; break;
            }
        }
        return s;
    }

    /// <summary>Saves the options (SysPwd is kept by the password calls, not here).</summary>
    public bool SetOption(cESSysSetting setting)
    {
        return SetValues("MaintainUser", setting.MaintainUser ? "1" : "0", "ConsolidatedAccount", setting.ConsolidatedAccount ? "1" : "0", "IpList", setting.IpList);
    }

    /// <summary>Folder of the database dump tool; null on failure.</summary>
    public string GetDBManageTool()
    {
        return GetValue("DBManageTool");
    }

    public bool SetManageTool(string path)
    {
        return SetValue("DBManageTool", path ?? "", null);
    }

    /// <summary>Value of a setting key, "" when the key is not stored, null on failure.</summary>
    protected string GetValue(string key)
    {
        IESRecordset rs = Query("SELECT setting_value FROM es_sys_setting WHERE setting_key = @k", new cESParams().Add("k", key));
        return rs == null ? null : rs.get_fieldsText(0, "");
    }

    /// <summary>Stores a setting key (on dba when given).</summary>
    protected bool SetValue(string key, string value, IDBAccessor dba)
    {
        cESParams p = new cESParams().Add("k", key).Add("v", value);
        int n = Execute("UPDATE es_sys_setting SET setting_value = @v WHERE setting_key = @k", p, dba);
        if (n == 0) n = Execute("INSERT INTO es_sys_setting (setting_key, setting_value) VALUES (@k, @v)", p, dba);
        return n > 0;
    }

    // Services area: the service settings as keys "Smtp.*", "Im.*", "ShareDoc.*", "Ai.*" and "OpInterval.<job>".

    /// <summary>The SMTP settings; null on failure.</summary>
    public ESSmtpSetting GetSmtp()
    {
        Dictionary<string, string> v = GetValues("Smtp.");
        if (v == null) return null;
        return new ESSmtpSetting
        {
            UseSmtp = Get(v, "Smtp.UseSmtp") == "1", SmtpServer = Get(v, "Smtp.Server"), SmtpPort = GetInt(v, "Smtp.Port"),
            SmtpAuth = GetInt(v, "Smtp.Auth"), UseSSL = Get(v, "Smtp.UseSSL") == "1", EmailAddress = Get(v, "Smtp.EmailAddress"),
            EmailAccount = Get(v, "Smtp.EmailAccount"), EmailPassword = Get(v, "Smtp.EmailPassword"), NickName = Get(v, "Smtp.NickName"),
            SmtpMaxNum = GetInt(v, "Smtp.MaxNum"),
        };
    }

    public bool SetSmtp(ESSmtpSetting s)
    {
        return SetValues("Smtp.UseSmtp", s.UseSmtp ? "1" : "0", "Smtp.Server", s.SmtpServer, "Smtp.Port", s.SmtpPort.ToString(),
            "Smtp.Auth", s.SmtpAuth.ToString(), "Smtp.UseSSL", s.UseSSL ? "1" : "0", "Smtp.EmailAddress", s.EmailAddress,
            "Smtp.EmailAccount", s.EmailAccount, "Smtp.EmailPassword", s.EmailPassword, "Smtp.NickName", s.NickName, "Smtp.MaxNum", s.SmtpMaxNum.ToString());
    }

    /// <summary>The IM service settings; null on failure.</summary>
    public ESImSetting GetIm()
    {
        Dictionary<string, string> v = GetValues("Im.");
        if (v == null) return null;
        return new ESImSetting
        {
            UseIm = Get(v, "Im.UseIm") == "1", ImConnIpPort = Get(v, "Im.ConnIpPort"), ImListenPort = GetInt(v, "Im.ListenPort"),
            EnableETalk = Get(v, "Im.EnableETalk") == "1", ImFileSend = Get(v, "Im.FileSend") == "1", ImScreenShot = Get(v, "Im.ScreenShot") == "1",
        };
    }

    public bool SetIm(ESImSetting s)
    {
        return SetValues("Im.UseIm", s.UseIm ? "1" : "0", "Im.ConnIpPort", s.ImConnIpPort, "Im.ListenPort", s.ImListenPort.ToString(),
            "Im.EnableETalk", s.EnableETalk ? "1" : "0", "Im.FileSend", s.ImFileSend ? "1" : "0", "Im.ScreenShot", s.ImScreenShot ? "1" : "0");
    }

    /// <summary>The shared-document service settings; null on failure.</summary>
    public ESShareDocSetting GetShareDocSetting()
    {
        Dictionary<string, string> v = GetValues("ShareDoc.");
        if (v == null) return null;
        return new ESShareDocSetting
        {
            UseShareDoc = Get(v, "ShareDoc.Use") == "1", ShareDocSvrIpPort = Get(v, "ShareDoc.IpPort"), ShareDocSvrListenPort = GetInt(v, "ShareDoc.ListenPort"),
            ShareDocUseSSL = Get(v, "ShareDoc.UseSSL") == "1", ShareDocSvrSSLIpPort = Get(v, "ShareDoc.SSLIpPort"), ShareDocSvrSSLPort = GetInt(v, "ShareDoc.SSLPort"),
            ShareDocSvrSSLCertFile = Get(v, "ShareDoc.SSLCertFile"), ShareDocSvrSSLKeyFile = Get(v, "ShareDoc.SSLKeyFile"),
        };
    }

    public bool SetShareDoc(ESShareDocSetting s)
    {
        return SetValues("ShareDoc.Use", s.UseShareDoc ? "1" : "0", "ShareDoc.IpPort", s.ShareDocSvrIpPort, "ShareDoc.ListenPort", s.ShareDocSvrListenPort.ToString(),
            "ShareDoc.UseSSL", s.ShareDocUseSSL ? "1" : "0", "ShareDoc.SSLIpPort", s.ShareDocSvrSSLIpPort, "ShareDoc.SSLPort", s.ShareDocSvrSSLPort.ToString(),
            "ShareDoc.SSLCertFile", s.ShareDocSvrSSLCertFile, "ShareDoc.SSLKeyFile", s.ShareDocSvrSSLKeyFile);
    }

    /// <summary>The AI service settings; null on failure.</summary>
    public ESAiSetting GetAiSetting()
    {
        Dictionary<string, string> v = GetValues("Ai.");
        if (v == null) return null;
        return new ESAiSetting { UseAi = Get(v, "Ai.UseAi") == "1", AiListenPort = GetInt(v, "Ai.ListenPort") };
    }

    public bool SetAiSetting(ESAiSetting s)
    {
        return SetValues("Ai.UseAi", s.UseAi ? "1" : "0", "Ai.ListenPort", s.AiListenPort.ToString());
    }

    /// <summary>The interval in minutes of each periodic job (60 when not stored); null on failure.</summary>
    public Dictionary<CESEnum_SysOpInterval, int> GetSysOpInteval()
    {
        Dictionary<string, string> v = GetValues("OpInterval.");
        if (v == null) return null;
        Dictionary<CESEnum_SysOpInterval, int> d = new Dictionary<CESEnum_SysOpInterval, int>();
        foreach (CESEnum_SysOpInterval job in Enum.GetValues(typeof(CESEnum_SysOpInterval)))
        {
            int n;
            d[job] = int.TryParse(Get(v, "OpInterval." + (int)job), out n) ? n : 60;
        }
        return d;
    }

    /// <summary>Stores the minutes of each job, keyed by the job's number.</summary>
    public bool SaveSysOpInteval(Dictionary<int, int> intervals)
    {
        List<string> kv = new List<string>();
        foreach (KeyValuePair<int, int> i in intervals)
        {
            kv.Add("OpInterval." + i.Key);
            kv.Add(i.Value.ToString());
        }
        return SetValues(kv.ToArray());
    }

    /// <summary>The stored keys starting with prefix; null on failure.</summary>
    private Dictionary<string, string> GetValues(string prefix)
    {
        IESRecordset rs = Query("SELECT setting_key, setting_value FROM es_sys_setting WHERE setting_key LIKE @p", new cESParams().Add("p", prefix + "%"));
        if (rs == null) return null;
        Dictionary<string, string> v = new Dictionary<string, string>();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext()) v[rs.get_fieldsText(0, "")] = rs.get_fieldsText(1, "");
        return v;
    }

    private static string Get(Dictionary<string, string> v, string key)
    {
        string s;
        return v.TryGetValue(key, out s) ? s : "";
    }

    private static int GetInt(Dictionary<string, string> v, string key)
    {
        int n;
        return int.TryParse(Get(v, key), out n) ? n : 0;
    }

    /// <summary>Stores key, value, key, value... in one transaction.</summary>
    private bool SetValues(params string[] keyValues)
    {
        IDBAccessor dba = BeginTrans();
        if (dba == null) return false;
        bool ok = true;
        for (int i = 0; ok && i < keyValues.Length; i += 2) ok = SetValue(keyValues[i], keyValues[i + 1] ?? "", dba);
        return EndTrans(dba, ok);
    }

    /// <summary>Whether pwd is the system (administrator) password; with none set only an empty pwd passes. The second argument is not used (callers pass false).</summary>
    public bool CheckPwd(string pwd, bool isUserPassword = false)
    {
        string stored = GetValue("SysPwd");
        if (stored == null) return false;
        if (stored == PwdHash(pwd)) return true;
        SetErr(-1, "The password is wrong.");
        return false;
    }

    /// <summary>Replaces the system password when oldPwd is the current one (empty while none is set).</summary>
    public bool SetPwd(string oldPwd, string newPwd)
    {
        return CheckPwd(oldPwd) && SetValue("SysPwd", PwdHash(newPwd), null);
    }

    /// <summary>Sets a new system password without the old one; the reset key is the password of the database account this repository is connected with.</summary>
    public bool ForgotPwd(string resetKey, string newPwd)
    {
        if (ConnState == null || resetKey != ConnState.dbPwd)
        {
            SetErr(-1, "The reset key is wrong.");
            return false;
        }
        return SetValue("SysPwd", PwdHash(newPwd), null);
    }

    /// <summary>The system password is stored as its SM3 hash; an empty password as "" (none set).</summary>
    private static string PwdHash(string pwd)
    {
        return string.IsNullOrEmpty(pwd) ? "" : DBHelper.SM3_Str(pwd);
    }
}
