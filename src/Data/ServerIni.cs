using System;
using System.Text;
using CLDBCommon;

/// <summary>The server ini settings (AppState.ServerIniSettings). Sections and keys are plain names chosen here: [Server] server, port; [Database] the database keys; [IM] the IM keys.</summary>
public class ServerIni : IniHelper
{
    private const string Prefix = "{b64}";

    public string server = "";
    public int port;
    public DBMSTypes dbmsType;
    public string dbServer = "";
    public int dbPort;
    public string dbUid = "";
    public string dbPwd = "";
    public string dbPwd2 = "";
    public string db = "";
    public EnumDriverType driverType;
    public string driverName = "";
    public string connStrTemplate = "";
    public string encoding = "";
    public string mainDatabase = "";
    public string entryDb = "";
    public int imTargetEnable;
    public int imRemainingAction;

    /// <summary>Reads every field from path (a missing key keeps the current value) and makes path the FileName.</summary>
    public void Read(string path)
    {
        FileName = path;
        var lines = Load(path);
        server = Get(lines, "Server", "server", server);
        port = ToInt(Get(lines, "Server", "port", ""), port);
        DBMSTypes t;
        if (Enum.TryParse(Get(lines, "Database", "dbmsType", ""), out t)) dbmsType = t;
        dbServer = Get(lines, "Database", "dbServer", dbServer);
        dbPort = ToInt(Get(lines, "Database", "dbPort", ""), dbPort);
        dbUid = Get(lines, "Database", "dbUid", dbUid);
        dbPwd = Get(lines, "Database", "dbPwd", dbPwd);
        dbPwd2 = Get(lines, "Database", "dbPwd2", dbPwd2);
        db = Get(lines, "Database", "db", db);
        EnumDriverType d;
        if (Enum.TryParse(Get(lines, "Database", "driverType", ""), out d)) driverType = d;
        driverName = Get(lines, "Database", "driverName", driverName);
        connStrTemplate = Get(lines, "Database", "connStrTemplate", connStrTemplate);
        encoding = Get(lines, "Database", "encoding", encoding);
        mainDatabase = Get(lines, "Database", "mainDatabase", mainDatabase);
        entryDb = Get(lines, "Database", "entryDb", entryDb);
        imTargetEnable = ToInt(Get(lines, "IM", "imTargetEnable", ""), imTargetEnable);
        imRemainingAction = ToInt(Get(lines, "IM", "imRemainingAction", ""), imRemainingAction);
    }

    /// <summary>Writes every field to path, keeping other keys of the file, and makes path the FileName.</summary>
    public void Write(string path)
    {
        FileName = path;
        var lines = Load(path);
        Set(lines, "Server", "server", server);
        Set(lines, "Server", "port", port.ToString());
        Set(lines, "Database", "dbmsType", dbmsType.ToString());
        Set(lines, "Database", "dbServer", dbServer);
        Set(lines, "Database", "dbPort", dbPort.ToString());
        Set(lines, "Database", "dbUid", dbUid);
        Set(lines, "Database", "dbPwd", dbPwd);
        Set(lines, "Database", "dbPwd2", dbPwd2);
        Set(lines, "Database", "db", db);
        Set(lines, "Database", "driverType", driverType.ToString());
        Set(lines, "Database", "driverName", driverName);
        Set(lines, "Database", "connStrTemplate", connStrTemplate);
        Set(lines, "Database", "encoding", encoding);
        Set(lines, "Database", "mainDatabase", mainDatabase);
        Set(lines, "Database", "entryDb", entryDb);
        Set(lines, "IM", "imTargetEnable", imTargetEnable.ToString());
        Set(lines, "IM", "imRemainingAction", imRemainingAction.ToString());
        Save(path, lines);
    }

    /// <summary>The stored form of a password: "{b64}" + Base64 of its UTF-8 bytes (an encoding, not a secret). An empty or already stored value is returned as it is, so the stored value shown in the dialog saves unchanged.</summary>
    public string EncryPwd(string pwd)
    {
        if (string.IsNullOrEmpty(pwd) || pwd.StartsWith(Prefix)) return pwd ?? "";
        return Prefix + Convert.ToBase64String(Encoding.UTF8.GetBytes(pwd));
    }

    /// <summary>Reverses EncryPwd; a value without the prefix is taken as plain.</summary>
    public static string DecryPwd(string pwd)
    {
        if (pwd == null || !pwd.StartsWith(Prefix)) return pwd ?? "";
        try { return Encoding.UTF8.GetString(Convert.FromBase64String(pwd.Substring(Prefix.Length))); }
        catch (FormatException) { return pwd; }
    }

    private static int ToInt(string s, int defaultValue)
    {
        int n;
        return int.TryParse(s, out n) ? n : defaultValue;
    }
}
