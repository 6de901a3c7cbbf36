using System;
using System.ServiceProcess;
using ServiceManager;

/// <summary>Queries, starts and stops the server's Windows services through ServiceController; where the platform has no service control manager (Mono off Windows), through the stand-in ServiceControlManager (stubs/ServiceManager). A service that is not installed is left alone.</summary>
public static class ServiceHelper
{
    private static readonly bool HasScm = Environment.OSVersion.Platform == PlatformID.Win32NT;
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

    public static bool ServiceExists(string name)
    {
        if (!HasScm) return ServiceControlManager.Exists(name);
        foreach (ServiceController s in ServiceController.GetServices())
        {
            if (string.Equals(s.ServiceName, name, StringComparison.OrdinalIgnoreCase)) return true;
        }
        return false;
    }

    public static bool IsServiceRunning(string name)
    {
        if (!ServiceExists(name)) return false;
        if (!HasScm) return ServiceControlManager.IsRunning(name);
        using (ServiceController s = new ServiceController(name)) return s.Status == ServiceControllerStatus.Running;
    }

    /// <summary>Starts the service when it is stopped; with wait, waits until it runs (30 s at most).</summary>
    public static void StartService(string name, bool wait)
    {
        if (!ServiceExists(name)) return;
        if (!HasScm)
        {
            ServiceControlManager.Start(name);
            return;
        }
        using (ServiceController s = new ServiceController(name))
        {
            if (s.Status == ServiceControllerStatus.Stopped) s.Start();
            if (wait) s.WaitForStatus(ServiceControllerStatus.Running, Timeout);
        }
    }

    /// <summary>Stops the service and waits until it has stopped (30 s at most).</summary>
    public static void StopService(string name)
    {
        if (!ServiceExists(name)) return;
        if (!HasScm)
        {
            ServiceControlManager.Stop(name);
            return;
        }
        using (ServiceController s = new ServiceController(name))
        {
            if (s.Status != ServiceControllerStatus.Stopped && s.Status != ServiceControllerStatus.StopPending) s.Stop();
            s.WaitForStatus(ServiceControllerStatus.Stopped, Timeout);
        }
    }

    public static void RestartService(string name)
    {
        StopService(name);
        StartService(name, true);
    }

    public static void RestartIfRunning(string name)
    {
        if (IsServiceRunning(name)) RestartService(name);
    }
}
