using System.Collections.Generic;

/// <summary>Scopes of a sync setting by sub-server id (0: this sub server's own); a missing entry reads as null, and setting null removes it.</summary>
public class ESSyncScopes : Dictionary<int, ESSubscribeScopes>
{
    public new ESSubscribeScopes this[int subServerId]
    {
        get { ESSubscribeScopes s; return TryGetValue(subServerId, out s) ? s : null; }
        set { if (value == null) Remove(subServerId); else base[subServerId] = value; }
    }
}
