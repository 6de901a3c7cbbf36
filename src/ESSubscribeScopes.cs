using System.Collections.Generic;
using System.Linq;

/// <summary>The scopes of one sub server.</summary>
public class ESSubscribeScopes : List<ESSubscribeScope>
{
    /// <summary>Appends a scope; key is its RtId.</summary>
    public void Add(string key, ESSubscribeScope item, int before)
    {
        Add(item);
    }

    /// <summary>The template names, comma separated.</summary>
    public string RtNames()
    {
        return string.Join(",", this.Select(s => s.RtName));
    }
}
