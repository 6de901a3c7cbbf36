/*
 * Relays notification messages to a messaging client. QueueMessage builds an MSG XML element from
 * the session's connection details and the call's arguments; notify-info messages are sent at once
 * through OnLocalMsgAdded, and all others wait in a list that a one-second timer drains.
 * OnLocalMsgAdded parses the XML back, fills a cMsgInfo and sends it through the ImClient, logging
 * the error number and text when sending fails. One XmlDocument is shared by building and parsing.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.ServiceProcess;
using System.Xml;

using CLDBCommon;

using System.Net.Sockets;

using Ocx11;

internal class MessageRelayForm : Form
{
    /// <summary>
    /// Window class name searched for by FindImWindow, also used as the executable's base name.
    /// </summary>
    const string m_strESIMC = "ESIMC";

    /// <summary>
    /// Serves both as the element factory in QueueMessage and as the parser in OnLocalMsgAdded,
    /// where LoadXml replaces its content each time.
    /// </summary>
    private XmlDocument m_XmlDoc = new XmlDocument();
    /// <summary>
    /// Serialized MSG strings waiting for the timer tick to send them.
    /// </summary>
    private List<string> m_aryMsgs = new List<string>();

    /// <summary>
    /// True while the tick handler drains the list, so QueueMessage leaves the timer alone during
    /// that phase.
    /// </summary>
    private bool m_blnUpdateList = false;
    /// <summary>
    /// Handle found by FindImWindow, 0 when no window matched.
    /// </summary>
    private int m_lnHwnd = 0;
    private ImClient m_Mic = new ImClient();

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    static extern int FindWindow(String lpClassName, String lpWindowName);

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    static extern int FindWindowEx(int parentHandle, int childAfter, string className, string windowTitle);

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    static extern int SendMessage(int hWnd, // handle to destination window
        int Msg, // message
        int wParam, // first message parameter
        string lParam // second message parameter
        );

    public MessageRelayForm()
    {
        InitializeComponent();
    }

    private void MessageRelayForm_Load(object sender, EventArgs e)
    {
    }

    private void FindImWindow()
    {
        int lnHwnd = FindWindow(m_strESIMC, "");

        if (lnHwnd == 0)
        {
            Process proc = new Process();
            proc.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "ESIMC.exe";
            proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            lnHwnd = FindWindow(m_strESIMC, "");
        }
        m_lnHwnd = lnHwnd;
    }

    public void Start()
    {
    }

    public void Stop()
    { 
    }

    public void QueueMessage(CESEnum_IMesop ESOp, string ESRcId = "", string ESWiId = "", string body = "", string subject = "", string ESSesId = "", string backWi = "")
    {
        string lsMsg = "";

        XmlElement element = m_XmlDoc.CreateElement("MSG");

        // Only the message-center and notify-info operations get a type name; any other operation
        // gets an empty IM_TYPE.
        switch (ESOp)
        {
            case CESEnum_IMesop.ESOP_MessageCenter:
                lsMsg = "Mes_MsgClickInfo";
                break;
            case CESEnum_IMesop.ESOP_NotifyInfo:
                lsMsg = "Mes_OpenAlertBar";
                break;
            default:
                lsMsg = "";
                break;
        }

        element.SetAttribute("IM_TYPE", lsMsg);
        element.SetAttribute("IM_HWD", this.Handle.ToInt32().ToString());
        element.SetAttribute("IM_UID", AppState.ConnectionState.uid);
        element.SetAttribute("IM_SERVER", AppState.ConnectionState.server);
        element.SetAttribute("IM_DB", AppState.ConnectionState.db);
        element.SetAttribute("IM_SESID", AppState.ConnectionState.loginInfo.sesId);
        element.SetAttribute("IM_USERNAME", AppState.ConnectionState.loginInfo.userName);
        element.SetAttribute("IM_PORT", AppState.ConnectionState.port.ToString());
        // Stored as the enum's integer value and cast back to the enum in OnLocalMsgAdded.
        element.SetAttribute("IM_ESOP", ((int)ESOp).ToString());
        // Body goes under IM_DBWINAME and subject under IM_STOPSYSTEM; OnLocalMsgAdded reads them
        // back from these same names, so both sides must change together.
        element.SetAttribute("IM_DBWINAME", body);
        element.SetAttribute("IM_STOPSYSTEM", subject);
        element.SetAttribute("IM_ESRCID", ESRcId);
        element.SetAttribute("IM_ESWIID", ESWiId);
        element.SetAttribute("IM_ESSESID", ESSesId);
        element.SetAttribute("IM_BACKWI", backWi);

        // Notify-info messages skip the queue and are sent synchronously inside this call.
        if (ESOp == CESEnum_IMesop.ESOP_NotifyInfo)
            OnLocalMsgAdded(element.OuterXml);
        else
            m_aryMsgs.Add(element.OuterXml);

        // The first drain happens one timer interval, 1000 ms, after the timer is enabled.
        if (!m_blnUpdateList)
            ((Timer)tmr_Update).Enabled = true;
    }

    private void OnLocalMsgAdded(string psMsg)
    {
        XmlElement lxeMes = null;
        m_XmlDoc.LoadXml(psMsg);
        lxeMes = m_XmlDoc.DocumentElement;

        lxeMes.GetAttribute("IM_TYPE");
        int.Parse(lxeMes.GetAttribute("IM_HWD"));
        lxeMes.GetAttribute("IM_UID");
        lxeMes.GetAttribute("IM_SERVER");
        lxeMes.GetAttribute("IM_SESID");
        lxeMes.GetAttribute("IM_USERNAME");
        lxeMes.GetAttribute("IM_DB");
        int.Parse(lxeMes.GetAttribute("IM_PORT"));

        cMsgInfo lmMsg = new cMsgInfo();
        lmMsg.Tag = COMMONSTRS.MSGINFO;
        lmMsg.MsgType = CESEnum_IMmsgType.ESMT_Notify;
        // The sender is built from the current connection state, not from the parsed attributes.
        lmMsg.FromJid = TextBuilder.BuildText(AppState.ConnectionState.uid, AppState.ConnectionState.server, AppState.ConnectionState.db, AppState.ConnectionState.loginInfo.sesId,
            "", 0);
        lmMsg.ESop = (CESEnum_IMesop)int.Parse(lxeMes.GetAttribute("IM_ESOP"));

        lmMsg.ESRcId = lxeMes.GetAttribute("IM_ESRCID");
        lmMsg.ESWiId = lxeMes.GetAttribute("IM_ESWIID");
        lmMsg.Subject = lxeMes.GetAttribute("IM_STOPSYSTEM");
        lmMsg.Body = lxeMes.GetAttribute("IM_DBWINAME");

        // An empty attribute leaves BackWi at whatever cMsgInfo starts with.
        if (lxeMes.GetAttribute("IM_BACKWI") != "")
            lmMsg.BackWi = lxeMes.GetAttribute("IM_BACKWI");

        if (lxeMes.GetAttribute("IM_STOPSESIDS") != "")
            lmMsg.StopSesIds = lxeMes.GetAttribute("IM_STOPSESIDS");
        // A false return is logged as "[number] description" with the client's error fields; the
        // message is not requeued.
        if ((m_Mic.SendMsg(AppState.ConnectionState.server, AppState.ConnectionState.port, AppState.ConnectionState.proxy, lmMsg, null)) == false)
        {
            Logger.WriteToFile("[" + m_Mic.ErrNumber + "] " + m_Mic.ErrDescription, COMMONSTRS.CAPTION, true, "");
        }
    }

    private void tmr_Update_Tick(object sender, EventArgs e)
    {
        // An empty list returns with the timer still running, so it keeps polling every second.
        if (m_aryMsgs.Count == 0)
        {
            return;
        }

        ((Timer)tmr_Update).Enabled = false;
        m_blnUpdateList = true;

        // Walks backwards so RemoveAt(i) never shifts an unvisited entry; as a result, a queue of
        // A, B, C is sent as C, B, A.
        for (int i = m_aryMsgs.Count - 1; i > -1; i--)
        {
            OnLocalMsgAdded(m_aryMsgs[i]);
            m_aryMsgs.RemoveAt(i);
        }

        // Clears the flag and restarts the timer once every queued message has been handed to
        // OnLocalMsgAdded.
        m_blnUpdateList = false;
        ((Timer)tmr_Update).Enabled = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    // This method is required for Windows Forms designer support.
    // Do not change the method contents inside the source code editor. The Forms designer might
    // not be able to load this method if it was changed manually.
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tmr_Update = new System.Windows.Forms.Timer(this.components);
        this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
        this.SuspendLayout();
        // 
        // tmr_Update
        // 
        this.tmr_Update.Interval = 1000;
        this.tmr_Update.Tick += new System.EventHandler(this.tmr_Update_Tick);
        // 
        // metroLabel1
        // 
        this.metroLabel1.Location = new System.Drawing.Point(12, 9);
        this.metroLabel1.Name = "metroLabel1";
        this.metroLabel1.Size = new System.Drawing.Size(430, 104);
        this.metroLabel1.TabIndex = 0;
        this.metroLabel1.Text = "metroLabel1";
        this.metroLabel1.WrapToLine = true;
        // 
        // MessageRelayForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(454, 141);
        this.Controls.Add(this.metroLabel1);
        this.Name = "MessageRelayForm";
        this.Text = "jdoe";
        this.Load += new System.EventHandler(this.MessageRelayForm_Load);
        this.ResumeLayout(false);

    }

    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Timer tmr_Update;
    private MetroFramework.Controls.MetroLabel metroLabel1;
}
