using CLDBCommon;

/// <summary>The temporary-delete protection, one row (id 1) of es_tmp_safe.</summary>
public class ESTmpSafeRepo : BOSet
{
    /// <summary>The stored protection; all off with no passwords when nothing is stored yet; null on failure.</summary>
    public ESTmpSafe GetOne()
    {
        IESRecordset rs = Query("SELECT del_tmp_need_pwd, del_tmp_data_need_pwd, del_app_need_pwd, allow_unprotect, del_pwd_type, del_pwd, pwd FROM es_tmp_safe WHERE id = 1");
        if (rs == null) return null;
        return new ESTmpSafe
        {
            DelTmpNeedPwd = rs.get_fieldsInt(0, 0) != 0,
            DelTmpDataNeedPwd = rs.get_fieldsInt(1, 0) != 0,
            DelAppNeedPwd = rs.get_fieldsInt(2, 0) != 0,
            AllowUnprotect = rs.get_fieldsInt(3, 0) != 0,
            DelPwdType = (CESEnum_PwdType)rs.get_fieldsInt(4, 0),
            DelPwd = rs.get_fieldsText(5, ""),
            Pwd = rs.get_fieldsText(6, "")
        };
    }

    /// <summary>Stores the protection; pwd is the dialog's other password pair and delPwd the delete password as given (PasswordSettingsDialog hashes it); the last flag is not used.</summary>
    public bool Save(bool delTmpNeedPwd, bool delTmpDataNeedPwd, bool delAppNeedPwd, bool allowUnprotect, string pwd, CESEnum_PwdType delPwdType, string delPwd, bool flag)
    {
        cESParams p = new cESParams().Add("t", delTmpNeedPwd ? 1 : 0).Add("d", delTmpDataNeedPwd ? 1 : 0).Add("a", delAppNeedPwd ? 1 : 0)
            .Add("u", allowUnprotect ? 1 : 0).Add("p", pwd).Add("k", delPwdType).Add("w", delPwd);
        int n = Execute("UPDATE es_tmp_safe SET del_tmp_need_pwd = @t, del_tmp_data_need_pwd = @d, del_app_need_pwd = @a, allow_unprotect = @u, pwd = @p, del_pwd_type = @k, del_pwd = @w WHERE id = 1", p);
        if (n == 0) n = Execute("INSERT INTO es_tmp_safe (id, del_tmp_need_pwd, del_tmp_data_need_pwd, del_app_need_pwd, allow_unprotect, pwd, del_pwd_type, del_pwd) VALUES (1, @t, @d, @a, @u, @p, @k, @w)", p);
        return n > 0;
    }
}
