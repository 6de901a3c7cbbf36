using System.Collections.Generic;

/// <summary>The distribution servers, looked up by position or by name.</summary>
public class ESDistServers : List<ESDistServer>
{
    public ESDistServer Item(int index)
    {
        return this[index];
    }

    /// <summary>The server of that name, null when there is none.</summary>
    public ESDistServer Item(string name)
    {
        return Find(d => d.DistServerName == name);
    }

    public bool ContainsKey(string name)
    {
        return Item(name) != null;
    }
}
