using System;
using System.Globalization;
using System.IO;
using System.Text;
using CLDBCommon;

/// <summary>Backs up applications' databases as SQL scripts (DROP/CREATE TABLE and INSERT rows) that cESRestore.RestoreDB reads back.</summary>
public class ESBackUpRepo : BOSet
{
    /// <summary>Told the number (from 1) and database of each application as its backup starts.</summary>
    public delegate void SendDBName(int num, string dbName);

    public SendDBName m_oSendName;

    /// <summary>Writes folder\DB_{db}_{time}.sql for each application listed in appIds ("1,3"); result gets "" when all went well, else what was left out.
    /// mode (0 one application, 1 all) is not used: appIds says which. filesFolder: the files the applications keep on file servers are not
    /// copied (the file service's client has no download call); result then says so.</summary>
    public bool BackupApps(int mode, string appIds, string folder, ref string result, string filesFolder)
    {
        result = "";
        ESApplicationRepo apps = new ESApplicationRepo();
        apps.Connect(ConnState, ConnDb);
        string[] ids = (appIds ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        string time = DateTime.Now.ToString("yyyyMMddHHmmss");
        for (int i = 0; i < ids.Length; i++)
        {
            string db = apps.GetDBNameByAppId(int.Parse(ids[i]));
            if (apps.ErrNumber != 0)
            {
                SetErr(apps.ErrNumber, apps.ErrDescription);
                return false;
            }
            if (m_oSendName != null) m_oSendName(i + 1, db);
            if (!Dump(db, Path.Combine(folder, "DB_" + db + "_" + time + ".sql"))) return false;
            if (!string.IsNullOrEmpty(filesFolder) && FindNFSServer(int.Parse(ids[i]))) result += "The file-server folders of " + db + " were not backed up. ";
            if (ErrNumber != 0) return false;
        }
        return true;
    }

    /// <summary>Whether the application keeps folders on a file server (rows of es_nfs_folder in its database with UseFor 1).</summary>
    public bool FindNFSServer(int appId)
    {
        ESApplicationRepo apps = new ESApplicationRepo();
        apps.Connect(ConnState, ConnDb);
        string db = apps.GetDBNameByAppId(appId);
        NFSFolderRepo folders = new NFSFolderRepo();
        folders.Connect(ConnState, db);
        cNFSFolders list = apps.ErrNumber != 0 ? null : folders.GetAll(new CESType_FolderFilter());
        SetErr(apps.ErrNumber != 0 ? apps.ErrNumber : folders.ErrNumber, apps.ErrNumber != 0 ? apps.ErrDescription : folders.ErrDescription);
        return list != null && list.Exists(f => f.UseFor == 1);
    }

    /// <summary>Whether any application keeps folders on a file server.</summary>
    public bool FindNFSServer()
    {
        ESApplicationRepo apps = new ESApplicationRepo();
        apps.Connect(ConnState, ConnDb);
        string ids = apps.GetAllAppIds();
        SetErr(apps.ErrNumber, apps.ErrDescription);
        foreach (string id in (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
        {
            if (FindNFSServer(int.Parse(id)) || ErrNumber != 0) return ErrNumber == 0;
        }
        return false;
    }

    /// <summary>Writes the tables and rows of database db to file.</summary>
    public bool Dump(string db, string file)
    {
        using (IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(ConnState, db))
        {
            IESRecordset tables = Query("SHOW FULL TABLES WHERE Table_type = 'BASE TABLE'", null, dba);
            if (tables == null) return false;
            StringBuilder sb = new StringBuilder("SET FOREIGN_KEY_CHECKS = 0;\n");
            for (tables.MoveFirst(); !tables.eof; tables.MoveNext())
            {
                string t = ESApplicationRepo.Name(tables.get_fieldsText(0, ""));
                IESRecordset create = Query("SHOW CREATE TABLE " + t, null, dba);
                IESRecordset rows = create == null ? null : Query("SELECT * FROM " + t, null, dba);
                if (rows == null) return false;
                sb.Append("DROP TABLE IF EXISTS ").Append(t).Append(";\n").Append(create.get_fieldsText(1, "")).Append(";\n");
                for (rows.MoveFirst(); !rows.eof; rows.MoveNext())
                {
                    sb.Append("INSERT INTO ").Append(t).Append(" VALUES (");
                    for (int i = 0; i < rows.fieldCount; i++) sb.Append(i == 0 ? "" : ", ").Append(Literal(rows.get_fields(i, null)));
                    sb.Append(");\n");
                }
            }
            sb.Append("SET FOREIGN_KEY_CHECKS = 1;\n");
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, sb.ToString(), new UTF8Encoding(false));
                return true;
            }
            catch (Exception ex)
            {
                return Fail(ex, false);
            }
        }
    }

    /// <summary>A value as an SQL literal, with newlines escaped so that each statement stays on one line.</summary>
    private static string Literal(object v)
    {
        if (v == null) return "NULL";
        if (v is bool) return (bool)v ? "1" : "0";
        if (v is byte[]) return ((byte[])v).Length == 0 ? "''" : "0x" + BitConverter.ToString((byte[])v).Replace("-", "");
        if (v is DateTime) return "'" + ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
        if (v is double || v is float) return Convert.ToDouble(v).ToString("R", CultureInfo.InvariantCulture);
        if (v is decimal || v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong) return Convert.ToString(v, CultureInfo.InvariantCulture);
        StringBuilder sb = new StringBuilder("'");
        foreach (char c in Convert.ToString(v, CultureInfo.InvariantCulture))
        {
            switch (c)
            {
                case '\\': sb.Append("\\\\"); break;
                case '\'': sb.Append("\\'"); break;
                case '\0': sb.Append("\\0"); break;
                case '\n': sb.Append("\\n"); break;
                case '\r': sb.Append("\\r"); break;
                case '\x1a': sb.Append("\\Z"); break;
                default: sb.Append(c); break;
            }
        }
        return sb.Append('\'').ToString();
    }
}
