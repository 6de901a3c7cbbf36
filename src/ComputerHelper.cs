using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

/// <summary>Facts about this computer: its name, its IPv4 addresses, and whether a host name means this computer.</summary>
public static class ComputerHelper
{
    public static string GetComputerName()
    {
        return Environment.MachineName;
    }

    /// <summary>The computer's IPv4 addresses joined by ",".</summary>
    public static string GetIps()
    {
        return string.Join(",", LocalAddresses().Select(a => a.ToString()));
    }

    /// <summary>True for "", ".", "localhost", a loopback address, this computer's name or one of its addresses.</summary>
    public static bool IsLocalHost(string host)
    {
        host = (host ?? "").Trim();
        if (host == "" || host == "." || host.Equals("localhost", StringComparison.OrdinalIgnoreCase) || host.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase)) return true;
        IPAddress ip;
        if (!IPAddress.TryParse(host, out ip)) return false;
        return IPAddress.IsLoopback(ip) || LocalAddresses().Contains(ip);
    }

    private static IPAddress[] LocalAddresses()
    {
        return NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses)
            .Select(u => u.Address).Where(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a)).ToArray();
    }
}
