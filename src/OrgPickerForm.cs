/*
 * Shows a modal picker for choosing users from a department tree and returning their ids and
 * names. ShowPicker stores the connection file, filter, mode and preselected ids, then opens the
 * form; Load fills the tree and grid through reloadData. The working selection is kept in userids
 * as comma-joined "id|name|deptNo|deptName|state" entries. Every grid handler edits userids and
 * then calls refreshSelection, which rebuilds senduserid, sendusername and the Selected box. On
 * OK, ShowPicker copies senduserid and sendusername back to the caller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CLDBCommon;
using Ocx11;
using MetroFramework.Controls;

internal class OrgPickerForm : BaseForm
{
    /// <summary>
    /// Working selection, one "id|name|deptNo|deptName|state" entry per chosen user, joined by
    /// commas.
    /// </summary>
    private string userids = "";
    private bool multi;

    string connFile;
    string ff;
    /// <summary>
    /// Holds the caller's preselected ids on entry; refreshSelection overwrites it with the ids
    /// rebuilt from userids.
    /// </summary>
    string senduserid = "";
    string sendusername = "";

    private System.ComponentModel.IContainer components = null;
    internal Ocx11.SearchBoxControl SearchBox;
    internal Ocx11.MyGrid ResultGrid;
    internal MetroFramework.Controls.MetroLabel HeaderLabel;
    private Ocx11.MyTree deptTree;
    private MetroFramework.Controls.MetroButton cancelBtn;
    private MetroFramework.Controls.MetroButton buOK;
    internal MetroFramework.Controls.MetroTextBox SelectedTextBox;
    internal MetroFramework.Controls.MetroLabel SelectedLabel;
    internal MetroFramework.Controls.MetroLabel TreeLabel;

    public OrgPickerForm()
    {
        InitializeComponent();
    }

    private void frmUserSelect_Load(object sender, EventArgs e)

    {
        reloadData();
    }

    private void reloadData()
    {
        // Departments and users are both read with the filter ff passed to ShowPicker.
        ESDeptRepo rp = new ESDeptRepo();
        rp.Connect(AppState.ConnectionState, connFile, "");
        ESDepts GroupALL = rp.GetList(ff);
        foreach (ESDept d in GroupALL)
        {
            // A department becomes a root node when its SuperId is 0 or when f_itemExists matches
            // its Id against ff; otherwise it is placed under the node whose key is the Path of
            // GroupALL[d.SuperNo].
            if (d.SuperId == 0 || Pubfunc.f_itemExists(d.Id.ToString(), ff, ESDeptQc.c_no))
                this.deptTree.AddNode(d.Path, d.Name, "", "", "", false, false, false, System.Drawing.Color.Empty, -1);
            else
                this.deptTree.AddNode(d.Path, d.Name, GroupALL[d.SuperNo].Path, "", "", false, false, false, System.Drawing.Color.Empty, -1);
        }

        ESUserRepo ep = new ESUserRepo();
        ep.Connect(AppState.ConnectionState, connFile, "");
        CLDBCommon.IESRecordset resultRs = ep.GetUserLists(0, ff, "", true, false);
        // On a failed user query the tree stays filled, but the grid gets no data and the search
        // box is not bound to it.
        if (resultRs == null)
        {
            MessageHelper.OpenErrorDialog(this, ep.ErrNumber, ep.ErrDescription, "");
            return;
        }
        // Preselection is read from the recordset before the grid is filled, because the grid rows
        // come from this same recordset.
        initSelection(resultRs);
        this.ResultGrid.ChkMultiSelect = multi;
        DataView dvSearch = null;
        this.ResultGrid.SetDataSource(DataTableBuilder.BuildDataTable(resultRs, "", null),
            ESUserQc.c_name, "", SortOrder.None, null, true, ref dvSearch, "", System.Drawing.Color.Empty);
        // Selecting the first node raises AfterSelect, which filters the grid and marks
        // preselected rows, so the grid's data must already be set at this point.
        if (deptTree.Nodes.Count > 0)
        {
            deptTree.SelectedNode = deptTree.Nodes[0];
            deptTree.SelectedNode.Expand(); //展开根节点
        }
        this.SearchBox.Grid = ResultGrid;
        this.SearchBox.HideResult();
        
    }

    /// <summary>
    /// Maps each preselected id to a full entry by scanning every recordset row. Ids with no
    /// matching row are dropped, so refreshSelection later removes them from senduserid too.
    /// </summary>
    private void initSelection(CLDBCommon.IESRecordset rs)
    {
        if (string.IsNullOrEmpty(senduserid))
            return;
        this.userids = "";
        string[] sIds = senduserid.Split(',');
        for (int i = 0; i < rs.rowCount; i++)
        {
            for (int j = 0; j < sIds.Length; j++)
            {
                // Recordset fields are one lower than the grid columns the other handlers read for
                // the same values; for example, the id is field 3 here and column 4 in the grid.
                if (rs.get_fields(3, System.Reflection.Missing.Value).ToString() == sIds[j])
                {
                    string id = rs.get_fields(3, "").ToString();
                    string name = rs.get_fields(0, "").ToString();
                    string deptNo = rs.get_fields(2, "").ToString();
                    string deptName = rs.get_fields(1, "").ToString();
                    string userState = rs.get_fields(4, "").ToString();
                    string s = id + "|" + name + "|" + deptNo + "|" + deptName + "|" + userState;
                    Pubfunc.f_appItemToList(s, ref this.userids, ",", false);
                }
            }
            rs.MoveNext();
        }
        // Rewinds the cursor so the BuildDataTable call that follows in reloadData reads from the
        // first row.
        rs.MoveFirst();
        refreshSelection();
    }

    /// <summary>
    /// Splits each entry on '|' and keeps parts 0 and 1. For userids
    /// "7|Li|D1|Sales|1,9|Wang|D2|Ops|1" this gives senduserid "7,9" and sendusername "Li,Wang".
    /// </summary>
    private void refreshSelection()
    {
        this.sendusername = "";
        this.senduserid = "";
        if (!string.IsNullOrEmpty(this.userids))
        {
            foreach (string item in this.userids.Split(','))
            {
                string[] parts = item.Split('|');
                Pubfunc.f_appItemToList(parts[0], ref this.senduserid, ",", false);
                Pubfunc.f_appItemToList(parts[1], ref this.sendusername, ",", false);
            }
        }
        this.SelectedTextBox.Text = this.sendusername;
    }

    private void buOK_Click(object sender, EventArgs e)
    {
        // With nothing selected the form still closes, but DialogResult is not OK, so ShowPicker
        // leaves uid and uname unchanged.
        if(this.SelectedTextBox.Text!="")
        {
            this.DialogResult = DialogResult.OK;
        }
        this.Close();
    }

    private void cancelBtn_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// 打开选择窗口，获取值
    /// </summary>
    /// <param name="frm">父窗口</param>
    /// <param name="cnFile">连接文件</param>
    /// <param name="filter">查询条件</param>
    /// <param name="uid">人员编号</param>
    /// <param name="uname">人员姓名</param>
    /// <param name="multi">是否复选</param>
    /// <returns></returns>
    public DialogResult ShowPicker(Form frm, string cnFile, string filter, ref string uid, ref string uname, bool multi = true)
    {
        this.connFile = cnFile;
        this.ff = filter;
        this.multi = multi;
        this.senduserid = uid;
        DialogResult r= this.ShowDialog(frm);
        if (r == DialogResult.OK)
        {
            uid = this.senduserid;
            uname = this.sendusername;
        }

        return r;
    }

    private void deptTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
        // Shows only the users whose department number equals the node name with the path
        // separators removed.
        this.ResultGrid.SetFilter(ESUserQc.c_deptNo + "='" + e.Node.Name.Replace(ESDeptQc.pathSeparator, "") + "'");
        if (!string.IsNullOrEmpty(senduserid))
        {
            string[] sIds = senduserid.Split(',');
            for (int i = 0; i < sIds.Length; i++)
            {
                // Each preselected id is searched in grid column 4. In multi mode a found row is
                // checked; in single mode it is selected, and an id that is not found clears the
                // selection.
                int idx = this.ResultGrid.FindRow(4, sIds[i], 0);
                if (idx >= 0)
                {
                    if (multi)
                        this.ResultGrid.set_Checked(idx, true);
                    else
                        this.ResultGrid.SelectedRow(idx);
                }
                else
                {
                    if (!multi)
                        this.ResultGrid.ClearSelection();
                }
            }
        }
        this.ResultGrid.AutoResizeColumns();

    }

    /// <summary>
    /// Adds or removes the rows currently in the grid when the header checkbox is toggled. Rows
    /// already in the selection are not added twice.
    /// </summary>
    private void grdSearch_CheckBoxHeaderClicked(object sender, DataGridViewCheckBoxHeaderEventArgs e)
    {
        if (this.ResultGrid.RowCount == 0)
            return;
        for (int i = 0; i < this.ResultGrid.RowCount; i++)
        {
            string id = this.ResultGrid.get_Text(i, 4);
            string name = this.ResultGrid.get_Text(i, 1);
            string deptNo = this.ResultGrid.get_Text(i, 3);
            string deptName = this.ResultGrid.get_Text(i, 2);
            string userState = this.ResultGrid.get_Text(i, 5);
            string s = id + "|" + name + "|" + deptNo + "|" + deptName + "|" + userState;
            if (e.CheckState)
            {
                // Wrapping both strings in commas and searching for ",id|" matches whole ids only:
                // id 1 is not found in ",12|Li|...,".
                if (("," + this.userids + ",").IndexOf("," + id + "|") == -1)
                    Pubfunc.f_appItemToList(s, ref this.userids, ",", false);
            }
            else if (!string.IsNullOrEmpty(this.userids))
            {
                if (("," + this.userids + ",").IndexOf("," + id + "|") > -1)
                    Pubfunc.f_removeItemFromList(s, ref this.userids, ",");
            }
        }
        refreshSelection();
    }

    /// <summary>
    /// Single mode only: a click replaces the whole selection with the clicked row; header clicks
    /// (row -1) are ignored.
    /// </summary>
    private void grdSearch_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        if (this.multi)
            return;
        if (e.RowIndex < 0)
            return;
        string id = this.ResultGrid.get_Text(e.RowIndex, 4);
        string name = this.ResultGrid.get_Text(e.RowIndex, 1);
        string deptNo = this.ResultGrid.get_Text(e.RowIndex, 3);
        string deptName = this.ResultGrid.get_Text(e.RowIndex, 2);
        string userState = this.ResultGrid.get_Text(e.RowIndex, 5);
        string s = id + "|" + name + "|" + deptNo + "|" + deptName + "|" + userState;
        this.userids = s;
        refreshSelection();
    }

    /// <summary>
    /// Multi mode only: adds or removes the row according to its checkbox state after the click.
    /// </summary>
    private void grdSearch_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        if (!multi)
            return;
        if (e.RowIndex < 0)
            return;
        string id = this.ResultGrid.get_Text(e.RowIndex, 4);
        string name = this.ResultGrid.get_Text(e.RowIndex, 1);
        string deptNo = this.ResultGrid.get_Text(e.RowIndex, 3);
        string deptName = this.ResultGrid.get_Text(e.RowIndex, 2);
        string userState = this.ResultGrid.get_Text(e.RowIndex, 5);
        string s = id + "|" + name + "|" + deptNo + "|" + deptName + "|" + userState;
        if (this.ResultGrid.get_Checked(e.RowIndex))
        {
            if (("," + this.userids + ",").IndexOf("," + id + "|") == -1)
                Pubfunc.f_appItemToList(s, ref this.userids, ",", false);
        }
        else
        {
            // Returns without calling refreshSelection when there is nothing to remove.
            if (string.IsNullOrEmpty(this.userids))
                return;
            if (("," + this.userids + ",").IndexOf("," + id + "|") > -1)
                Pubfunc.f_removeItemFromList(s, ref this.userids, ",");
        }
        refreshSelection();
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
    /// Besides layout, this wires the form's Load event and the tree and grid events to the
    /// handlers above.
    /// </summary>
    private void InitializeComponent()
    {
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        this.SearchBox = new Ocx11.SearchBoxControl();
        this.ResultGrid = new Ocx11.MyGrid();
        this.HeaderLabel = new MetroFramework.Controls.MetroLabel();
        this.deptTree = new Ocx11.MyTree();
        this.cancelBtn = new MetroFramework.Controls.MetroButton();
        this.buOK = new MetroFramework.Controls.MetroButton();
        this.SelectedTextBox = new MetroFramework.Controls.MetroTextBox();
        this.SelectedLabel = new MetroFramework.Controls.MetroLabel();
        this.TreeLabel = new MetroFramework.Controls.MetroLabel();
        ((System.ComponentModel.ISupportInitialize)(this.ResultGrid)).BeginInit();
        this.SuspendLayout();
        // 
        // SearchBox
        // 
        this.SearchBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.SearchBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
        this.SearchBox.BackColor = System.Drawing.SystemColors.Control;
        this.SearchBox.Cursor = System.Windows.Forms.Cursors.Default;
        this.SearchBox.Grid = null;
        this.SearchBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.SearchBox.Location = new System.Drawing.Point(218, 66);
        this.SearchBox.Margin = new System.Windows.Forms.Padding(0);
        this.SearchBox.Name = "SearchBox";
        this.SearchBox.Size = new System.Drawing.Size(419, 23);
        this.SearchBox.TabIndex = 24;
        // 
        // ResultGrid
        // 
        this.ResultGrid.AllowDrop = true;
        this.ResultGrid.AllowUserToAddRows = false;
        this.ResultGrid.AllowUserToDeleteRows = false;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
        this.ResultGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
        this.ResultGrid.AutoSort = true;
        this.ResultGrid.BackgroundColor = System.Drawing.SystemColors.Window;
        this.ResultGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.ResultGrid.ChkMultiSelect = false;
        this.ResultGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        this.ResultGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.ResultGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.ResultGrid.DefaultCellStyle = dataGridViewCellStyle3;
        this.ResultGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
        this.ResultGrid.FilteringEnabled = true;
        this.ResultGrid.GridColor = System.Drawing.SystemColors.Control;
        this.ResultGrid.ImageValue = null;
        this.ResultGrid.Location = new System.Drawing.Point(218, 92);
        this.ResultGrid.MultiSelectChecked = false;
        this.ResultGrid.Name = "ResultGrid";
        dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
        dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        this.ResultGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
        this.ResultGrid.RowHeadersWidth = 30;
        dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
        this.ResultGrid.RowsDefaultCellStyle = dataGridViewCellStyle5;
        this.ResultGrid.RowTemplate.Height = 23;
        this.ResultGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.ResultGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.ResultGrid.Size = new System.Drawing.Size(419, 353);
        this.ResultGrid.TabIndex = 19;
        this.ResultGrid.Value = null;
        this.ResultGrid.ValueIsIcon = false;
        this.ResultGrid.CheckBoxHeaderClicked += new Ocx11.DataGridViewCheckBoxHeaderEventHander(this.grdSearch_CheckBoxHeaderClicked);
        this.ResultGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSearch_CellClick);
        this.ResultGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSearch_CellContentClick);
        // 
        // HeaderLabel
        // 
        this.HeaderLabel.AutoSize = true;
        this.HeaderLabel.Location = new System.Drawing.Point(7, 44);
        this.HeaderLabel.Name = "HeaderLabel";
        this.HeaderLabel.Size = new System.Drawing.Size(0, 0);
        this.HeaderLabel.TabIndex = 18;
        this.HeaderLabel.Tag = "";
        // 
        // deptTree
        // 
        this.deptTree.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.deptTree.FullRowSelect = true;
        this.deptTree.HideSelection = false;
        this.deptTree.HotTracking = true;
        this.deptTree.ItemHeight = 23;
        this.deptTree.LeafOnly = false;
        this.deptTree.Location = new System.Drawing.Point(11, 66);
        this.deptTree.MultiSelect = false;
        this.deptTree.Name = "deptTree";
        this.deptTree.ShowLines = false;
        this.deptTree.Size = new System.Drawing.Size(201, 379);
        this.deptTree.TabIndex = 25;
        this.deptTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.deptTree_AfterSelect);
        // 
        // cancelBtn
        // 
        this.cancelBtn.Location = new System.Drawing.Point(562, 506);
        this.cancelBtn.Name = "cancelBtn";
        this.cancelBtn.Size = new System.Drawing.Size(75, 23);
        this.cancelBtn.TabIndex = 28;
        this.cancelBtn.Tag = "Cancel";
        this.cancelBtn.Text = "Cancel";
        this.cancelBtn.UseSelectable = true;
        this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
        // 
        // buOK
        // 
        this.buOK.Highlight = true;
        this.buOK.Location = new System.Drawing.Point(481, 506);
        this.buOK.Name = "buOK";
        this.buOK.Size = new System.Drawing.Size(75, 23);
        this.buOK.TabIndex = 27;
        this.buOK.Tag = "OK";
        this.buOK.Text = "OK";
        this.buOK.UseSelectable = true;
        this.buOK.Click += new System.EventHandler(this.buOK_Click);
        // 
        // SelectedTextBox
        // 
        this.SelectedTextBox.CustomButton.Image = null;
        this.SelectedTextBox.CustomButton.Location = new System.Drawing.Point(602, 1);
        this.SelectedTextBox.CustomButton.Name = "";
        this.SelectedTextBox.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.SelectedTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.SelectedTextBox.CustomButton.TabIndex = 1;
        this.SelectedTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.SelectedTextBox.CustomButton.UseSelectable = true;
        this.SelectedTextBox.CustomButton.Visible = false;
        this.SelectedTextBox.Lines = new string[0];
        this.SelectedTextBox.Location = new System.Drawing.Point(11, 471);
        this.SelectedTextBox.MaxLength = 32767;
        this.SelectedTextBox.Name = "SelectedTextBox";
        this.SelectedTextBox.PasswordChar = '\0';
        this.SelectedTextBox.ReadOnly = true;
        this.SelectedTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.SelectedTextBox.SelectedText = "";
        this.SelectedTextBox.SelectionLength = 0;
        this.SelectedTextBox.SelectionStart = 0;
        this.SelectedTextBox.ShortcutsEnabled = true;
        this.SelectedTextBox.Size = new System.Drawing.Size(626, 25);
        this.SelectedTextBox.TabIndex = 92;
        this.SelectedTextBox.UseSelectable = true;
        this.SelectedTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.SelectedTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.SelectedTextBox.WordWrap = true;
        // 
        // SelectedLabel
        // 
        this.SelectedLabel.AutoSize = true;
        this.SelectedLabel.BackColor = System.Drawing.Color.Transparent;
        this.SelectedLabel.Location = new System.Drawing.Point(11, 448);
        this.SelectedLabel.Name = "SelectedLabel";
        this.SelectedLabel.Size = new System.Drawing.Size(68, 20);
        this.SelectedLabel.TabIndex = 93;
        this.SelectedLabel.Tag = "Selected";
        this.SelectedLabel.Text = "Selected";
        // 
        // TreeLabel
        // 
        this.TreeLabel.AutoSize = true;
        this.TreeLabel.BackColor = System.Drawing.Color.Transparent;
        this.TreeLabel.Location = new System.Drawing.Point(11, 43);
        this.TreeLabel.Name = "TreeLabel";
        this.TreeLabel.Size = new System.Drawing.Size(40, 20);
        this.TreeLabel.TabIndex = 94;
        this.TreeLabel.Tag = "Dept";
        this.TreeLabel.Text = "Dept";
        // 
        // OrgPickerForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(646, 540);
        this.Controls.Add(this.TreeLabel);
        this.Controls.Add(this.SelectedLabel);
        this.Controls.Add(this.SelectedTextBox);
        this.Controls.Add(this.cancelBtn);
        this.Controls.Add(this.buOK);
        this.Controls.Add(this.deptTree);
        this.Controls.Add(this.SearchBox);
        this.Controls.Add(this.ResultGrid);
        this.Controls.Add(this.HeaderLabel);
        this.Name = "OrgPickerForm";
        this.Tag = "SelectUser";
        this.Text = "Select User";
        this.Load += new System.EventHandler(this.frmUserSelect_Load);
        ((System.ComponentModel.ISupportInitialize)(this.ResultGrid)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
