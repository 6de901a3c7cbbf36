/// <summary>One application of the server: names, its own database, icon file and limits; CreTime is when it was created.</summary>
public class cESApplication : BOItem
{
    public int AppId { get; set; }
    public string AppName { get; set; } = "";
    public string Alias { get; set; } = "";
    public string Db { get; set; } = "";
    public string DbPath { get; set; } = "";
    /// <summary>Path of the icon image file: read by Create/Update, written out by GetOne.</summary>
    public string Icon { get; set; } = "";
    /// <summary>Maximum number of concurrent users.</summary>
    public int MaxUn { get; set; }
    public bool MultiPwd { get; set; }
    /// <summary>Role of the application database in sync (SyncNone when it does not sync).</summary>
    public CESEnum_SyncRole SyncRole { get; set; }
}
