/*
 * Holds one received SMS: its id, receive time, phone number and text.
 */
using System;

/// <summary>A received SMS.</summary>
public class CESType_SmRecv
{
    public int SmId { get; set; }
    public DateTime RecvTime { get; set; }
    public string MobilePhone { get; set; }
    public string SmText { get; set; }
}
