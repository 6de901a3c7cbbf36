/// <summary>Sync (replication) setting of one application database. A main database lists its sub servers and their scopes; a sub database keeps its main server's address and its own scopes under key 0.</summary>
public class ESSyncSetting
{
    public int SyncId { get; set; }
    public string DB { get; set; } = "";
    public bool UseSync { get; set; }
    public CESEnum_SyncRole SyncRole { get; set; }
    /// <summary>Port the main sync server listens on (main role).</summary>
    public int ListenPort { get; set; }
    public string MainServerIp { get; set; } = "";
    public int MainServerPort { get; set; }
    public string SubServerName { get; set; } = "";
    public string SubServerNo { get; set; } = "";
    public ESSchedule Schedule { get; set; } = new ESSchedule();
    public int DistServerId { get; set; }
    public ESDistServer DistServer { get; set; } = new ESDistServer();
    public ESSyncSubServers SubServers { get; set; } = new ESSyncSubServers();
    public ESSyncScopes Scopes { get; set; } = new ESSyncScopes();
}
