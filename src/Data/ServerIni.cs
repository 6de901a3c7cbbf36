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
        server = IniRead("Server", "server", server);
        port = ToInt(IniRead("Server", "port", ""), port);
        DBMSTypes t;
        if (Enum.TryParse(IniRead("Database", "dbmsType", ""), out t)) dbmsType = t;
        dbServer = IniRead("Database", "dbServer", dbServer);
        dbPort = ToInt(IniRead("Database", "dbPort", ""), dbPort);
        dbUid = IniRead("Database", "dbUid", dbUid);
        dbPwd = IniRead("Database", "dbPwd", dbPwd);
        dbPwd2 = IniRead("Database", "dbPwd2", dbPwd2);
        db = IniRead("Database", "db", db);
        EnumDriverType d;
        if (Enum.TryParse(IniRead("Database", "driverType", ""), out d)) driverType = d;
        driverName = IniRead("Database", "driverName", driverName);
        connStrTemplate = IniRead("Database", "connStrTemplate", connStrTemplate);
        encoding = IniRead("Database", "encoding", encoding);
        mainDatabase = IniRead("Database", "mainDatabase", mainDatabase);
        entryDb = IniRead("Database", "entryDb", entryDb);
        imTargetEnable = ToInt(IniRead("IM", "imTargetEnable", ""), imTargetEnable);
        imRemainingAction = ToInt(IniRead("IM", "imRemainingAction", ""), imRemainingAction);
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
