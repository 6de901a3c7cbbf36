/*
 * Lets the user pick a directory on a remote NFS disk and hands its path back to the caller.
 * PickDirectory stores the connection settings and shows the form modally. On Load the command
 * object is created, and the disk list fills both the combo and the top level of the tree. Folders
 * are fetched lazily: each node gets a "..." placeholder child, and choosing a disk or expanding a
 * node replaces that placeholder with the real listing. All remote calls go through the shared
 * NFSCmd.g_oNFSCmd, and OK copies the selected node's key into the path that PickDirectory
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Ocx11;
using ClESNfs;

internal class NfsDirectoryBrowser : BaseForm
{
    /// <summary>
    /// Same text as the placeholder label that LoadSubDirs looks for.
    /// </summary>
    private const string c_strCurPath = "...";
    /// <summary>
    /// These four connection settings are passed unchanged to every NFSCmd call in this form.
    /// </summary>
    private string m_strDirSel;
    private int m_iPlatformType;
    private string m_strAccount;
    private string m_strPasswd;
    /// <summary>
    /// Holds the caller's path until OK overwrites it with the selected node's key.
    /// </summary>
    private string m_strPath;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem makeDirToolStripMenuItem;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private MetroFramework.Controls.MetroLabel metroLabel1;
    private MetroFramework.Controls.MetroButton btn_OK;
    private MetroFramework.Controls.MetroButton btn_Cancel;
    private Ocx11.MyNoEditCbo cbo_Disk;
    private Ocx11.MyNewTree treeView_Disk;
    private System.Windows.Forms.Panel panel2;
    /// <summary>
    /// Reused for each listing; every LoadXml call replaces the previous contents.
    /// </summary>
    private XmlDocument m_objXML = new XmlDocument();
    public NfsDirectoryBrowser()
    {
        InitializeComponent();
    }
    /// <summary>
    /// The call blocks until the form closes. strPath changes only when OK is pressed; otherwise
    /// the caller gets back the value it passed in.
    /// </summary>
    public DialogResult PickDirectory(Form pForm, string strDirSel, int iPlatformType,
        string strAccount, string strPasswd, ref string strPath)
    {
        m_strDirSel = strDirSel;
        m_iPlatformType = iPlatformType;
        m_strAccount = strAccount;
        m_strPasswd = strPasswd;
        m_strPath = strPath;
        StartPosition = FormStartPosition.CenterParent;
        DialogResult iRet = ShowDialog(pForm);
        strPath = m_strPath;
        return iRet;
    }
    private void frmBase_Load(object sender, EventArgs e)
    {
        if (!ReqGetDrv())
        {
            return;
        }
        // Each child element of the returned root describes one disk, and its Name attribute is
        // the disk key.
        string strXml = NFSCmd.g_oNFSCmd.ListDisk(m_strDirSel, m_iPlatformType, m_strAccount, m_strPasswd);
        if (NFSCmd.g_oNFSCmd.ErrNumber != 0)
        {
            ErrorReporter.ShowErr(this, NFSCmd.g_oNFSCmd.ErrNumber, NFSCmd.g_oNFSCmd.ErrDesc, Text);
            Close();
        }
        if (string.IsNullOrEmpty(strXml))
        {
            return;
        }
        m_objXML.LoadXml(strXml);
        XmlElement xmlRoot = m_objXML.DocumentElement;
        foreach (XmlElement childNode in xmlRoot.ChildNodes)
        {
            string strDir = childNode.GetAttribute("Name");
            // Drops the last character for the display text. For example, a Name of "C:\" gives
            // "C:".
            string strDrv = strDir.Substring(0, strDir.Length - 1);
            cbo_Disk.AddItem(strDir, strDrv, true);
            treeView_Disk.AddNode(strDir, strDrv, "", "", "", false, false, false, -1);
            // Adds a placeholder child so the disk shows an expand mark before anything has been
            // fetched.
            treeView_Disk.AddNode(strDir + "1", "...", strDir, "", "", false, false, false, -1);
        }
    }
    /// <summary>
    /// 请求获取驱动器清单
    /// </summary>
    /// <returns></returns>
    private bool ReqGetDrv()
    {
        // Clears the shared global first. The check below then reads whatever GetNFSCmd has left
        // in NFSCmd.g_oNFSCmd.
        NFSCmd.g_oNFSCmd = null;
        NFSCmd.GetNFSCmd(AppContext.NfsConnType);
        if (NFSCmd.g_oNFSCmd.ErrNumber != 0)
        {
            ErrorReporter.ShowErr(this, NFSCmd.g_oNFSCmd.ErrNumber, NFSCmd.g_oNFSCmd.ErrDesc, Text);
            return false;
        }
        return true;
    }
    /// <summary>
    /// 磁盘选择事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cbo_Disk_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(cbo_Disk.Text))
        {
            return;
        }
        string strPath = cbo_Disk.ItemData.ToString();
        TreeNode objNode = treeView_Disk.GetNode(strPath);
        // Loads the disk's top-level folders first, so the Expand below has real children to show.
        // The AfterExpand call that Expand triggers then finds no placeholder and makes no second
        // request.
        LoadSubDirs(objNode);
        treeView_Disk.SelectedNode = objNode;
        treeView_Disk.SelectedNode.Expand();
    }
    /// <summary>
    /// 加载子目录。
    /// </summary>
    /// <param name="pNode"></param>
    private void LoadSubDirs(TreeNode pNode)
    {
        // A node with no children, or whose first child is already a real folder, has been loaded
        // before. This includes an empty folder after its first load, so each node is queried at
        // most once.
        TreeNode oFirstNode = pNode.FirstNode;
        if (oFirstNode == null)
        {
            return;
        }
        if (oFirstNode.Text != "...")
        {
            return;
        }
        // Removes the placeholder before the real listing is added under pNode.
        treeView_Disk.RemoveChild(pNode);
        string strRetXML = NFSCmd.g_oNFSCmd.Dir(m_strDirSel, m_iPlatformType, m_strAccount, m_strPasswd, pNode.Name);
        if (NFSCmd.g_oNFSCmd.ErrNumber != 0)
        {
            ErrorReporter.ShowErr(this, NFSCmd.g_oNFSCmd.ErrNumber, NFSCmd.g_oNFSCmd.ErrDesc, Text);
        }
        // After an error or an empty reply, the node is left with no children and will not be
        // queried again.
        if (string.IsNullOrEmpty(strRetXML))
        {
            return;
        }
        m_objXML.LoadXml(strRetXML);
        XmlElement xmlRoot = m_objXML.DocumentElement;
        foreach (XmlElement childNode in xmlRoot.ChildNodes)
        {
            string strChildDir = childNode.GetAttribute("Name");
            // The folder's Name attribute becomes its tree key and full path, and its Desc
            // attribute becomes the visible label.
            treeView_Disk.AddNode(strChildDir, childNode.GetAttribute("Desc"), pNode.Name,
                "", "", false, false, false, -1);
            // Each folder gets a "..." child so the tree shows an expand mark; its key is the
            // folder key plus a NUL character, which no path contains, so it never equals a real folder key.
            treeView_Disk.AddNode(strChildDir + "\0", "...", strChildDir, "", "", false, false, false, -1);
        }
    }
    /// <summary>
    /// 树展开事件。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void treeView_Disk_AfterExpand(object sender, TreeViewEventArgs e)
    {
        LoadSubDirs(e.Node);
    }
    /// <summary>
    /// 退出
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_Cancel_Click(object sender, EventArgs e)
    {
        Close();
    }
    /// <summary>
    /// 确认
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_OK_Click(object sender, EventArgs e)
    {
        // Stops with an error message when no node is selected, leaving the dialog open.
        if (treeView_Disk.CurrentNode() == null)
        {
            ErrorReporter.ShowErr(Localizer.GetString(42804, ""), false, this.Text);
            return;
        }
        // The node key is the full remote path, because every folder node is keyed by its Name.
        m_strPath = treeView_Disk.CurrentNode().Name;
        DialogResult = DialogResult.OK;
        Close();
    }
    /// <summary>
    /// 建立新目录
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_New_Click(object sender, EventArgs e)
    {
        string strDir;
        string strNewDir = "";
        InputDialog frmAsk = new InputDialog();
        if (treeView_Disk.CurrentNode() == null)
        {
            return;
        }
        strDir = treeView_Disk.CurrentNode().Name;
        if (frmAsk.Ask(this, Localizer.GetString(42807, "请输入待建目录名"), Localizer.GetString(42808, "确认输入"), ref strNewDir, false, false) ==   DialogResult.  Cancel)
        {
            return;
        }
        if (string.IsNullOrEmpty(strNewDir))
        {
            return;
        }
        // The new path is the selected node's key plus a backslash and the typed name; the tree is
        // only updated when Mk returns true.
        if (NFSCmd.g_oNFSCmd.Mk(m_strDirSel, m_iPlatformType, m_strAccount, m_strPasswd, strDir + @"\" + strNewDir, false)== true  )
        {
            TreeNode objNode = treeView_Disk.CurrentNode().FirstNode;
            if (objNode != null)
            {
                if (objNode.Text == "Fr")
                {
                    return;
                }
            }
            // Skips the add when a node with this key already exists in the tree. The new node
            // gets no placeholder, so it shows no expand mark.
            if (treeView_Disk.GetNode(strDir + @"\" + strNewDir) == null)
            {
                treeView_Disk.AddNode(strDir + @"\" + strNewDir, strNewDir, strDir, "", "", false, false, false, -1);
            }
        }
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Lays out the controls and wires the Load, combo selection, tree expand, OK, Cancel and "新建"
    /// menu handlers.
    /// </summary>
    private void InitializeComponent()
    {
        this.menuStrip1 = new System.Windows.Forms.MenuStrip();
        this.makeDirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.statusStrip1 = new System.Windows.Forms.StatusStrip();
        this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
        this.btn_OK = new MetroFramework.Controls.MetroButton();
        this.btn_Cancel = new MetroFramework.Controls.MetroButton();
        this.cbo_Disk = new Ocx11.MyNoEditCbo();
        this.treeView_Disk = new Ocx11.MyNewTree();
        this.panel2 = new System.Windows.Forms.Panel();
        this.menuStrip1.SuspendLayout();
        this.panel2.SuspendLayout();
        this.SuspendLayout();
        //
        // menuStrip1
        //
        this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.makeDirToolStripMenuItem});
        this.menuStrip1.Location = new System.Drawing.Point(1, 30);
        this.menuStrip1.Name = "menuStrip1";
        this.menuStrip1.Size = new System.Drawing.Size(411, 25);
        this.menuStrip1.TabIndex = 0;
        this.menuStrip1.Text = "menuStrip1";
        //
        // makeDirToolStripMenuItem
        //
        this.makeDirToolStripMenuItem.Name = "makeDirToolStripMenuItem";
        this.makeDirToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
        this.makeDirToolStripMenuItem.Text = "新建";
        this.makeDirToolStripMenuItem.Click += new System.EventHandler(this.btn_New_Click);
        //
        // statusStrip1
        //
        this.statusStrip1.Location = new System.Drawing.Point(1, 490);
        this.statusStrip1.Name = "statusStrip1";
        this.statusStrip1.Size = new System.Drawing.Size(411, 22);
        this.statusStrip1.SizingGrip = false;
        this.statusStrip1.TabIndex = 1;
        this.statusStrip1.Text = "statusStrip1";
        //
        // metroLabel1
        //
        this.metroLabel1.AutoSize = true;
        this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
        this.metroLabel1.Location = new System.Drawing.Point(12, 64);
        this.metroLabel1.Name = "metroLabel1";
        this.metroLabel1.Size = new System.Drawing.Size(51, 20);
        this.metroLabel1.TabIndex = 2;
        this.metroLabel1.Tag = "diskname";
        this.metroLabel1.Text = "磁盘(&D)";
        //
        // btn_OK
        //
        this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btn_OK.Highlight = true;
        this.btn_OK.Location = new System.Drawing.Point(241, 462);
        this.btn_OK.Name = "btn_OK";
        this.btn_OK.Size = new System.Drawing.Size(75, 23);
        this.btn_OK.TabIndex = 4;
        this.btn_OK.Tag = "确定(&Y)";
        this.btn_OK.Text = "确认";
        this.btn_OK.UseSelectable = true;
        this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
        //
        // btn_Cancel
        //
        this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btn_Cancel.Location = new System.Drawing.Point(322, 462);
        this.btn_Cancel.Name = "btn_Cancel";
        this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
        this.btn_Cancel.TabIndex = 5;
        this.btn_Cancel.Tag = "取消(&C)";
        this.btn_Cancel.Text = "取消";
        this.btn_Cancel.UseSelectable = true;
        this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
        //
        // cbo_Disk
        //
        this.cbo_Disk.DisplayMember = "DisplayMember";
        this.cbo_Disk.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.cbo_Disk.FormattingEnabled = true;
        this.cbo_Disk.ItemData = null;
        this.cbo_Disk.ItemHeight = 22;
        this.cbo_Disk.Location = new System.Drawing.Point(70, 60);
        this.cbo_Disk.Name = "cbo_Disk";
        this.cbo_Disk.Size = new System.Drawing.Size(327, 28);
        this.cbo_Disk.TabIndex = 7;
        this.cbo_Disk.UseSelectable = true;
        this.cbo_Disk.ValueMember = "ValueMember";
        this.cbo_Disk.SelectedIndexChanged += new System.EventHandler(this.cbo_Disk_SelectedIndexChanged);
        //
        // treeView_Disk
        //
        this.treeView_Disk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(135)))), ((int)(((byte)(144)))));
        this.treeView_Disk.CreateNewTree = false;
        this.treeView_Disk.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treeView_Disk.HasBorder = true;
        this.treeView_Disk.ImgTreeList = null;
        this.treeView_Disk.Location = new System.Drawing.Point(0, 0);
        this.treeView_Disk.Name = "treeView_Disk";
        this.treeView_Disk.Scrollable = true;
        this.treeView_Disk.SelectedNode = null;
        this.treeView_Disk.Size = new System.Drawing.Size(385, 362);
        this.treeView_Disk.TabIndex = 8;
        this.treeView_Disk.AfterExpand += new Ocx11.MyNewTree.AfterExpandEventHandler(this.treeView_Disk_AfterExpand);
        //
        // panel2
        //
        this.panel2.Controls.Add(this.treeView_Disk);
        this.panel2.Location = new System.Drawing.Point(12, 94);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(385, 362);
        this.panel2.TabIndex = 9;
        //
        // NfsDirectoryBrowser
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(413, 513);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.menuStrip1);
        this.Controls.Add(this.cbo_Disk);
        this.Controls.Add(this.btn_Cancel);
        this.Controls.Add(this.btn_OK);
        this.Controls.Add(this.metroLabel1);
        this.Controls.Add(this.statusStrip1);
        this.MainMenuStrip = this.menuStrip1;
        this.Name = "FrmSelPathInfoEx";
        this.Padding = new System.Windows.Forms.Padding(1, 30, 1, 1);
        this.Tag = "dzdir";
        this.Text = "选择目录";
        this.Load += new System.EventHandler(this.frmBase_Load);
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
