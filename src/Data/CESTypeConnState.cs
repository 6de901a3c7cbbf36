using CLDBCommon;

/// <summary>The console's connection state, shared by reference (AppState.ConnectionState). server/port name the application server; dbServer, dbPort, dbUid, dbPwd (encrypted as stored in the ini), dbmsType and sysDb (the system database) are what repositories connect with; db is the database to work in, empty for the system database.</summary>
public class CESTypeConnState
{
    public string server = "";
    public int port;
    public string dbServer = "";
    public int dbPort;
    public string dbUid = "";
    public string dbPwd = "";
    public string sysDb = "";
    public string db = "";
    public DBMSTypes dbmsType;
    public EnumDriverType dbDriverType;
    public string token = "";
    public string uid = "";
    public string proxy = "";
    public int isLocal;
    public string sDomain = "";
    public CESTypeLoginInfo loginInfo = new CESTypeLoginInfo();
    public CESTypeClientInfo clientInfo = new CESTypeClientInfo();
}
