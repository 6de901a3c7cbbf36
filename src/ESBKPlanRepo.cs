/// <summary>Backup plans (es_auto_task rows of type EsuperDataBasicDataBackup).</summary>
public class ESBKPlanRepo : BKPlanRepo<cESBKPlan>
{
    public ESBKPlanRepo() : base(CESEnum_AutoTaskType.EsuperDataBasicDataBackup)
    {
    }

    /// <summary>All backup plans; null on failure.</summary>
    public cESBKPlans GetAll()
    {
        return Fill(new cESBKPlans());
    }
}
