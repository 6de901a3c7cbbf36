/*
 * Builds and reads the XML messages a sub server exchanges with the main sync server. ToXml writes
 * a Msg root holding text children for the operation, database, sub-server name and number and
 * error. A DistServer child carries the distribution server's fields as attributes, and one Scope
 * child is written per subscribed scope. FromXml reads the same shape back and gives DistServer
 * and Scopes fresh objects, so nothing from an earlier read survives. Child and Text are the
 * shared helpers for writing and reading child elements. Op and Direction travel as their integer
 * values, so both ends must agree on the enum numbers.
 */
using System;
using System.Xml;

namespace ESSync
{
    /// <summary>A message between a sub server and the main sync server: &lt;Msg&gt; with child elements Op, Db, SubServerName, SubServerNo, Err, DistServer (attributes) and Scope (attributes, one per scope).</summary>
    public class SyncMsg
    {
        public CESEnum_Syncop Op { get; set; }
        public string Db { get; set; } = "";
        public string SubServerName { get; set; } = "";
        public string SubServerNo { get; set; } = "";
        /// <summary>Set by the main server when the request failed.</summary>
        public string Err { get; set; } = "";
        /// <summary>
        /// Never null on a new message, so ToXml can read its fields without checks; FromXml
        /// replaces it with a fresh instance.
        /// </summary>
        public ESDistServer DistServer { get; set; } = new ESDistServer();
        public ESSubscribeScopes Scopes { get; set; } = new ESSubscribeScopes();

        public string ToXml()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement msg = doc.CreateElement("Msg");
            doc.AppendChild(msg);
            Child(msg, "Op", ((int)Op).ToString());
            Child(msg, "Db", Db);
            Child(msg, "SubServerName", SubServerName);
            Child(msg, "SubServerNo", SubServerNo);
            Child(msg, "Err", Err);
            // The DistServer element is always written, even when its fields are empty. The port
            // goes out as a decimal string.
            XmlElement ds = Child(msg, "DistServer", null);
            ds.SetAttribute("Name", DistServer.DistServerName);
            ds.SetAttribute("Ip", DistServer.DistServerIp);
            ds.SetAttribute("Port", DistServer.DistServerPort.ToString());
            ds.SetAttribute("WinLogin", DistServer.WinLogin);
            ds.SetAttribute("WinPwd", DistServer.WinPwd);
            ds.SetAttribute("RootPath", DistServer.RootPath);
            // Scopes are written in list order, each as a direct child of Msg, with Direction as
            // its enum number.
            foreach (ESSubscribeScope s in Scopes)
            {
                XmlElement e = Child(msg, "Scope", null);
                e.SetAttribute("RtId", s.RtId);
                e.SetAttribute("RtName", s.RtName);
                e.SetAttribute("FilterSpec", s.FilterSpec);
                e.SetAttribute("FilterDesc", s.FilterDesc);
                e.SetAttribute("Direction", ((int)s.Direction).ToString());
            }
            // Only the root element's markup is returned, without an XML declaration, so a reader
            // can locate the message by its "<Msg>" and "</Msg>" tags, as Ask does.
            return msg.OuterXml;
        }

        /// <summary>Reads a message; text after its closing tag is ignored.</summary>
        public void FromXml(string xml)
        {
            // The cut keeps everything up to the first closing tag; 6 is the length of "</Msg>".
            // For example, "<Msg>…</Msg>xyz" loads without "xyz". When no closing tag exists, the
            // whole string is loaded, and LoadXml throws if it is malformed.
            int end = xml.IndexOf("</Msg>", StringComparison.Ordinal);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(end < 0 ? xml : xml.Substring(0, end + 6));
            XmlElement msg = doc.DocumentElement;
            // A missing Op element yields 0, which is not a declared CESEnum_Syncop value.
            // Non-numeric text throws FormatException.
            Op = (CESEnum_Syncop)int.Parse(Text(msg, "Op", "0"));
            Db = Text(msg, "Db", "");
            SubServerName = Text(msg, "SubServerName", "");
            SubServerNo = Text(msg, "SubServerNo", "");
            Err = Text(msg, "Err", "");
            // The indexer returns the first direct child of that name, or null; in that case
            // DistServer stays a default instance.
            XmlElement ds = msg["DistServer"];
            DistServer = new ESDistServer();
            if (ds != null)
            {
                DistServer.DistServerName = ds.GetAttribute("Name");
                DistServer.DistServerIp = ds.GetAttribute("Ip");
                // The "0" prefix turns a missing attribute, which reads as "", into "0". "8080"
                // becomes "08080", which still parses to 8080.
                DistServer.DistServerPort = int.Parse("0" + ds.GetAttribute("Port"));
                DistServer.WinLogin = ds.GetAttribute("WinLogin");
                DistServer.WinPwd = ds.GetAttribute("WinPwd");
                DistServer.RootPath = ds.GetAttribute("RootPath");
            }
            Scopes = new ESSubscribeScopes();
            // GetElementsByTagName also finds nested Scope elements, not just direct children.
            // Messages from ToXml hold them only directly under Msg.
            foreach (XmlElement e in msg.GetElementsByTagName("Scope"))
            {
                Scopes.Add(new ESSubscribeScope
                {
                    RtId = e.GetAttribute("RtId"), RtName = e.GetAttribute("RtName"), FilterSpec = e.GetAttribute("FilterSpec"),
                    FilterDesc = e.GetAttribute("FilterDesc"), Direction = (CESEnum_SyncDirection)int.Parse("0" + e.GetAttribute("Direction")),
                });
            }
        }

        /// <summary>
        /// Text is set only when non-null, so container elements such as DistServer and Scope get
        /// no text node, only attributes.
        /// </summary>
        private static XmlElement Child(XmlElement parent, string name, string text)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            if (text != null) e.InnerText = text;
            parent.AppendChild(e);
            return e;
        }

        /// <summary>
        /// Only a missing element gives the fallback; an element that is present but empty yields
        /// "".
        /// </summary>
        private static string Text(XmlElement parent, string name, string fallback)
        {
            XmlElement e = parent[name];
            return e == null ? fallback : e.InnerText;
        }
    }
}
