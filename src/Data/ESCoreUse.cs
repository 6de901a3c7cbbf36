/// <summary>Connection overrides some screens pass to Connect: empty, so the connection state decides.</summary>
public static class ESCoreUse
{
    public static string mg_BaseConnStr = "";
    public static string mg_DbUserPass = "";
}
