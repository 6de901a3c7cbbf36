using System.Collections.Generic;

/// <summary>A list of users.</summary>
public class ESUsers : List<ESUser>
{
}
