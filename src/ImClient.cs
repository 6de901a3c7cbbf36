using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Xml;

/// <summary>Sends messages to the messaging server: the server of the connection settings (AppState.ConnectionState.server) on the port given. One message is one line of XML (&lt;MSG To=... /&gt;); the server answers OK.</summary>
public class ImClient : ESBaseObj
{
    /// <summary>Sends msg addressed to target; false with ErrNumber / ErrDescription set when it is not delivered. proxy and callback are not used.</summary>
    public bool SendMsg(string target, int port, string proxy, cMsgInfo msg, object callback)
    {
        try
        {
            XmlElement e = new XmlDocument().CreateElement("MSG");
            e.SetAttribute("To", target ?? "");
            e.SetAttribute("Tag", msg.Tag);
            e.SetAttribute("MsgType", ((int)msg.MsgType).ToString());
            e.SetAttribute("ESop", ((int)msg.ESop).ToString());
            e.SetAttribute("FromJid", msg.FromJid);
            e.SetAttribute("ESRcId", msg.ESRcId);
            e.SetAttribute("ESWiId", msg.ESWiId);
            e.SetAttribute("Subject", msg.Subject);
            e.SetAttribute("Body", msg.Body);
            e.SetAttribute("BackWi", msg.BackWi);
            e.SetAttribute("StopSesIds", msg.StopSesIds);
            using (TcpClient client = new TcpClient())
            {
                client.ReceiveTimeout = client.SendTimeout = 10000;
                client.Connect(AppState.ConnectionState.server, port);
                NetworkStream stream = client.GetStream();
                StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
                writer.Write(e.OuterXml + "\n");
                writer.Flush();
                string reply = new StreamReader(stream, Encoding.UTF8).ReadLine();
                if (reply != "OK")
                {
                    SetErr(-1, reply ?? "no reply");
                    return false;
                }
            }
            SetErr(0, "");
            return true;
        }
        catch (Exception ex)
        {
            SetErr(ex is SocketException ? ((SocketException)ex).ErrorCode : -1, ex.Message);
            return false;
        }
    }
}
