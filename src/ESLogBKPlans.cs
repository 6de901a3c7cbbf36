using System.Collections.Generic;

/// <summary>Log-backup plans (ESLogBKPlanRepo.GetAll).</summary>
public class ESLogBKPlans : List<ESLogBKPlan>
{
}
