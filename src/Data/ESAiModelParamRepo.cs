using System;
using CLDBCommon;

/// <summary>The AI model parameters (table es_ai_model_param). The callers keep one default: they clear the other defaults and save each entry.</summary>
public class ESAiModelParamRepo : BOSet
{
    private const string Cols = "SELECT id, name, model_name, base_url, api_key, api_id, is_default, builtin_id FROM es_ai_model_param";

    /// <summary>The entries by name; built-in presets only when includeBuiltin is set. null on failure.</summary>
    public ESAiModelParams GetList(bool includeBuiltin)
    {
        IESRecordset rs = Query(Cols + (includeBuiltin ? "" : " WHERE builtin_id = ''") + " ORDER BY name, id");
        if (rs == null) return null;
        ESAiModelParams list = new ESAiModelParams();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext()) list.Add(Read(rs));
        return list;
    }

    /// <summary>The entry with this id; null when it fails or there is none.</summary>
    public ESAiModelParam GetOne(string id)
    {
        IESRecordset rs = Query(Cols + " WHERE id = @id", new cESParams().Add("id", id ?? ""));
        if (rs == null) return null;
        rs.MoveFirst();
        if (rs.eof)
        {
            SetErr(-1, "no AI model parameter " + id);
            return null;
        }
        return Read(rs);
    }

    /// <summary>Updates the entry with its id, or adds it (an entry without id gets a new one).</summary>
    public bool Save(ESAiModelParam p)
    {
        if (string.IsNullOrEmpty(p.id)) p.id = Guid.NewGuid().ToString();
        cESParams a = new cESParams().Add("id", p.id).Add("name", p.name ?? "").Add("model", p.model_name ?? "").Add("url", p.base_url ?? "")
            .Add("key", p.api_key ?? "").Add("apiid", p.api_id ?? "").Add("def", p.is_default ? 1 : 0).Add("builtin", p.builtin_id ?? "");
        int n = Execute("UPDATE es_ai_model_param SET name = @name, model_name = @model, base_url = @url, api_key = @key, api_id = @apiid, is_default = @def, builtin_id = @builtin WHERE id = @id", a);
        if (n == 0) n = Execute("INSERT INTO es_ai_model_param (id, name, model_name, base_url, api_key, api_id, is_default, builtin_id) VALUES (@id, @name, @model, @url, @key, @apiid, @def, @builtin)", a);
        return n > 0;
    }

    public bool Delete(string id)
    {
        return Execute("DELETE FROM es_ai_model_param WHERE id = @id", new cESParams().Add("id", id ?? "")) >= 0;
    }

    private static ESAiModelParam Read(IESRecordset rs)
    {
        return new ESAiModelParam
        {
            id = rs.get_fieldsText(0, ""), name = rs.get_fieldsText(1, ""), model_name = rs.get_fieldsText(2, ""), base_url = rs.get_fieldsText(3, ""),
            api_key = rs.get_fieldsText(4, ""), api_id = rs.get_fieldsText(5, ""), is_default = rs.get_fieldsInt(6, 0) != 0, builtin_id = rs.get_fieldsText(7, ""),
        };
    }
}
