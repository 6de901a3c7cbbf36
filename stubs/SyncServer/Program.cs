// Stand-in for the main sync server (the replication service of a main database that sub servers register with).
using System;

namespace SyncServer
{
    /// <summary>Runs the stand-in as a process: SyncServer.exe port "connection string of the main server's database".</summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (MainSyncServer server = new MainSyncServer(int.Parse(args[0]), args[1]))
            {
                Console.WriteLine("listening on 127.0.0.1:" + server.Port);
                Console.ReadLine();
            }
        }
    }
}
