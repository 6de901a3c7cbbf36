using System.Collections.Generic;
using System.Linq;
using CLDBCommon;

/// <summary>Users (es_user) in the connected database. The Global methods work in the system database, where the global directory is kept. Passwords are stored as their SM3 hash and never read back.</summary>
public class ESUserRepo : BOSet
{
    private const string Columns = "id, dept_id, login, name, disp_name, first_name, last_name, email, mobile_phone, wx_account, wx_user_id, ding_user_id, fs_user_id, "
        + "ip_list, mac_list, acc_state, pwd_no_change, syn_login, exit_on_new_login, no_agent, sms_verify, email_verify, link_id, role_names, u_type";

    /// <summary>The user with this id; null (with the error set) when it cannot be read.</summary>
    public ESUser GetOne(int id, IDBAccessor dba, bool setPri, bool setAuth, bool setDept, bool app, ESAddPropSettings settings)
    {
        return One(Read("WHERE id = @k", new cESParams().Add("k", id), dba), id.ToString());
    }

    /// <summary>The user with this key (keyName Login: the login name); null (with the error set) when it cannot be read.</summary>
    public ESUser GetOne(string key, CESEnum_KeyName keyName, IDBAccessor dba, bool setPri, bool setAuth, bool setDept, bool app, string extra)
    {
        return One(Read("WHERE login = @k", new cESParams().Add("k", key), dba), key);
    }

    /// <summary>The users of the comma-separated deptIds (with their sub-departments when withSubDepts) and of the comma-separated userIds; an empty list means no limit. The other arguments are not used. null on failure.</summary>
    public ESUsers GetList(string where, int deptId, int linkId, string deptIds, bool withSubDepts, string userIds, bool b7, int i8, bool b9, bool b10, bool b11)
    {
        ESDepts depts = Depts();
        if (depts == null) return null;
        return Read(Filter(depts, deptIds, withSubDepts, userIds, ""), null, null, depts);
    }

    /// <summary>Every user; null on failure.</summary>
    public ESUsers GetAll()
    {
        return Read("", null, null);
    }

    /// <summary>One page (pageIndex from 1) of the users of the comma-separated deptIds (with their sub-departments when withSubDepts; all users when empty), with the columns id, name, disp_name, login, dept_id, dept_name, dept_no, mobile_phone, email, acc_state; total gets the number of those users. The other arguments are not used. null on failure.</summary>
    public IESRecordset GetRs(string deptIds, string where, ref int total, ref string text1, ref string text2, int pageSize, int pageIndex, string text3, int orderType, bool ifPage, bool withSubDepts)
    {
        ESDepts depts = Depts();
        if (depts == null) return null;
        string filter = Filter(depts, deptIds, withSubDepts, "", "u.");
        IESRecordset count = Query("SELECT COUNT(*) FROM es_user u " + filter);
        if (count == null) return null;
        total = count.get_fieldsInt(0, 0);
        return Query(PageSql("SELECT u.id, u.name, u.disp_name, u.login, u.dept_id, d.name AS dept_name, d.dept_no, u.mobile_phone, u.email, u.acc_state "
            + "FROM es_user u LEFT JOIN es_dept d ON d.id = u.dept_id " + filter + " ORDER BY u.id", pageSize, pageIndex));
    }

    /// <summary>The users of the comma-separated deptIds (with their sub-departments when withSubDepts; all when empty) with the columns name, dept_name, dept_no, id, acc_state (ESUserQc names). The other arguments are not used. null on failure.</summary>
    public IESRecordset GetUserLists(int deptId, string deptIds, string text, bool withSubDepts, bool flag)
    {
        ESDepts depts = Depts();
        if (depts == null) return null;
        return Query("SELECT u.name, d.name AS dept_name, d.dept_no, u.id, u.acc_state FROM es_user u LEFT JOIN es_dept d ON d.id = u.dept_id "
            + Filter(depts, deptIds, withSubDepts, "", "u.") + " ORDER BY u.id");
    }

    /// <summary>False, with the clashing value in message, when another user has the same login or name.</summary>
    public bool CheckUnique(ESUser user, ref string message)
    {
        IESRecordset rs = Query("SELECT login FROM es_user WHERE id <> @id AND (login = @login OR name = @name)",
            new cESParams().Add("id", user.Id).Add("login", user.Login).Add("name", user.Name));
        if (rs == null) return false;
        if (rs.rowCount == 0) return true;
        message = rs.get_fieldsText(0, "") == user.Login ? user.Login : user.Name;
        return false;
    }

