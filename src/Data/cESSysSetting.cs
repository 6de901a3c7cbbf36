/// <summary>System options kept by ESSysSettingRepo. SysPwd empty means no administrator password is set yet.</summary>
public class cESSysSetting
{
    public string SysPwd { get; set; } = "";
    public bool MaintainUser { get; set; }
    public bool ConsolidatedAccount { get; set; }
    public string IpList { get; set; } = "";
}
