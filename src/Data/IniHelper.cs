using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>Reads and writes keys of an ini file ([section] / key=value lines, UTF-8). FileName is the file IniRead and IniWrite use.</summary>
public class IniHelper
{
    public string FileName;

    /// <summary>Value of the key, defaultValue when the file, section or key is missing.</summary>
    public string IniRead(string section, string key, string defaultValue)
    {
        return Get(Load(FileName), section, key, defaultValue);
    }

    /// <summary>Value of the key among the lines of a file read with Load, defaultValue when the section or key is missing.</summary>
    protected static string Get(List<string> lines, string section, string key, string defaultValue)
    {
        int i = Find(lines, section, key);
        return i < 0 ? defaultValue : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
    }

    /// <summary>Sets one key in FileName, keeping every other line.</summary>
    public void IniWrite(string section, string key, string value)
    {
        List<string> lines = Load(FileName);
        Set(lines, section, key, value);
        Save(FileName, lines);
    }

    protected static List<string> Load(string path)
    {
        return path != null && File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
    }

    protected static void Save(string path, List<string> lines)
    {
        File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
    }

    protected static void Set(List<string> lines, string section, string key, string value)
    {
        string line = key + "=" + value;
        int i = Find(lines, section, key);
        if (i >= 0)
        {
            lines[i] = line;
            return;
        }
        int s = lines.FindIndex(l => IsSection(l, section));
        if (s < 0)
        {
            lines.Add("[" + section + "]");
            lines.Add(line);
            return;
        }
        int end = s + 1;
        while (end < lines.Count && !lines[end].TrimStart().StartsWith("[")) end++;
        while (end > s + 1 && lines[end - 1].Trim().Length == 0) end--;
        lines.Insert(end, line);
    }

    private static int Find(List<string> lines, string section, string key)
    {
        bool inSection = false;
        for (int i = 0; i < lines.Count; i++)
        {
            string l = lines[i].Trim();
            if (l.StartsWith("[")) inSection = IsSection(l, section);
            else if (inSection && l.IndexOf('=') > 0 && string.Equals(l.Substring(0, l.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
        }
        return -1;
    }

    private static bool IsSection(string line, string section)
    {
        return string.Equals(line.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase);
    }
}
