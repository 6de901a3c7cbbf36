/// <summary>Global state of the console (the data layer's part: the connection state and the ini settings).</summary>
public static partial class AppState
{
    public static CESTypeConnState ConnectionState = new CESTypeConnState();
    public static ServerIni ServerIniSettings = new ServerIni();
    /// <summary>The console's version, shown in the about and error windows.</summary>
    public static string ClientVersion = typeof(AppState).Assembly.GetName().Version.ToString();
}
