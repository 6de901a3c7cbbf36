using System;
using System.Collections.Generic;
using System.IO;
using CLDBCommon;

/// <summary>The applications (es_application in the system database). An application's own database holds the tables of the system database, created empty.</summary>
public class ESApplicationRepo : BOSet
{
    private const string Cols = "SELECT a.app_id, a.app_name, a.alias, a.db, a.db_path, a.max_un, a.multi_pwd, a.cre_time, COALESCE(s.sync_role, @none) FROM es_application a "
        + "LEFT JOIN es_sync_setting s ON s.db = a.db AND s.use_sync = 1";

    public cESApplications GetAll()
    {
        return Read(Cols + " ORDER BY a.app_id", new cESParams());
    }

    /// <summary>The applications whose ids appIds lists ("1,3"); all of them for any other text ("", "All").</summary>
    public cESApplications GetList(string appIds)
    {
        List<string> names = new List<string>();
        cESParams p = new cESParams();
        int id;
        foreach (string s in (appIds ?? "").Split(','))
        {
            if (!int.TryParse(s.Trim(), out id)) return GetAll();
            p.Add("i" + names.Count, id);
            names.Add("@i" + names.Count);
        }
        return Read(Cols + " WHERE a.app_id IN (" + string.Join(",", names) + ") ORDER BY a.app_id", p);
    }

    /// <summary>One application; its stored icon is written to a file whose path goes into Icon. Null (and an error) when it does not exist.</summary>
    public cESApplication GetOne(int appId)
    {
        cESApplications list = Read(Cols + " WHERE a.app_id = @id", new cESParams().Add("id", appId));
        if (list == null) return null;
        if (list.Count == 0)
        {
            SetErr(-1, "The application " + appId + " does not exist.");
            return null;
        }
        IESRecordset rs = Query("SELECT icon FROM es_application WHERE app_id = @id", new cESParams().Add("id", appId));
        if (rs == null) return null;
        byte[] icon = rs.get_fields(0, null) as byte[];
        if (icon == null) return list[0];
        try
        {
            string path = Path.Combine(Path.GetTempPath(), "esapp_icon_" + appId);
            File.WriteAllBytes(path, icon);
            list[0].Icon = path;
        }
        catch (Exception ex)
        {
            return Fail<cESApplication>(ex, null);
        }
        return list[0];
    }

    /// <summary>Adds the application; createDb: its database app.Db is created first (else it must exist: see CreateWithDB). Sets app.AppId.</summary>
    public bool Create(cESApplication app, bool createDb)
    {
        if (createDb && Execute("CREATE DATABASE " + Name(app.Db) + " CHARACTER SET utf8mb4") < 0) return false;
        if (!CopyTables(app.Db) || !Insert(app))
        {
            if (createDb) Undo("DROP DATABASE " + Name(app.Db));
            return false;
        }
        return true;
    }

    /// <summary>Adds the application over the existing database app.Db, adding the tables it lacks. Sets app.AppId.</summary>
    public bool CreateWithDB(cESApplication app)
    {
        return CopyTables(app.Db) && Insert(app);
    }

    /// <summary>Saves names, database, path, shared password and, when app.Icon names a file, the icon.</summary>
    public bool Update(cESApplication app)
    {
        byte[] icon;
        if (!ReadIcon(app, out icon)) return false;
        cESParams p = Params(app).Add("id", app.AppId).Add("icon", (object)icon ?? DBNull.Value);
        int n = Execute("UPDATE es_application SET app_name = @name, alias = @alias, db = @db, db_path = @path, multi_pwd = @multi, icon = COALESCE(@icon, icon) WHERE app_id = @id", p);
        if (n == 0) SetErr(-1, "The application " + app.AppId + " does not exist.");
        return n > 0;
    }

    /// <summary>Removes the application's record (its database stays); writeLog is not used: the callers log the deletion themselves.</summary>
    public bool Delete(int appId, bool writeLog)
    {
        int n = Execute("DELETE FROM es_application WHERE app_id = @id", new cESParams().Add("id", appId));
        if (n == 0) SetErr(-1, "The application " + appId + " does not exist.");
        return n > 0;
    }

    /// <summary>False (message also in ErrDescription) when another application has the same name or database.</summary>
    public bool CheckUnique(ref string message, cESApplication app)
    {
        IESRecordset rs = Query("SELECT app_name, db FROM es_application WHERE app_id <> @id AND (app_name = @name OR db = @db)",
            new cESParams().Add("id", app.AppId).Add("name", app.AppName).Add("db", app.Db));
        if (rs == null) return false;
        if (rs.rowCount == 0) return true;
        message = rs.get_fieldsText(0, "") == app.AppName ? "An application named " + app.AppName + " already exists." : "The database " + app.Db + " already belongs to an application.";
        SetErr(-1, message);
        return false;
    }

