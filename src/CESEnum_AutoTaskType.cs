/// <summary>Kinds of scheduled tasks; the values are the ones TaskFilterForm offers (0 = all kinds).</summary>
public enum CESEnum_AutoTaskType
{
    _AllTaskType = 0,
    DbReorgTable = 2,
    DbReorgIndex = 3,
    DbStats = 4,
    DbCollapsDb = 5,
    UserDiagnose = 6,
    SystemDiagnose = 7,
    MaCustom = 8,
    UserTask = 10,
    FullTextIndex = 11,
    EsuperLogBackup = 12,
    EsuperDataBasicDataBackup = 13,
    BakOffImDocpath = 14,
}
