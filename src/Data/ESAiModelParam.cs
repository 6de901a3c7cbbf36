/// <summary>One AI model parameter (table es_ai_model_param): a named model with its address and key; builtin_id marks a built-in preset, is_default the model used by default.</summary>
public class ESAiModelParam
{
    public string id = "";
    public string name = "";
    public string model_name = "";
    public string base_url = "";
    public string api_key = "";
    public string api_id = "";
    public bool is_default;
    public string builtin_id = "";
}
