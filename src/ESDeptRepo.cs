using System;
using System.Collections.Generic;
using System.Linq;
using CLDBCommon;

/// <summary>Departments (es_dept) and their links to applications (es_dept_app), in the connected database. The Global methods work in the system database, where the global directory is kept.</summary>
public class ESDeptRepo : BOSet
{
    internal const string SelectSql = "SELECT id, dept_no, name, super_id, ord_num, is_org, is_outer FROM es_dept ORDER BY ord_num, id";

    /// <summary>The department last saved, as read back.</summary>
    public ESDept MyObj { get; private set; }

    /// <summary>superId -1: every department, parents before children and siblings by OrdNum; otherwise the children of that department. appIds (comma-separated) keeps the departments linked to those applications. null on failure.</summary>
    public ESDepts GetList(int superId, string appIds)
    {
        ESDepts all = ReadAll(null);
        if (all == null) return null;
        List<int> linked = null;
        if (!string.IsNullOrEmpty(appIds))
        {
            IESRecordset rs = Query("SELECT dept_id FROM es_dept_app WHERE app_id IN (" + IdList(appIds) + ")");
            if (rs == null) return null;
            linked = new List<int>();
            for (rs.MoveFirst(); !rs.eof; rs.MoveNext()) linked.Add(rs.get_fieldsInt(0, 0));
        }
        ESDepts list = new ESDepts();
        list.AddRange(all.Where(d => (superId == -1 || d.SuperId == superId) && (linked == null || linked.Contains(d.Id))));
        return list;
    }

    /// <summary>The departments of the comma-separated ids with all their sub-departments; every department when deptIds is empty. null on failure.</summary>
    public ESDepts GetList(string deptIds)
    {
        ESDepts all = ReadAll(null);
        if (all == null || string.IsNullOrEmpty(deptIds)) return all;
        ESDepts list = new ESDepts();
        list.AddRange(all.Where(d => Subtree(all, deptIds).Contains(d.Id)));
        return list;
    }

    /// <summary>The department with this id; null (with the error set) when it cannot be read.</summary>
    public ESDept GetOne(int id, bool reLoad)
    {
        return Find(ReadAll(null), id);
    }

    /// <summary>False, with the clashing value in message, when another department has the same number, or a sibling the same name.</summary>
    public bool CheckUnique(ESDept dept, ref string message)
    {
        IESRecordset rs = Query("SELECT dept_no, name FROM es_dept WHERE id <> @id AND (dept_no = @no OR (super_id = @sup AND name = @name))",
            new cESParams().Add("id", dept.Id).Add("no", dept.No).Add("sup", dept.SuperId).Add("name", dept.Name));
        if (rs == null) return false;
        if (rs.rowCount == 0) return true;
        message = rs.get_fieldsText(0, "") == dept.No ? dept.No : dept.Name;
        return false;
    }

    /// <summary>Adds (Id 0; the new id is set on dept) or updates a department, on dba when given. A new department with no OrdNum goes after its siblings. MyObj gets the saved department.</summary>
    public bool Save(ESDept dept, IDBAccessor dba, ESAddPropSettings settings)
    {
        cESParams p = new cESParams().Add("id", dept.Id).Add("no", dept.No).Add("name", dept.Name).Add("sup", dept.SuperId)
            .Add("ord", dept.OrdNum).Add("org", dept.IsOrg ? 1 : 0);
        if (dept.Id == 0)
        {
            if (Execute("INSERT INTO es_dept (dept_no, name, super_id, ord_num, is_org) SELECT @no, @name, @sup, "
                + "CASE WHEN @ord > 0 THEN @ord ELSE COALESCE(MAX(ord_num), 0) + 1 END, @org FROM es_dept WHERE super_id = @sup", p, dba) < 0) return false;
            dept.Id = (int)(dba ?? Dba).LastInsertId;
        }
        else if (Execute("UPDATE es_dept SET dept_no = @no, name = @name, super_id = @sup, ord_num = @ord, is_org = @org WHERE id = @id", p, dba) < 0) return false;
        MyObj = Find(ReadAll(dba), dept.Id);
        return MyObj != null;
    }

