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
}
