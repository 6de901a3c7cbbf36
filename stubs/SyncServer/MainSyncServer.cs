// Stand-in for the main sync server (the replication service of a main database that sub servers register with).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using MySqlConnector;

namespace SyncServer
{
    /// <summary>Listens on 127.0.0.1 and answers the sync messages (&lt;Msg&gt; XML) of sub servers from the main server's own
    /// database (es_sync_setting, es_dist_server, es_sync_sub_server, es_subscribe_scope): ConnDB (Op 1) registers the sub
    /// server by name, without a number (the main administrator gives it one), and answers with its number, the distribution
    /// server and its scopes; ModifySubServerName (Op 2) renames the sub server of that number. Failures go back in Err.</summary>
    public sealed class MainSyncServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string connectionString;

        /// <summary>port 0 takes a free port (see Port).</summary>
        public MainSyncServer(int port, string connectionString)
        {
            this.connectionString = connectionString;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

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
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        try { Serve(client.GetStream()); }
                        catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
                    }
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(NetworkStream stream)
        {
            List<byte> got = new List<byte>();
            byte[] buf = new byte[65536];
            string text = "";
            while (text.IndexOf("</Msg>", StringComparison.Ordinal) < 0)
            {
                int n = stream.Read(buf, 0, buf.Length);
                if (n == 0) return;
                for (int i = 0; i < n; i++) got.Add(buf[i]);
                text = Encoding.UTF8.GetString(got.ToArray());
            }
            XmlDocument request = new XmlDocument();
            int start = text.IndexOf("<Msg>", StringComparison.Ordinal), end = text.IndexOf("</Msg>", StringComparison.Ordinal) + 6;
            request.LoadXml(text.Substring(start, end - start));
            // The sub server's reader takes four characters past the closing tag with each message.
            byte[] reply = Encoding.UTF8.GetBytes(Answer(request.DocumentElement) + "\r\n\r\n");
            stream.Write(reply, 0, reply.Length);
        }

        private string Answer(XmlElement msg)
        {
            string op = Value(msg, "Op"), db = Value(msg, "Db"), name = Value(msg, "SubServerName"), no = Value(msg, "SubServerNo");
            XmlDocument doc = new XmlDocument();
            XmlElement reply = (XmlElement)doc.AppendChild(doc.CreateElement("Msg"));
            Add(reply, "Op", op);
            Add(reply, "Db", db);
            XmlElement err = Add(reply, "Err", "");
            XmlElement ds = Add(reply, "DistServer", null);
            try
            {
                using (MySqlConnection conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    int syncId = 0;
                    using (MySqlDataReader r = Command(conn, "SELECT s.sync_id, d.dist_server_name, d.dist_server_ip, d.dist_server_port, d.win_login, d.win_pwd, d.root_path FROM es_sync_setting s "
                        + "LEFT JOIN es_dist_server d ON d.dist_server_id = s.dist_server_id WHERE s.db = @db AND s.sync_role = 0 AND s.use_sync = 1", "db", db).ExecuteReader())
                    {
                        if (r.Read())
                        {
                            syncId = r.GetInt32(0);
                            string[] attrs = { "Name", "Ip", "Port", "WinLogin", "WinPwd", "RootPath" };
                            for (int i = 0; i < attrs.Length; i++) ds.SetAttribute(attrs[i], r.IsDBNull(i + 1) ? "" : Convert.ToString(r.GetValue(i + 1)));
                        }
                    }
                    if (syncId == 0) err.InnerText = "database " + db + " is not published for sync here";
                    else if (op == "1") Register(conn, syncId, name, reply, err);
                    else if (op == "2") Rename(conn, syncId, no, name, reply, err);
                    else err.InnerText = "unknown operation " + op;
                }
            }
            catch (MySqlException ex)
            {
                err.InnerText = ex.Message;
            }
            return reply.OuterXml;
        }

        private void Register(MySqlConnection conn, int syncId, string name, XmlElement reply, XmlElement err)
        {
            if (name == "")
            {
                err.InnerText = "a sub server name is needed";
                return;
            }
            object id = Command(conn, "SELECT sub_server_id FROM es_sync_sub_server WHERE sync_id = @s AND sub_server_name = @n", "s", syncId, "n", name).ExecuteScalar();
            if (id == null)
            {
                MySqlCommand insert = Command(conn, "INSERT INTO es_sync_sub_server (sync_id, sub_server_no, sub_server_name) VALUES (@s, '', @n)", "s", syncId, "n", name);
                insert.ExecuteNonQuery();
                id = insert.LastInsertedId;
            }
            Add(reply, "SubServerName", name);
            Add(reply, "SubServerNo", Convert.ToString(Command(conn, "SELECT sub_server_no FROM es_sync_sub_server WHERE sub_server_id = @i", "i", id).ExecuteScalar()));
            using (MySqlDataReader r = Command(conn, "SELECT rt_id, rt_name, filter_spec, filter_desc, direction FROM es_subscribe_scope WHERE sync_id = @s AND sub_server_id = @i ORDER BY ss_id", "s", syncId, "i", id).ExecuteReader())
            {
                while (r.Read())
                {
                    XmlElement scope = Add(reply, "Scope", null);
                    string[] attrs = { "RtId", "RtName", "FilterSpec", "FilterDesc", "Direction" };
                    for (int i = 0; i < attrs.Length; i++) scope.SetAttribute(attrs[i], Convert.ToString(r.GetValue(i)));
                }
            }
        }

        private void Rename(MySqlConnection conn, int syncId, string no, string name, XmlElement reply, XmlElement err)
        {
            if (no == "" || name == "")
                err.InnerText = "a sub server number and name are needed";
            else if (Command(conn, "SELECT COUNT(*) FROM es_sync_sub_server WHERE sync_id = @s AND sub_server_name = @n AND sub_server_no <> @no", "s", syncId, "n", name, "no", no).ExecuteScalar().ToString() != "0")
                err.InnerText = "another sub server is named " + name;
            else if (Command(conn, "UPDATE es_sync_sub_server SET sub_server_name = @n WHERE sync_id = @s AND sub_server_no = @no", "s", syncId, "n", name, "no", no).ExecuteNonQuery() == 0)
                err.InnerText = "no sub server is numbered " + no;
            Add(reply, "SubServerName", name);
            Add(reply, "SubServerNo", no);
        }

        private static MySqlCommand Command(MySqlConnection conn, string sql, params object[] nameValues)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i < nameValues.Length; i += 2) cmd.Parameters.AddWithValue("@" + nameValues[i], nameValues[i + 1]);
            return cmd;
        }

        private static XmlElement Add(XmlElement parent, string name, string text)
        {
            XmlElement e = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
            if (text != null) e.InnerText = text;
            return e;
        }

        private static string Value(XmlElement parent, string name)
        {
            XmlElement e = parent[name];
            return e == null ? "" : e.InnerText;
        }
    }
}