    /// <summary>Saves MaxUn of each application.</summary>
    public bool SetAppMaxUn(cESApplications apps)
    {
        IDBAccessor dba = BeginTrans();
        if (dba == null) return false;
        bool ok = true;
        foreach (cESApplication app in apps)
        {
            if (!ok) break;
            ok = Execute("UPDATE es_application SET max_un = @n WHERE app_id = @id", new cESParams().Add("n", app.MaxUn).Add("id", app.AppId), dba) >= 0;
        }
        return EndTrans(dba, ok);
    }

    /// <summary>The applications' databases joined by ","; null on failure.</summary>
    public string GetAllAppDb()
    {
        return Join("SELECT db FROM es_application ORDER BY app_id");
    }

    /// <summary>The applications' ids joined by ","; null on failure.</summary>
    public string GetAllAppIds()
    {
        return Join("SELECT app_id FROM es_application ORDER BY app_id");
    }

    /// <summary>The database of the application, "" (and an error) when it does not exist.</summary>
    public string GetDBNameByAppId(int appId)
    {
        cESApplication app = GetOne(appId);
        return app == null ? "" : app.Db;
    }

    /// <summary>The applications of sql (Cols ...); SyncRole from the application database's sync setting in use, SyncNone without one.</summary>
    private cESApplications Read(string sql, cESParams p)
    {
        IESRecordset rs = Query(sql, p.Add("none", CESEnum_SyncRole.SyncNone));
        if (rs == null) return null;
        cESApplications list = new cESApplications();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            list.Add(new cESApplication
            {
                AppId = rs.get_fieldsInt(0, 0), AppName = rs.get_fieldsText(1, ""), Alias = rs.get_fieldsText(2, ""), Db = rs.get_fieldsText(3, ""),
                DbPath = rs.get_fieldsText(4, ""), MaxUn = rs.get_fieldsInt(5, 0), MultiPwd = rs.get_fieldsInt(6, 0) != 0,
                CreTime = (DateTime)rs.get_fields(7, DateTime.MinValue), SyncRole = (CESEnum_SyncRole)rs.get_fieldsInt(8, 0),
            });
        }
        return list;
    }

    private string Join(string sql)
    {
        IESRecordset rs = Query(sql);
        if (rs == null) return null;
        List<string> items = new List<string>();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext()) items.Add(rs.get_fieldsText(0, ""));
        return string.Join(",", items);
    }

    private bool Insert(cESApplication app)
    {
        byte[] icon;
        if (!ReadIcon(app, out icon)) return false;
        cESParams p = Params(app).Add("icon", (object)icon ?? DBNull.Value).Add("t", DateTime.Now);
        if (Execute("INSERT INTO es_application (app_name, alias, db, db_path, multi_pwd, icon, max_un, cre_time) VALUES (@name, @alias, @db, @path, @multi, @icon, 0, @t)", p) < 0) return false;
        app.AppId = (int)Dba.LastInsertId;
        return true;
    }

    private cESParams Params(cESApplication app)
    {
        return new cESParams().Add("name", app.AppName ?? "").Add("alias", app.Alias ?? "").Add("db", app.Db ?? "").Add("path", app.DbPath ?? "").Add("multi", app.MultiPwd ? 1 : 0);
    }

    /// <summary>The bytes of the file app.Icon names, null when it names none.</summary>
    private bool ReadIcon(cESApplication app, out byte[] icon)
    {
        icon = null;
        try
        {
            if (!string.IsNullOrEmpty(app.Icon) && File.Exists(app.Icon)) icon = File.ReadAllBytes(app.Icon);
            return true;
        }
        catch (Exception ex)
        {
            return Fail(ex, false);
        }
    }

    /// <summary>Creates in db each table of the system database that db lacks (empty, same layout).</summary>
    private bool CopyTables(string db)
    {
        IESRecordset rs = Query("SELECT table_name FROM information_schema.tables WHERE table_schema = DATABASE() AND table_type = 'BASE TABLE'");
        IESRecordset cur = Query("SELECT DATABASE()");
        if (rs == null || cur == null) return false;
        string sys = cur.get_fieldsText(0, "");
        if (sys == db) return true;
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            string t = rs.get_fieldsText(0, "");
            if (Execute("CREATE TABLE IF NOT EXISTS " + Name(db) + "." + Name(t) + " LIKE " + Name(sys) + "." + Name(t)) < 0) return false;
        }
        return true;
    }

    /// <summary>Runs a clean-up statement after a failure, keeping the failure's error.</summary>
    private void Undo(string sql)
    {
        int n = ErrNumber;
        string d = ErrDescription;
        Execute(sql);
        SetErr(n, d);
    }

    /// <summary>A quoted identifier.</summary>
    internal static string Name(string name)
    {
        return "`" + (name ?? "").Replace("`", "``") + "`";
    }
}
