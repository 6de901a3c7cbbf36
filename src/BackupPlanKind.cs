/// <summary>
/// Names two backup plan kinds, stored as the integers 1 and 2.
/// </summary>
public enum BackupPlanKind : int {
    tp_dsApp = 1,
    tp_BkPlan = 2,
}
