/// <summary>One Coze parameter (table es_ai_coze_param): a bot by its id, with a name and its access token (pat).</summary>
public class ESAiCozeParam
{
    public string name = "";
    public string bot_id = "";
    public string pat = "";
    /// <summary>The bot id the entry was read with (empty for a new entry), so that a changed bot id updates the same row.</summary>
    internal string storedBotId = "";
}
