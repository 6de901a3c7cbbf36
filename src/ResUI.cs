/// <summary>UI resource strings. There is no string table: each returns its own key.</summary>
public static class ResUI
{
    public static string String_NewPwdNotEqual { get { return "String_NewPwdNotEqual"; } }
}
