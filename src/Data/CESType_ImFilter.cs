using System;

/// <summary>Filter of the IM queue: DateTime.MinValue means no bound; EndDate counts as a whole day; State 0 any state; Target qtAll any channel; Content is looked for in the text.</summary>
public class CESType_ImFilter
{
    public DateTime StartDate = DateTime.MinValue;
    public DateTime EndDate = DateTime.MinValue;
    public CESEnum_ImQSendState State;
    public CESEnum_ImQTarget Target = CESEnum_ImQTarget.qtAll;
    public string Content = "";
}
