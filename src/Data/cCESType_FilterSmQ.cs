using System;

/// <summary>Filter of the SMS queue: Ids a comma-separated id list, ReceiverNumber the whole number, DateTime.MinValue no bound (EndTime counts as a whole day), Content looked for in the text; empty means no condition.</summary>
public class cCESType_FilterSmQ
{
    public CESEnum_SmState State = CESEnum_SmState.All;
    public string Ids = "";
    public string ReceiverNumber = "";
    public DateTime StartTime = DateTime.MinValue;
    public DateTime EndTime = DateTime.MinValue;
    public string Content = "";
}
