/// <summary>Temporary-delete protection: which deletions ask for a password, and the delete password (an SM3 hash; empty = the system password is asked instead).</summary>
public class ESTmpSafe
{
    public bool DelTmpNeedPwd { get; set; }
    public bool DelTmpDataNeedPwd { get; set; }
    public bool DelAppNeedPwd { get; set; }
    public bool AllowUnprotect { get; set; }
    public string DelPwd { get; set; } = "";
    /// <summary>The dialog's other password pair, as saved.</summary>
    public string Pwd { get; set; } = "";
    public CESEnum_PwdType DelPwdType { get; set; }
}
