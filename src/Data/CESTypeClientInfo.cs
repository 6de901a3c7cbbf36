/// <summary>Client data held in CESTypeConnState.clientInfo.</summary>
public class CESTypeClientInfo
{
    public string version = "";
}
