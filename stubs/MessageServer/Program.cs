// Stand-in for the messaging server that the console sends its commands to (ImClient.SendMsg).
using System;
using System.Linq;
using System.Threading;

namespace MessageServer
{
    /// <summary>Runs the stand-in as a process: MessageServer.exe port. It prints each message it receives; Ctrl+C stops it.</summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (ImServer server = new ImServer(int.Parse(args[0])))
            {
                Console.WriteLine("listening on 127.0.0.1:" + server.Port);
                for (int printed = 0; ; Thread.Sleep(200))
                    foreach (string message in server.Received.Skip(printed))
                    {
                        Console.WriteLine(message);
                        printed++;
                    }
            }
        }
    }
}
