using System.Collections.Generic;

/// <summary>Templates read by cTmpRepo, by position or by id.</summary>
public class TmpSet : List<cTmp>
{
    /// <summary>The template of that id, null when there is none.</summary>
    public cTmp Item(string rtId)
    {
        return Find(t => t.RtId == rtId);
    }
}
