/*
 * Runs a modal dialog that edits, for one sub-server at a time, the subscribe scopes stored in an
 * ESSyncSetting's Scopes table. The caller passes the setting and a sub-server ID to
 * ShowForSubServer, which stores them in fields before the dialog shows, because Form_Load reads
 * both to build the grid and fill the sub-server combo. Each grid row mirrors one scope: Add
 * merges IDs returned by a selector form, Delete drops checked rows, and a cell button opens an
 * expression editor for the filter text. SaveScopes rebuilds Scopes[subServerId] from the grid
 * when the user switches sub-server and when OK is pressed. A null entry means the sub-server has
 * no scopes, shown as a checked chkNotUse.
 */
using System.Windows.Forms;
using DorreRen.SysAdmin;

internal class SubscribeScopeDialog : BaseForm
{
    // グリッド列定義
    private enum ScopeColumn : int
    {
        /// <summary>
        /// Column indices used with GetCellText and the row cell collections. They start at 1 and
        /// follow the AddColumn order in SetupGridColumns, so Direction (3) is the ComboBox column
        /// that SetDropDown targets, and FilterSpec (8) is the last column.
        /// </summary>
        RtName = 1,
        FilterDesc = 2,
        Direction = 3,
        SsId = 4,
        SubServerId = 5,
        SyncId = 6,
        RtId = 7,
        FilterSpec = 8,
    }

    // 変数定義
    private ESSyncSetting syncSetting; // 現在処理中の購読配信
    /// <summary>
    /// Key into syncSetting.Scopes for the rows shown now. It is set by ShowForSubServer and
    /// changed by cboSubServer_SelectedIndexChanged, but only after the old rows are saved.
    /// </summary>
    private int subServerId; // 現在のサブサーバID
    /// <summary>
    /// True only while Form_Load runs, so combo changes made while ShowContents fills cboSubServer
    /// do not trigger a save-and-reload.
    /// </summary>
    private bool initializing; // 初期化中フラグ

    // コントロール定義
    private System.ComponentModel.IContainer components;
    private MetroFramework.Controls.MetroButton btnAddScope;
    private MetroFramework.Controls.MetroButton btnDeleteScope;
    /// <summary>
    /// One row per scope. Its check-box selection decides which rows btnDeleteScope_Click removes.
    /// </summary>
    private Ocx11.MyGrid grdScopes;
    private MetroFramework.Controls.MetroButton btnOk;
    private MetroFramework.Controls.MetroButton btnCancel;
    private MetroFramework.Controls.MetroLabel lblSubServer;
    /// <summary>
    /// Holds one item per sub-server of syncSetting, with the sub-server ID as its item data.
    /// </summary>
    private Ocx11.MyNoEditCbo cboSubServer;
    /// <summary>
    /// When checked, SaveScopes stores null for the current sub-server and the grid and both scope
    /// buttons are disabled.
    /// </summary>
    private MetroFramework.Controls.MetroCheckBox chkNotUse;
    private MetroFramework.Controls.MetroLabel lblScopes;

    // 実装コード

    // コンストラクタ
    public SubscribeScopeDialog()
    {
        // Only builds the controls; data is loaded later in Form_Load, after ShowForSubServer has
        // set syncSetting and subServerId.
        InitializeComponent();
    }

    // 「キャンセル」クリック時の処理
    private void btnCancel_Click(object sender, System.EventArgs e)
    {
        // Closes without calling SaveScopes and without setting DialogResult. Edits to the
        // sub-server on screen are dropped, while scopes already written by a sub-server switch
        // stay in syncSetting.
        CloseForm(this);
    }

    // フォームロード時の処理
    private void Form_Load(object sender, System.EventArgs e)
    {
        // Raised before ShowContents fills the combo, so the SelectedIndexChanged handler returns
        // early during loading.
        this.initializing = true;
        // Columns must exist before ShowContents fills rows, because SetRow writes values by
        // column position.
        SetupGridColumns();
        ShowContents();
        // Cleared only after loading; from then on, a combo change saves the current rows and
        // reloads.
        this.initializing = false;
    }

