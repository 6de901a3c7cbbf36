/// <summary>Fixed texts of the messaging calls: the tag of a message-info message and the caption its failures are logged under.</summary>
public static class COMMONSTRS
{
    public const string MSGINFO = "MSGINFO";
    public const string CAPTION = "SysAdmin";
}
