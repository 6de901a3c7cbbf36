/*
 * A list type for login statistics, filled by ESLoginStatsRepo.GetList.
 */
using System.Collections.Generic;

public class ESLoginStatses : List<ESLoginStats>
{
}
