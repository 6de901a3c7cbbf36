/// <summary>A department (table es_dept). SuperNo, FullName and SuperFullName are worked out from the tree when read; FullName joins the names from the top down with '-', leaving out the root department (number "0").</summary>
public class ESDept
{
    public int Id { get; set; }
    public string No { get; set; } = "";
    public string Name { get; set; } = "";
    public string FullName { get; set; } = "";
    public int SuperId { get; set; }
    public string SuperNo { get; set; } = "";
    public string SuperFullName { get; set; } = "";
    public int OrdNum { get; set; }
    public bool IsOrg { get; set; }
    public bool IsOuter { get; internal set; }
    /// <summary>The department's key in the department trees: its number after ESDeptQc.pathSeparator.</summary>
    public string Path { get { return ESDeptQc.pathSeparator + No; } }
}
