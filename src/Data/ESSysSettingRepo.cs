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
        IDBAccessor dba = BeginTrans();
        if (dba == null) return false;
        bool ok = SetValue("MaintainUser", setting.MaintainUser ? "1" : "0", dba)
            && SetValue("ConsolidatedAccount", setting.ConsolidatedAccount ? "1" : "0", dba)
            && SetValue("IpList", setting.IpList ?? "", dba);
        if (!ok)
        {
            dba.RollbackTrans();
            return false;
        }
        if (!dba.CommitTrans())
        {
            SetErr(dba.ErrNumber, dba.ErrDescription);
            return false;
        }
        return true;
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
