/// <summary>A sub server registered with a main database (its number is given by the main server's administrator).</summary>
public class ESSyncSubServer
{
    public int SubServerId { get; set; }
    public string SubServerNo { get; set; } = "";
    public string SubServerName { get; set; } = "";
}