    /// <summary>Adds (Id 0; the new id is set on user) or updates a user in the system database, on dba when given. The password changes only when Pwd is set.</summary>
    public bool SaveGlobalUser(ref ESUser user, IDBAccessor dba, bool flag1, bool flag2)
    {
        dba = dba ?? SysDba();
        cESParams p = new cESParams().Add("id", user.Id).Add("dept_id", user.DeptId).Add("login", user.Login).Add("name", user.Name)
            .Add("disp_name", user.DispName).Add("first_name", user.FirstName).Add("last_name", user.LastName).Add("email", user.Email)
            .Add("mobile_phone", user.MobilePhone).Add("wx_account", user.WxAccount).Add("wx_user_id", user.WxUserId)
            .Add("ding_user_id", user.DingUserId).Add("fs_user_id", user.FsUserId).Add("ip_list", user.IpList).Add("mac_list", user.MacList)
            .Add("acc_state", user.AccState).Add("pwd_no_change", user.PwdNoChange).Add("syn_login", user.SynLogin)
            .Add("exit_on_new_login", user.ExitOnNewLogin).Add("no_agent", user.NoAgent).Add("sms_verify", user.SmsVerify)
            .Add("email_verify", user.EmailVerify).Add("u_type", user.UType)
            .Add("pwd", user.Pwd == null ? "" : DBHelper.SM3_Str(user.Pwd)).Add("set_pwd", user.Pwd == null ? 0 : 1);
        string[] cols = Columns.Split(',').Select(c => c.Trim()).Except(new[] { "id", "link_id", "role_names" }).ToArray();
        if (user.Id == 0)
        {
            if (Execute("INSERT INTO es_user (" + string.Join(", ", cols) + ", pass_word) VALUES (@" + string.Join(", @", cols) + ", @pwd)", p, dba) < 0) return false;
            user.Id = (int)dba.LastInsertId;
            return true;
        }
        return Execute("UPDATE es_user SET " + string.Join(", ", cols.Select(c => c + " = @" + c))
            + ", pass_word = CASE WHEN @set_pwd = 1 THEN @pwd ELSE pass_word END WHERE id = @id", p, dba) >= 0;
    }

    /// <summary>Deletes a user from the system database.</summary>
    public bool DeleteGlobalUser(int id)
    {
        return Execute("DELETE FROM es_user WHERE id = @id", new cESParams().Add("id", id), SysDba()) >= 0;
    }

    /// <summary>Copies the user into the databases of the applications linked to its department, and deletes it from those linked only to oldDeptId; nothing for no user.</summary>
    public void SyncGlobalUserToApp(ESUser user, int oldDeptId, bool isNew)
    {
        if (user == null) return;
        ESDeptRepo r = DeptRepo();
        List<string> now = r.LinkedDbs(user.DeptId);
        List<string> before = r.LinkedDbs(oldDeptId);
        if (now == null || before == null)
        {
            SetErr(r.ErrNumber, r.ErrDescription);
            return;
        }
        cESParams p = new cESParams().Add("id", user.Id);
        foreach (string db in now) if (Execute("REPLACE INTO " + ESDeptRepo.Db(db) + "es_user SELECT * FROM es_user WHERE id = @id", p, SysDba()) < 0) return;
        foreach (string db in before.Except(now)) if (Execute("DELETE FROM " + ESDeptRepo.Db(db) + "es_user WHERE id = @id", p, SysDba()) < 0) return;
    }

    /// <summary>Deletes the user from the databases of the applications linked to its department.</summary>
    public void SyncGlobalUserDel(ESUser user)
    {
        ESDeptRepo r = DeptRepo();
        List<string> dbs = r.LinkedDbs(user.DeptId);
        if (dbs == null)
        {
            SetErr(r.ErrNumber, r.ErrDescription);
            return;
        }
        foreach (string db in dbs) if (Execute("DELETE FROM " + ESDeptRepo.Db(db) + "es_user WHERE id = @id", new cESParams().Add("id", user.Id), SysDba()) < 0) return;
    }

    /// <summary>Saves every user (see SaveGlobalUser) in one transaction of the system database; nothing is saved (and no id set) when one fails.</summary>
    public bool ImportGlobalUsers(ESUsers users)
    {
        IDBAccessor dba = SysDba();
        if (!dba.BeginTrans())
        {
            SetErr(dba.ErrNumber, dba.ErrDescription);
            return false;
        }
        List<int> ids = users.ConvertAll(u => u.Id);
        bool ok = true;
        foreach (ESUser one in users)
        {
            if (!ok) break;
            ESUser u = one;
            ok = SaveGlobalUser(ref u, dba, false, false);
        }
        if (!ok) for (int i = 0; i < ids.Count; i++) users[i].Id = ids[i];
        return EndTrans(dba, ok);
    }

