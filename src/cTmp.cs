/// <summary>A template of an application database: id, number, name, its region path (",1.2,") and the names of those regions ("A,B").</summary>
public class cTmp
{
    public string RtId { get; set; } = "";
    public string RtNo { get; set; } = "";
    public string RtName { get; set; } = "";
    public string Path { get; set; } = "";
    public string ClassFullName { get; set; } = "";
}
