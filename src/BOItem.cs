using System;

/// <summary>Base of stored items that carry their creation time.</summary>
public class BOItem : ESBaseObj
{
    public DateTime CreTime { get; set; }
}
