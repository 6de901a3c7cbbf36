/*
 * Modal picker that loads every record from a repository into a TmpSet and returns the chosen
 * records' ids and names as comma-joined strings. ShowSelector stores the caller's ids and server
 * address and opens the dialog. Load then builds the grid columns, connects to the repository,
 * fills SelectedGrid from the incoming ids and builds a tree from each record's ClassFullName and
 * Path; selecting the first tree node fills the upper grid. Checking or unchecking upper-grid rows
 * adds or removes SelectedGrid rows, and a click on a SelectedGrid Del cell removes a pick. OK
 * joins the RtId and RtName cells of every SelectedGrid row into the shared fields, which
 * ShowSelector copies back to its ref arguments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Ocx11;

namespace DorreRen.SysAdmin
{
    /// <summary>
    /// Callers are expected to go through ShowSelector: it sets selectedIds and serverAddress
    /// before ShowDialog, and the Load handler reads both while the dialog opens.
    /// </summary>
    internal class TmpSelectForm : BaseForm
    {
        /// <summary>
        /// Comma-joined RtId values: the caller's preselection on the way in, read by LoadSelected,
        /// and after OK the ids of every row left in SelectedGrid.
        /// </summary>
        private string selectedIds;
        /// <summary>
        /// Comma-joined RtName values, rebuilt from SelectedGrid alongside selectedIds on OK and
        /// handed back through ShowSelector's ref names.
        /// </summary>
        private string selectedNames;
        /// <summary>
        /// Main address handed to the repository's Connect in LoadSelected; the sub address there
        /// is always an empty string.
        /// </summary>
        private string serverAddress;
        /// <summary>
        /// Full record set loaded by LoadSelected; LoadTree, FillGrid and the preselection lookup
        /// all read it, and it stays null until Load runs.
        /// </summary>
        private TmpSet tmps;
        private System.ComponentModel.IContainer components;
        private MetroButton okButton;
        private MetroButton cancelButton;
        private MyTree tree;
        private MyGrid grid;
        /// <summary>
        /// Search control attached to the upper grid in BindSearchBox and reset each time a tree
        /// node is selected.
        /// </summary>
        internal SearchBoxControl SearchBox;
        /// <summary>
        /// Lower grid holding the current picks; the result is read only from here, and the upper
        /// grid's check cells are recomputed from it on every refill.
        /// </summary>
        internal MyGrid SelectedGrid;
        /// <summary>
        /// Image 0 is written into the Del cell of every row added to SelectedGrid.
        /// </summary>
        private ImageList imageList;

        /// <summary>
        /// Only builds controls and wires handlers; no data is loaded until the Load event, which
        /// fires inside ShowDialog.
        /// </summary>
        public TmpSelectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes without setting DialogResult; ShowSelector still copies the fields back, which
        /// hold the caller's own values unless an earlier OK attempt cleared them.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            CloseForm(this);
        }

        /// <summary>
        /// The order matters: columns must exist before LoadSelected writes rows, tmps must be
        /// loaded before LoadTree reads it, and LoadTree's node selection fills the upper grid
        /// before BindSearchBox attaches the search box.
        /// </summary>
        private void TmpSelectForm_Load(object sender, EventArgs e)
        {
            InitColumns();
            LoadSelected();
            LoadTree();
            BindSearchBox();
        }

        /// <summary>
        /// Rebuilds both grids' columns and turns on check-based multi-select for the upper grid,
        /// whose column 0 the click handlers read as a bool. Each grid ends with a zero-width
        /// column whose cell carries the record's RtId for FindRow and OkButton_Click.
        /// </summary>
        private void InitColumns()
        {
            SetCheckMultiSelect(grid, true);
            ClearColumns(grid);
            AddColumn(grid, LocalizationHelper.TranslateKey("学校名称", "学校名称"), 140,
                MyGrid.CESEnum_GridColEditStyle.glcesLabel,
                MyGrid.CESEnum_GridColDataType.glcdtString, DataGridViewContentAlignment.MiddleCenter, -1,
                DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal,
                false, 0);
            AddColumn(grid, LocalizationHelper.TranslateKey("所在区域", "所在区域"), 180,
                MyGrid.CESEnum_GridColEditStyle.glcesLabel,
                MyGrid.CESEnum_GridColDataType.glcdtString, DataGridViewContentAlignment.MiddleCenter, -1,
                DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal,
                false, 0);
            // Zero-width column that holds RtId (values[3] in FillGrid); SelectedGrid_CellClick
            // searches it at index 3.
            AddColumn(grid, "", 0, MyGrid.CESEnum_GridColEditStyle.glcesLabel, MyGrid.CESEnum_GridColDataType.glcdtString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false,
                "", DataGridViewImageCellLayout.Normal, false, 0);
            SetMultiSelect(grid, true);
            ClearColumns(SelectedGrid);
            AddColumn(SelectedGrid, "", 30, MyGrid.CESEnum_GridColEditStyle.glcesImage, MyGrid.CESEnum_GridColDataType.glcdtString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false,
                "", DataGridViewImageCellLayout.Normal, false, 0);
            AddColumn(SelectedGrid, LocalizationHelper.TranslateKey("学校名称", "学校名称"), 120,
                MyGrid.CESEnum_GridColEditStyle.glcesLabel,
                MyGrid.CESEnum_GridColDataType.glcdtString, DataGridViewContentAlignment.MiddleCenter, -1,
                DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal,
                false, 0);
            AddColumn(SelectedGrid, LocalizationHelper.TranslateKey("所在区域", "所在区域"), 160,
                MyGrid.CESEnum_GridColEditStyle.glcesLabel,
                MyGrid.CESEnum_GridColDataType.glcdtString, DataGridViewContentAlignment.MiddleCenter, -1,
                DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal,
                false, 0);
            AddColumn(SelectedGrid, "", 0, MyGrid.CESEnum_GridColEditStyle.glcesLabel, MyGrid.CESEnum_GridColDataType.glcdtString,
                DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false,
                "", DataGridViewImageCellLayout.Normal, false, 0);
        }

        /// <summary>
        /// Connects, loads every record into tmps, then rebuilds SelectedGrid from the comma-joined
        /// selectedIds. Loading comes before the empty check so the tree and grid have data even
        /// when nothing was preselected.
        /// </summary>
        private void LoadSelected()
        {
            cTmpRepo repo = CreateRepository();
            // Uses the application's shared connection state, with serverAddress as the main
            // address.
            ConnectRepository(repo, AppState.ConnectionState, serverAddress, "");
            // The returned set is stored in tmps, replacing any earlier one; nothing else in the
            // form reloads it.
            tmps = GetAllTmps(repo, "", 0, "",
                true);
            // Null or empty means no preselection, and SelectedGrid starts with no rows.
            if (IsEmpty(selectedIds))
            {
                return;
            }
            string ids = selectedIds;
            char[] separator = new[] {','};
            // string.Split keeps empty entries, so "5,,7" yields three parts with an empty one in
            // the middle, and every part, empty or not, is looked up through tmps.Item and becomes
            // a row.
            string[] idParts = SplitText(ids, separator);
            for (int i = 0; i < idParts.Length; i++)
            {
                cTmp tmp = tmps.Item(idParts[i]);
                // Growing RowCount by one and writing at index i keeps the two in step only while
                // SelectedGrid starts with no rows; ids "5,7" land at rows 0 and 1.
                SetRowCount(SelectedGrid, GetRowCount(SelectedGrid) + 1);
                // Cell values follow the column order added in InitColumns: blank, RtNo, RtName,
                // RtId.
                object[] values = new object[4];
                values[0] = "";
                values[1] = GetRtNo(tmp);
                values[2] = GetRtName(tmp);
                values[3] = GetRtId(tmp);
                SetRow(SelectedGrid, i, values);
                SetGridImageValueAt(SelectedGrid, i, (int) TmpGridColumn.Del, GetImage(GetImages(imageList), 0));
            }
        }

        /// <summary>
        /// Builds the tree: a node keyed "" that FillGrid treats as match-all, a node keyed "city"
        /// that FillGrid uses for records with an empty ClassFullName, then path nodes for each
        /// record with class names. Records without class names only raise a flag, which decides
        /// below whether the "city" node is kept.
        /// </summary>
        private void LoadTree()
        {
            AddTreeNode(tree, "", LocalizationHelper.TranslateKey("所有学校", "所有学校"), "", "MyTree16.ico", "", false, false, false, default(Color), -1);
            AddTreeNode(tree, "city", LocalizationHelper.TranslateKey("所在区域", "所在区域"), "", "MyTree0.ico", "", false, false, false, default(Color), -1);
            int count = tmps.Count;
            bool hasUnassigned = false;
            for (int i = 0; i < count; i++)
            {
                cTmp tmp = tmps[i];
                // AddPathNodes splits this on commas and pairs each piece by index with the
                // dot-separated parts of the trimmed Path.
                string names = tmp.ClassFullName;
                string path;
                // An empty Path becomes "", which AddPathNodes splits into one empty part and so
                // into the key "A".
                if (IsEmpty(GetPath(tmp)))
                {
                    path = "";
                }
                else
                {
                    // Drops the first and last character: for "#4.9#" (length 5) this is
                    // Substring(1, 3) giving "4.9"; a one-character Path gives length -1 and
                    // Substring throws.
                    path = SubstringRange(GetPath(tmp), 1, GetLength(GetPath(tmp)) - 2);
                }

                // Such records appear only under the "city" node in FillGrid, never under a path
                // node.
                if (IsEmpty(names))
                {
                    hasUnassigned = true;
                }
                else
                {
                    AddPathNodes(names, path);
                }
            }

            // The removal is positional: it looks only at the root-level node at index 2 and needs
            // its Name to be "city", so a "city" node anywhere else is kept.
            if (!hasUnassigned && GetNodeCount(GetTreeNodes(tree)) >= 3 && StringEquals(GetNodeName(GetNodeAt(GetTreeNodes(tree), 2)), "city"))
            {
                RemoveTreeNode(tree, GetNodeName(GetNodeAt(GetTreeNodes(tree), 2)));
            }

            // Setting SelectedNode raises AfterSelect, so this fills the upper grid for the first
            // time with key "", meaning every record; with no records nothing is selected and the
            // grid stays empty.
            if (count > 0 && GetNodeCount(GetTreeNodes(tree)) >= 1)
            {
                SelectTreeNode(tree, GetNodeAt(GetTreeNodes(tree), 0));
            }
        }

        /// <summary>
        /// Adds one tree level per comma-separated name, keyed "A" plus the path part at the same
        /// index and parented to the previous level's key, starting from parent "". For names
        /// "North,East" and path "4.9" this makes A4 "North" with parent "" and A9 "East" under A4.
        /// Path parts beyond the name count are ignored; fewer path parts than names makes
        /// pathParts[i] throw IndexOutOfRangeException.
        /// </summary>
        private void AddPathNodes(string names, string path)
        {
            string nameList = names;
            char[] nameSeparator = new[]
            {
                ','
            };
            string[] nameParts = SplitText(nameList, nameSeparator);
            string pathList = path;
            char[] pathSeparator = new[]
            {
                '.'
            };
            string[] pathParts = SplitText(pathList, pathSeparator);
            int length = nameParts.Length;
            string parentKey = "";
            int i;
            for (i = 0; i < length; i++)
            {
                string key = ConcatStrings("A", pathParts[i]);
                TreeNode node = GetTreeNode(tree, key);
                // A key already present from an earlier record keeps its first text; a different
                // name at the same key is not applied.
                if (node == null)
                {
                    AddTreeNode(tree, key, nameParts[i], parentKey, "MyTree1.ico", "", false, false, false,
                        default(Color), -1);
                }

                // Advanced even when the node already existed, so the next level attaches under
                // the shared node.
                parentKey = key;
            }
        }

        /// <summary>
        /// Runs after LoadTree, so the first fill from selecting node 0 happens before the search
        /// box is attached to the upper grid.
        /// </summary>
        private void BindSearchBox()
        {
            SetSearchGrid(SearchBox, grid);
        }

        private void ResetSearch()
        {
            ResetSearchBox(SearchBox);
        }

        /// <summary>
        /// Rebuilds selectedIds and selectedNames from every SelectedGrid row, then closes with OK.
        /// Both fields are cleared first, so the result holds only rows still in SelectedGrid; the
        /// duplicate-removal flag is passed as false.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                selectedIds = "";
                selectedNames = "";
                // RowCount has no new-row placeholder to skip here because AllowUserToAddRows is
                // false on SelectedGrid.
                for (int i = 0; i < GetRowCount(SelectedGrid); i++)
                {
                    AppendItemToList(GetCellText(SelectedGrid, i, (int) TmpGridColumn.RtId), ref selectedIds, ",", false);
                    AppendItemToList(GetCellText(SelectedGrid, i, (int) TmpGridColumn.RtName), ref selectedNames, ",", false);
                }

                // With no picks the dialog stays open; both fields are already "", so a later
                // Cancel hands empty strings back to the caller.
                if (IsEmpty(selectedIds))
                {
                    return;
                }

                // This value is what ShowDialog returns to ShowSelector.
                SetDialogResult(this, DialogResult.OK);
                CloseForm(this);
            }
            catch (Exception ex)
            {
                // Any exception while reading cells or appending is shown in an error dialog,
                // given the form's Text as its last argument, and the form stays open.
                MessageHelper.OpenErrorDialog(this, -1, GetMessage(ex), GetControlText(this));
            }
        }

        /// <summary>
        /// ids is the comma-joined preselection, names is carried through, and server is the
        /// repository's main address. The fields must be set before ShowDialogOn because Load reads
        /// them during the call. The ref arguments are overwritten after every close, OK or not; on
        /// Cancel they normally get their own values back.
        /// </summary>
        public DialogResult ShowSelector(Form owner, ref string ids, ref string names, string server)
        {
            selectedIds = ids;
            selectedNames = names;
            serverAddress = server;
            DialogResult result = ShowDialogOn(this, owner);
            ids = selectedIds;
            names = selectedNames;
            return result;
        }

        /// <summary>
        /// Resets the search box, then refills the upper grid for the new node; the node's Name is
        /// passed as both key and name, so MatchesPath compares Path with the whole key such as
        /// "A4" as well as with its segment.
        /// </summary>
        private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ResetSearch();
            string nodeKey = GetNodeName(GetCurrentNode(tree));
            FillGrid(nodeKey, GetNodeName(GetCurrentNode(tree)));
        }

        /// <summary>
        /// Rebuilds the upper grid from tmps, keeping records that match the node key: "" keeps
        /// all, "city" keeps records with an empty ClassFullName, and any other key goes through
        /// MatchesPath with its first character removed. Rows whose RtId is already in SelectedGrid
        /// are checked, so after each refill the check cells mirror the picks.
        /// </summary>
        private void FillGrid(string nodeKey = "", string nodeName = "")
        {
            ClearRows(GetRows(grid));
            int count = 0;
            int length = tmps.Count;
            for (int i = 0; i < length; i++)
            {
                bool matches = false;
                cTmp tmp = tmps[i];
                switch (nodeKey)
                {
                    case "":
                        matches = true;
                        break;
                    case "city":
                        if (IsEmpty(tmp.ClassFullName))
                        {
                            matches = true;
                            break;
                        }

                        break;
                    default:
                        // SubstringFrom(nodeKey, 1) turns "A4" into "4"; the one-character key "A"
                        // gives "" and so matches any Path containing ",,".
                        if (MatchesPath(SubstringFrom(nodeKey, 1), GetPath(tmp), nodeName))
                        {
                            matches = true;
                        }

                        break;
                }

                if (matches)
                {
                    count++;
                    object[] values = new object[4];
                    // Column 0 is the check cell and starts false; it is set below when the record
                    // is already picked.
                    values[0] = false;
                    values[1] = GetRtNo(tmp);
                    values[2] = GetRtName(tmp);
                    values[3] = GetRtId(tmp);
                    AddRow(GetRows(grid), values);
                    // count - 1 is the index of the row just added, because the grid was cleared
                    // at the start and only matching rows are added.
                    if (FindRow(SelectedGrid, (int) TmpGridColumn.RtId, GetRtId(tmp), 0) != -1)
                    {
                        SetChecked(grid, count - 1, true);
                    }
                }
            }
        }

        /// <summary>
        /// True when Path equals nodeName exactly or contains the segment wrapped in commas. With
        /// segment "4" the search text is ",4,", so Path ",2,4," matches and ",24," does not.
        /// </summary>
        private bool MatchesPath(string segment, string path, string nodeName)
        {
            bool flag = false;
            if (StringEquals(path, nodeName) || StringEquals(path, ConcatThree(",", segment, ",")))
            {
                flag = true;
            }
            else if (IndexOfText(path, ConcatThree(",", segment, ",")) >= 0)
            {
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// A click in column 1 of a data row removes that pick, and unchecks the school in the
        /// upper grid if it is listed there. Header clicks (row -1) are ignored.
        /// </summary>
        private void SelectedGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (GetColumnIndex(e) != (int) TmpGridColumn.Del || GetRowIndex(e) < 0)
            {
                return;
            }

            // The id is read before the row is removed, since RemoveAt shifts later rows up.
            string id = GetCellText(SelectedGrid, GetRowIndex(e), (int) TmpGridColumn.RtId);
            // Index 3 is the upper grid's id column; only rows shown for the current tree node can
            // be found, and other records take their check state from SelectedGrid on the next
            // FillGrid.
            int row = FindRow(grid, 3, id, 0);
            if (row != -1)
            {
                SetChecked(grid, row, false);
            }

            RemoveRowAt(GetRows(SelectedGrid), GetRowIndex(e));
        }

        /// <summary>
        /// Reacts only to the check cell in column 0 of the upper grid. Checking appends the row's
        /// RtNo, RtName and RtId cells to SelectedGrid with the Del image; unchecking removes the
        /// first SelectedGrid row with the same RtId, if any.
        /// </summary>
        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (GetColumnIndex(e) != 0)
            {
                return;
            }

            int row;
            // The edited value is cast to bool, so column 0 must hold a check value, which
            // FillGrid seeds with false.
            if ((bool) GetEditedValue(grid, GetRowIndex(e), 0))
            {
                // No duplicate check here: a record already picked shows as checked after
                // FillGrid, so clicking it unchecks and takes the removal path instead.
                SetRowCount(SelectedGrid, GetRowCount(SelectedGrid) + 1);
                object[] values = new object[4];
                values[0] = "";
                values[1] = GetCellText(grid, GetRowIndex(e), 1);
                values[2] = GetCellText(grid, GetRowIndex(e), 2);
                values[3] = GetCellText(grid, GetRowIndex(e), 3);
                SetRow(SelectedGrid, GetRowCount(SelectedGrid) - 1, values);
                SetGridImageValueAt(SelectedGrid, GetRowCount(SelectedGrid) - 1, (int) TmpGridColumn.Del, GetImage(GetImages(imageList), 0));
                return;
            }

            // FindRow searches from row 0, so if the same id appears twice only the first match is
            // removed.
            row = FindRow(SelectedGrid, (int) TmpGridColumn.RtId, GetCellText(grid, GetRowIndex(e), 3), 0);
            if (row != -1)
            {
                RemoveRowAt(GetRows(SelectedGrid), row);
            }
        }

        /// <summary>
        /// Applies one check state to every upper-grid row, adding rows whose RtId is not yet in
        /// SelectedGrid or removing the matching SelectedGrid row. The state is read from row 0's
        /// check cell on every pass, so all rows follow the first row; with no rows the loop does
        /// not run and row 0 is never read.
        /// </summary>
        private void Grid_CheckBoxHeaderClicked(object sender, DataGridViewCheckBoxHeaderEventArgs e)
        {
            for (int i = 0; i < GetRowCount(grid); i++)
            {
                if ((bool) GetEditedValue(grid, 0, 0))
                {
                    // This guard keeps a repeated header click from adding the same pick twice.
                    int row = FindRow(SelectedGrid, (int) TmpGridColumn.RtId, GetCellText(grid, i, 3), 0);
                    if (row == -1)
                    {
                        SetRowCount(SelectedGrid, GetRowCount(SelectedGrid) + 1);
                        object[] values = new object[4];
                        values[0] = "";
                        values[1] = GetCellText(grid, i, 1);
                        values[2] = GetCellText(grid, i, 2);
                        values[3] = GetCellText(grid, i, 3);
                        SetRow(SelectedGrid, GetRowCount(SelectedGrid) - 1, values);
                        SetGridImageValueAt(SelectedGrid, GetRowCount(SelectedGrid) - 1, (int) TmpGridColumn.Del, GetImage(GetImages(imageList), 0));
                    }
                }
                else
                {
                    int row = FindRow(SelectedGrid, (int) TmpGridColumn.RtId, GetCellText(grid, i, 3), 0);
                    if (row != -1)
                    {
                        RemoveRowAt(GetRows(SelectedGrid), row);
                    }
                }
            }
        }

        /// <summary>
        /// A double-click anywhere on the upper grid runs the OK logic with the current picks; it
        /// does not add the clicked row.
        /// </summary>
        private void Grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OkButton_Click(sender, e);
        }

        /// <summary>
        /// The container also owns imageList, which was created with it, so both are released
        /// before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeResource(components);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and styles both grids alike, except that the upper grid hides row
        /// headers, copies without header text and lets rows resize, while the lower grid disables
        /// copying and row resizing. Handlers wired here: tree AfterSelect, the upper grid's header
        /// checkbox, content click and double-click, the lower grid's CellClick, both buttons and
        /// Load. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup, and image 0
        /// comes from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            components = CreateContainer();
            DataGridViewCellStyle gridAlternatingStyle = CreateCellStyle();
            DataGridViewCellStyle gridHeaderStyle = CreateCellStyle();
            DataGridViewCellStyle gridCellStyle = CreateCellStyle();
            DataGridViewCellStyle gridRowHeaderStyle = CreateCellStyle();
            DataGridViewCellStyle gridRowsStyle = CreateCellStyle();
            DataGridViewCellStyle selectedAlternatingStyle = CreateCellStyle();
            DataGridViewCellStyle selectedHeaderStyle = CreateCellStyle();
            DataGridViewCellStyle selectedCellStyle = CreateCellStyle();
            DataGridViewCellStyle selectedRowHeaderStyle = CreateCellStyle();
            DataGridViewCellStyle selectedRowsStyle = CreateCellStyle();
            System.ComponentModel.ComponentResourceManager resources = CreateResourceManager(typeof(TmpSelectForm));
            cancelButton = new MetroButton();
            okButton = new MetroButton();
            tree = new MyTree();
            grid = new MyGrid();
            SearchBox = new SearchBoxControl();
            SelectedGrid = new MyGrid();
            imageList = new ImageList(components);
            ((System.ComponentModel.ISupportInitialize) grid).BeginInit();
            ((System.ComponentModel.ISupportInitialize) SelectedGrid).BeginInit();
            SuspendLayout();
            cancelButton.Location = new System.Drawing.Point(563, 96);
            cancelButton.Name = "metroButton1";
            cancelButton.Size = new System.Drawing.Size(75, 25);
            cancelButton.TabIndex = 4;
            cancelButton.Tag = "Cancel";
            cancelButton.Text = "取消";
            cancelButton.UseSelectable = true;
            cancelButton.Click += CancelButton_Click;
            okButton.Highlight = true;
            okButton.Location = new System.Drawing.Point(563, 65);
            okButton.Name = "metroButton2";
            okButton.Size = new System.Drawing.Size(75, 25);
            okButton.TabIndex = 3;
            okButton.Tag = "Check";
            okButton.Text = "确定";
            okButton.UseSelectable = true;
            okButton.Click += OkButton_Click;
            tree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            tree.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            tree.FullRowSelect = true;
            tree.HideSelection = false;
            tree.HotTracking = true;
            tree.ItemHeight = 23;
            tree.LeafOnly = false;
            tree.Location = new System.Drawing.Point(10, 65);
            tree.MultiSelect = false;
            tree.Name = "myTree2";
            tree.ShowLines = false;
            tree.Size = new System.Drawing.Size(165, 499);
            tree.TabIndex = 5;
            tree.AfterSelect += Tree_AfterSelect;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            gridAlternatingStyle.BackColor = System.Drawing.Color.FromArgb(247, 247, 248);
            grid.AlternatingRowsDefaultCellStyle = gridAlternatingStyle;
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left;
            grid.AutoSort = true;
            grid.BackgroundColor = SystemColors.Window;
            grid.BorderStyle = BorderStyle.Fixed3D;
            grid.ChkMultiSelect = false;
            grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            gridHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridHeaderStyle.BackColor = System.Drawing.Color.FromArgb(239, 239, 240);
            gridHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            gridHeaderStyle.ForeColor = SystemColors.WindowText;
            gridHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            gridHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            grid.ColumnHeadersDefaultCellStyle = gridHeaderStyle;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = SystemColors.Window;
            gridCellStyle.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            gridCellStyle.ForeColor = SystemColors.ControlText;
            gridCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(204, 232, 255);
            gridCellStyle.SelectionForeColor = SystemColors.WindowText;
            gridCellStyle.WrapMode = DataGridViewTriState.False;
            grid.DefaultCellStyle = gridCellStyle;
            grid.EditMode = DataGridViewEditMode.EditOnEnter;
            grid.GridColor = SystemColors.Control;
            grid.ImageValue = null;
            grid.Location = new System.Drawing.Point(181, 65);
            grid.MultiSelectChecked = false;
            grid.Name = "myGrid2";
            gridRowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(239, 239, 240);
            gridRowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            gridRowHeaderStyle.ForeColor = SystemColors.WindowText;
            gridRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            gridRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            grid.RowHeadersDefaultCellStyle = gridRowHeaderStyle;
            grid.RowHeadersVisible = false;
            grid.RowHeadersWidth = 30;
            gridRowsStyle.BackColor = SystemColors.Window;
            grid.RowsDefaultCellStyle = gridRowsStyle;
            grid.RowTemplate.Height = 23;
            grid.RowTemplate.Resizable = DataGridViewTriState.True;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Size = new System.Drawing.Size(375, 346);
            grid.TabIndex = 6;
            grid.Value = null;
            grid.ValueIsIcon = false;
            grid.CheckBoxHeaderClicked += Grid_CheckBoxHeaderClicked;
            grid.CellContentClick += Grid_CellContentClick;
            grid.MouseDoubleClick += Grid_MouseDoubleClick;
            SearchBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            SearchBox.AutoValidate = AutoValidate.EnableAllowFocusChange;
            SearchBox.BackColor = SystemColors.Control;
            SearchBox.Cursor = Cursors.Default;
            SearchBox.Grid = null;
            SearchBox.ImeMode = ImeMode.NoControl;
            SearchBox.Location = new System.Drawing.Point(210, 39);
            SearchBox.Margin = new Padding(0);
            SearchBox.Name = "SearchBoxControl1";
            SearchBox.Size = new System.Drawing.Size(346, 23);
            SearchBox.TabIndex = 8;
            SelectedGrid.AllowUserToAddRows = false;
            SelectedGrid.AllowUserToDeleteRows = false;
            selectedAlternatingStyle.BackColor = System.Drawing.Color.FromArgb(247, 247, 248);
            SelectedGrid.AlternatingRowsDefaultCellStyle = selectedAlternatingStyle;
            SelectedGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left;
            SelectedGrid.AutoSort = true;
            SelectedGrid.BackgroundColor = SystemColors.Window;
            SelectedGrid.BorderStyle = BorderStyle.Fixed3D;
            SelectedGrid.ChkMultiSelect = false;
            SelectedGrid.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            selectedHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            selectedHeaderStyle.BackColor = System.Drawing.Color.FromArgb(239, 239, 240);
            selectedHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            selectedHeaderStyle.ForeColor = SystemColors.WindowText;
            selectedHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            selectedHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            SelectedGrid.ColumnHeadersDefaultCellStyle = selectedHeaderStyle;
            SelectedGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            selectedCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            selectedCellStyle.BackColor = SystemColors.Window;
            selectedCellStyle.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            selectedCellStyle.ForeColor = SystemColors.ControlText;
            selectedCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(204, 232, 255);
            selectedCellStyle.SelectionForeColor = SystemColors.WindowText;
            selectedCellStyle.WrapMode = DataGridViewTriState.False;
            SelectedGrid.DefaultCellStyle = selectedCellStyle;
            SelectedGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            SelectedGrid.GridColor = SystemColors.Control;
            SelectedGrid.ImageValue = null;
            SelectedGrid.Location = new System.Drawing.Point(181, 417);
            SelectedGrid.MultiSelectChecked = false;
            SelectedGrid.Name = "myGrid1";
            selectedRowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(239, 239, 240);
            selectedRowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            selectedRowHeaderStyle.ForeColor = SystemColors.WindowText;
            selectedRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            selectedRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            SelectedGrid.RowHeadersDefaultCellStyle = selectedRowHeaderStyle;
            SelectedGrid.RowHeadersWidth = 30;
            selectedRowsStyle.BackColor = SystemColors.Window;
            SelectedGrid.RowsDefaultCellStyle = selectedRowsStyle;
            SelectedGrid.RowTemplate.Height = 23;
            SelectedGrid.RowTemplate.Resizable = DataGridViewTriState.False;
            SelectedGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            SelectedGrid.Size = new System.Drawing.Size(375, 147);
            SelectedGrid.TabIndex = 7;
            SelectedGrid.Value = null;
            SelectedGrid.ValueIsIcon = false;
            SelectedGrid.CellClick += SelectedGrid_CellClick;
            imageList.ImageStream = ((ImageListStreamer) resources.GetObject("myImageList1.ImageStream"));
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, "MyTree12.ico");
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(647, 587);
            Controls.Add(SearchBox);
            Controls.Add(SelectedGrid);
            Controls.Add(grid);
            Controls.Add(tree);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Name = "SearchDataDlg";
            Resizable = true;
            StartPosition = FormStartPosition.CenterParent;
            Tag = "16";
            Text = "选择可访问学校";
            Load += TmpSelectForm_Load;
            ((System.ComponentModel.ISupportInitialize) grid).EndInit();
            ((System.ComponentModel.ISupportInitialize) SelectedGrid).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// On a form shown with ShowDialog, Close ends the modal call in ShowSelector.
        /// </summary>
        internal static void CloseForm(Form form)
        {
            form.Close();
        }

        internal static void SetCheckMultiSelect(MyGrid grid, bool chkMultiSelect)
        {
            grid.ChkMultiSelect = chkMultiSelect;
        }

        internal static void ClearColumns(MyGrid grid)
        {
            grid.ClearCols();
        }

        /// <summary>
        /// Passes every argument to MyGrid.AddCol in the same order and returns its result, which
        /// the callers here ignore.
        /// </summary>
        internal static int AddColumn(MyGrid grid, string name, int width, MyGrid.CESEnum_GridColEditStyle gridColEditStyle,
            MyGrid.CESEnum_GridColDataType gridColDataType, DataGridViewContentAlignment colAlignment, int editWidth,
            DataGridViewColumnSortMode columnSortMode, bool visible, bool edit, bool readOnly, string format,
            DataGridViewImageCellLayout imageCellLayout, bool hasDropdown, int minWidth)
        {
            return grid.AddCol(name, width, gridColEditStyle, gridColDataType, colAlignment, editWidth, columnSortMode,
                visible, edit, readOnly, format, imageCellLayout, hasDropdown, minWidth);
        }

        internal static void SetMultiSelect(DataGridView dataGridView, bool multiSelect)
        {
            dataGridView.MultiSelect = multiSelect;
        }

        internal static cTmpRepo CreateRepository()
        {
            return new cTmpRepo();
        }

        internal static void ConnectRepository(cTmpRepo repo, CESTypeConnState connectState, string mainAddress, string subAddress)
        {
            repo.Connect(connectState, mainAddress, subAddress);
        }

        internal static TmpSet GetAllTmps(cTmpRepo repo, string condition, int limit, string blockNoList, bool reset)
        {
            return repo.GetAll(condition, limit, blockNoList, reset);
        }

        /// <summary>
        /// Null and "" both count as empty; whitespace does not.
        /// </summary>
        internal static bool IsEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// string.Split without options keeps empty entries, and splitting "" gives one empty
        /// element rather than none.
        /// </summary>
        internal static string[] SplitText(string value, char[] separator)
        {
            return value.Split(separator);
        }

        internal static int GetRowCount(DataGridView dataGridView)
        {
            return dataGridView.RowCount;
        }

        /// <summary>
        /// Raising RowCount appends rows at the end; callers raise it by one, then write the new
        /// last row.
        /// </summary>
        internal static void SetRowCount(DataGridView dataGridView, int rowCount)
        {
            dataGridView.RowCount = rowCount;
        }

        internal static string GetRtNo(cTmp tmp)
        {
            return tmp.RtNo;
        }

        internal static string GetRtName(cTmp tmp)
        {
            return tmp.RtName;
        }

        internal static string GetRtId(cTmp tmp)
        {
            return tmp.RtId;
        }

        internal static void SetRow(MyGrid grid, int row, object[] values)
        {
            grid.SetRow(row, values);
        }

        internal static ImageList.ImageCollection GetImages(ImageList imageList)
        {
            return imageList.Images;
        }

        internal static Image GetImage(ImageList.ImageCollection images, int index)
        {
            return images[index];
        }

        internal static void SetGridImageValueAt(MyGrid grid, int row, int column, object value)
        {
            grid.set_ImageValue(row, column, value);
        }

        internal static TreeNode AddTreeNode(MyTree tree, string nodeName, string text, string parent, string imageKey,
            string selectedImageKey, bool bold, bool checkedNode, bool disCheck, Color color, int width)
        {
            return tree.AddNode(nodeName, text, parent, imageKey, selectedImageKey, bold, checkedNode, disCheck, color,
                width);
        }

        internal static string GetPath(cTmp tmp)
        {
            return tmp.Path;
        }

        internal static int GetLength(string value)
        {
            return value.Length;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when length is negative or startIndex + length runs
        /// past the end.
        /// </summary>
        internal static string SubstringRange(string value, int startIndex, int length)
        {
            return value.Substring(startIndex, length);
        }

        internal static TreeNodeCollection GetTreeNodes(TreeView treeView)
        {
            return treeView.Nodes;
        }

        internal static int GetNodeCount(TreeNodeCollection treeNodeCollection)
        {
            return treeNodeCollection.Count;
        }

        internal static TreeNode GetNodeAt(TreeNodeCollection treeNodeCollection, int index)
        {
            return treeNodeCollection[index];
        }

        internal static string GetNodeName(TreeNode treeNode)
        {
            return treeNode.Name;
        }

        /// <summary>
        /// String == compares values ordinally; two nulls are equal, null and "" are not.
        /// </summary>
        internal static bool StringEquals(string str, string value)
        {
            return str == value;
        }

        internal static void RemoveTreeNode(MyTree tree, string key)
        {
            tree.Remove(key);
        }

        /// <summary>
        /// Assigning a different SelectedNode raises AfterSelect, which LoadTree relies on for the
        /// first grid fill.
        /// </summary>
        internal static void SelectTreeNode(TreeView treeView, TreeNode treeNode)
        {
            treeView.SelectedNode = treeNode;
        }

        /// <summary>
        /// The + operator treats null as empty, so ConcatStrings("A", null) is "A".
        /// </summary>
        internal static string ConcatStrings(string first, string second)
        {
            return first + second;
        }

        internal static TreeNode GetTreeNode(MyTree tree, string key)
        {
            return tree.GetNode(key);
        }

        internal static void SetSearchGrid(SearchBoxControl searchBoxControl, MyGrid dataGridView)
        {
            searchBoxControl.Grid = dataGridView;
        }

        internal static void ResetSearchBox(SearchBoxControl searchBoxControl)
        {
            searchBoxControl.Reset();
        }

        internal static string GetCellText(MyGrid grid, int row, int column)
        {
            return grid.get_Text(row, column);
        }

        /// <summary>
        /// list is passed by ref, so the caller's string variable receives the updated list.
        /// </summary>
        internal static void AppendItemToList(string item, ref string list, string delimiter, bool removeDuplicate)
        {
            Pubfunc.f_appItemToList(item, ref list, delimiter, removeDuplicate);
        }

        /// <summary>
        /// On a form shown with ShowDialog, a DialogResult other than None ends the modal call once
        /// the handler returns.
        /// </summary>
        internal static void SetDialogResult(Form form, DialogResult dialogResult)
        {
            form.DialogResult = dialogResult;
        }

        internal static string GetMessage(Exception exception)
        {
            return exception.Message;
        }

        internal static string GetControlText(Control control)
        {
            return control.Text;
        }

        /// <summary>
        /// Blocks until the form closes; the Load event fires during this call.
        /// </summary>
        internal static DialogResult ShowDialogOn(Form form, IWin32Window owner)
        {
            return form.ShowDialog(owner);
        }

        internal static TreeNode GetCurrentNode(MyTree tree)
        {
            return tree.CurrentNode();
        }

        internal static DataGridViewRowCollection GetRows(DataGridView dataGridView)
        {
            return dataGridView.Rows;
        }

        internal static void ClearRows(DataGridViewRowCollection rowCollection)
        {
            rowCollection.Clear();
        }

        /// <summary>
        /// A startIndex equal to the length gives ""; a larger one throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static string SubstringFrom(string value, int startIndex)
        {
            return value.Substring(startIndex);
        }

        /// <summary>
        /// Returns the new row's index; FillGrid computes the index from its own count instead.
        /// </summary>
        internal static int AddRow(DataGridViewRowCollection rowCollection, object[] values)
        {
            return rowCollection.Add(values);
        }

        /// <summary>
        /// Casts value to string, so a non-string argument throws InvalidCastException; every
        /// caller here passes a string and treats -1 as not found.
        /// </summary>
        internal static int FindRow(MyGrid grid, int column, object value, int startRow)
        {
            return grid.FindRow(column, (string)value, startRow);
        }

        internal static void SetChecked(MyGrid grid, int rowIndex, bool value)
        {
            grid.set_Checked(rowIndex, value);
        }

        internal static string ConcatThree(string first, string second, string third)
        {
            return first + second + third;
        }

        /// <summary>
        /// string.IndexOf(string) compares with the current culture, returns 0 for an empty value
        /// and -1 when the text is absent.
        /// </summary>
        internal static int IndexOfText(string str, string value)
        {
            return str.IndexOf(value);
        }

        internal static int GetColumnIndex(DataGridViewCellEventArgs dataGridViewCellEventArgs)
        {
            return dataGridViewCellEventArgs.ColumnIndex;
        }

        internal static int GetRowIndex(DataGridViewCellEventArgs dataGridViewCellEventArgs)
        {
            return dataGridViewCellEventArgs.RowIndex;
        }

        /// <summary>
        /// Later rows shift up by one, so indexes taken before the call are stale afterwards.
        /// </summary>
        internal static void RemoveRowAt(DataGridViewRowCollection rowCollection, int index)
        {
            rowCollection.RemoveAt(index);
        }

        internal static object GetEditedValue(MyGrid grid, int row, int column)
        {
            return grid.EditedFormattedValue(row, column);
        }

        internal static void DisposeResource(IDisposable resource)
        {
            resource.Dispose();
        }

        internal static System.ComponentModel.Container CreateContainer()
        {
            return new System.ComponentModel.Container();
        }

        internal static DataGridViewCellStyle CreateCellStyle()
        {
            return new DataGridViewCellStyle();
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Resources are looked up under the given type, which is where InitializeComponent reads
        /// the image stream from.
        /// </summary>
        internal static System.ComponentModel.ComponentResourceManager CreateResourceManager(Type type)
        {
            return new System.ComponentModel.ComponentResourceManager(type);
        }

        internal static MetroButton CreateMetroButton()
        {
            return new MetroButton();
        }

        internal static MyTree CreateTree()
        {
            return new MyTree();
        }

        internal static MyGrid CreateGrid()
        {
            return new MyGrid();
        }

        internal static SearchBoxControl CreateSearchBox()
        {
            return new SearchBoxControl();
        }

        internal static ImageList CreateImageList(System.ComponentModel.IContainer container)
        {
            return new ImageList(container);
        }

        internal static void BeginInit(System.ComponentModel.ISupportInitialize component)
        {
            component.BeginInit();
        }

        internal static void SuspendLayout(Control control)
        {
            control.SuspendLayout();
        }

        internal static void SetLocation(Control control, Point location)
        {
            control.Location = location;
        }

        internal static void SetControlName(Control control, string name)
        {
            control.Name = name;
        }

        internal static void SetSize(Control control, Size size)
        {
            control.Size = size;
        }

        internal static void SetTabIndex(Control control, int tabIndex)
        {
            control.TabIndex = tabIndex;
        }

        internal static void SetTag(Control control, object tag)
        {
            control.Tag = tag;
        }

        internal static void SetText(Control control, string text)
        {
            control.Text = text;
        }

        internal static void SetUseSelectable(MetroButton button, bool useSelectable)
        {
            button.UseSelectable = useSelectable;
        }

        internal static void AddClickHandler(Control control, EventHandler handler)
        {
            control.Click += handler;
        }

        internal static void SetHighlight(MetroButton button, bool highlight)
        {
            button.Highlight = highlight;
        }

        internal static void SetAnchor(Control control, AnchorStyles anchor)
        {
            control.Anchor = anchor;
        }

        internal static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte gdiCharSet)
        {
            return new Font(familyName, emSize, style, unit, gdiCharSet);
        }

        internal static void SetControlFont(Control control, Font font)
        {
            control.Font = font;
        }

        internal static void SetFullRowSelect(TreeView treeView, bool fullRowSelect)
        {
            treeView.FullRowSelect = fullRowSelect;
        }

        internal static void SetHideSelection(TreeView treeView, bool hideSelection)
        {
            treeView.HideSelection = hideSelection;
        }

        internal static void SetHotTracking(TreeView treeView, bool hotTracking)
        {
            treeView.HotTracking = hotTracking;
        }

        internal static void SetItemHeight(TreeView treeView, int itemHeight)
        {
            treeView.ItemHeight = itemHeight;
        }

        internal static void SetLeafOnly(MyTree tree, bool leafOnly)
        {
            tree.LeafOnly = leafOnly;
        }

        internal static void SetTreeMultiSelect(MyTree tree, bool multiSelect)
        {
            tree.MultiSelect = multiSelect;
        }

        internal static void SetShowLines(TreeView treeView, bool showLines)
        {
            treeView.ShowLines = showLines;
        }

        internal static void AddAfterSelectHandler(TreeView treeView, TreeViewEventHandler handler)
        {
            treeView.AfterSelect += handler;
        }

        internal static void SetAllowUserToAddRows(DataGridView dataGridView, bool allow)
        {
            dataGridView.AllowUserToAddRows = allow;
        }

        internal static void SetAllowUserToDeleteRows(DataGridView dataGridView, bool allow)
        {
            dataGridView.AllowUserToDeleteRows = allow;
        }

        internal static void SetCellStyleBackColor(DataGridViewCellStyle style, Color color)
        {
            style.BackColor = color;
        }

        internal static void SetAlternatingRowsStyle(DataGridView dataGridView, DataGridViewCellStyle style)
        {
            dataGridView.AlternatingRowsDefaultCellStyle = style;
        }

        internal static void SetAutoSort(MyGrid grid, bool autoSort)
        {
            grid.AutoSort = autoSort;
        }

        internal static Color GetWindowColor()
        {
            return SystemColors.Window;
        }

        internal static void SetBackgroundColor(DataGridView dataGridView, Color color)
        {
            dataGridView.BackgroundColor = color;
        }

        internal static void SetBorderStyle(DataGridView dataGridView, BorderStyle borderStyle)
        {
            dataGridView.BorderStyle = borderStyle;
        }

        internal static void SetClipboardCopyMode(DataGridView dataGridView, DataGridViewClipboardCopyMode mode)
        {
            dataGridView.ClipboardCopyMode = mode;
        }

        internal static void SetCellAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment alignment)
        {
            style.Alignment = alignment;
        }

        internal static void SetCellFont(DataGridViewCellStyle style, Font font)
        {
            style.Font = font;
        }

        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        internal static void SetForeColor(DataGridViewCellStyle style, Color color)
        {
            style.ForeColor = color;
        }

        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetSelectionBackColor(DataGridViewCellStyle style, Color color)
        {
            style.SelectionBackColor = color;
        }

        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        internal static void SetSelectionForeColor(DataGridViewCellStyle style, Color color)
        {
            style.SelectionForeColor = color;
        }

        internal static void SetColumnHeadersStyle(DataGridView dataGridView, DataGridViewCellStyle style)
        {
            dataGridView.ColumnHeadersDefaultCellStyle = style;
        }

        internal static void SetColumnHeadersHeightSizeMode(DataGridView dataGridView, DataGridViewColumnHeadersHeightSizeMode mode)
        {
            dataGridView.ColumnHeadersHeightSizeMode = mode;
        }

        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        internal static void SetWrapMode(DataGridViewCellStyle style, DataGridViewTriState wrapMode)
        {
            style.WrapMode = wrapMode;
        }

        internal static void SetDefaultCellStyle(DataGridView dataGridView, DataGridViewCellStyle style)
        {
            dataGridView.DefaultCellStyle = style;
        }

        internal static void SetEditMode(DataGridView dataGridView, DataGridViewEditMode editMode)
        {
            dataGridView.EditMode = editMode;
        }

        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetGridColor(DataGridView dataGridView, Color color)
        {
            dataGridView.GridColor = color;
        }

        internal static void SetGridImageValue(MyGrid grid, object value)
        {
            grid.ImageValue = value;
        }

        internal static void SetMultiSelectChecked(MyGrid grid, bool multiSelectChecked)
        {
            grid.MultiSelectChecked = multiSelectChecked;
        }

        internal static void SetRowHeadersStyle(DataGridView dataGridView, DataGridViewCellStyle style)
        {
            dataGridView.RowHeadersDefaultCellStyle = style;
        }

        internal static void SetRowHeadersVisible(DataGridView dataGridView, bool visible)
        {
            dataGridView.RowHeadersVisible = visible;
        }

        internal static void SetRowHeadersWidth(DataGridView dataGridView, int width)
        {
            dataGridView.RowHeadersWidth = width;
        }

        internal static void SetRowsDefaultStyle(DataGridView dataGridView, DataGridViewCellStyle style)
        {
            dataGridView.RowsDefaultCellStyle = style;
        }

        internal static DataGridViewRow GetRowTemplate(DataGridView dataGridView)
        {
            return dataGridView.RowTemplate;
        }

        internal static void SetRowHeight(DataGridViewRow row, int height)
        {
            row.Height = height;
        }

        internal static void SetResizable(DataGridViewBand band, DataGridViewTriState resizable)
        {
            band.Resizable = resizable;
        }

        internal static void SetSelectionMode(DataGridView dataGridView, DataGridViewSelectionMode selectionMode)
        {
            dataGridView.SelectionMode = selectionMode;
        }

        internal static void SetGridValue(MyGrid grid, object value)
        {
            grid.Value = value;
        }

        internal static void SetValueIsIcon(MyGrid grid, bool valueIsIcon)
        {
            grid.ValueIsIcon = valueIsIcon;
        }

        internal static void AddCheckBoxHeaderHandler(MyGrid grid, DataGridViewCheckBoxHeaderEventHander handler)
        {
            grid.CheckBoxHeaderClicked += handler;
        }

        internal static void AddCellContentClickHandler(DataGridView dataGridView, DataGridViewCellEventHandler handler)
        {
            dataGridView.CellContentClick += handler;
        }

        internal static void AddMouseDoubleClickHandler(Control control, MouseEventHandler handler)
        {
            control.MouseDoubleClick += handler;
        }

        internal static void SetAutoValidate(ContainerControl control, AutoValidate autoValidate)
        {
            control.AutoValidate = autoValidate;
        }

        internal static void SetControlBackColor(Control control, Color color)
        {
            control.BackColor = color;
        }

        internal static Cursor GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void SetCursor(Control control, Cursor cursor)
        {
            control.Cursor = cursor;
        }

        internal static void SetImeMode(Control control, ImeMode imeMode)
        {
            control.ImeMode = imeMode;
        }

        internal static void SetMargin(Control control, Padding margin)
        {
            control.Margin = margin;
        }

        internal static void AddCellClickHandler(DataGridView dataGridView, DataGridViewCellEventHandler handler)
        {
            dataGridView.CellClick += handler;
        }

        internal static object GetResourceObject(System.Resources.ResourceManager resourceManager, string name)
        {
            return resourceManager.GetObject(name);
        }

        internal static void SetImageStream(ImageList imageList, ImageListStreamer stream)
        {
            imageList.ImageStream = stream;
        }

        internal static void SetTransparentColor(ImageList imageList, Color color)
        {
            imageList.TransparentColor = color;
        }

        internal static void SetImageKey(ImageList.ImageCollection images, int index, string name)
        {
            images.SetKeyName(index, name);
        }

        internal static void SetAutoScaleDimensions(ContainerControl control, SizeF dimensions)
        {
            control.AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode)
        {
            control.AutoScaleMode = mode;
        }

        internal static void SetClientSize(Form form, Size size)
        {
            form.ClientSize = size;
        }

        internal static Control.ControlCollection GetControls(Control control)
        {
            return control.Controls;
        }

        internal static void AddControl(Control.ControlCollection controls, Control control)
        {
            controls.Add(control);
        }

        internal static void SetFormName(Control control, string name)
        {
            control.Name = name;
        }

        internal static void SetFormResizable(MetroForm form, bool resizable)
        {
            form.Resizable = resizable;
        }

        internal static void SetStartPosition(Form form, FormStartPosition startPosition)
        {
            form.StartPosition = startPosition;
        }

        internal static void SetFormTag(Control control, object tag)
        {
            control.Tag = tag;
        }

        internal static void AddLoadHandler(Form form, EventHandler handler)
        {
            form.Load += handler;
        }

        internal static void EndInit(System.ComponentModel.ISupportInitialize component)
        {
            component.EndInit();
        }

        internal static void ResumeLayout(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }

        private enum TmpColumn
        {
            RtNo = 1,
            RtName = 2,
            RtId = 3,
        }

        /// <summary>
        /// Column indexes used for SelectedGrid cell access: Del takes the image and reacts to
        /// clicks, and RtId is read by OK and searched by FindRow.
        /// </summary>
        private enum TmpGridColumn
        {
            Del = 1,
            RtNo = 2,
            RtName = 3,
            RtId = 4,
        }
    }
}
