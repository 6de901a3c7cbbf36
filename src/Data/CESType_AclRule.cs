/// <summary>Access policy (AclRuleEditForm): read/write scope, design scope and the user id lists allowed to design, view and use the API.</summary>
public class CESType_AclRule
{
    public int RWScope { get; set; }
    public int RWDeptSet { get; set; }
    public int RWRoleSet { get; set; }
    public bool RWHasDesignAuth { get; set; }
    public int DgnScope { get; set; }
    public int DgnDeptSet { get; set; }
    public bool ExcludeAdmin { get; set; }
    public string DesignAllUserIds { get; set; } = "";
    public string DesignAllViewUserIds { get; set; } = "";
    public string DesignAllApiUserIds { get; set; } = "";
}
