// Stands in for the Windows service control manager (the start, stop and state of installed services),
// which Mono does not offer off Windows. It keeps each named service's state in a text file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ServiceManager
{
    /// <summary>
    /// The installed services are the lines of the file named by the SYSADMIN_SERVICES environment variable
    /// (else services.txt beside the program): a service name, then a tab and its state, Running or Stopped
    /// (a name alone is a stopped service). Names are compared ignoring case, as Windows does.
    /// </summary>
    public static class ServiceControlManager
    {
        private static readonly object Sync = new object();

        public static string StateFile
        {
            get { return Environment.GetEnvironmentVariable("SYSADMIN_SERVICES") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "services.txt"); }
        }

        public static bool Exists(string name)
        {
            return Load().ContainsKey(name ?? "");
        }

        public static bool IsRunning(string name)
        {
            bool running;
            return Load().TryGetValue(name ?? "", out running) && running;
        }

        /// <summary>Starts an installed service; InvalidOperationException for a name not installed.</summary>
        public static void Start(string name)
        {
            SetState(name, true);
        }

        /// <summary>Stops an installed service; InvalidOperationException for a name not installed.</summary>
        public static void Stop(string name)
        {
            SetState(name, false);
        }

        private static void SetState(string name, bool running)
        {
            lock (Sync)
            {
                Dictionary<string, bool> services = Load();
                if (!services.ContainsKey(name ?? "")) throw new InvalidOperationException("Service " + name + " was not found on this computer.");
                services[name] = running;
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, bool> s in services) sb.Append(s.Key).Append('\t').Append(s.Value ? "Running" : "Stopped").Append('\n');
                File.WriteAllText(StateFile, sb.ToString());
            }
        }

        private static Dictionary<string, bool> Load()
        {
            Dictionary<string, bool> services = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
            lock (Sync)
            {
                if (!File.Exists(StateFile)) return services;
                foreach (string line in File.ReadAllLines(StateFile))
                {
                    string[] f = line.Split('\t');
                    if (f[0].Trim().Length > 0) services[f[0].Trim()] = f.Length > 1 && f[1].Trim() == "Running";
                }
            }
            return services;
        }
    }
}
