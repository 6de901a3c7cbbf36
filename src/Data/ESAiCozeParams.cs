/*
 * A list of Coze parameter entries, as ESAiCozeParamRepo.GetList returns them.
 */
using System.Collections.Generic;

public class ESAiCozeParams : List<ESAiCozeParam>
{
}
