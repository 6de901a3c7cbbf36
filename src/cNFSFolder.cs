/// <summary>A folder of an application on an NFS file server (ServerName at Ip:Port, login WinUser/WinUserPwd); UseFor 1: the application's files.</summary>
public class cNFSFolder
{
    public int AppId;
    public int ServerId;
    public string ServerName = "";
    public string Ip = "";
    public int Port;
    public string WinUser = "";
    public string WinUserPwd = "";
    public string FolderName = "";
    public string Path = "";
    public int UseFor;
}
