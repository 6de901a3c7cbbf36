/// <summary>Data type of an expression result (Integer is 4: SubscribeScopeEditor passes 4 where SubscribeScopeDialog passes Integer).</summary>
public enum Enum_ExpDataType
{
    esOther = 0,
    esData_varchar = 1,
    Integer = 4
}
