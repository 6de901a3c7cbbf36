using CLDBCommon;

/// <summary>Settings of the SMS service (table es_sms_setting, one row).</summary>
public class ESSmsSettingRepo : BOSet
{
    /// <summary>The settings (defaults when none are stored); null on failure.</summary>
    public cESSmsSetting GetOne()
    {
        IESRecordset rs = Query("SELECT if_use FROM es_sms_setting WHERE id = 1");
        if (rs == null) return null;
        return new cESSmsSetting { IfUse = rs.get_fieldsInt(0, 0) != 0 };
    }

    public bool Save(cESSmsSetting setting)
    {
        cESParams p = new cESParams().Add("u", setting.IfUse ? 1 : 0);
        int n = Execute("UPDATE es_sms_setting SET if_use = @u WHERE id = 1", p);
        if (n == 0) n = Execute("INSERT INTO es_sms_setting (id, if_use) VALUES (1, @u)", p);
        return n > 0;
    }
}
