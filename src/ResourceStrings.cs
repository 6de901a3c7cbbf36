/// <summary>Numeric message lookup; with no language table it returns the given text, else the key.</summary>
internal static class ResourceStrings
{
    internal static string nla(uint key, string text)
    {
        return LocalizationHelper.TranslateKey(key.ToString(), text);
    }
}
