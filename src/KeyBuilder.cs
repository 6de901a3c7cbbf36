/// <summary>Message lookups under the names some forms call; they answer as LocalizationHelper does.</summary>
internal static class KeyBuilder
{
    /// <summary>
    /// The string and int overloads of GetMessage and LoadMessageStr all forward to
    /// LocalizationHelper.TranslateKey, so the two names give the same result for the same key and
    /// text.
    /// </summary>
    internal static string GetMessage(string key, string text)
    {
        return LocalizationHelper.TranslateKey(key, text);
    }

    internal static string GetMessage(int key, string text)
    {
        return LocalizationHelper.TranslateKey(key, text);
    }

    internal static string LoadMessageStr(int key, string text)
    {
        return LocalizationHelper.TranslateKey(key, text);
    }

    internal static string LoadMessageStr(string key, string text)
    {
        return LocalizationHelper.TranslateKey(key, text);
    }

    /// <summary>
    /// Placeholder filling is done wholly by LocalizationHelper.FormatPlaceholders.
    /// </summary>
    internal static string Format(string format, string[] args)
    {
        return LocalizationHelper.FormatPlaceholders(format, args);
    }
}
