using System;

public static class StringUtils
{
    /// <summary>Whether value occurs in text, compared as comparison says.</summary>
    public static bool Contains(string text, string value, StringComparison comparison)
    {
        return (text ?? "").IndexOf(value ?? "", comparison) >= 0;
    }
}
