/// <summary>Log-backup plans (es_auto_task rows of type EsuperLogBackup).</summary>
public class ESLogBKPlanRepo : BKPlanRepo<ESLogBKPlan>
{
    public ESLogBKPlanRepo() : base(CESEnum_AutoTaskType.EsuperLogBackup)
    {
    }

    /// <summary>All log-backup plans; null on failure.</summary>
    public ESLogBKPlans GetAll()
    {
        return Fill(new ESLogBKPlans());
    }
}
