/// <summary>File-system names the console uses.</summary>
public static class CESFsOprt
{
    /// <summary>Log location below the start-up folder, joined by plain string concatenation (so it carries its own separator).</summary>
    public const string csLogPathName = "\\Log";
}