    /// <summary>Copies every department and user of the system database into the database db.</summary>
    public bool SynchronousUserToThisdb(string db)
    {
        return Copy(db);
    }

    /// <summary>Copies every department and user of the system database into the database db (empty: the connected database).</summary>
    public bool SynchronousUserToOtherdb(string db)
    {
        return Copy(string.IsNullOrEmpty(db) ? (ConnDb != "" ? ConnDb : ConnState == null ? "" : ConnState.db) : db);
    }

    private bool Copy(string db)
    {
        ESDeptRepo r = DeptRepo();
        bool ok = r.CopyToDb(db, "");
        SetErr(r.ErrNumber, r.ErrDescription);
        return ok;
    }

    /// <summary>A department repository on the same connection.</summary>
    private ESDeptRepo DeptRepo()
    {
        ESDeptRepo r = new ESDeptRepo();
        r.Connect(ConnState, ConnDb);
        return r;
    }

    private ESDepts Depts(IDBAccessor dba = null)
    {
        IESRecordset rs = Query(ESDeptRepo.SelectSql, null, dba);
        return rs == null ? null : ESDeptRepo.Tree(rs);
    }

    /// <summary>A WHERE clause (or "") for users of the departments and user ids; prefix qualifies the columns.</summary>
    private static string Filter(ESDepts depts, string deptIds, bool withSubDepts, string userIds, string prefix)
    {
        List<string> w = new List<string>();
        if (!string.IsNullOrEmpty(deptIds))
            w.Add(prefix + "dept_id IN (" + (withSubDepts ? string.Join(",", ESDeptRepo.Subtree(depts, deptIds)) : ESDeptRepo.IdList(deptIds)) + ")");
        if (!string.IsNullOrEmpty(userIds)) w.Add(prefix + "id IN (" + ESDeptRepo.IdList(userIds) + ")");
        return w.Count == 0 ? "" : "WHERE " + string.Join(" AND ", w);
    }

    private ESUsers Read(string where, cESParams p, IDBAccessor dba, ESDepts depts = null)
    {
        depts = depts ?? Depts(dba);
        if (depts == null) return null;
        IESRecordset rs = Query("SELECT " + Columns + " FROM es_user " + where + " ORDER BY id", p, dba);
        if (rs == null) return null;
        ESUsers users = new ESUsers();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            ESUser u = new ESUser
            {
                Id = rs.get_fieldsInt("id", 0), DeptId = rs.get_fieldsInt("dept_id", 0), Login = rs.get_fieldsText("login", ""),
                Name = rs.get_fieldsText("name", ""), DispName = rs.get_fieldsText("disp_name", ""), FirstName = rs.get_fieldsText("first_name", ""),
                LastName = rs.get_fieldsText("last_name", ""), Email = rs.get_fieldsText("email", ""), MobilePhone = rs.get_fieldsText("mobile_phone", ""),
                WxAccount = rs.get_fieldsText("wx_account", ""), WxUserId = rs.get_fieldsText("wx_user_id", ""), DingUserId = rs.get_fieldsText("ding_user_id", ""),
                FsUserId = rs.get_fieldsText("fs_user_id", ""), IpList = rs.get_fieldsText("ip_list", ""), MacList = rs.get_fieldsText("mac_list", ""),
                AccState = rs.get_fieldsInt("acc_state", 0), PwdNoChange = rs.get_fieldsInt("pwd_no_change", 0) != 0, SynLogin = rs.get_fieldsInt("syn_login", 0) != 0,
                ExitOnNewLogin = rs.get_fieldsInt("exit_on_new_login", 0) != 0, NoAgent = rs.get_fieldsInt("no_agent", 0) != 0,
                SmsVerify = rs.get_fieldsInt("sms_verify", 0) != 0, EmailVerify = rs.get_fieldsInt("email_verify", 0) != 0,
                LinkId = rs.get_fieldsInt("link_id", 0), RoleNames = rs.get_fieldsText("role_names", ""), UType = (CESEnum_UserType)rs.get_fieldsInt("u_type", 0),
            };
            ESDept d = depts.Find(x => x.Id == u.DeptId);
            if (d != null)
            {
                u.DeptNo = d.No;
                u.DeptName = d.Name;
                u.DeptFullName = d.FullName;
            }
            users.Add(u);
        }
        return users;
    }

    private ESUser One(ESUsers users, string key)
    {
        if (users == null) return null;
        if (users.Count > 0) return users[0];
        SetErr(-1, "no user " + key);
        return null;
    }
}
