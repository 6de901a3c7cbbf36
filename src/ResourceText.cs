/// <summary>Text lookups under the names some forms call; they answer as LocalizationHelper does.</summary>
internal static class ResourceText
{
    /// <summary>
    /// The text defaults to "" when omitted. Every member here forwards straight to
    /// LocalizationHelper.
    /// </summary>
    internal static string Get(string key, string text = "")
    {
        return LocalizationHelper.TranslateKey(key, text);
    }

    internal static string Get(int key, string text)
    {
        return LocalizationHelper.TranslateKey(key, text);
    }

    /// <summary>
    /// Same call as Get(int, string).
    /// </summary>
    internal static string ComposeText(int key, string text)
    {
        return LocalizationHelper.TranslateKey(key, text);
    }

    /// <summary>
    /// The args fill the placeholders of format through LocalizationHelper.
    /// </summary>
    internal static string Format(string format, string[] args)
    {
        return LocalizationHelper.FormatPlaceholders(format, args);
    }

    internal static string Format(int key, string[] args)
    {
        return LocalizationHelper.FormatPlaceholders(key, args);
    }
}
