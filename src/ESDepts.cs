using System.Collections.Generic;

/// <summary>A list of departments, also looked up by number.</summary>
public class ESDepts : List<ESDept>
{
    /// <summary>The department with this number; null when there is none.</summary>
    public ESDept this[string no]
    {
        get { return Find(d => d.No == no); }
    }
}
