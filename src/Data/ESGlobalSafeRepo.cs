/*
 * Reads and writes the two single-row security policies: the account policy in es_login_rule and
 * the access policy in es_acl_rule, both kept at id 1. Each Get method runs one SELECT, returns
 * null when Query gives null, and otherwise maps columns by position onto a new rule object,
 * turning 0/non-zero integers into booleans. Each Set method binds the same parameters once, tries
 * an UPDATE of row 1 and, only when that changes no row, INSERTs row 1. A Set therefore also
 * creates the row on first use.
 */
using CLDBCommon;

/// <summary>The account policy (one row of es_login_rule) and the access policy (one row of es_acl_rule).</summary>
public class ESGlobalSafeRepo : BOSet
{
    /// <summary>The stored account policy; all rules off when nothing is stored yet; null on failure.</summary>
    public CESType_LoginRule GetLoginRule()
    {
        // The column order here fixes the indexes read below, so a new field must go into this
        // SELECT, the initializer, both Set statements and the parameter chain, all in the same
        // position.
        IESRecordset rs = Query("SELECT err_times_allowed, awake_automatically, sleep_minutes, awake_manually, pwd_min_len, pwd_max_day, pwd_case_mixed, pwd_num_char_mixed, pwd_has_special_char, reset_pwd_by_sms, pwd_cycle, chg_pwd_at_fst_login, pwd_exp_not_login FROM es_login_rule WHERE id = 1");
        if (rs == null) return null;
        // No row check is made; with nothing stored, the 0 defaults turn every rule off, as the
        // summary states.
        return new CESType_LoginRule
        {
            ErrTimesAllowed = rs.get_fieldsInt(0, 0),
            AwakeAutomatically = rs.get_fieldsInt(1, 0) != 0,
            SleepMinutes = rs.get_fieldsInt(2, 0),
            AwakeManually = rs.get_fieldsInt(3, 0) != 0,
            PwdMinLen = rs.get_fieldsInt(4, 0),
            PwdMaxDay = rs.get_fieldsInt(5, 0),
            PwdCaseMixed = rs.get_fieldsInt(6, 0) != 0,
            PwdNumCharMixed = rs.get_fieldsInt(7, 0) != 0,
            PwdHasSpecialChar = rs.get_fieldsInt(8, 0) != 0,
            ResetPwdBySMS = rs.get_fieldsInt(9, 0) != 0,
            PwdCycle = rs.get_fieldsInt(10, 0),
            ChgPwdAtFstLogin = rs.get_fieldsInt(11, 0) != 0,
            PwdExpNotLogin = rs.get_fieldsInt(12, 0) != 0
        };
    }

    public bool SetLoginRule(CESType_LoginRule r)
    {
        // Booleans are stored as 1 or 0, and GetLoginRule reads them back with != 0. The
        // single-letter names pair by position with the SET list, and the same p serves both
        // statements.
        cESParams p = new cESParams().Add("a", r.ErrTimesAllowed).Add("b", r.AwakeAutomatically ? 1 : 0).Add("c", r.SleepMinutes).Add("d", r.AwakeManually ? 1 : 0)
            .Add("e", r.PwdMinLen).Add("f", r.PwdMaxDay).Add("g", r.PwdCaseMixed ? 1 : 0).Add("h", r.PwdNumCharMixed ? 1 : 0).Add("i", r.PwdHasSpecialChar ? 1 : 0)
            .Add("j", r.ResetPwdBySMS ? 1 : 0).Add("k", r.PwdCycle).Add("l", r.ChgPwdAtFstLogin ? 1 : 0).Add("m", r.PwdExpNotLogin ? 1 : 0);
        // Returns the number of rows changed; 0 means row 1 does not exist yet.
        int n = Execute("UPDATE es_login_rule SET err_times_allowed = @a, awake_automatically = @b, sleep_minutes = @c, awake_manually = @d, pwd_min_len = @e, pwd_max_day = @f, pwd_case_mixed = @g, pwd_num_char_mixed = @h, pwd_has_special_char = @i, reset_pwd_by_sms = @j, pwd_cycle = @k, chg_pwd_at_fst_login = @l, pwd_exp_not_login = @m WHERE id = 1", p);
        // Runs only on exactly 0, so a negative result skips the insert and the method returns
        // false.
        if (n == 0) n = Execute("INSERT INTO es_login_rule (id, err_times_allowed, awake_automatically, sleep_minutes, awake_manually, pwd_min_len, pwd_max_day, pwd_case_mixed, pwd_num_char_mixed, pwd_has_special_char, reset_pwd_by_sms, pwd_cycle, chg_pwd_at_fst_login, pwd_exp_not_login) VALUES (1, @a, @b, @c, @d, @e, @f, @g, @h, @i, @j, @k, @l, @m)", p);
        return n > 0;
    }

    /// <summary>The stored access policy; the defaults of a new rule when nothing is stored yet; null on failure.</summary>
    public CESType_AclRule GetAclRule()
    {
        // The last three columns are text and default to "", while the rest are integers or 0/1
        // flags.
        IESRecordset rs = Query("SELECT rw_scope, rw_dept_set, rw_role_set, rw_has_design_auth, dgn_scope, dgn_dept_set, exclude_admin, design_all_user_ids, design_all_view_user_ids, design_all_api_user_ids FROM es_acl_rule WHERE id = 1");
        if (rs == null) return null;
        return new CESType_AclRule
        {
            RWScope = rs.get_fieldsInt(0, 0),
            RWDeptSet = rs.get_fieldsInt(1, 0),
            RWRoleSet = rs.get_fieldsInt(2, 0),
            RWHasDesignAuth = rs.get_fieldsInt(3, 0) != 0,
            DgnScope = rs.get_fieldsInt(4, 0),
            DgnDeptSet = rs.get_fieldsInt(5, 0),
            ExcludeAdmin = rs.get_fieldsInt(6, 0) != 0,
            DesignAllUserIds = rs.get_fieldsText(7, ""),
            DesignAllViewUserIds = rs.get_fieldsText(8, ""),
            DesignAllApiUserIds = rs.get_fieldsText(9, "")
        };
    }

    public bool SetAclRule(CESType_AclRule r)
    {
        // h, i and j pass the id lists as they are; unlike ESHomeRepo, there is no ?? "" here.
        cESParams p = new cESParams().Add("a", r.RWScope).Add("b", r.RWDeptSet).Add("c", r.RWRoleSet).Add("d", r.RWHasDesignAuth ? 1 : 0).Add("e", r.DgnScope)
            .Add("f", r.DgnDeptSet).Add("g", r.ExcludeAdmin ? 1 : 0).Add("h", r.DesignAllUserIds).Add("i", r.DesignAllViewUserIds).Add("j", r.DesignAllApiUserIds);
        int n = Execute("UPDATE es_acl_rule SET rw_scope = @a, rw_dept_set = @b, rw_role_set = @c, rw_has_design_auth = @d, dgn_scope = @e, dgn_dept_set = @f, exclude_admin = @g, design_all_user_ids = @h, design_all_view_user_ids = @i, design_all_api_user_ids = @j WHERE id = 1", p);
        // Same upsert as SetLoginRule: row 1 is inserted only when the UPDATE matched nothing.
        if (n == 0) n = Execute("INSERT INTO es_acl_rule (id, rw_scope, rw_dept_set, rw_role_set, rw_has_design_auth, dgn_scope, dgn_dept_set, exclude_admin, design_all_user_ids, design_all_view_user_ids, design_all_api_user_ids) VALUES (1, @a, @b, @c, @d, @e, @f, @g, @h, @i, @j)", p);
        return n > 0;
    }
}
