using System.Collections.Generic;

/// <summary>SMS of the queue: CESType_SmSend items, CESType_SmRecv for received ones.</summary>
public class CESType_Sms : List<object>
{
}
