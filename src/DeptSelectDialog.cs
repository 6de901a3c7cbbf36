/*
 * Shows a modal tree of departments and returns the checked ones as one joined string.
 * ShowSelection copies the caller's settings into fields before ShowDialog. The Load handler then
 * fills the tree from the repository and pre-checks departments whose Id is in the passed ids. The
 * OK handler walks every checked node to rebuild the id, text, full-name and number lists. The ref
 * arguments are written back only when the dialog closes with OK, so a Cancel leaves them as
 * passed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Interop.CoESDBWrapperLib;
using MetroFramework.Controls;
using Ocx11;

internal class DeptSelectDialog : DialogFormBase
{
    private bool allowMulti;
    private string selectedIds;
    private ESDepts depts;
    private bool isOuter;
    private bool selectAll;
    private string result;
    private bool optionFlag;
    private string selectedNos;
    private string selectedTexts;
    private string selectedFullNames;
    private string selectedPath;
    private bool includeOuter;
    private System.ComponentModel.IContainer components;
    internal MyNewTree deptTree;
    internal MetroCheckBox selectAllCheckBox;
    private MetroPanel bottomPanel;
    internal MetroLabel noteLabel;
    internal MetroLabel inputLabel;
    internal MetroLabel hiddenLabel;
    internal MetroLabel captionLabel;
    internal MetroCheckBox outerCheckBox;
    internal MetroButton cancelButton;
    internal MetroButton okButton;
    private string filterText = "";

    public DeptSelectDialog(bool compact = false)
    {
        InitializeComponent();
        // Compact mode shortens the tree and shows the bottom panel with the outer check box;
        // otherwise that panel stays hidden.
        deptTree.Height = compact ? 360 : 460;
        bottomPanel.Visible = compact;
    }

    /// <summary>
    /// The fields must be set before ShowDialog, because the Load handler reads selectAll,
    /// allowMulti and selectedIds while the form opens.
    /// </summary>
    public DialogResult ShowSelection(ref string ids, ref string selection, ref bool outer, bool multi = true, string filter = "", bool option = false, bool outerDept = false, bool checkAll = false)
    {
        allowMulti = multi;
        selectAllCheckBox.Enabled = allowMulti;
        selectedIds = ids;
        filterText = filter;
        optionFlag = option;
        includeOuter = outer;
        outerCheckBox.Checked = outer;
        selectAll = checkAll;
        ShowDialog();
        if (DialogResult == DialogResult.OK)
        {
            selection = result;
            outerDept = isOuter;
            outer = includeOuter;
        }
        return DialogResult;
    }

    private void DeptSelectDialog_Load(object sender, EventArgs e)
    {
        try
        {
            bool hasParent = false;
            ESDeptRepo repo = new ESDeptRepo();
            repo.Connect(CESTypeConnState.pbNone, "", "");
            depts = repo.GetList(-1, "");
            selectAllCheckBox.Checked = selectAll;
            deptTree.CheckBoxes = true;
            deptTree.MultiSelect = allowMulti;
            // A department whose SuperNo is empty, or whose parent has not been added yet because
            // it comes later in depts, is placed at root level. Tree shape therefore depends on
            // list order.
            foreach (ESDept dept in depts)
            {
                if (dept.SuperNo == "")
                {
                    hasParent = false;
                }
                else
                {
                    hasParent = deptTree.GetNode(dept.SuperNo) != null;
                }
                if (!hasParent)
                {
                    deptTree.AddNode(dept.No, dept.Name, "", "", "", false, false, false, -1);
                }
                else
                {
                    deptTree.AddNode(dept.No, dept.Name, dept.SuperNo, "", "", false, false, false, -1);
                }
                // The department's Id is matched against the ids the caller passed, so earlier
                // choices reappear checked.
                if (ContainsItem(dept.Id.ToString(), selectedIds, ""))
                {
                    deptTree.GetNode(dept.No).Checked = true;
                }
            }
            if (deptTree.Nodes.Count > 0)
            {
                deptTree.Nodes[0].Expand();
            }
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, -1, ex.Message, ex.Source);
        }
    }

    /// <summary>
    /// Both the list and the item are wrapped in the separator so that only whole entries match.
    /// With ",", looking for "2" in "12,3" tests ",12,3," for ",2," and fails, while "3" matches
    /// ",3,".
    /// </summary>
    private bool ContainsItem(string item, string list, string separator = ",")
    {
        return (separator + list + separator).Contains(separator + item + separator);
    }

    /// <summary>
    /// Walks the tree depth-first, parent before children. selectedPath and isOuter are overwritten
    /// on each hit, so they end up holding the values of the last checked node visited. count is
    /// passed by ref so it totals across all roots.
    /// </summary>
    private void CollectCheckedNode(ref TreeNode node, ref int count)
    {
        if (node.Checked)
        {
            selectedIds = string.Concat(selectedIds, "", depts.Item(node.Name).Id);
            selectedNos = selectedNos + "" + depts.Item(node.Name).No;
            selectedTexts = selectedTexts + "" + node.Text;
            selectedFullNames = selectedFullNames + "" + depts.Item(node.Name).FullName;
            selectedPath = depts.Item(node.Name).Path;
            isOuter = depts.Item(depts.Item(node.Name).No).IsOuter;
            count = count + 1;
        }
        foreach (TreeNode child in node.Nodes)
        {
            TreeNode current = child;
            CollectCheckedNode(ref current, ref count);
        }
    }

    /// <summary>
    /// Copies the parent's state to every descendant, so unchecking clears the whole subtree as
    /// well as checking filling it.
    /// </summary>
    private void CheckChildNodes(ref TreeNode node)
    {
        foreach (TreeNode child in node.Nodes)
        {
            TreeNode current = child;
            current.Checked = node.Checked;
            CheckChildNodes(ref current);
        }
    }

    private void DeptTree_NodeCheckChanged(TreeNode node)
    {
        // OK stays disabled until CheckedNodes returns something non-null.
        okButton.Enabled = deptTree.CheckedNodes() != null;
        if (selectAllCheckBox.Checked)
        {
            CheckChildNodes(ref node);
        }
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        try
        {
            // The lists are cleared on each click, so a second click after the multi-select
            // warning does not append to the previous lists.
            result = "";
            selectedTexts = "";
            selectedIds = "";
            selectedFullNames = "";
            selectedNos = "";
            includeOuter = outerCheckBox.Checked;
            int count = 0;
            foreach (TreeNode rootNode in deptTree.Nodes)
            {
                TreeNode current = rootNode;
                CollectCheckedNode(ref current, ref count);
            }
            if (count > 0)
            {
                selectedTexts = selectedTexts.Substring(1);
                selectedIds = selectedIds.Substring(1);
                selectedFullNames = selectedFullNames.Substring(1);
                selectedNos = selectedNos.Substring(1);
            }
            // In single-select mode, two or more checked nodes show a warning and return without
            // setting DialogResult, so the dialog stays open.
            if (count != 0 && count > 1 && !allowMulti)
            {
                ErrorReporter.ShowWarning(MessageLookup.GetMessage(51306, ""), false, "");
                return;
            }
            // With nothing checked, result stays empty but the dialog still closes with OK.
            if (count > 0)
            {
                result = string.Concat(new string[]
                {
                    selectedIds, "", selectedTexts, "", selectedFullNames, "", selectedNos, "", selectedPath
                });
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, -1, ex.Message, ex.Source);
        }
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    /// <summary>
    /// Disposes the designer container before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// okButton starts disabled, and the select-all box starts checked until Load overwrites it
    /// with selectAll.
    /// </summary>
    private void InitializeComponent()
    {
        deptTree = new MyNewTree();
        selectAllCheckBox = new MetroCheckBox();
        bottomPanel = new MetroPanel();
        noteLabel = new MetroLabel();
        inputLabel = new MetroLabel();
        hiddenLabel = new MetroLabel();
        captionLabel = new MetroLabel();
        outerCheckBox = new MetroCheckBox();
        cancelButton = new MetroButton();
        okButton = new MetroButton();
        bottomPanel.SuspendLayout();
        SuspendLayout();
        // 
        // deptTree
        // 
        deptTree.BackColor = Color.FromArgb(130, 135, 144);
        deptTree.CreateNewTree = false;
        deptTree.Font = new Font("", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        deptTree.HasBorder = true;
        deptTree.ImgTreeList = null;
        deptTree.Location = new Point(10, 60);
        deptTree.Name = "";
        deptTree.Scrollable = true;
        deptTree.SelectedNode = null;
        deptTree.Size = new Size(378, 360);
        deptTree.TabIndex = 40;
        deptTree.NodeCheckChanged += new MyNewTree.NodeCheckChangedEventHandler(DeptTree_NodeCheckChanged);
        // 
        // selectAllCheckBox
        // 
        selectAllCheckBox.AccessibleDescription = "";
        selectAllCheckBox.Checked = true;
        selectAllCheckBox.CheckState = CheckState.Checked;
        selectAllCheckBox.Dock = DockStyle.Top;
        selectAllCheckBox.Location = new Point(10, 35);
        selectAllCheckBox.Name = "";
        selectAllCheckBox.Size = new Size(378, 25);
        selectAllCheckBox.TabIndex = 43;
        selectAllCheckBox.Tag = "";
        selectAllCheckBox.Text = "";
        selectAllCheckBox.UseSelectable = true;
        // 
        // bottomPanel
        // 
        bottomPanel.Controls.Add(noteLabel);
        bottomPanel.Controls.Add(inputLabel);
        bottomPanel.Controls.Add(hiddenLabel);
        bottomPanel.Controls.Add(captionLabel);
        bottomPanel.Controls.Add(outerCheckBox);
        bottomPanel.Dock = DockStyle.Bottom;
        bottomPanel.HorizontalScrollbarBarColor = true;
        bottomPanel.HorizontalScrollbarHighlightOnWheel = false;
        bottomPanel.HorizontalScrollbarSize = 10;
        bottomPanel.Location = new Point(10, 426);
        bottomPanel.Name = "";
        bottomPanel.Size = new Size(378, 94);
        bottomPanel.TabIndex = 91;
        bottomPanel.VerticalScrollbarBarColor = true;
        bottomPanel.VerticalScrollbarHighlightOnWheel = false;
        bottomPanel.VerticalScrollbarSize = 10;
        // 
        // noteLabel
        // 
        noteLabel.AutoSize = true;
        noteLabel.BackColor = Color.Transparent;
        noteLabel.BorderStyle = BorderStyle.FixedSingle;
        noteLabel.Location = new Point(45, 106);
        noteLabel.Name = "";
        noteLabel.Size = new Size(0, 0);
        noteLabel.TabIndex = 95;
        noteLabel.Tag = "";
        // 
        // inputLabel
        // 
        inputLabel.AutoSize = true;
        inputLabel.BackColor = Color.Transparent;
        inputLabel.Location = new Point(23, 57);
        inputLabel.Name = "";
        inputLabel.Size = new Size(203, 20);
        inputLabel.TabIndex = 94;
        inputLabel.Tag = "";
        inputLabel.Text = "";
        // 
        // hiddenLabel
        // 
        hiddenLabel.AutoSize = true;
        hiddenLabel.BackColor = Color.Transparent;
        hiddenLabel.BorderStyle = BorderStyle.FixedSingle;
        hiddenLabel.Location = new Point(43, 57);
        hiddenLabel.Name = "";
        hiddenLabel.Size = new Size(0, 0);
        hiddenLabel.TabIndex = 93;
        hiddenLabel.Tag = "";
        // 
        // captionLabel
        // 
        captionLabel.AutoSize = true;
        captionLabel.BackColor = Color.Transparent;
        captionLabel.Location = new Point(23, 33);
        captionLabel.Name = "";
        captionLabel.Size = new Size(217, 20);
        captionLabel.TabIndex = 92;
        captionLabel.Tag = "";
        captionLabel.Text = "";
        // 
        // outerCheckBox
        // 
        outerCheckBox.AccessibleDescription = "";
        outerCheckBox.Location = new Point(9, 4);
        outerCheckBox.Name = "";
        outerCheckBox.Size = new Size(366, 25);
        outerCheckBox.TabIndex = 91;
        outerCheckBox.Tag = "";
        outerCheckBox.Text = "";
        outerCheckBox.UseSelectable = true;
        // 
        // cancelButton
        // 
        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cancelButton.Location = new Point(98, 535);
        cancelButton.Name = "";
        cancelButton.Size = new Size(85, 25);
        cancelButton.TabIndex = 93;
        cancelButton.Tag = "";
        cancelButton.Text = "";
        cancelButton.UseSelectable = true;
        cancelButton.Click += new EventHandler(CancelButton_Click);
        // 
        // okButton
        // 
        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        okButton.Enabled = false;
        okButton.Highlight = true;
        okButton.Location = new Point(7, 535);
        okButton.Name = "";
        okButton.Size = new Size(85, 25);
        okButton.TabIndex = 92;
        okButton.Tag = "";
        okButton.Text = "";
        okButton.UseSelectable = true;
        okButton.Click += new EventHandler(OkButton_Click);
        // 
        // DeptSelectDialog
        // 
        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(398, 570);
        Controls.Add(cancelButton);
        Controls.Add(okButton);
        Controls.Add(bottomPanel);
        Controls.Add(deptTree);
        Controls.Add(selectAllCheckBox);
        Name = "";
        Padding = new Padding(10, 35, 10, 50);
        Tag = "";
        Text = "";
        Load += new EventHandler(DeptSelectDialog_Load);
        bottomPanel.ResumeLayout(false);
        bottomPanel.PerformLayout();
        ResumeLayout(false);
    }
}
