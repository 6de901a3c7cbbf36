using System;
using System.Xml;

/// <summary>Small shared helpers: separated item lists, number and date checks, XML attributes.</summary>
internal static class Pubfunc
{
    internal static bool f_itemExists(string item, string list, string separator)
    {
        if (separator == "") separator = ",";
        return Array.IndexOf((list ?? "").Split(new[] { separator }, StringSplitOptions.None), item) >= 0;
    }

    /// <summary>Appends item to the separated list (an empty separator is ","); with unique set, an item already there is not added again.</summary>
    internal static void f_appItemToList(string item, ref string list, string separator, bool unique)
    {
        if (separator == "") separator = ",";
        if (unique && f_itemExists(item, list, separator)) return;
        list = string.IsNullOrEmpty(list) ? item : list + separator + item;
    }

    internal static void f_removeItemFromList(string item, ref string list, string separator)
    {
        string[] items = (list ?? "").Split(new[] { separator }, StringSplitOptions.None);
        list = string.Join(separator, Array.FindAll(items, x => x != item));
    }

    /// <summary>The whole number in the text, 0 where there is none.</summary>
    internal static int ToInt(string text)
    {
        int value;
        return int.TryParse((text ?? "").Trim(), out value) ? value : 0;
    }

    internal static bool IsNumeric(string text)
    {
        double value;
        return double.TryParse((text ?? "").Trim(), out value);
    }

    internal static bool IsDate(string text)
    {
        DateTime value;
        return DateTime.TryParse(text, out value);
    }

    /// <summary>The node's attribute as the type of the default, the default where it is missing or not of that type.</summary>
    internal static T getNodeAttr<T>(XmlNode node, string name, T defaultValue)
    {
        XmlAttribute attr = node == null || node.Attributes == null ? null : node.Attributes[name];
        if (attr == null) return defaultValue;
        try { return (T)Convert.ChangeType(attr.Value, typeof(T)); }
        catch (FormatException) { return defaultValue; }
    }

    /// <summary>Whether the ini's imTargetEnable (0 all, -1 none, else a bit mask of the kinds) lets IM queue messages go to target.</summary>
    internal static bool CheckImTargetEnable(int targetEnable, CESEnum_ImQTargetEnable target)
    {
        return targetEnable == 0 || (targetEnable != -1 && (targetEnable & (int)target) != 0);
    }

    /// <summary>MD5 of the UTF-8 text as 32 lower-case hex digits.</summary>
    internal static string MD5_Str(string text)
    {
        using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
        {
            return BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "").ToLowerInvariant();
        }
    }
}
