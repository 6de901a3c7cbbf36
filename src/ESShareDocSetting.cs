/// <summary>Settings of the shared-document service (ESSysSettingRepo.GetShareDocSetting / SetShareDoc).</summary>
public class ESShareDocSetting
{
    /// <summary>
    /// Strings start empty and ports at zero, so a new instance reads as UseShareDoc false with no
    /// address until filled in.
    /// </summary>
    public bool UseShareDoc;
    public string ShareDocSvrIpPort = "";
    public int ShareDocSvrListenPort;
    public bool ShareDocUseSSL;
    public string ShareDocSvrSSLIpPort = "";
    public int ShareDocSvrSSLPort;
    public string ShareDocSvrSSLCertFile = "";
    public string ShareDocSvrSSLKeyFile = "";
}
