using System.Collections.Generic;

/// <summary>Backup plans (ESBKPlanRepo.GetAll).</summary>
public class cESBKPlans : List<cESBKPlan>
{
}
