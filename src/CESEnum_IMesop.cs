/// <summary>The operation a message to the messaging server asks for (cMsgInfo.ESop). 5 deletes an item, 6 ends sessions (MainForm casts them).</summary>
public enum CESEnum_IMesop
{
    ESOP_MessageCenter = 1,
    ESOP_NotifyInfo = 2,
    mesopRefresh = 3,
    RefreshSetting = 4,
    RefreshBkPlan = 7,
    Update = 8,
    tp_Refresh = 9
}
