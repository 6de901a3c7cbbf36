/// <summary>A message to the messaging server, sent by ImClient.SendMsg.</summary>
public class cMsgInfo
{
    /// <summary>
    /// String properties start as "" rather than null. MsgType and ESop start at their enum's zero
    /// value unless set.
    /// </summary>
    public string Tag { get; set; } = "";
    public CESEnum_IMmsgType MsgType { get; set; }
    public CESEnum_IMesop ESop { get; set; }
    public string FromJid { get; set; } = "";
    public string ESRcId { get; set; } = "";
    public string ESWiId { get; set; } = "";
    public string Subject { get; set; } = "";
    public string Body { get; set; } = "";
    public string BackWi { get; set; } = "";
    public string StopSesIds { get; set; } = "";
}