    /// <summary>Deletes the department with this number from the system database (on dba when given); its sub-departments and users are left as they are.</summary>
    public bool DeleteGlobalDept(string deptNo, IDBAccessor dba)
    {
        return Execute("DELETE FROM es_dept WHERE dept_no = @no", new cESParams().Add("no", deptNo), dba ?? SysDba()) >= 0;
    }

    /// <summary>Ids of the departments linked to an application; null on failure.</summary>
    public List<int> GetDeptAppList(int appId)
    {
        IESRecordset rs = Query("SELECT dept_id FROM es_dept_app WHERE app_id = @app ORDER BY dept_id", new cESParams().Add("app", appId));
        if (rs == null) return null;
        List<int> ids = new List<int>();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext()) ids.Add(rs.get_fieldsInt(0, 0));
        return ids;
    }

    /// <summary>Links a department to an application.</summary>
    public bool SaveDeptApp(int deptId, int appId)
    {
        cESParams p = new cESParams().Add("dept", deptId).Add("app", appId);
        return Execute("DELETE FROM es_dept_app WHERE dept_id = @dept AND app_id = @app", p) >= 0
            && Execute("INSERT INTO es_dept_app (dept_id, app_id) VALUES (@dept, @app)", p) > 0;
    }

    /// <summary>Removes every department link of an application.</summary>
    public bool DelDeptApp(int appId)
    {
        return Execute("DELETE FROM es_dept_app WHERE app_id = @app", new cESParams().Add("app", appId)) >= 0;
    }

    /// <summary>Copies the department (and its users) into the databases of the applications linked to it.</summary>
    public void SyncGlobalDept(ESDept dept, int oldSuperId, string oldName, string oldPath, bool isNew)
    {
        List<string> dbs = LinkedDbs(dept.Id);
        if (dbs != null) foreach (string db in dbs) if (!CopyToDb(db, dept.Id.ToString())) return;
    }

    /// <summary>Deletes the department from the databases of the applications linked to it, then its links.</summary>
    public void SyncGlobalDeptDel(ESDept dept)
    {
        List<string> dbs = LinkedDbs(dept.Id);
        if (dbs == null) return;
        cESParams p = new cESParams().Add("id", dept.Id);
        foreach (string db in dbs) if (Execute("DELETE FROM " + Db(db) + "es_dept WHERE id = @id", p, SysDba()) < 0) return;
        Execute("DELETE FROM es_dept_app WHERE dept_id = @id", p, SysDba());
    }

    /// <summary>Copies the departments of the comma-separated ids (every department when empty) and their users from the system database into the database db (same tables), replacing rows with the same id.</summary>
    public bool SyncGlobalDeptAndUser(string deptIds, string database)
    {
        return CopyToDb(database, deptIds);
    }

    /// <summary>Copies departments and users from the system database into db; see SyncGlobalDeptAndUser.</summary>
    internal bool CopyToDb(string db, string deptIds)
    {
        if (string.IsNullOrEmpty(db) || (ConnState != null && db == ConnState.sysDb)) return true;
        IDBAccessor sys = SysDba();
        string target = Db(db);
        string deptWhere = string.IsNullOrEmpty(deptIds) ? "" : " WHERE id IN (" + IdList(deptIds) + ")";
        string userWhere = string.IsNullOrEmpty(deptIds) ? "" : " WHERE dept_id IN (" + IdList(deptIds) + ")";
        return Execute("REPLACE INTO " + target + "es_dept SELECT * FROM es_dept" + deptWhere, null, sys) >= 0
            && Execute("REPLACE INTO " + target + "es_user SELECT * FROM es_user" + userWhere, null, sys) >= 0;
    }

    /// <summary>Databases of the applications linked to any of the departments; null on failure.</summary>
    internal List<string> LinkedDbs(params int[] deptIds)
    {
        ESApplicationRepo apps = new ESApplicationRepo();
        apps.Connect(ConnState, ConnState == null ? "" : ConnState.sysDb);
        cESApplications all = apps.GetAll();
        if (all == null)
        {
            SetErr(apps.ErrNumber, apps.ErrDescription);
            return null;
        }
        IESRecordset rs = Query("SELECT DISTINCT app_id FROM es_dept_app WHERE dept_id IN (" + string.Join(",", deptIds) + ")", null, SysDba());
        if (rs == null) return null;
        List<int> ids = new List<int>();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext()) ids.Add(rs.get_fieldsInt(0, 0));
        return all.Where(a => ids.Contains(a.AppId) && a.Db != "").Select(a => a.Db).Distinct().ToList();
    }

    /// <summary>The database name quoted for a qualified table name ("`db`.").</summary>
    internal static string Db(string db)
    {
        return "`" + db.Replace("`", "``") + "`.";
    }

    /// <summary>Every department in tree order with SuperNo, FullName and SuperFullName filled; null on failure.</summary>
    private ESDepts ReadAll(IDBAccessor dba)
    {
        IESRecordset rs = Query(SelectSql, null, dba);
        return rs == null ? null : Tree(rs);
    }

    /// <summary>The departments of a recordset of SelectSql, parents before children, with the fields worked out from the tree.</summary>
    internal static ESDepts Tree(IESRecordset rs)
    {
        List<ESDept> rows = new List<ESDept>();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            rows.Add(new ESDept
            {
                Id = rs.get_fieldsInt("id", 0), No = rs.get_fieldsText("dept_no", ""), Name = rs.get_fieldsText("name", ""),
                SuperId = rs.get_fieldsInt("super_id", 0), OrdNum = rs.get_fieldsInt("ord_num", 0),
                IsOrg = rs.get_fieldsInt("is_org", 0) != 0, IsOuter = rs.get_fieldsInt("is_outer", 0) != 0,
            });
        }
        ESDepts tree = new ESDepts();
        foreach (ESDept top in rows.Where(d => !rows.Any(s => s.Id == d.SuperId && s.Id != d.Id))) Add(tree, rows, top, null);
        return tree;
    }

    private static void Add(ESDepts tree, List<ESDept> rows, ESDept dept, ESDept super)
    {
        if (tree.Contains(dept)) return;
        dept.SuperNo = super == null ? "" : super.No;
        dept.SuperFullName = super == null ? "" : super.FullName;
        dept.FullName = super == null || super.No == "0" ? dept.Name : super.FullName + "-" + dept.Name;
        tree.Add(dept);
        foreach (ESDept child in rows.Where(d => d.SuperId == dept.Id && d != dept)) Add(tree, rows, child, dept);
    }

    /// <summary>Ids of the departments of the comma-separated ids and of all their sub-departments.</summary>
    internal static List<int> Subtree(ESDepts all, string deptIds)
    {
        List<int> ids = IdList(deptIds).Split(',').Select(int.Parse).ToList();
        foreach (ESDept d in all) if (!ids.Contains(d.Id) && ids.Contains(d.SuperId)) ids.Add(d.Id);
        return ids;
    }

    /// <summary>The comma-separated whole numbers of the text, for an IN list ("0" when there are none).</summary>
    internal static string IdList(string ids)
    {
        List<int> list = new List<int>();
        foreach (string s in (ids ?? "").Split(','))
        {
            int n;
            if (int.TryParse(s.Trim(), out n)) list.Add(n);
        }
        return list.Count == 0 ? "0" : string.Join(",", list);
    }

    private ESDept Find(ESDepts all, int id)
    {
        if (all == null) return null;
        ESDept d = all.Find(x => x.Id == id);
        if (d == null) SetErr(-1, "no department " + id);
        return d;
    }
}
