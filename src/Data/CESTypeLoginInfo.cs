/// <summary>Login data held in CESTypeConnState.loginInfo; feature is the feature level read after login.</summary>
public class CESTypeLoginInfo
{
    public string sesId = "";
    public string userName = "";
    public int appNo;
    public int appId;
    public string workDir = "";
    public int feature;
}
