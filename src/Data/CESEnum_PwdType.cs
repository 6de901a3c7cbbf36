/// <summary>Kind of the delete password, kept with ESTmpSafe and passed back unchanged by PasswordSettingsDialog (no caller names a value).</summary>
public enum CESEnum_PwdType
{
}
