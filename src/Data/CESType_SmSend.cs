using System;

/// <summary>An SMS to send (waiting, sent or failed); CreTime is when it was queued.</summary>
public class CESType_SmSend : BOItem
{
    public int SmId { get; set; }
    public string UserName { get; set; }
    public string MobilePhone { get; set; }
    public string SmText { get; set; }
    public DateTime SendTime { get; set; }
    public string ErrDesc { get; set; }
}
