/// <summary>Settings of the IM (prompt) service (ESSysSettingRepo.GetIm / SetIm).</summary>
public class ESImSetting
{
    public bool UseIm;
    /// <summary>Address and port the clients connect to.</summary>
    public string ImConnIpPort = "";
    public int ImListenPort;
    public bool EnableETalk;
    public bool ImFileSend;
    public bool ImScreenShot;
}
