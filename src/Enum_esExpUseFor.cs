/// <summary>What an expression is for (rt is 8: SubscribeScopeEditor passes 8 where SubscribeScopeDialog passes rt).</summary>
public enum Enum_esExpUseFor
{
    esr_Normal = 0,
    esr_PutOutVaule = 1,
    rt = 8
}
