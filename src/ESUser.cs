/// <summary>A user of the global directory (table es_user). DeptNo, DeptName and DeptFullName are read from the user's department.</summary>
public class ESUser : ESBaseObj
{
    /// <summary>
    /// 0 makes SaveGlobalUser insert the user and then store the new id here; any other value
    /// updates that row, and CheckUnique ignores this id.
    /// </summary>
    public int Id { get; set; }
    public int DeptId { get; set; }
    /// <summary>
    /// Set by ESUserRepo.Read from the department whose Id equals DeptId, left empty when none
    /// matches; SaveGlobalUser does not write them.
    /// </summary>
    public string DeptNo { get; set; } = "";
    public string DeptName { get; set; } = "";
    public string DeptFullName { get; set; } = "";
    public string Login { get; set; } = "";
    public string Name { get; set; } = "";
    public string DispName { get; set; } = "";
    public string FirstName { get; set; } = "";
    public string LastName { get; set; } = "";
    public string Email { get; set; } = "";
    public string MobilePhone { get; set; } = "";
    public string WxAccount { get; set; } = "";
    public string WxUserId { get; set; } = "";
    public string DingUserId { get; set; } = "";
    public string FsUserId { get; set; } = "";
    public string IpList { get; set; } = "";
    public string MacList { get; set; } = "";
    /// <summary>A new password; null keeps the stored one.</summary>
    public string Pwd { internal get; set; }
    public int AccState { get; set; }
    /// <summary>
    /// Stored as integer columns; Read treats any nonzero value as true.
    /// </summary>
    public bool PwdNoChange { get; set; }
    public bool SynLogin { get; set; }
    public bool ExitOnNewLogin { get; set; }
    public bool NoAgent { get; set; }
    public bool SmsVerify { get; set; }
    public bool EmailVerify { get; set; }
    /// <summary>
    /// Read from link_id and role_names, but SaveGlobalUser leaves both columns out.
    /// </summary>
    public int LinkId { get; internal set; }
    public string RoleNames { get; internal set; } = "";
    public CESEnum_UserType UType { get; set; }
}
