using System.Collections.Generic;

/// <summary>The sub servers of a main sync setting.</summary>
public class ESSyncSubServers : List<ESSyncSubServer>
{
    /// <summary>The sub server of that id, null when there is none.</summary>
    public ESSyncSubServer ItemById(int id)
    {
        return Find(s => s.SubServerId == id);
    }
}
