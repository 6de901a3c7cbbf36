using System.Windows.Forms;

/// <summary>
/// Text lookups by key. There is no language table: a lookup returns the text it is given, else its key.
/// </summary>
internal static class LocalizationHelper
{
    internal static string TranslateKey(string key, string text = "")
    {
        return string.IsNullOrEmpty(text) ? key : text;
    }

    internal static string TranslateKey(int key, string text = "")
    {
        return TranslateKey(key.ToString(), text);
    }

    internal static string FormatPlaceholders(string format, string[] args)
    {
        return string.Format(format ?? "", args);
    }

    internal static string FormatPlaceholders(int key, string[] args)
    {
        return FormatPlaceholders(TranslateKey(key), args);
    }

    /// <summary>Translates the texts of a form's controls; with no language table they stay as they are.</summary>
    internal static void LocalizeControls(Control control, bool recursive)
    {
    }
}
