/// <summary>One application of the server: names, its own database, icon file and limits.</summary>
public class cESApplication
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
}
