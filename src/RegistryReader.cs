using Microsoft.Win32;

/// <summary>Reads values of the Windows registry.</summary>
public static class RegistryReader
{
    public static readonly RegistryKey LocalMachineRoot = Registry.LocalMachine;

    /// <summary>The value under root\path as text; "" where the key or value is missing or can't be read.</summary>
    public static string ReadRegistryValue(RegistryKey root, string path, string name)
    {
        try
        {
            using (RegistryKey key = root.OpenSubKey(path))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? "" : value.ToString();
            }
        }
        catch (System.Exception)
        {
            return "";
        }
    }
}
