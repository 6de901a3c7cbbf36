/// <summary>Account policy (LoginRuleDialog): lock-out after failed logins and password rules; 0 in a number means that rule is off.</summary>
public class CESType_LoginRule
{
    public int ErrTimesAllowed { get; set; }
    public bool AwakeAutomatically { get; set; }
    public int SleepMinutes { get; set; }
    public bool AwakeManually { get; set; }
    public int PwdMinLen { get; set; }
    public int PwdMaxDay { get; set; }
    public bool PwdCaseMixed { get; set; }
    public bool PwdNumCharMixed { get; set; }
    public bool PwdHasSpecialChar { get; set; }
    public bool ResetPwdBySMS { get; set; }
    public int PwdCycle { get; set; }
    public bool ChgPwdAtFstLogin { get; set; }
    public bool PwdExpNotLogin { get; set; }
}
