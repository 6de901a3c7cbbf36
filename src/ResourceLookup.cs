/// <summary>Text lookups under the name the main window's task list calls; they answer as LocalizationHelper does.</summary>
internal static class ResourceLookup
{
    internal static string GetResourceString(string key, string text)
    {
        return LocalizationHelper.TranslateKey(key, text);
    }
}
