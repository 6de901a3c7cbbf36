/// <summary>A template (RtId) that a sub server subscribes to, with its filter and direction.</summary>
public class ESSubscribeScope
{
    public int SsId { get; set; }
    public int SyncId { get; set; }
    public int SubServerId { get; set; }
    public string RtId { get; set; } = "";
    public string RtName { get; set; } = "";
    public string FilterSpec { get; set; } = "";
    public string FilterDesc { get; set; } = "";
    public CESEnum_SyncDirection Direction { get; set; }
}
