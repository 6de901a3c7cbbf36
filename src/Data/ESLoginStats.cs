using System;

/// <summary>The number of open sessions from LogTime on.</summary>
public class ESLoginStats
{
    public DateTime LogTime { get; set; }
    public int SesNumber { get; set; }
}
