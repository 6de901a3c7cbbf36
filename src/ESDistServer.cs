/// <summary>A distribution server (file share) that carries the sync data.</summary>
public class ESDistServer
{
    public int DistServerId { get; set; }
    public string DistServerName { get; set; } = "";
    public string DistServerIp { get; set; } = "";
    public int DistServerPort { get; set; }
    public string WinLogin { get; set; } = "";
    /// <summary>Encrypted as stored.</summary>
    public string WinPwd { get; set; } = "";
    public string RootPath { get; set; } = "";

    public ESDistServer Clone()
    {
        return (ESDistServer)MemberwiseClone();
    }
}
