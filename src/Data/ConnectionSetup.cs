using System.IO;
using System.Windows.Forms;
using CLDBCommon;

public static class ConnectionSetup
{
    /// <summary>The ini file read at start: the file beside the exe that DatabaseConnectionForm writes (its name is a hidden string).</summary>
    public static string IniPath = Application.StartupPath.EndsWith(Module.fv<string>(2423070214u)) ? Application.StartupPath + Module.fx<string>(3734038491u) : Application.StartupPath + Module.fy<string>(3470790904u);

    /// <summary>Reads the ini (the file last written, else IniPath) into AppState.ServerIniSettings and copies the connection settings into AppState.ConnectionState, which becomes the local connection.</summary>
    public static void InitializeLoginInfo()
    {
        ServerIni ini = AppState.ServerIniSettings;
        ini.Read(ini.FileName ?? IniPath);
        CESTypeConnState s = AppState.ConnectionState;
        s.server = ini.server;
        s.port = ini.port;
        s.dbmsType = ini.dbmsType;
        s.dbDriverType = ini.driverType;
        s.dbServer = ini.dbServer;
        s.dbPort = ini.dbPort;
        s.dbUid = ini.dbUid;
        s.dbPwd = ini.dbPwd;
        s.sysDb = ini.db;
        s.db = ini.db;
        cDBAccessorCreator.LocalConn = s;
    }
}
