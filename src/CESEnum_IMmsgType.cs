/// <summary>Kind of a message to the messaging server (cMsgInfo.MsgType).</summary>
public enum CESEnum_IMmsgType
{
    S_Normal = 0,
    ESMT_Notify = 1,
    IMsetting = 2,
    tp_bkplan = 3
}
