using System;

/// <summary>Mail queue filter: DateTime.MinValue and "" leave a field unrestricted; endDate covers its whole day.</summary>
public class CESType_mailFilter
{
    public DateTime startDate = DateTime.MinValue;
    public DateTime endDate = DateTime.MinValue;
    public CESEnum_mailState state;
    public string mailTo = "";
    public string subject = "";
    public string body = "";
}
