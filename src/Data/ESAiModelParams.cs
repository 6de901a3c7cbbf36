/*
 * A list of AI model parameter entries, as ESAiModelParamRepo.GetList returns.
 */
using System.Collections.Generic;

public class ESAiModelParams : List<ESAiModelParam>
{
}