    // 表示するよう設定されているグリッドの列情報を設定
    private void SetupGridColumns()
    {
        // Turns on the per-row check boxes that IsRowChecked reads in btnDeleteScope_Click,
        // overriding the false set in InitializeComponent.
        SetMultiSelect(this.grdScopes, true);
        // Removes any earlier columns so the eight AddColumn calls below always yield the same
        // layout that ScopeColumn indexes.
        ClearColumns(this.grdScopes);
        // First visible column (160 wide, no edit) shows the scope name.
        AddColumn(this.grdScopes, LocalizationHelper.TranslateKey(Module.fz<string>(1833650168u), Module.fw<string>(4275623604u)), 160, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        // Button-style column (220 wide); its button raises the popup event handled by
        // grdScopes_Popup, which edits this filter description.
        AddColumn(this.grdScopes, LocalizationHelper.TranslateKey(Module.fv<string>(1911612893u), Module.fx<string>(1696641581u)), 220, Ocx11.MyGrid.CESEnum_GridColEditStyle.Button, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        // ComboBox-style column (100 wide) for direction; its choices are set by SetDropDown
        // below.
        AddColumn(this.grdScopes, LocalizationHelper.TranslateKey(Module.fx<string>(1746965327u), Module.fx<string>(3135270556u)), 100, Ocx11.MyGrid.CESEnum_GridColEditStyle.ComboBox, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        // Zero-width columns hold SsId, SubServerId, SyncId, RtId and FilterSpec. Their values
        // travel with the row, so SaveScopes can rebuild each scope from the grid alone.
        AddColumn(this.grdScopes, Module.fy<string>(1870428543u), 0, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddColumn(this.grdScopes, Module.fw<string>(1896307176u), 0, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddColumn(this.grdScopes, Module.fz<string>(2785718335u), 0, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddColumn(this.grdScopes, Module.fx<string>(1454090521u), 0, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddColumn(this.grdScopes, Module.fv<string>(1933082539u), 0, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

        System.Collections.ArrayList items;
        items = CreateArrayList();

        // The item values 0, 1 and 2 match the int that ShowScopes stores from a scope's direction
        // and that SaveScopes parses back into CESEnum_SyncDirection.
        AddToList(items, CreateComboItem(LocalizationHelper.TranslateKey(Module.fx<string>(3185594302u), Module.fz<string>(3426903141u)), 0));
        AddToList(items, CreateComboItem(LocalizationHelper.TranslateKey(Module.fy<string>(4194856830u), Module.fy<string>(2704125160u)), 1));
        AddToList(items, CreateComboItem(LocalizationHelper.TranslateKey(Module.fv<string>(3286016269u), Module.fy<string>(2749189842u)), 2));

        // Index 3 is ScopeColumn.Direction, the ComboBox column added third.
        SetDropDown(this.grdScopes, 3, ref items);
    }

    // フォームに内容を表示する
    private void ShowContents()
    {
        // Adds every sub-server to the combo and shows the name of the one whose ID equals
        // subServerId. If none matches, the combo text is left unset.
        foreach (ESSyncSubServer subServer in this.syncSetting.SubServers)
        {
            AddComboItem(this.cboSubServer, GetSubServerId(subServer), GetSubServerName(subServer), true);
            if (GetSubServerId(subServer) == this.subServerId)
            {
                SetComboText(this.cboSubServer, GetSubServerName(subServer));
            }
        }

        // A null scope list for this sub-server checks "not use". CheckedChanged then updates the
        // enabled state of the grid and buttons only if the value actually changes.
        SetCheckedState(this.chkNotUse, this.syncSetting.Scopes[this.subServerId] == null);
        ShowScopes();
    }

    // 購読情報のコントロールへの表示
    private void ShowScopes()
    {
        // Empties the grid first, so a sub-server without scopes returns with no rows instead of
        // the previous sub-server's rows.
        SetRowCount(this.grdScopes, 0);

        // Null means the sub-server is not used. SaveScopes stores null both for a checked
        // chkNotUse and for an empty grid.
        ESSubscribeScopes scopes = this.syncSetting.Scopes[this.subServerId];
        if (scopes == null)
        {
            return;
        }

        int row = 0;
        // レプリケーション対象
        SetRowCount(this.grdScopes, scopes.Count);
        foreach (ESSubscribeScope scope in scopes)
        {
            // Values follow ScopeColumn order. Direction is cast to int so that it matches the
            // 0/1/2 values of the drop-down items.
            SetRow(this.grdScopes, row, new object[] { GetRtName(scope), GetFilterDesc(scope), (int)GetDirection(scope), GetSsId(scope), GetScopeSubServerId(scope), GetScopeSyncId(scope), GetRtId(scope), GetFilterSpec(scope) });
            row++;
        }
    }

    // 「購読追加」クリック時の処理
    private void btnAddScope_Click(object sender, System.EventArgs e)
    {
        // 現在表示中の購読一覧・組込一覧のIDを取得する
        string rtIds = "";
        // rtIds and rtNames are built as two parallel lists, one entry per grid row, and passed by
        // ref to the selector as its starting selection.
        string rtNames = "";

        // Appends each row's RtId and RtName with AppendItemToList, using separators taken from
        // Module, without a duplicate check (flag false).
        for (int i = 0; i < GetRowCount(this.grdScopes); i++)
        {
            AppendItemToList(GetCellText(this.grdScopes, i, (int)ScopeColumn.RtId), ref rtIds, Module.fz<string>(3762727017u), false);
            AppendItemToList(GetCellText(this.grdScopes, i, (int)ScopeColumn.RtName), ref rtNames, Module.fy<string>(1644338719u), false);
        }

        // This snapshot is taken before the selector can change rtIds. The rows left in the grid
        // after the removals below tell newly chosen IDs from ones already shown.
        string oldRtIds = rtIds;

        // The selector may rewrite rtIds and rtNames. The grid changes only when it returns OK.
        TmpSelectForm selector = new TmpSelectForm();
        if (selector.ShowSelector(this, ref rtIds, ref rtNames, GetDbName(this.syncSetting)) == DialogResult.OK)
        {
            // Walks from the last row down, so RemoveAt never shifts the index of a row not yet
            // visited.
            for (int row = GetRowCount(this.grdScopes) - 1; row >= 0; row--)
            {
                // An exact test against the split returned ID list. A row is removed only when its
                // RtId is none of those IDs.
                if (System.Array.IndexOf(SplitText(rtIds, new char[]{','}), GetCellText(this.grdScopes, row, (int)ScopeColumn.RtId)) == -1)
                {
                    // 表示中の対象リストに含まれていないIDが含まれていたら表示から削除する
                    RemoveRowAt(GetRows(this.grdScopes), row);
                }
            }

            string idText = rtIds;
            // 表示にないIDを表示する
            string[] ids;
            // An empty ID string splits into one empty element. That element is skipped and adds
            // no row.
            ids = SplitText(idText, new char[]{','});

            // names is read with the same index j as ids, so each name returned by the selector
            // must sit at the same position as its ID.
            string[] names;
            string nameText = rtNames;
            names = SplitText(nameText, new char[]{','});

            // Example: the grid holds RtIds 3 and 5 and the selector returns "3,7". Row 5 was
            // removed above, row 3 is kept as it is, and one row is added for 7 using names[1].
            for (int j = 0; j < ids.Length; j++)
            {
                // Only IDs that were not in the grid before the selector opened get a new row.
                // Existing rows keep their filter and direction. An ID counts as present only when
                // a row's RtId equals it exactly.
                if (ids[j] != "" && !GridHasRtId(ids[j]))
                {
                    // Grows the grid by one and fills the new last row. The new row has an empty
                    // filter, direction 0, SsId 0, the current subServerId and the setting's
                    // SyncId. No FilterSpec value is passed.
                    SetRowCount(this.grdScopes, GetRowCount(this.grdScopes) + 1);
                    SetRow(this.grdScopes, GetRowCount(this.grdScopes) - 1, new object[] { names[j], "", 0, 0, this.subServerId, GetSettingSyncId(this.syncSetting), ids[j] });
                }
            }
        }
    }

    // グリッドに同じRtIdの行があるか
    private bool GridHasRtId(string rtId)
    {
        // A linear scan with ordinal string equality on the RtId column. An empty grid returns
        // false.
        for (int i = 0; i < GetRowCount(this.grdScopes); i++)
        {
            if (GetCellText(this.grdScopes, i, (int)ScopeColumn.RtId) == rtId)
            {
                return true;
            }
        }
        return false;
    }

    // 「購読削除」クリック時の処理
    private void btnDeleteScope_Click(object sender, System.EventArgs e)
    {
        // Tracks whether any row was checked, so that an error dialog can be shown when Delete
        // removes nothing.
        bool deleted = false;
        // Iterates backwards for the same reason as in btnAddScope_Click: removing a row shifts
        // the rows after it.
        for (int row = GetRowCount(this.grdScopes) - 1; row >= 0; row--)
        {
            if (IsRowChecked(this.grdScopes, row) == true)
            {
                RemoveRowAt(GetRows(this.grdScopes), row);
                deleted = true;
            }
        }

        if (deleted == false)
        {
            // Shown only when no row was checked. Rows are not touched in that case.
            MessageHelper.OpenErrorDialog(this, -2147151593, LocalizationHelper.TranslateKey(69911, ""), GetControlText(this));
        }
    }

    // 「OK」クリック時の処理
    private void btnOk_Click(object sender, System.EventArgs e)
    {
        try
        {
            // If SaveScopes throws, for example when int.Parse fails on direction text,
            // DialogResult is never set and the dialog stays open with the error message.
            SaveScopes();
            SetDialogResult(this, DialogResult.OK);
            CloseForm(this);
            return;
        }
        catch (System.Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), GetControlText(this));
            return;
        }
    }

    // 利用しないにチェックが入っていなければ、購読情報を設定する
    private void SaveScopes()
    {
        // The entry is reset to null first, so a checked chkNotUse or an empty grid both leave the
        // sub-server with no scope list.
        this.syncSetting.Scopes[this.subServerId] = null;

        if (IsChecked(this.chkNotUse) == false)
        {
            if (GetRowCount(this.grdScopes) > 0)
            {
                // Builds one new ESSubscribeScope per row, filling SubServerId and SyncId from the
                // dialog state and the other fields from the row's cells.
                for (int row = 0; row < GetRowCount(this.grdScopes); row++)
                {
                    ESSubscribeScope scope = CreateScope();
                    SetScopeSubServerId(scope, this.subServerId);
                    SetScopeSyncId(scope, GetSettingSyncId(this.syncSetting));
                    SetRtId(scope, GetCellText(this.grdScopes, row, (int)ScopeColumn.RtId));
                    SetRtName(scope, GetCellText(this.grdScopes, row, (int)ScopeColumn.RtName));
                    SetFilterSpec(scope, GetCellText(this.grdScopes, row, (int)ScopeColumn.FilterSpec));
                    SetFilterDesc(scope, GetCellText(this.grdScopes, row, (int)ScopeColumn.FilterDesc));

                    // The direction cell's text is parsed as an int and cast to
                    // CESEnum_SyncDirection. Text that is not an integer makes int.Parse throw a
                    // FormatException.
                    SetDirection(scope, (CESEnum_SyncDirection)int.Parse(GetCellText(this.grdScopes, row, (int)ScopeColumn.Direction)));
                    // The collection is created only when the first row is saved, so no rows never
                    // yields an empty but non-null list.
                    if (this.syncSetting.Scopes[this.subServerId] == null)
                    {
                        this.syncSetting.Scopes[this.subServerId] = CreateScopes();
                    }

                    // Each scope is added under its RtId as key.
                    this.syncSetting.Scopes[this.subServerId].Add(GetRtId(scope), scope, 0);
                }
            }
        }
    }

    // ダイアログ表示
    // ownerは親フォーム
    // subServerIdは対象サブサーバのID
    // settingは編集対象の購読配信設定
    public DialogResult ShowForSubServer(System.Windows.Forms.Form owner, int subServerId, ref ESSyncSetting setting)
    {
        // Both fields must be set before ShowDialogOwner, because showing the dialog raises Load,
        // and Form_Load reads them.
        this.subServerId = subServerId;
        this.syncSetting = setting;

        DialogResult result;
        // Blocks until the dialog closes, through OK, Cancel or otherwise.
        result = ShowDialogOwner(this, owner);
        // Hands syncSetting back through the ref parameter, including any scopes that SaveScopes
        // wrote during the session, whichever button closed the dialog.
        setting = this.syncSetting;

        return result;
    }

    // グリッドボタンイベント
    private void grdScopes_Popup(object sender, Ocx11.BtnPopupEventArgs e)
    {
        string filterDesc;
        // A null FilterDesc cell becomes an empty string before it is passed to the editor.
        filterDesc = GetCellValue(GetCell(GetCells(GetRow(GetRows(this.grdScopes), GetRowIndex(e))), (int)ScopeColumn.FilterDesc)) == null ? "" : ToStr(GetCellValue(GetCell(GetCells(GetRow(GetRows(this.grdScopes), GetRowIndex(e))), (int)ScopeColumn.FilterDesc)));
        string rtId;
        // The row's RtId is passed to the editor together with the database name from syncSetting.
        rtId = ToStr(GetCellValue(GetCell(GetCells(GetRow(GetRows(this.grdScopes), GetRowIndex(e))), (int)ScopeColumn.RtId)));

        bool option;
        Enum_ExpDataType dataType;
        string expText;
        ExpressionEditor editor;

        option = false;
        dataType = Enum_ExpDataType.Integer;
        expText = "";
        editor = new ExpressionEditor();
        // The editor is opened with fixed values: option false, Integer data type, empty
        // expression text and use-for rt. Only filterDesc is read back afterwards.
        if (editor.ShowEditor(this, ref filterDesc, ref option, ref dataType, ref expText, GetDbName(this.syncSetting), Enum_esExpUseFor.rt, Enum_ExpDataType.Integer, rtId) == DialogResult.OK)
        {
            // Writes only the FilterDesc cell of the clicked row, and only when the editor returns
            // OK.
            SetCellValue(GetCell(GetCells(GetRow(GetRows(this.grdScopes), GetRowIndex(e))), (int)ScopeColumn.FilterDesc), filterDesc);
        }
    }

    // グリッドボタンクリアイベント
    private void grdScopes_PopClear(int rowIndex, int columnIndex)
    {
        // Resets the given cell to an empty string. The row and column come from the grid's
        // popClear event.
        SetCellValue(GetCell(GetCells(GetRow(GetRows(this.grdScopes), rowIndex)), columnIndex), "");
    }

    // レプリケーションを利用するチェックを変更したら画面の表示を変更する
    private void chkNotUse_CheckedChanged(object sender, System.EventArgs e)
    {
        // The grid and both scope buttons are enabled exactly when "not use" is unchecked.
        SetEnabled(this.grdScopes, IsChecked(this.chkNotUse) == false);
        SetEnabled(this.btnAddScope, IsChecked(this.chkNotUse) == false);
        SetEnabled(this.btnDeleteScope, IsChecked(this.chkNotUse) == false);
    }

    // リプリケーション先を変更したら画面を再表示する
    private void cboSubServer_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // フォーム初期化処理中はイベント処理不要
        if (this.initializing == true)
        {
            return;
        }

        // 当フォームの表示内容を一時保持
        SaveScopes();
        // Must come after SaveScopes; reversing the order would save the old sub-server's rows
        // under the new ID. The cast expects the selected item's data to be an int sub-server ID.
        this.subServerId = (int)GetItemData((Ocx11.CboItem)GetSelectedItem(this.cboSubServer));

        // Reloads the checkbox and the grid from the stored scopes of the newly chosen sub-server.
        SetCheckedState(this.chkNotUse, this.syncSetting.Scopes[this.subServerId] == null);
        ShowScopes();
    }

    protected override void Dispose(bool disposing)
    {
        // Frees components only on an explicit Dispose, not when called from a finalizer.
        if (disposing == true && this.components != null)
            DisposeComponent(this.components);

        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the grid, buttons, labels, combo and checkbox, applies cell styles and layout, and
    /// wires every event handler used in this class (popup, popClear, clicks, SelectedIndexChanged,
    /// CheckedChanged, Load). Setup runs between BeginInit/SuspendLayout and
    /// EndInit/ResumeLayout(false), followed by PerformLayout.
    /// </summary>
    private void InitializeComponent()
    {
        System.Windows.Forms.DataGridViewCellStyle alternatingStyle;
        System.Windows.Forms.DataGridViewCellStyle headerStyle;
        System.Windows.Forms.DataGridViewCellStyle cellStyle;
        System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle;
        System.Windows.Forms.DataGridViewCellStyle rowsStyle;

        alternatingStyle = CreateCellStyle();
        headerStyle = CreateCellStyle();
        cellStyle = CreateCellStyle();
        rowHeaderStyle = CreateCellStyle();
        rowsStyle = CreateCellStyle();
        this.grdScopes = CreateGrid();
        this.btnCancel = CreateButton();
        this.btnOk = CreateButton();
        this.btnDeleteScope = CreateButton();
        this.btnAddScope = CreateButton();
        this.lblSubServer = CreateLabel();
        this.cboSubServer = CreateCombo();
        this.chkNotUse = CreateCheckBox();
        this.lblScopes = CreateLabel();
        BeginInit(this.grdScopes);
        SuspendControlLayout(this);
        SetAllowUserToAddRows(this.grdScopes, false);
        SetAllowUserToDeleteRows(this.grdScopes, false);
        SetBackColor(alternatingStyle, System.Drawing.Color.FromArgb(247, 247, 248));
        SetAlternatingRowStyle(this.grdScopes, alternatingStyle);
        SetAnchor(this.grdScopes, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        SetAutoSort(this.grdScopes, true);
        SetBackgroundColor(this.grdScopes, GetWindowColor());
        SetBorderStyle(this.grdScopes, BorderStyle.Fixed3D);
        SetMultiSelect(this.grdScopes, false);
        SetClipboardCopyMode(this.grdScopes, DataGridViewClipboardCopyMode.EnableWithoutHeaderText);
        SetAlignment(headerStyle, DataGridViewContentAlignment.MiddleCenter);
        SetBackColor(headerStyle, System.Drawing.Color.FromArgb(239, 239, 240));
        SetFont(headerStyle, CreateFont(Module.fy<string>(2853890805u), 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134));
        SetForeColor(headerStyle, GetWindowTextColor());
        SetSelectionBackColor(headerStyle, GetHighlightColor());
        SetSelectionForeColor(headerStyle, GetHighlightTextColor());
        SetColumnHeadersDefaultStyle(this.grdScopes, headerStyle);
        SetColumnHeadersHeightMode(this.grdScopes, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
        SetAlignment(cellStyle, DataGridViewContentAlignment.MiddleLeft);
        SetBackColor(cellStyle, GetWindowColor());
        SetFont(cellStyle, CreateFont(Module.fv<string>(693033551u), 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134));
        SetForeColor(cellStyle, GetControlTextColor());
        SetSelectionBackColor(cellStyle, System.Drawing.Color.FromArgb(204, 232, 255));
        SetSelectionForeColor(cellStyle, GetWindowTextColor());
        SetWrapMode(cellStyle, DataGridViewTriState.False);
        SetDefaultCellStyle(this.grdScopes, cellStyle);
        SetEditMode(this.grdScopes, DataGridViewEditMode.EditOnEnter);
        SetGridColor(this.grdScopes, GetControlColor());
        SetImageValue(this.grdScopes, null);
        SetLocation(this.grdScopes, new System.Drawing.Point(13, 99));
        SetMultiSelectChecked(this.grdScopes, false);
        SetControlName(this.grdScopes, Module.fy<string>(4237073441u));
        SetBackColor(rowHeaderStyle, System.Drawing.Color.FromArgb(239, 239, 240));
        SetFont(rowHeaderStyle, CreateFont(Module.fv<string>(693033551u), 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134));
        SetForeColor(rowHeaderStyle, GetWindowTextColor());
        SetSelectionBackColor(rowHeaderStyle, GetHighlightColor());
        SetSelectionForeColor(rowHeaderStyle, GetHighlightTextColor());
        SetRowHeadersDefaultStyle(this.grdScopes, rowHeaderStyle);
        SetRowHeadersWidth(this.grdScopes, 30);
        SetBackColor(rowsStyle, GetWindowColor());
        SetRowsDefaultStyle(this.grdScopes, rowsStyle);
        SetRowHeight(GetRowTemplate(this.grdScopes), 23);
        SetResizable(GetRowTemplate(this.grdScopes), DataGridViewTriState.True);
        SetSelectionMode(this.grdScopes, DataGridViewSelectionMode.FullRowSelect);
        SetSize(this.grdScopes, new System.Drawing.Size(574, 372));
        SetTabIndex(this.grdScopes, 6);
        SetGridValue(this.grdScopes, null);
        SetValueIsIcon(this.grdScopes, false);
        AddPopupHandler(this.grdScopes, new Ocx11.MyGrid.popupEventHandler(this.grdScopes_Popup));
        AddPopClearHandler(this.grdScopes, new Ocx11.MyGrid.popClearEventHandler(this.grdScopes_PopClear));
        SetAnchor(this.btnCancel, AnchorStyles.Bottom | AnchorStyles.Right);
        SetLocation(this.btnCancel, new System.Drawing.Point(593, 446));
        SetControlName(this.btnCancel, Module.fy<string>(1930064824u));
        SetSize(this.btnCancel, new System.Drawing.Size(75, 25));
        SetTabIndex(this.btnCancel, 4);
        SetTag(this.btnCancel, Module.fz<string>(263815306u));
        SetText(this.btnCancel, Module.fz<string>(994571804u));
        SetUseSelectable(this.btnCancel, true);
        AddClickHandler(this.btnCancel, new System.EventHandler(this.btnCancel_Click));
        SetAnchor(this.btnOk, AnchorStyles.Bottom | AnchorStyles.Right);
        SetHighlight(this.btnOk, true);
        SetLocation(this.btnOk, new System.Drawing.Point(593, 415));
        SetControlName(this.btnOk, Module.fx<string>(2686730707u));
        SetSize(this.btnOk, new System.Drawing.Size(75, 25));
        SetTabIndex(this.btnOk, 3);
        SetTag(this.btnOk, Module.fv<string>(2368358003u));
        SetText(this.btnOk, Module.fv<string>(38555380u));
        SetUseSelectable(this.btnOk, true);
        AddClickHandler(this.btnOk, new System.EventHandler(this.btnOk_Click));
        SetAnchor(this.btnDeleteScope, AnchorStyles.Top | AnchorStyles.Right);
        SetLocation(this.btnDeleteScope, new System.Drawing.Point(593, 130));
        SetControlName(this.btnDeleteScope, Module.fv<string>(2808139714u));
        SetSize(this.btnDeleteScope, new System.Drawing.Size(75, 25));
        SetTabIndex(this.btnDeleteScope, 4);
        SetTag(this.btnDeleteScope, Module.fz<string>(3332857529u));
        SetText(this.btnDeleteScope, Module.fy<string>(3132988732u));
        SetUseSelectable(this.btnDeleteScope, true);
        AddClickHandler(this.btnDeleteScope, new System.EventHandler(this.btnDeleteScope_Click));
        SetAnchor(this.btnAddScope, AnchorStyles.Top | AnchorStyles.Right);
        SetLocation(this.btnAddScope, new System.Drawing.Point(593, 99));
        SetControlName(this.btnAddScope, Module.fv<string>(4289891320u));
        SetSize(this.btnAddScope, new System.Drawing.Size(75, 25));
        SetTabIndex(this.btnAddScope, 3);
        SetTag(this.btnAddScope, Module.fw<string>(3070274755u));
        SetText(this.btnAddScope, Module.fy<string>(57615921u));
        SetUseSelectable(this.btnAddScope, true);
        AddClickHandler(this.btnAddScope, new System.EventHandler(this.btnAddScope_Click));
        SetAutoSize(this.lblSubServer, true);
        SetControlBackColor(this.lblSubServer, System.Drawing.Color.Transparent);
        SetLocation(this.lblSubServer, new System.Drawing.Point(13, 50));
        SetControlName(this.lblSubServer, Module.fv<string>(1187527473u));
        SetSize(this.lblSubServer, new System.Drawing.Size(79, 20));
        SetTabIndex(this.lblSubServer, 7);
        SetTag(this.lblSubServer, Module.fv<string>(1374871743u));
        SetText(this.lblSubServer, Module.fy<string>(950199726u));
        SetDisplayMember(this.cboSubServer, Module.fy<string>(3498618859u));
        SetControlFont(this.cboSubServer, CreateFont(Module.fy<string>(2853890805u), 14.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134));
        SetFormattingEnabled(this.cboSubServer, true);
        SetItemData(this.cboSubServer, null);
        SetItemHeight(this.cboSubServer, 22);
        SetLocation(this.cboSubServer, new System.Drawing.Point(98, 46));
        SetControlName(this.cboSubServer, Module.fv<string>(4209557079u));
        SetSize(this.cboSubServer, new System.Drawing.Size(169, 28));
        SetTabIndex(this.cboSubServer, 8);
        SetComboUseSelectable(this.cboSubServer, true);
        SetValueMember(this.cboSubServer, Module.fv<string>(2465317442u));
        AddSelectedIndexChangedHandler(this.cboSubServer, new System.EventHandler(this.cboSubServer_SelectedIndexChanged));
        SetAutoSize(this.chkNotUse, true);
        SetControlBackColor(this.chkNotUse, System.Drawing.Color.Transparent);
        SetLocation(this.chkNotUse, new System.Drawing.Point(289, 52));
        SetControlName(this.chkNotUse, Module.fz<string>(4078084298u));
        SetSize(this.chkNotUse, new System.Drawing.Size(72, 17));
        SetTabIndex(this.chkNotUse, 9);
        SetTag(this.chkNotUse, Module.fv<string>(2792214411u));
        SetText(this.chkNotUse, Module.fw<string>(719974381u));
        SetCheckUseSelectable(this.chkNotUse, true);
        AddCheckedChangedHandler(this.chkNotUse, new System.EventHandler(this.chkNotUse_CheckedChanged));
        SetAutoSize(this.lblScopes, true);
        SetControlBackColor(this.lblScopes, System.Drawing.Color.Transparent);
        SetLocation(this.lblScopes, new System.Drawing.Point(13, 76));
        SetControlName(this.lblScopes, Module.fx<string>(3840969364u));
        SetSize(this.lblScopes, new System.Drawing.Size(65, 20));
        SetTabIndex(this.lblScopes, 7);
        SetTag(this.lblScopes, Module.fy<string>(589682270u));
        SetText(this.lblScopes, Module.fv<string>(4145148141u));
        SetAutoScaleDimensions(this, new System.Drawing.SizeF(6.0f, 12.0f));
        SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
        SetClientSize(this, new System.Drawing.Size(682, 494));
        AddControl(GetControls(this), this.chkNotUse);
        AddControl(GetControls(this), this.cboSubServer);
        AddControl(GetControls(this), this.lblScopes);
        AddControl(GetControls(this), this.lblSubServer);
        AddControl(GetControls(this), this.grdScopes);
        AddControl(GetControls(this), this.btnCancel);
        AddControl(GetControls(this), this.btnOk);
        AddControl(GetControls(this), this.btnDeleteScope);
        AddControl(GetControls(this), this.btnAddScope);
        SetFormName(this, Module.fw<string>(763498462u));
        SetResizableForm(this, true);
        SetStartPosition(this, System.Windows.Forms.FormStartPosition.CenterParent);
        SetFormTag(this, Module.fz<string>(1805284244u));
        SetText(this, Module.fz<string>(23178845u));
        AddLoadHandler(this, new System.EventHandler(this.Form_Load));
        EndInit(this.grdScopes);
        ResumeControlLayout(this, false);
        PerformControlLayout(this);
    }

    /// <summary>
    /// Closes the form. The DialogResult that ShowDialog returns is whatever was set before this
    /// call.
    /// </summary>
    internal static void CloseForm(System.Windows.Forms.Form form)
    {
        form.Close();
    }

    internal static void SetMultiSelect(Ocx11.MyGrid grid, bool value)
    {
        grid.ChkMultiSelect = value;
    }

    internal static void ClearColumns(Ocx11.MyGrid grid)
    {
        grid.ClearCols();
    }

    /// <summary>
    /// Passes every argument through to MyGrid.AddCol and returns its result, which
    /// SetupGridColumns ignores.
    /// </summary>
    internal static int AddColumn(Ocx11.MyGrid grid, string header, int width, Ocx11.MyGrid.CESEnum_GridColEditStyle editStyle, Ocx11.MyGrid.CESEnum_GridColDataType dataType, System.Windows.Forms.DataGridViewContentAlignment alignment, int maxLength, System.Windows.Forms.DataGridViewColumnSortMode sortMode, bool readOnly, bool visible, bool frozen, string format, System.Windows.Forms.DataGridViewImageCellLayout imageLayout, bool autoSize, int decimals)
    {
        return grid.AddCol(header, width, editStyle, dataType, alignment, maxLength, sortMode, readOnly, visible, frozen, format, imageLayout, autoSize, decimals);
    }

    internal static System.Collections.ArrayList CreateArrayList()
    {
        return new System.Collections.ArrayList();
    }

    internal static Ocx11.CboItem CreateComboItem(string text, object item)
    {
        return new Ocx11.CboItem(text, item);
    }

    internal static int AddToList(System.Collections.ArrayList list, object value)
    {
        return list.Add(value);
    }

    /// <summary>
    /// Forwards the item list by ref to MyGrid.SetDropDown for the given column index.
    /// </summary>
    internal static void SetDropDown(Ocx11.MyGrid grid, int column, ref System.Collections.ArrayList items)
    {
        grid.SetDropDown(column, ref items);
    }

    internal static int GetSubServerId(ESSyncSubServer subServer)
    {
        return subServer.SubServerId;
    }

    internal static string GetSubServerName(ESSyncSubServer subServer)
    {
        return subServer.SubServerName;
    }

    /// <summary>
    /// Adds a combo item with its item data and display text. ShowContents passes the sub-server ID
    /// as the data.
    /// </summary>
    internal static int AddComboItem(Ocx11.MyNoEditCbo combo, object itemData, string text, bool flag)
    {
        return combo.AddItem(itemData, text, flag);
    }

    internal static void SetComboText(Ocx11.MyNoEditCbo combo, string text)
    {
        combo.Text = text;
    }

    internal static void SetCheckedState(System.Windows.Forms.CheckBox checkBox, bool value)
    {
        checkBox.Checked = value;
    }

    /// <summary>
    /// Setting RowCount to 0 removes all rows. A larger value appends rows at the end, which is how
    /// btnAddScope_Click makes room for a new row.
    /// </summary>
    internal static void SetRowCount(System.Windows.Forms.DataGridView grid, int count)
    {
        grid.RowCount = count;
    }

    internal static string GetRtName(ESSubscribeScope scope)
    {
        return scope.RtName;
    }

    internal static string GetFilterDesc(ESSubscribeScope scope)
    {
        return scope.FilterDesc;
    }

    internal static CESEnum_SyncDirection GetDirection(ESSubscribeScope scope)
    {
        return scope.Direction;
    }

    internal static int GetSsId(ESSubscribeScope scope)
    {
        return scope.SsId;
    }

    internal static int GetScopeSubServerId(ESSubscribeScope scope)
    {
        return scope.SubServerId;
    }

    internal static int GetScopeSyncId(ESSubscribeScope scope)
    {
        return scope.SyncId;
    }

    internal static string GetRtId(ESSubscribeScope scope)
    {
        return scope.RtId;
    }

    internal static string GetFilterSpec(ESSubscribeScope scope)
    {
        return scope.FilterSpec;
    }

    internal static void SetRow(Ocx11.MyGrid grid, int row, object[] values)
    {
        grid.SetRow(row, values);
    }

    /// <summary>
    /// Reads a cell's text through MyGrid.get_Text. Callers compare and parse the result as a
    /// string.
    /// </summary>
    internal static string GetCellText(Ocx11.MyGrid grid, int row, int column)
    {
        return grid.get_Text(row, column);
    }

    /// <summary>
    /// Forwards to Pubfunc.f_appItemToList, which updates the list string by ref.
    /// </summary>
    internal static void AppendItemToList(string item, ref string list, string delimiter, bool flag)
    {
        Pubfunc.f_appItemToList(item, ref list, delimiter, flag);
    }

    internal static int GetRowCount(System.Windows.Forms.DataGridView grid)
    {
        return grid.RowCount;
    }

    internal static string GetDbName(ESSyncSetting setting)
    {
        return setting.DB;
    }

    internal static int IndexOfText(string text, string value)
    {
        return text.IndexOf(value);
    }

    internal static System.Windows.Forms.DataGridViewRowCollection GetRows(System.Windows.Forms.DataGridView grid)
    {
        return grid.Rows;
    }

    /// <summary>
    /// Removes by index, so callers that loop over rows must go from the last row to the first.
    /// </summary>
    internal static void RemoveRowAt(System.Windows.Forms.DataGridViewRowCollection rows, int index)
    {
        rows.RemoveAt(index);
    }

    /// <summary>
    /// String.Split on an empty string returns a one-element array holding "", which is why
    /// btnAddScope_Click skips empty IDs.
    /// </summary>
    internal static string[] SplitText(string text, char[] separators)
    {
        return text.Split(separators);
    }

    internal static int GetSettingSyncId(ESSyncSetting setting)
    {
        return setting.SyncId;
    }

    /// <summary>
    /// Reads the row's multi-select check box that SetMultiSelect enabled.
    /// </summary>
    internal static bool IsRowChecked(Ocx11.MyGrid grid, int row)
    {
        return grid.get_Checked(row);
    }

    internal static string GetControlText(System.Windows.Forms.Control control)
    {
        return control.Text;
    }

    internal static void SetDialogResult(System.Windows.Forms.Form form, System.Windows.Forms.DialogResult result)
    {
        form.DialogResult = result;
    }

    internal static string GetExceptionMessage(System.Exception ex)
    {
        return ex.Message;
    }

    internal static bool IsChecked(System.Windows.Forms.CheckBox checkBox)
    {
        return checkBox.Checked;
    }

    internal static ESSubscribeScope CreateScope()
    {
        return new ESSubscribeScope();
    }

    internal static void SetScopeSubServerId(ESSubscribeScope scope, int value)
    {
        scope.SubServerId = value;
    }

    internal static void SetScopeSyncId(ESSubscribeScope scope, int value)
    {
        scope.SyncId = value;
    }

    internal static void SetRtId(ESSubscribeScope scope, string value)
    {
        scope.RtId = value;
    }

    internal static void SetRtName(ESSubscribeScope scope, string value)
    {
        scope.RtName = value;
    }

    internal static void SetFilterSpec(ESSubscribeScope scope, string value)
    {
        scope.FilterSpec = value;
    }

    internal static void SetFilterDesc(ESSubscribeScope scope, string value)
    {
        scope.FilterDesc = value;
    }

    internal static void SetDirection(ESSubscribeScope scope, CESEnum_SyncDirection value)
    {
        scope.Direction = value;
    }

    internal static ESSubscribeScopes CreateScopes()
    {
        return new ESSubscribeScopes();
    }

    /// <summary>
    /// ShowDialog returns only after the form closes, and the owner is passed as its parent window.
    /// </summary>
    internal static System.Windows.Forms.DialogResult ShowDialogOwner(System.Windows.Forms.Form form, System.Windows.Forms.IWin32Window owner)
    {
        return form.ShowDialog(owner);
    }

    internal static int GetRowIndex(Ocx11.BtnPopupEventArgs e)
    {
        return e.RowIndex;
    }

    internal static System.Windows.Forms.DataGridViewRow GetRow(System.Windows.Forms.DataGridViewRowCollection rows, int index)
    {
        return rows[index];
    }

    internal static System.Windows.Forms.DataGridViewCellCollection GetCells(System.Windows.Forms.DataGridViewRow row)
    {
        return row.Cells;
    }

    internal static System.Windows.Forms.DataGridViewCell GetCell(System.Windows.Forms.DataGridViewCellCollection cells, int index)
    {
        return cells[index];
    }

    internal static object GetCellValue(System.Windows.Forms.DataGridViewCell cell)
    {
        return cell.Value;
    }

    /// <summary>
    /// Calls ToString directly, so a null value throws a NullReferenceException. grdScopes_Popup
    /// checks FilterDesc for null before calling it.
    /// </summary>
    internal static string ToStr(object value)
    {
        return value.ToString();
    }

    internal static void SetCellValue(System.Windows.Forms.DataGridViewCell cell, object value)
    {
        cell.Value = value;
    }

    internal static void SetEnabled(System.Windows.Forms.Control control, bool value)
    {
        control.Enabled = value;
    }

    internal static object GetSelectedItem(System.Windows.Forms.ComboBox combo)
    {
        return combo.SelectedItem;
    }

    /// <summary>
    /// Returns the CboItem's stored item object, which callers cast to the expected type.
    /// </summary>
    internal static object GetItemData(Ocx11.CboItem item)
    {
        return item.Item;
    }

    internal static void DisposeComponent(System.IDisposable component)
    {
        component.Dispose();
    }

    internal static System.Windows.Forms.DataGridViewCellStyle CreateCellStyle()
    {
        return new System.Windows.Forms.DataGridViewCellStyle();
    }

    internal static Ocx11.MyGrid CreateGrid()
    {
        return new Ocx11.MyGrid();
    }

    internal static MetroFramework.Controls.MetroButton CreateButton()
    {
        return new MetroFramework.Controls.MetroButton();
    }

    internal static MetroFramework.Controls.MetroLabel CreateLabel()
    {
        return new MetroFramework.Controls.MetroLabel();
    }

    internal static Ocx11.MyNoEditCbo CreateCombo()
    {
        return new Ocx11.MyNoEditCbo();
    }

    internal static MetroFramework.Controls.MetroCheckBox CreateCheckBox()
    {
        return new MetroFramework.Controls.MetroCheckBox();
    }

    internal static void BeginInit(System.ComponentModel.ISupportInitialize target)
    {
        target.BeginInit();
    }

    internal static void SuspendControlLayout(System.Windows.Forms.Control control)
    {
        control.SuspendLayout();
    }

    internal static void SetAllowUserToAddRows(System.Windows.Forms.DataGridView grid, bool value)
    {
        grid.AllowUserToAddRows = value;
    }

    internal static void SetAllowUserToDeleteRows(System.Windows.Forms.DataGridView grid, bool value)
    {
        grid.AllowUserToDeleteRows = value;
    }

    internal static void SetBackColor(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Color color)
    {
        style.BackColor = color;
    }

    internal static void SetAlternatingRowStyle(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewCellStyle style)
    {
        grid.AlternatingRowsDefaultCellStyle = style;
    }

    internal static void SetAnchor(System.Windows.Forms.Control control, System.Windows.Forms.AnchorStyles anchor)
    {
        control.Anchor = anchor;
    }

    internal static void SetAutoSort(Ocx11.MyGrid grid, bool value)
    {
        grid.AutoSort = value;
    }

    internal static System.Drawing.Color GetWindowColor()
    {
        return System.Drawing.SystemColors.Window;
    }

    internal static void SetBackgroundColor(System.Windows.Forms.DataGridView grid, System.Drawing.Color color)
    {
        grid.BackgroundColor = color;
    }

    internal static void SetBorderStyle(System.Windows.Forms.DataGridView grid, System.Windows.Forms.BorderStyle style)
    {
        grid.BorderStyle = style;
    }

    internal static void SetClipboardCopyMode(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewClipboardCopyMode mode)
    {
        grid.ClipboardCopyMode = mode;
    }

    internal static void SetAlignment(System.Windows.Forms.DataGridViewCellStyle style, System.Windows.Forms.DataGridViewContentAlignment alignment)
    {
        style.Alignment = alignment;
    }

    internal static System.Drawing.Font CreateFont(string familyName, float emSize, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit, byte charSet)
    {
        return new System.Drawing.Font(familyName, emSize, style, unit, charSet);
    }

    internal static void SetFont(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Font font)
    {
        style.Font = font;
    }

    internal static System.Drawing.Color GetWindowTextColor()
    {
        return System.Drawing.SystemColors.WindowText;
    }

    internal static void SetForeColor(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Color color)
    {
        style.ForeColor = color;
    }

    internal static System.Drawing.Color GetHighlightColor()
    {
        return System.Drawing.SystemColors.Highlight;
    }

    internal static void SetSelectionBackColor(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Color color)
    {
        style.SelectionBackColor = color;
    }

    internal static System.Drawing.Color GetHighlightTextColor()
    {
        return System.Drawing.SystemColors.HighlightText;
    }

    internal static void SetSelectionForeColor(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Color color)
    {
        style.SelectionForeColor = color;
    }

    internal static void SetColumnHeadersDefaultStyle(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewCellStyle style)
    {
        grid.ColumnHeadersDefaultCellStyle = style;
    }

    internal static void SetColumnHeadersHeightMode(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode mode)
    {
        grid.ColumnHeadersHeightSizeMode = mode;
    }

    internal static System.Drawing.Color GetControlTextColor()
    {
        return System.Drawing.SystemColors.ControlText;
    }

    internal static void SetWrapMode(System.Windows.Forms.DataGridViewCellStyle style, System.Windows.Forms.DataGridViewTriState mode)
    {
        style.WrapMode = mode;
    }

    internal static void SetDefaultCellStyle(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewCellStyle style)
    {
        grid.DefaultCellStyle = style;
    }

    internal static void SetEditMode(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewEditMode mode)
    {
        grid.EditMode = mode;
    }

    internal static System.Drawing.Color GetControlColor()
    {
        return System.Drawing.SystemColors.Control;
    }

    internal static void SetGridColor(System.Windows.Forms.DataGridView grid, System.Drawing.Color color)
    {
        grid.GridColor = color;
    }

    internal static void SetImageValue(Ocx11.MyGrid grid, object value)
    {
        grid.ImageValue = value;
    }

    internal static void SetLocation(System.Windows.Forms.Control control, System.Drawing.Point location)
    {
        control.Location = location;
    }

    internal static void SetMultiSelectChecked(Ocx11.MyGrid grid, bool value)
    {
        grid.MultiSelectChecked = value;
    }

    internal static void SetControlName(System.Windows.Forms.Control control, string name)
    {
        control.Name = name;
    }

    internal static void SetRowHeadersDefaultStyle(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewCellStyle style)
    {
        grid.RowHeadersDefaultCellStyle = style;
    }

    internal static void SetRowHeadersWidth(System.Windows.Forms.DataGridView grid, int width)
    {
        grid.RowHeadersWidth = width;
    }

    internal static void SetRowsDefaultStyle(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewCellStyle style)
    {
        grid.RowsDefaultCellStyle = style;
    }

    internal static System.Windows.Forms.DataGridViewRow GetRowTemplate(System.Windows.Forms.DataGridView grid)
    {
        return grid.RowTemplate;
    }

    internal static void SetRowHeight(System.Windows.Forms.DataGridViewRow row, int height)
    {
        row.Height = height;
    }

    /// <summary>
    /// Applies to any DataGridViewBand. Here it is used on the row template, so new rows copy the
    /// setting.
    /// </summary>
    internal static void SetResizable(System.Windows.Forms.DataGridViewBand band, System.Windows.Forms.DataGridViewTriState value)
    {
        band.Resizable = value;
    }

    internal static void SetSelectionMode(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewSelectionMode mode)
    {
        grid.SelectionMode = mode;
    }

    internal static void SetSize(System.Windows.Forms.Control control, System.Drawing.Size size)
    {
        control.Size = size;
    }

    internal static void SetTabIndex(System.Windows.Forms.Control control, int index)
    {
        control.TabIndex = index;
    }

    internal static void SetGridValue(Ocx11.MyGrid grid, object value)
    {
        grid.Value = value;
    }

    internal static void SetValueIsIcon(Ocx11.MyGrid grid, bool value)
    {
        grid.ValueIsIcon = value;
    }

    /// <summary>
    /// Subscribes to the grid's button popup event, which grdScopes_Popup handles.
    /// </summary>
    internal static void AddPopupHandler(Ocx11.MyGrid grid, Ocx11.MyGrid.popupEventHandler handler)
    {
        grid.popup += handler;
    }

    internal static void AddPopClearHandler(Ocx11.MyGrid grid, Ocx11.MyGrid.popClearEventHandler handler)
    {
        grid.popClear += handler;
    }

    internal static void SetTag(System.Windows.Forms.Control control, object tag)
    {
        control.Tag = tag;
    }

    internal static void SetText(System.Windows.Forms.Control control, string text)
    {
        control.Text = text;
    }

    internal static void SetUseSelectable(MetroFramework.Controls.MetroButton button, bool value)
    {
        button.UseSelectable = value;
    }

    internal static void AddClickHandler(System.Windows.Forms.Control control, System.EventHandler handler)
    {
        control.Click += handler;
    }

    internal static void SetHighlight(MetroFramework.Controls.MetroButton button, bool value)
    {
        button.Highlight = value;
    }

    internal static void SetAutoSize(System.Windows.Forms.Control control, bool value)
    {
        control.AutoSize = value;
    }

    internal static void SetControlBackColor(System.Windows.Forms.Control control, System.Drawing.Color color)
    {
        control.BackColor = color;
    }

    internal static void SetDisplayMember(System.Windows.Forms.ListControl control, string member)
    {
        control.DisplayMember = member;
    }

    internal static void SetControlFont(System.Windows.Forms.Control control, System.Drawing.Font font)
    {
        control.Font = font;
    }

    internal static void SetFormattingEnabled(System.Windows.Forms.ListControl control, bool value)
    {
        control.FormattingEnabled = value;
    }

    internal static void SetItemData(Ocx11.MyNoEditCbo combo, object value)
    {
        combo.ItemData = value;
    }

    internal static void SetItemHeight(System.Windows.Forms.ComboBox combo, int height)
    {
        combo.ItemHeight = height;
    }

    internal static void SetComboUseSelectable(MetroFramework.Controls.MetroComboBox combo, bool value)
    {
        combo.UseSelectable = value;
    }

    internal static void SetValueMember(System.Windows.Forms.ListControl control, string member)
    {
        control.ValueMember = member;
    }

    /// <summary>
    /// The handler also fires during loading, which is why it checks the initializing flag.
    /// </summary>
    internal static void AddSelectedIndexChangedHandler(System.Windows.Forms.ComboBox combo, System.EventHandler handler)
    {
        combo.SelectedIndexChanged += handler;
    }

    internal static void SetCheckUseSelectable(MetroFramework.Controls.MetroCheckBox checkBox, bool value)
    {
        checkBox.UseSelectable = value;
    }

    internal static void AddCheckedChangedHandler(System.Windows.Forms.CheckBox checkBox, System.EventHandler handler)
    {
        checkBox.CheckedChanged += handler;
    }

    internal static void SetAutoScaleDimensions(System.Windows.Forms.ContainerControl control, System.Drawing.SizeF size)
    {
        control.AutoScaleDimensions = size;
    }

    internal static void SetAutoScaleMode(System.Windows.Forms.ContainerControl control, System.Windows.Forms.AutoScaleMode mode)
    {
        control.AutoScaleMode = mode;
    }

    internal static void SetClientSize(System.Windows.Forms.Form form, System.Drawing.Size size)
    {
        form.ClientSize = size;
    }

    internal static System.Windows.Forms.Control.ControlCollection GetControls(System.Windows.Forms.Control control)
    {
        return control.Controls;
    }

    internal static void AddControl(System.Windows.Forms.Control.ControlCollection controls, System.Windows.Forms.Control control)
    {
        controls.Add(control);
    }

    internal static void SetFormName(System.Windows.Forms.Control control, string name)
    {
        control.Name = name;
    }

    internal static void SetResizableForm(MetroFramework.Forms.MetroForm form, bool value)
    {
        form.Resizable = value;
    }

    internal static void SetStartPosition(System.Windows.Forms.Form form, System.Windows.Forms.FormStartPosition position)
    {
        form.StartPosition = position;
    }

    internal static void SetFormTag(System.Windows.Forms.Control control, object tag)
    {
        control.Tag = tag;
    }

    internal static void AddLoadHandler(System.Windows.Forms.Form form, System.EventHandler handler)
    {
        form.Load += handler;
    }

    internal static void EndInit(System.ComponentModel.ISupportInitialize target)
    {
        target.EndInit();
    }

    /// <summary>
    /// Passing false defers layout. PerformControlLayout is called right after to lay the form out
    /// once.
    /// </summary>
    internal static void ResumeControlLayout(System.Windows.Forms.Control control, bool performLayout)
    {
        control.ResumeLayout(performLayout);
    }

    internal static void PerformControlLayout(System.Windows.Forms.Control control)
    {
        control.PerformLayout();
    }
}
