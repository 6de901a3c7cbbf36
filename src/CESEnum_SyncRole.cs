/// <summary>Sync role of an application database; the settings form's role combo index is the value (0 main, 1 sub).</summary>
public enum CESEnum_SyncRole
{
    MainSync = 0,
    SyncSrv = 1,
    SyncNone = 2
}
