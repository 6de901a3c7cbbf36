/// <summary>Tree node keys: numbers joined by commas, such as "8,27" for kind 27 under node 8.</summary>
internal static class TextFormatter
{
    internal static string FormatMessage(params int[] parts)
    {
        return string.Join(",", parts);
    }

    /// <summary>Splits a key into its first number and the rest: "60,12" gives 60 and "12".</summary>
    internal static void SplitNameAndNumber(string key, ref int number, ref string rest)
    {
        string text = key ?? "";
        int comma = text.IndexOf(',');
        int.TryParse(comma < 0 ? text : text.Substring(0, comma), out number);
        rest = comma < 0 ? "" : text.Substring(comma + 1);
    }
}
