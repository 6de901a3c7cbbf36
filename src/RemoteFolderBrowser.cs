/*
 * Modal dialog that lets the user pick a folder on a remote store through the shared NFS command
 * object. SelectRemotePath stores the query parameters and a starting identifier, shows the form,
 * and writes the chosen identifier back through its ref argument. On load the drive list is
 * fetched once, and each drive becomes both a combo item and a tree root with a placeholder child.
 * Folders below a node are fetched lazily when it is expanded or its drive is picked in the combo.
 * OK copies the current tree node's name into the result, and the menu item creates a subfolder
 * under the current node.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ClESNfs;
using MetroFramework.Controls;
using Ocx11;

internal class RemoteFolderBrowser : BaseForm
{
    /// <summary>
    /// Text of the placeholder child; a node whose first child shows this text has not yet had its
    /// folders fetched.
    /// </summary>
    private const string nodePlaceholder = "...";
    /// <summary>
    /// key, depth, hospital and exam are set by SelectRemotePath and passed unchanged to every
    /// ListDisk, Dir and Mk call.
    /// </summary>
    private string key;
    private int depth;
    private string hospital;
    private string exam;
    private string selectedGuid;
    /// <summary>
    /// Reused for every server reply; each LoadXml replaces the previous contents.
    /// </summary>
    private XmlDocument xmlDoc;
    private IContainer components;
    private MenuStrip msMain;
    private ToolStripMenuItem mnuRefreshDir;
    private StatusStrip ssExamPath;
    private MetroLabel lblDriver;
    private MetroButton btnOK;
    private MetroButton btnCancel;
    private MyNoEditCbo cmbDriver;
    private MyNewTree tvNetPath;
    private Panel pnlTree;
    public RemoteFolderBrowser()
    {
        xmlDoc = new XmlDocument();
        InitializeComponent();
    }
    public DialogResult SelectRemotePath(Form form, string skey, int nDeep, string szHosp, string szExam, ref string szGUID)
    {
        key = skey;
        depth = nDeep;
        hospital = szHosp;
        exam = szExam;
        selectedGuid = szGUID;
        StartPosition = FormStartPosition.CenterParent;
        DialogResult result = ShowDialog(form);
        // selectedGuid is also set when a drive is chosen in the combo, so that value comes back
        // even when the result is not OK.
        szGUID = selectedGuid;
        return result;
    }
    private void RemoteFolderBrowser_Load(object sender, EventArgs e)
    {
        NFS_Cmd oNFSCmd;
        string rval;
        XmlElement rootElement;
        XmlNodeList nodeList;
        string szGUID;
        string szPath;
        XmlElement nodeXml;
        int nIndex;
        // If the connection fails, the combo and tree stay empty.
        if (!InitNfsConnection())
            return;
        oNFSCmd = NFSCmd.g_oNFSCmd;
        rval = oNFSCmd.ListDisk(key, depth, hospital, exam);
        if (oNFSCmd.ErrNumber != 0)
        {
            MessageHelper.OpenErrorDialog(this, oNFSCmd.ErrNumber, oNFSCmd.ErrDesc, Text);
            Close();
        }
        if (string.IsNullOrEmpty(rval))
            return;
        xmlDoc.LoadXml(rval);
        rootElement = xmlDoc.DocumentElement;
        nodeList = rootElement.ChildNodes;
        for (nIndex = 0; nIndex < nodeList.Count; nIndex++)
        {
            nodeXml = (XmlElement)nodeList[nIndex];
            szGUID = nodeXml.GetAttribute("guid");
            // The display text drops the identifier's last character, e.g. a 3-character
            // identifier shows its first 2.
            szPath = szGUID.Substring(0, szGUID.Length - 1);
            cmbDriver.AddItem(szGUID, szPath, true);
            tvNetPath.AddNode(szGUID, szPath, "", "", "", false, false, false, -1);
            // The placeholder child makes the root expandable; its "..." text is what
            // LoadChildFolders looks for.
            tvNetPath.AddNode(szGUID + "T", "...", szGUID, "", "", false, false, false, -1);
        }
    }
    private bool InitNfsConnection()
    {
        // Cleared first so the ErrNumber check reads the object that GetNFSCmd sets up.
        NFSCmd.g_oNFSCmd = null;
        NFSCmd.GetNFSCmd(AppState.ConnectionState);
        if (NFSCmd.g_oNFSCmd.ErrNumber != 0)
        {
            MessageHelper.OpenErrorDialog(this, NFSCmd.g_oNFSCmd.ErrNumber, NFSCmd.g_oNFSCmd.ErrDesc, Text);
            return false;
        }
        return true;
    }
    private void cmbDriver_SelectedIndexChanged(object sender, EventArgs e)
    {
        TreeNode node;
        if (string.IsNullOrEmpty(cmbDriver.Text))
            return;
        selectedGuid = cmbDriver.ItemData.ToString();
        node = tvNetPath.GetNode(selectedGuid);
        // Loads before expanding; the expand then raises AfterExpand, whose LoadChildFolders call
        // returns early because the placeholder is already gone.
        LoadChildFolders(node);
        tvNetPath.SelectedNode = node;
        tvNetPath.SelectedNode.Expand();
    }
    private void LoadChildFolders(TreeNode node)
    {
        NFS_Cmd oNFSCmd;
        string rval;
        XmlElement rootElement;
        string szPath;
        XmlElement nodeXml;
        string szGUID;
        TreeNode firstNode;
        // A node is fetched only while its first child is the placeholder, so each node is fetched
        // at most once.
        firstNode = node.FirstNode;
        if (firstNode == null)
            return;
        if (firstNode.Text != "...")
            return;
        // The placeholder goes before the request, so an error or empty reply leaves the node
        // childless and it is never fetched again.
        tvNetPath.RemoveChild(node);
        oNFSCmd = NFSCmd.g_oNFSCmd;
        // node.Name is the folder's identifier, which is also its tree key and the parent key of
        // the nodes added below.
        rval = oNFSCmd.Dir(key, depth, hospital, exam, node.Name);
        if (oNFSCmd.ErrNumber != 0)
        {
            MessageHelper.OpenErrorDialog(this, oNFSCmd.ErrNumber, oNFSCmd.ErrDesc, Text);
        }
        if (string.IsNullOrEmpty(rval))
            return;
        xmlDoc.LoadXml(rval);
        rootElement = xmlDoc.DocumentElement;
        for (int nIndex = 0; nIndex < rootElement.ChildNodes.Count; nIndex++)
        {
            nodeXml = (XmlElement)rootElement.ChildNodes[nIndex];
            szGUID = nodeXml.GetAttribute("guid");
            szPath = nodeXml.GetAttribute("caption");
            tvNetPath.AddNode(szGUID, szPath, node.Name, "", "", false, false, false, -1);
            // The placeholder's key is the folder key plus a NUL character, which no path contains,
            // so it never equals a sibling folder's key.
            tvNetPath.AddNode(szGUID + "\0", nodePlaceholder, szGUID, "", "", false, false, false, -1);
        }
    }
    private void tvNetPath_AfterExpand(object sender, TreeViewEventArgs e)
    {
        LoadChildFolders(e.Node);
    }
    private void btnCancel_Click(object sender, EventArgs e)
    {
        Close();
    }
    private void btnOK_Click(object sender, EventArgs e)
    {
        if (tvNetPath.CurrentNode() == null)
        {
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(42804, ""), false, Text);
            return;
        }
        // The node's name, not its caption, is the identifier handed back by SelectRemotePath.
        selectedGuid = tvNetPath.CurrentNode().Name;
        base.DialogResult = DialogResult.OK;
        Close();
    }
    private void CreateFolder_Click(object sender, EventArgs e)
    {
        string text;
        string caption = "";
        TreeNode node;
        PromptDialog prompt = new PromptDialog();
        if (tvNetPath.CurrentNode() == null)
            return;
        text = tvNetPath.CurrentNode().Name;
        if (prompt.ShowPrompt(this, LocalizationHelper.TranslateKey(42807, ""), LocalizationHelper.TranslateKey(42808, ""), ref caption, false, false) == DialogResult.Cancel)
            return;
        if (string.IsNullOrEmpty(caption))
            return;
        // The new folder's identifier is the parent's name, then a backslash, then the typed caption; the
        // same string is used for the lookup and the new node.
        if (NFSCmd.g_oNFSCmd.Mk(key, depth, hospital, exam, text + @"\" + caption, false))
        {
            // If the children are still the placeholder, no node is added here; the next expand
            // fetches the folder list from the server.
            node = tvNetPath.CurrentNode().FirstNode;
            if (node != null)
            {
                if (node.Text == "...")
                    return;
            }
            // Skips adding when a node with this key already exists, so no duplicate appears.
            if (tvNetPath.GetNode(text + @"\" + caption) == null)
            {
                tvNetPath.AddNode(text + @"\" + caption, caption, text, "", "", false, false, false, -1);
            }
        }
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    /// <summary>
    /// Wires the Load, button, combo and tree expand handlers; the menu item's Click is bound to
    /// CreateFolder_Click.
    /// </summary>
    private void InitializeComponent()
    {
        msMain = new MenuStrip();
        mnuRefreshDir = new ToolStripMenuItem();
        ssExamPath = new StatusStrip();
        lblDriver = new MetroLabel();
        btnOK = new MetroButton();
        btnCancel = new MetroButton();
        cmbDriver = new MyNoEditCbo();
        tvNetPath = new MyNewTree();
        pnlTree = new Panel();
        msMain.SuspendLayout();
        pnlTree.SuspendLayout();
        SuspendLayout();
        msMain.Items.AddRange(new ToolStripItem[] {
        mnuRefreshDir});
        msMain.Location = new System.Drawing.Point(1, 30);
        msMain.Name = "msMain";
        msMain.Size = new System.Drawing.Size(411, 25);
        msMain.TabIndex = 0;
        msMain.Text = "menuStrip1";
        mnuRefreshDir.Name = "RefreshDir";
        mnuRefreshDir.Size = new System.Drawing.Size(44, 21);
        mnuRefreshDir.Tag = "55601";
        mnuRefreshDir.Text = "Refresh";
        mnuRefreshDir.Click += new System.EventHandler(CreateFolder_Click);
        ssExamPath.Location = new System.Drawing.Point(1, 490);
        ssExamPath.Name = "ExamPath";
        ssExamPath.Size = new System.Drawing.Size(411, 22);
        ssExamPath.SizingGrip = false;
        ssExamPath.TabIndex = 1;
        ssExamPath.Text = "msMain";
        lblDriver.AutoSize = true;
        lblDriver.BackColor = System.Drawing.Color.Transparent;
        lblDriver.Location = new System.Drawing.Point(12, 64);
        lblDriver.Name = "lblDriver";
        lblDriver.Size = new System.Drawing.Size(51, 20);
        lblDriver.TabIndex = 2;
        lblDriver.Tag = "55602";
        lblDriver.Text = "Driver:";
        btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        btnOK.Highlight = true;
        btnOK.Location = new System.Drawing.Point(241, 462);
        btnOK.Name = "btnOK";
        btnOK.Size = new System.Drawing.Size(75, 23);
        btnOK.TabIndex = 4;
        btnOK.Tag = "40047";
        btnOK.Text = "&OK";
        btnOK.UseSelectable = true;
        btnOK.Click += new System.EventHandler(btnOK_Click);
        btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        btnCancel.Location = new System.Drawing.Point(322, 462);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(75, 23);
        btnCancel.TabIndex = 5;
        btnCancel.Tag = "40003";
        btnCancel.Text = "&Cancel";
        btnCancel.UseSelectable = true;
        btnCancel.Click += new System.EventHandler(btnCancel_Click);
        cmbDriver.DisplayMember = "Text";
        cmbDriver.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
        cmbDriver.FormattingEnabled = true;
        cmbDriver.ItemData = null;
        cmbDriver.ItemHeight = 22;
        cmbDriver.Location = new System.Drawing.Point(70, 60);
        cmbDriver.Name = "cmbDriver";
        cmbDriver.Size = new System.Drawing.Size(327, 28);
        cmbDriver.TabIndex = 7;
        cmbDriver.UseSelectable = true;
        cmbDriver.ValueMember = "Path";
        cmbDriver.SelectedIndexChanged += new System.EventHandler(cmbDriver_SelectedIndexChanged);
        tvNetPath.BackColor = System.Drawing.Color.FromArgb(130, 135, 144);
        tvNetPath.CreateNewTree = false;
        tvNetPath.Dock = System.Windows.Forms.DockStyle.Fill;
        tvNetPath.HasBorder = true;
        tvNetPath.ImgTreeList = null;
        tvNetPath.Location = new System.Drawing.Point(0, 0);
        tvNetPath.Name = "NetPath";
        tvNetPath.Scrollable = true;
        tvNetPath.SelectedNode = null;
        tvNetPath.Size = new System.Drawing.Size(385, 362);
        tvNetPath.TabIndex = 8;
        tvNetPath.AfterExpand += new MyNewTree.AfterExpandEventHandler(tvNetPath_AfterExpand);
        pnlTree.Controls.Add(tvNetPath);
        pnlTree.Location = new System.Drawing.Point(12, 94);
        pnlTree.Name = "Panel1";
        pnlTree.Size = new System.Drawing.Size(385, 362);
        pnlTree.TabIndex = 9;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(413, 513);
        base.Controls.Add(pnlTree);
        base.Controls.Add(msMain);
        base.Controls.Add(cmbDriver);
        base.Controls.Add(btnCancel);
        base.Controls.Add(btnOK);
        base.Controls.Add(lblDriver);
        base.Controls.Add(ssExamPath);
        base.MainMenuStrip = msMain;
        base.Name = "frmDirSelect";
        base.Padding = new System.Windows.Forms.Padding(1, 30, 1, 1);
        base.Tag = "55600";
        base.Text = "Select Directory";
        base.Load += new System.EventHandler(RemoteFolderBrowser_Load);
        msMain.ResumeLayout(false);
        msMain.PerformLayout();
        pnlTree.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
