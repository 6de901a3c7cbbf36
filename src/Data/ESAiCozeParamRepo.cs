using CLDBCommon;

/// <summary>The Coze parameters (table es_ai_coze_param), keyed by bot id.</summary>
public class ESAiCozeParamRepo : BOSet
{
    /// <summary>The entries by name; null on failure.</summary>
    public ESAiCozeParams GetList()
    {
        IESRecordset rs = Query("SELECT name, bot_id, pat FROM es_ai_coze_param ORDER BY name, bot_id");
        if (rs == null) return null;
        ESAiCozeParams list = new ESAiCozeParams();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext()) list.Add(Read(rs));
        return list;
    }

    /// <summary>The entry of this bot; null when it fails or there is none.</summary>
    public ESAiCozeParam GetOne(string botId)
    {
        IESRecordset rs = Query("SELECT name, bot_id, pat FROM es_ai_coze_param WHERE bot_id = @id", new cESParams().Add("id", botId ?? ""));
        if (rs == null) return null;
        rs.MoveFirst();
        if (rs.eof)
        {
            SetErr(-1, "no Coze parameter " + botId);
            return null;
        }
        return Read(rs);
    }

    /// <summary>Updates the entry read before (also when its bot id changed), or adds a new one; a bot id already stored is refused by the key.</summary>
    public bool Save(ESAiCozeParam p)
    {
        cESParams a = new cESParams().Add("name", p.name ?? "").Add("bot", p.bot_id ?? "").Add("pat", p.pat ?? "").Add("old", p.storedBotId ?? "");
        int n = string.IsNullOrEmpty(p.storedBotId) ? 0 : Execute("UPDATE es_ai_coze_param SET name = @name, bot_id = @bot, pat = @pat WHERE bot_id = @old", a);
        if (n == 0) n = Execute("INSERT INTO es_ai_coze_param (bot_id, name, pat) VALUES (@bot, @name, @pat)", a);
        if (n > 0) p.storedBotId = p.bot_id;
        return n > 0;
    }

    public bool Delete(string botId)
    {
        return Execute("DELETE FROM es_ai_coze_param WHERE bot_id = @id", new cESParams().Add("id", botId ?? "")) >= 0;
    }

    private static ESAiCozeParam Read(IESRecordset rs)
    {
        string bot = rs.get_fieldsText(1, "");
        return new ESAiCozeParam { name = rs.get_fieldsText(0, ""), bot_id = bot, pat = rs.get_fieldsText(2, ""), storedBotId = bot };
    }
}
