/// <summary>Direction of a subscribed scope; the values are the scope grid's combo values.</summary>
public enum CESEnum_SyncDirection
{
    MainToSub = 0,
    SubToMain = 1,
    TwoWay = 2
}
