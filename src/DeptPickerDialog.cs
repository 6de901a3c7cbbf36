/*
 * Shows a modal checkbox tree of departments for picking one or more of them, and returns the
 * picked values to the caller as one joined string. ShowPicker stores the caller's arguments in
 * fields and opens the dialog. The Load handler then fetches the department list, builds the tree
 * and pre-checks the given ids. Checking a node can cascade to its descendants. On OK, a recursive
 * walk gathers the checked departments into delimited lists, which ShowPicker hands back only when
 * the dialog result is OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Forms;
using Ocx11;
using MetroFramework.Controls;

internal class DeptPickerDialog : BaseForm
{
    private bool multiSelect;

    private string selectedIds;

    private ESDepts depts;

    private bool isOuter;

    private bool includeChildren;

    private string result;

    private bool optionFlag;

    private string selectedNos;

    private string selectedNames;

    private string selectedFullNames;

    private string selectedPath;

    private bool optionChecked;

    private IContainer components;

    internal MyNewTree DeptTree;

    internal MetroCheckBox IncludeChildrenCheck;

    private MetroPanel OptionPanel;

    internal MetroLabel HiddenLabel;

    internal MetroLabel NameLabel;

    internal MetroLabel HiddenPathLabel;

    internal MetroLabel NoLabel;

    internal MetroCheckBox OptionCheck;

    internal new MetroButton CancelButton;

    internal MetroButton OkButton;

    private string extraParam = "";

    /// <summary>
    /// With the option panel shown, the tree is cut from 460 to 360 pixels high to leave room for
    /// the 94-pixel panel docked below it.
    /// </summary>
    public DeptPickerDialog(bool showOptions = false)
    {
        InitializeComponent();
        DeptTree.Height = showOptions ? 360 : 460;
        OptionPanel.Visible = showOptions;
    }

    /// <summary>
    /// The fields must be set before ShowDialog, because the Load handler reads multiSelect,
    /// selectedIds and includeChildren. The selection and option arguments are written back only on
    /// OK; after a cancel they keep the caller's values.
    /// </summary>
    public DialogResult ShowPicker(ref string ids, ref string selection, ref bool option, bool allowMulti = true, string extra = "", bool flag = false, bool outer = false, bool withChildren = false)
    {
        multiSelect = allowMulti;
        IncludeChildrenCheck.Enabled = multiSelect;
        selectedIds = ids;
        extraParam = extra;
        optionFlag = flag;
        optionChecked = option;
        OptionCheck.Checked = option;
        includeChildren = withChildren;
        ShowDialog();
        if (DialogResult == DialogResult.OK)
        {
            selection = result;
            outer = isOuter;
            option = optionChecked;
        }
        return DialogResult;
    }

    private void DeptPickerDialog_Load(object sender, EventArgs e)
    {
        try
        {
            bool hasParent = false;
            ESDeptRepo repo = new ESDeptRepo();
            repo.Connect(AppState.ConnectionState, "", "");
            depts = repo.GetList(-1, "");
            IncludeChildrenCheck.Checked = includeChildren;
            DeptTree.CheckBoxes = true;
            DeptTree.MultiSelect = multiSelect;
            // A department nests under its SuperNo only if that parent node already exists in the
            // tree. The list order therefore has to put parents before their children, or a child
            // whose parent comes later is added as a root.
            foreach (ESDept dept in depts)
            {
                if (dept.SuperNo == "")
                {
                    hasParent = false;
                }
                else
                {
                    hasParent = !(DeptTree.GetNode(dept.SuperNo) == null);
                }
                if (!hasParent)
                {
                    DeptTree.AddNode(dept.No, dept.Name, "", "", "", false, false, false, -1);
                }
                else
                {
                    DeptTree.AddNode(dept.No, dept.Name, dept.SuperNo, "", "", false, false, false, -1);
                }
                // selectedIds still holds the ids passed to ShowPicker here, so those departments
                // open already checked.
                if (ContainsId(dept.Id.ToString(), selectedIds, Module.fy<string>(1644338719u)))
                {
                    DeptTree.GetNode(dept.No).Checked = true;
                }
            }
            if (DeptTree.Nodes.Count > 0)
            {
                DeptTree.Nodes[0].Expand();
            }
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, ex.Source);
        }
    }

    /// <summary>
    /// Wrapping both sides in delimiters matches whole entries only. With ",", the id "3" in
    /// "12,3,45" becomes ",3," and is found inside ",12,3,45,", while "1" is not matched by "12".
    /// </summary>
    private bool ContainsId(string id, string idList, string delimiter = ",")
    {
        return (delimiter + idList + delimiter).Contains(delimiter + id + delimiter);
    }

    /// <summary>
    /// Walks depth-first and prefixes a delimiter to every checked value. selectedPath and isOuter
    /// are overwritten at each hit, so they end up holding the last checked department in walk
    /// order.
    /// </summary>
    private void CollectCheckedNodes(ref TreeNode node, ref int count)
    {
        if (node.Checked)
        {
            selectedIds = selectedIds + Module.fz<string>(3762727017u) + depts[node.Name].Id;
            selectedNos = selectedNos + Module.fy<string>(1644338719u) + depts[node.Name].No;
            selectedNames = selectedNames + Module.fx<string>(2602760600u) + node.Text;
            selectedFullNames = selectedFullNames + Module.fy<string>(1644338719u) + depts[node.Name].FullName;
            selectedPath = depts[node.Name].Path;
            isOuter = depts[depts[node.Name].No].IsOuter;
            count = count + 1;
        }
        foreach (TreeNode childNode in node.Nodes)
        {
            TreeNode child = childNode;
            CollectCheckedNodes(ref child, ref count);
        }
    }

    private void CheckChildNodes(ref TreeNode node)
    {
        foreach (TreeNode childNode in node.Nodes)
        {
            TreeNode child = childNode;
            child.Checked = node.Checked;
            CheckChildNodes(ref child);
        }
    }

    /// <summary>
    /// Marks the parent checked only when every one of its children is checked, then repeats one
    /// level up until a root is reached.
    /// </summary>
    private void UpdateParentCheck(ref TreeNode node)
    {
        if (node.Parent == null)
        {
            return;
        }
        bool allChecked = true;
        foreach (TreeNode siblingNode in node.Parent.Nodes)
        {
            TreeNode sibling = siblingNode;
            allChecked = (allChecked && sibling.Checked);
        }
        node.Parent.Checked = allChecked;
        TreeNode parent = node.Parent;
        UpdateParentCheck(ref parent);
    }

    private void DeptTree_NodeCheckChanged(TreeNode node)
    {
        // OK stays disabled while the tree's CheckedNodes() returns null.
        OkButton.Enabled = !(DeptTree.CheckedNodes() == null);
        if (IncludeChildrenCheck.Checked)
        {
            // Checking or unchecking a node copies its state to all descendants only while the
            // include-children box is ticked.
            CheckChildNodes(ref node);
        }
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        try
        {
            result = "";
            selectedNames = "";
            selectedIds = "";
            selectedFullNames = "";
            selectedNos = "";
            optionChecked = OptionCheck.Checked;
            int count = 0;
            foreach (TreeNode rootNode in DeptTree.Nodes)
            {
                TreeNode root = rootNode;
                CollectCheckedNodes(ref root, ref count);
            }
            if (count > 0)
            {
                // Drops one leading character from each list, where CollectCheckedNodes put a
                // delimiter before the first value. This is skipped when nothing is checked, so
                // Substring is never called on an empty string.
                selectedNames = selectedNames.Substring(1);
                selectedIds = selectedIds.Substring(1);
                selectedFullNames = selectedFullNames.Substring(1);
                selectedNos = selectedNos.Substring(1);
            }
            // In single-select mode, more than one checked node shows a warning and keeps the
            // dialog open without setting a result.
            if (count != 0 && count > 1 && !multiSelect)
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(51306, Module.fx<string>(2231032704u)), false, "");
                return;
            }
            if (count > 0)
            {
                // Ids, names and full names are joined with one separator, and numbers and path
                // with another. With nothing checked, result stays empty but the dialog still
                // closes with OK.
                result = string.Concat(new object[]
                {
                selectedIds,
                Module.fv<string>(3205328165u),
                selectedNames,
                Module.fv<string>(3205328165u),
                selectedFullNames,
                Module.fw<string>(597089090u),
                selectedNos,
                Module.fw<string>(597089090u),
                selectedPath
                });
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, ex.Source);
        }
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        DeptTree = new MyNewTree();
        IncludeChildrenCheck = new MetroCheckBox();
        OptionPanel = new MetroPanel();
        HiddenLabel = new MetroLabel();
        NameLabel = new MetroLabel();
        HiddenPathLabel = new MetroLabel();
        NoLabel = new MetroLabel();
        OptionCheck = new MetroCheckBox();
        CancelButton = new MetroButton();
        OkButton = new MetroButton();
        OptionPanel.SuspendLayout();
        SuspendLayout();
        DeptTree.BackColor = Color.FromArgb(130, 135, 144);
        DeptTree.CreateNewTree = false;
        DeptTree.Font = new Font(Module.fz<string>(56305998u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        DeptTree.HasBorder = true;
        DeptTree.ImgTreeList = null;
        DeptTree.Location = new Point(10, 60);
        DeptTree.Name = Module.fy<string>(2962005989u);
        DeptTree.Scrollable = true;
        DeptTree.SelectedNode = null;
        DeptTree.Size = new Size(378, 360);
        DeptTree.TabIndex = 40;
        DeptTree.NodeCheckChanged += new MyNewTree.NodeCheckChangedEventHandler(DeptTree_NodeCheckChanged);
        IncludeChildrenCheck.AccessibleDescription = "";
        IncludeChildrenCheck.Checked = true;
        IncludeChildrenCheck.CheckState = CheckState.Checked;
        IncludeChildrenCheck.Dock = DockStyle.Top;
        IncludeChildrenCheck.Location = new Point(10, 35);
        IncludeChildrenCheck.Name = Module.fw<string>(553565009u);
        IncludeChildrenCheck.Size = new Size(378, 25);
        IncludeChildrenCheck.TabIndex = 43;
        IncludeChildrenCheck.Tag = Module.fv<string>(1755781028u);
        IncludeChildrenCheck.Text = Module.fx<string>(2757974082u);
        IncludeChildrenCheck.UseSelectable = true;
        OptionPanel.Controls.Add(HiddenLabel);
        OptionPanel.Controls.Add(NameLabel);
        OptionPanel.Controls.Add(HiddenPathLabel);
        OptionPanel.Controls.Add(NoLabel);
        OptionPanel.Controls.Add(OptionCheck);
        OptionPanel.Dock = DockStyle.Bottom;
        OptionPanel.HorizontalScrollbarBarColor = true;
        OptionPanel.HorizontalScrollbarHighlightOnWheel = false;
        OptionPanel.HorizontalScrollbarSize = 10;
        OptionPanel.Location = new Point(10, 426);
        OptionPanel.Name = Module.fz<string>(3285360830u);
        OptionPanel.Size = new Size(378, 94);
        OptionPanel.TabIndex = 91;
        OptionPanel.VerticalScrollbarBarColor = true;
        OptionPanel.VerticalScrollbarHighlightOnWheel = false;
        OptionPanel.VerticalScrollbarSize = 10;
        HiddenLabel.AutoSize = true;
        HiddenLabel.BackColor = Color.Transparent;
        HiddenLabel.BorderStyle = BorderStyle.FixedSingle;
        HiddenLabel.Location = new Point(45, 106);
        HiddenLabel.Name = Module.fw<string>(3001873748u);
        HiddenLabel.Size = new Size(0, 0);
        HiddenLabel.TabIndex = 95;
        HiddenLabel.Tag = Module.fw<string>(2323544303u);
        NameLabel.AutoSize = true;
        NameLabel.BackColor = Color.Transparent;
        NameLabel.Location = new Point(23, 57);
        NameLabel.Name = Module.fv<string>(2282825451u);
        NameLabel.Size = new Size(203, 20);
        NameLabel.TabIndex = 94;
        NameLabel.Tag = Module.fx<string>(165106450u);
        NameLabel.Text = Module.fx<string>(1603735425u);
        HiddenPathLabel.AutoSize = true;
        HiddenPathLabel.BackColor = Color.Transparent;
        HiddenPathLabel.BorderStyle = BorderStyle.FixedSingle;
        HiddenPathLabel.Location = new Point(43, 57);
        HiddenPathLabel.Name = Module.fy<string>(3656345246u);
        HiddenPathLabel.Size = new Size(0, 0);
        HiddenPathLabel.TabIndex = 93;
        HiddenPathLabel.Tag = Module.fw<string>(2323544303u);
        NoLabel.AutoSize = true;
        NoLabel.BackColor = Color.Transparent;
        NoLabel.Location = new Point(23, 33);
        NoLabel.Name = Module.fz<string>(1427866701u);
        NoLabel.Size = new Size(217, 20);
        NoLabel.TabIndex = 92;
        NoLabel.Tag = Module.fx<string>(955518517u);
        NoLabel.Text = Module.fv<string>(3033570997u);
        OptionCheck.AccessibleDescription = "";
        OptionCheck.Location = new Point(9, 4);
        OptionCheck.Name = Module.fv<string>(3022836174u);
        OptionCheck.Size = new Size(366, 25);
        OptionCheck.TabIndex = 91;
        OptionCheck.Tag = Module.fy<string>(109108517u);
        OptionCheck.Text = Module.fw<string>(1482078737u);
        OptionCheck.UseSelectable = true;
        CancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        CancelButton.Location = new Point(98, 535);
        CancelButton.Name = Module.fw<string>(522183739u);
        CancelButton.Size = new Size(85, 25);
        CancelButton.TabIndex = 93;
        CancelButton.Tag = Module.fz<string>(2927074062u);
        CancelButton.Text = Module.fv<string>(1520306986u);
        CancelButton.UseSelectable = true;
        CancelButton.Click += new EventHandler(CancelButton_Click);
        OkButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        OkButton.Enabled = false;
        OkButton.Highlight = true;
        OkButton.Location = new Point(7, 535);
        OkButton.Name = Module.fw<string>(2784844647u);
        OkButton.Size = new Size(85, 25);
        OkButton.TabIndex = 92;
        OkButton.Tag = Module.fz<string>(1144968663u);
        OkButton.Text = Module.fy<string>(1749806096u);
        OkButton.UseSelectable = true;
        OkButton.Click += new EventHandler(OkButton_Click);
        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(398, 570);
        Controls.Add(CancelButton);
        Controls.Add(OkButton);
        Controls.Add(OptionPanel);
        Controls.Add(DeptTree);
        Controls.Add(IncludeChildrenCheck);
        Name = Module.fv<string>(1949007842u);
        Padding = new Padding(10, 35, 10, 50);
        Tag = Module.fx<string>(3974971626u);
        Text = Module.fx<string>(1118633305u);
        Load += new EventHandler(DeptPickerDialog_Load);
        OptionPanel.ResumeLayout(false);
        OptionPanel.PerformLayout();
        ResumeLayout(false);
    }
}
