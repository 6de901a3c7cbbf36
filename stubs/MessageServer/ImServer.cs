// Stands in for the messaging server that the console sends its commands to (ImClient.SendMsg).
// It receives on a port of this machine (127.0.0.1) and keeps every message it was sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MessageServer
{
    /// <summary>Listens on 127.0.0.1 (port 0: a free port, see Port). Each line a client sends is one message: it is kept in Received and answered with OK.</summary>
    public class ImServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly List<string> received = new List<string>();

        public ImServer(int port = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>The messages received so far, oldest first.</summary>
        public List<string> Received
        {
            get { lock (received) return new List<string>(received); }
        }

        public void Dispose()
        {
            listener.Stop();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                    StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
                    for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                    {
                        lock (received) received.Add(line);
                        writer.Write("OK\n");
                        writer.Flush();
                    }
                }
                catch (IOException) { }
            }
        }
    }
}
