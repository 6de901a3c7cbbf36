/*
 * Checks a database file as soon as the form appears, shows the table the check returns in a grid,
 * and lets the user start a repair from the OK button. ShowAsDialog stores the file path and shows
 * the form modally. The Load handler then builds the database manager from the application's
 * connection state, and the Shown handler runs the check, so the manager exists before it is used.
 * The check result table and the string returned with it are kept in fields and shared by the
 * check, the repair and the rule that enables the check box. Most of the static members below are
 * one-line wrappers around a single property, event or library call.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Data;
using Ocx11;
using MetroFramework.Controls;
using CLDBCommon;

/// <summary>
/// Modal dialog whose work starts from its Shown event rather than from its constructor, so
/// building it touches no database.
/// </summary>
internal class DatabaseCheckForm : BaseForm
{
    /// <summary>
    /// Assigned in the Load handler and used afterwards for checking, repairing and reading the
    /// last error text; it stays null if Load has not run.
    /// </summary>
    private IDatabaseManager _dbManager;
    /// <summary>
    /// Set only by ShowAsDialog, so it is null when the form is shown any other way.
    /// </summary>
    private string _strDBFile;
    /// <summary>
    /// Null until a check returns a table; OK does nothing while it is null, and a successful
    /// repair may replace it through its ref parameter.
    /// </summary>
    private DataTable _checkResult;
    /// <summary>
    /// Filled by reference from the check and passed as the columns argument of both grid bindings;
    /// the repair does not update it, so the grid after a repair reuses the check's string.
    /// </summary>
    private string _out;
    private IContainer components;
    private MetroButton btnOK;
    private MetroButton btnCancel;
    private MyGrid grdResult;
    private MetroLabel remark;
    /// <summary>
    /// Its checked state is passed as the last argument of the repair, and it is enabled only while
    /// CanUseCheck2 returns true.
    /// </summary>
    private MetroCheckBox chkCBCheck2;

    /// <summary>
    /// Only builds the controls and wires the Load and Shown handlers; no database work happens
    /// here.
    /// </summary>
    public DatabaseCheckForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The path must be stored before ShowDialog, because the Shown handler reads it. Returns
    /// Cancel after the cancel button; the OK button sets no result, so the form stays open after a
    /// repair.
    /// </summary>
    public DialogResult ShowAsDialog(Form owner, string dbFile)
    {
        _strDBFile = dbFile;
        SetStartPosition(this, FormStartPosition.CenterParent);
        return ShowDialogOn(this, owner);
    }

    /// <summary>
    /// Load fires before Shown, so the manager created here is ready when RunDatabaseCheck runs.
    /// </summary>
    private void DatabaseCheckForm_Load(object sender, EventArgs e)
    {
        _dbManager = CreateDbmsConnection(AppState.ConnectionState.dbmsType, AppState.ConnectionState);
    }

    /// <summary>
    /// Running the check here rather than in Load lets the form be visible behind the progress
    /// display while the check runs.
    /// </summary>
    private void DatabaseCheckForm_Shown(object sender, EventArgs e)
    {
        RunDatabaseCheck();
    }

    /// <summary>
    /// Runs the check, binds its result and sets the check box. The progress display is closed on
    /// each path (null result, success or exception) before any dialog opens, so it never stays up
    /// behind an error box.
    /// </summary>
    private void RunDatabaseCheck()
    {
        try
        {
            // Columns are cleared before binding so columns from an earlier binding do not remain.
            ClearGridColumns(grdResult);
            WorkerThreadHost.ShowProgress(LocalizationHelper.TranslateKey("1040708102", "you're connecting database, please wait for a moment"), true);
            // A null table means the check failed; the manager's ErrDescription then supplies the
            // message, with the form's title as caption.
            _checkResult = CheckDatabase(_dbManager, _strDBFile, ref _out);
            if (_checkResult == null)
            {
                WorkerThreadHost.CloseProgress();
                MessageHelper.OpenErrorDialog(this, -1, GetErrorDescription(_dbManager), GetControlText(this));
                return;
            }
            else
            {
                WorkerThreadHost.CloseProgress();
                DataView dataView = null;
                // The grid gets a copy, so sorting or editing in the grid leaves _checkResult
                // untouched for CanUseCheck2 and for the repair that receives it by ref. The view
                // returned by reference is discarded.
                BindGrid(grdResult, CopyTable(_checkResult), _out, "", SortOrder.None, null, true, ref dataView, "", Color.Empty);
                // When the box is enabled it is also checked by default; when it is disabled its
                // checked state is left as it was.
                SetEnabled(chkCBCheck2, CanUseCheck2());
                if (IsEnabled(chkCBCheck2))
                {
                    SetChecked(chkCBCheck2, true);
                }
            }
        }
        catch (Exception ex)
        {
            WorkerThreadHost.CloseProgress();
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), GetControlText(this));
        }
    }

    /// <summary>
    /// Scans every row of the result and unboxes column index 1 as an int, returning false at the
    /// first row holding 1. Values 0, 2, 1 return false at the third row, while values 0, 2 or an
    /// empty table return true. A value that is not a boxed int throws InvalidCastException, which
    /// the callers' catch blocks show as an error dialog.
    /// </summary>
    private bool CanUseCheck2()
    {
        for (int i = 0; i < GetCount(GetRows(_checkResult)); i++)
        {
            if ((int)GetRowValue(GetRow(GetRows(_checkResult), i), 1) == 1)
                return false;
        }

        return true;
    }

    /// <summary>
    /// Setting Cancel before closing makes ShowAsDialog return Cancel.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        SetDialogResult(this, DialogResult.Cancel);
        CloseForm(this);
    }

    /// <summary>
    /// Does nothing if the check never produced a table.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
        if (_checkResult == null)
            return;
        try
        {
            // Only Yes continues; No returns without any change.
            if (ShowMessage(LocalizationHelper.TranslateKey("50987743", "是否修復目前資料庫,這個過程可能數小時,請確定系統閒置時進行,期間中請不要再啟動其他資料庫維護程式。"), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                WorkerThreadHost.ShowProgress(LocalizationHelper.TranslateKey("2844998027", "Database is repairing,please wait a moment."), true);
                // The table is passed by ref so the repair can hand back an updated one. False
                // means failure, and its text is then read from the manager as in the check.
                if (!RepairDatabase(_dbManager, _strDBFile, ref _checkResult, IsChecked(chkCBCheck2)))
                {
                    WorkerThreadHost.CloseProgress();
                    MessageHelper.OpenErrorDialog(this, -1, GetErrorDescription(_dbManager), GetControlText(this));
                    return;
                }
                else
                {
                    WorkerThreadHost.CloseProgress();
                    DataView dataView = null;
                    // Rebinds from a fresh copy of the table as the repair left it, with the same
                    // columns string as the check.
                    ClearGridColumns(grdResult);
                    BindGrid(grdResult, CopyTable(_checkResult), _out, "", SortOrder.None, null, true, ref dataView, "", Color.Empty);
                    // The same rule as after the check. The warning appears only when the repaired
                    // table has no row with 1 in column index 1; otherwise the box stays disabled
                    // and no message follows.
                    SetEnabled(chkCBCheck2, CanUseCheck2());
                    if (IsEnabled(chkCBCheck2))
                    {
                        SetChecked(chkCBCheck2, true);
                        MessageHelper.ShowWarning(LocalizationHelper.TranslateKey("2416883548", "檢查完成, 但敗壞表格無法修復, 請參考錯誤日誌"), false, "");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            WorkerThreadHost.CloseProgress();
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), GetControlText(this));
            return;
        }
    }

    /// <summary>
    /// Standard pattern: managed components are disposed only when called from Dispose(), not from
    /// the finalizer, and the base form is always disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            DisposeComponent(components);
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the five controls, their grid styles, positions and texts, and attaches the click,
    /// Load and Shown handlers, so RunDatabaseCheck runs only if this method has run.
    /// BeginInit/EndInit on the grid and SuspendLayout/ResumeLayout on the form bracket the setup,
    /// so layout and grid initialization happen once at the end.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle alternatingStyle = CreateCellStyle();
        DataGridViewCellStyle columnHeadersStyle = CreateCellStyle();
        DataGridViewCellStyle defaultStyle = CreateCellStyle();
        DataGridViewCellStyle rowHeadersStyle = CreateCellStyle();
        DataGridViewCellStyle rowsStyle = CreateCellStyle();
        btnOK = CreateButton();
        btnCancel = CreateButton();
        grdResult = CreateGrid();
        remark = CreateLabel();
        chkCBCheck2 = CreateCheckBox();
        BeginInit(grdResult);
        SuspendLayout(this);
        SetAnchor(btnOK, ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right))));
        SetHighlight(btnOK, true);
        SetLocation(btnOK, new Point(739, 536));
        SetName(btnOK, "btnOK");
        SetSize(btnOK, new Size(75, 23));
        SetTabIndex(btnOK, 7);
        SetTag(btnOK, "OK");
        SetText(btnOK, ".|確定");
        SetUseSelectable(btnOK, true);
        AddClickHandler(btnOK, new EventHandler(btnOK_Click));
        SetAnchor(btnCancel, ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right))));
        SetLocation(btnCancel, new Point(820, 536));
        SetName(btnCancel, "btnCancel");
        SetSize(btnCancel, new Size(75, 23));
        SetTabIndex(btnCancel, 8);
        SetTag(btnCancel, "Cancel");
        SetText(btnCancel, ".|取消");
        SetUseSelectable(btnCancel, true);
        AddClickHandler(btnCancel, new EventHandler(btnCancel_Click));
        SetAllowUserToAddRows(grdResult, false);
        SetAllowUserToDeleteRows(grdResult, false);
        SetBackColor(alternatingStyle, Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(248))))));
        SetAlternatingRowsStyle(grdResult, alternatingStyle);
        SetAnchor(grdResult, ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right))));
        SetAutoSort(grdResult, true);
        SetBackgroundColor(grdResult, GetWindowColor());
        SetBorderStyle(grdResult, BorderStyle.Fixed3D);
        SetCanPaste2Popup(grdResult, false);
        SetChkMultiSelect(grdResult, false);
        SetClickCellToChecked(grdResult, true);
        SetClipboardCopyMode(grdResult, DataGridViewClipboardCopyMode.EnableWithoutHeaderText);
        SetAlignment(columnHeadersStyle, DataGridViewContentAlignment.MiddleCenter);
        SetBackColor(columnHeadersStyle, Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(239)))), ((int)(((byte)(240))))));
        SetFont(columnHeadersStyle, CreateFont("Gill Sans MT", 12F, FontStyle.Regular, GraphicsUnit.Pixel,
            ((byte)(134))));
        SetForeColor(columnHeadersStyle, GetWindowTextColor());
        SetSelectionBackColor(columnHeadersStyle, GetHighlightColor());
        SetSelectionForeColor(columnHeadersStyle, GetHighlightTextColor());
        SetColumnHeadersStyle(grdResult, columnHeadersStyle);
        SetColumnHeadersHeightSizeMode(grdResult, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
        SetCtrlShiftSelectMode(grdResult, false);
        SetAlignment(defaultStyle, DataGridViewContentAlignment.MiddleLeft);
        SetBackColor(defaultStyle, GetWindowColor());
        SetFont(defaultStyle, CreateFont("Gill Sans MT", 12F, FontStyle.Regular, GraphicsUnit.Pixel,
            ((byte)(134))));
        SetForeColor(defaultStyle, GetControlTextColor());
        SetSelectionBackColor(defaultStyle, Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(232)))), ((int)(((byte)(255))))));
        SetSelectionForeColor(defaultStyle, GetWindowTextColor());
        SetWrapMode(defaultStyle, DataGridViewTriState.False);
        SetDefaultCellStyle(grdResult, defaultStyle);
        SetDragOnlyRowHeader(grdResult, false);
        SetEditMode(grdResult, DataGridViewEditMode.EditOnEnter);
        SetGridColor(grdResult, GetControlColor());
        SetImageValue(grdResult, null);
        SetLocation(grdResult, new Point(11, 60));
        SetMultiSelectChecked(grdResult, false);
        SetName(grdResult, "grdResult");
        SetBackColor(rowHeadersStyle, Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(239)))), ((int)(((byte)(240))))));
        SetFont(rowHeadersStyle, CreateFont("Gill Sans MT", 12F, FontStyle.Regular, GraphicsUnit.Pixel,
            ((byte)(134))));
        SetForeColor(rowHeadersStyle, GetWindowTextColor());
        SetSelectionBackColor(rowHeadersStyle, GetHighlightColor());
        SetSelectionForeColor(rowHeadersStyle, GetHighlightTextColor());
        SetRowHeadersStyle(grdResult, rowHeadersStyle);
        SetRowHeadersVisible(grdResult, false);
        SetRowHeadersWidth(grdResult, 30);
        SetBackColor(rowsStyle, GetWindowColor());
        SetRowsDefaultCellStyle(grdResult, rowsStyle);
        SetRowHeight(GetRowTemplate(grdResult), 23);
        SetResizable(GetRowTemplate(grdResult), DataGridViewTriState.True);
        SetSelectionMode(grdResult, DataGridViewSelectionMode.FullRowSelect);
        SetSize(grdResult, new Size(884, 470));
        SetTabIndex(grdResult, 9);
        SetValue(grdResult, null);
        SetValueIsIcon(grdResult, false);
        SetAutoSize(remark, true);
        SetLocation(remark, new Point(11, 37));
        SetName(remark, "remark");
        SetSize(remark, new Size(65, 20));
        SetTabIndex(remark, 10);
        SetTag(remark, "訊息顯示:");
        SetText(remark, ".|訊息顯示:");
        SetAnchor(chkCBCheck2, ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left))));
        SetAutoSize(chkCBCheck2, true);
        SetLocation(chkCBCheck2, new Point(11, 536));
        SetName(chkCBCheck2, "chkCBCheck2");
        SetSize(chkCBCheck2, new Size(396, 17));
        SetTabIndex(chkCBCheck2, 11);
        SetTag(chkCBCheck2, "以CB Check2方式檢查時, 差異量在None時, 才進行修復");
        SetText(chkCBCheck2, "DBMTool_chkChangeLock2");
        SetCheckBoxUseSelectable(chkCBCheck2, true);
        SetAutoScaleDimensions(this, new SizeF(6F, 12F));
        SetAutoScaleMode(this, AutoScaleMode.Font);
        SetClientSize(this, new Size(905, 569));
        AddControl((GetControls(this)), chkCBCheck2);
        AddControl((GetControls(this)), remark);
        AddControl((GetControls(this)), grdResult);
        AddControl((GetControls(this)), btnCancel);
        AddControl((GetControls(this)), btnOK);
        SetMaximizeBox(this, true);
        SetFormName(this, "sSln255_iDBM");
        SetFormTag(this, "資料庫檢查/修復 (Aging.mdb)");
        SetText(this, ".|資料庫檢查/修復 (Aging.mdb)");
        AddLoadHandler(this, new EventHandler(DatabaseCheckForm_Load));
        AddShownHandler(this, new EventHandler(DatabaseCheckForm_Shown));
        EndInit(grdResult);
        ResumeLayout(this, false);
        PerformLayout(this);
    }
    internal static void SetStartPosition(Form form, FormStartPosition position)
    {
        form.StartPosition = position;
    }
    internal static DialogResult ShowDialogOn(Form form, IWin32Window owner)
    {
        return form.ShowDialog(owner);
    }
    /// <summary>
    /// The factory picks the manager implementation from the DBMS type and receives the whole
    /// connection state.
    /// </summary>
    internal static IDatabaseManager CreateDbmsConnection(DBMSTypes dbmsType, CESTypeConnState connState)
    {
        return IDBMFactory.CreateIDBM(dbmsType, connState);
    }
    internal static void ClearGridColumns(MyGrid grid)
    {
        grid.ClearCols();
    }
    /// <summary>
    /// The second result comes back through the ref string and ends up in the _out field.
    /// </summary>
    internal static DataTable CheckDatabase(IDatabaseManager manager, string dbFile, ref string result)
    {
        return manager.DBCheck(dbFile, ref result);
    }
    internal static string GetErrorDescription(ESBaseObj obj)
    {
        return obj.ErrDescription;
    }
    internal static string GetControlText(Control control)
    {
        return control.Text;
    }
    /// <summary>
    /// DataTable.Copy duplicates both the schema and the rows, so changes to the copy do not reach
    /// the source.
    /// </summary>
    internal static DataTable CopyTable(DataTable table)
    {
        return table.Copy();
    }
    /// <summary>
    /// Forwards every argument to MyGrid.SetDataSource in the same order; the view it builds is
    /// returned through the ref parameter.
    /// </summary>
    internal static void BindGrid(MyGrid grid, DataTable table, string columns, string filter, SortOrder sortOrder, Dictionary<string, string> captions, bool flag, ref DataView view, string sortColumn, Color color)
    {
        grid.SetDataSource(table, columns, filter, sortOrder, captions, flag, ref view, sortColumn, color);
    }
    internal static void SetEnabled(Control control, bool value)
    {
        control.Enabled = value;
    }
    internal static bool IsEnabled(Control control)
    {
        return control.Enabled;
    }
    internal static void SetChecked(CheckBox checkBox, bool value)
    {
        checkBox.Checked = value;
    }
    internal static string GetExceptionMessage(Exception ex)
    {
        return ex.Message;
    }
    internal static DataRowCollection GetRows(DataTable table)
    {
        return table.Rows;
    }
    /// <summary>
    /// The DataRowCollection indexer throws IndexOutOfRangeException for an index outside 0 to
    /// Count - 1; CanUseCheck2 stays inside that range.
    /// </summary>
    internal static DataRow GetRow(DataRowCollection rows, int index)
    {
        return rows[index];
    }
    internal static object GetRowValue(DataRow row, int index)
    {
        return row[index];
    }
    /// <summary>
    /// Takes the common base class, so the same helper counts DataTable rows.
    /// </summary>
    internal static int GetCount(InternalDataCollectionBase collection)
    {
        return collection.Count;
    }
    internal static void SetDialogResult(Form form, DialogResult result)
    {
        form.DialogResult = result;
    }
    internal static void CloseForm(Form form)
    {
        form.Close();
    }
    /// <summary>
    /// Shows the box with no owner window and an empty caption, and returns the button that was
    /// pressed.
    /// </summary>
    internal static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons)
    {
        return MessageBox.Show(text, caption, buttons);
    }
    internal static bool IsChecked(CheckBox checkBox)
    {
        return checkBox.Checked;
    }
    /// <summary>
    /// The table goes by ref, so whatever the manager assigns replaces the caller's variable, which
    /// is _checkResult in btnOK_Click.
    /// </summary>
    internal static bool RepairDatabase(IDatabaseManager manager, string dbFile, ref DataTable table, bool check2)
    {
        return manager.DBRepair(dbFile, ref table, check2);
    }
    internal static void DisposeComponent(IDisposable disposable)
    {
        disposable.Dispose();
    }
    internal static DataGridViewCellStyle CreateCellStyle()
    {
        return new DataGridViewCellStyle();
    }
    internal static MetroButton CreateButton()
    {
        return new MetroButton();
    }
    internal static MyGrid CreateGrid()
    {
        return new MyGrid();
    }
    internal static MetroLabel CreateLabel()
    {
        return new MetroLabel();
    }
    internal static MetroCheckBox CreateCheckBox()
    {
        return new MetroCheckBox();
    }
    /// <summary>
    /// Must be paired with EndInit on the same object, as InitializeComponent does for the grid.
    /// </summary>
    internal static void BeginInit(ISupportInitialize init)
    {
        init.BeginInit();
    }
    /// <summary>
    /// Paired with ResumeLayout below; layout changes made in between are held back until then.
    /// </summary>
    internal static void SuspendLayout(Control control)
    {
        control.SuspendLayout();
    }
    internal static void SetAnchor(Control control, AnchorStyles anchor)
    {
        control.Anchor = anchor;
    }
    internal static void SetHighlight(MetroButton button, bool value)
    {
        button.Highlight = value;
    }
    internal static void SetLocation(Control control, Point location)
    {
        control.Location = location;
    }
    internal static void SetName(Control control, string name)
    {
        control.Name = name;
    }
    internal static void SetSize(Control control, Size size)
    {
        control.Size = size;
    }
    internal static void SetTabIndex(Control control, int index)
    {
        control.TabIndex = index;
    }
    internal static void SetTag(Control control, object tag)
    {
        control.Tag = tag;
    }
    internal static void SetText(Control control, string text)
    {
        control.Text = text;
    }
    internal static void SetUseSelectable(MetroButton button, bool value)
    {
        button.UseSelectable = value;
    }
    internal static void AddClickHandler(Control control, EventHandler handler)
    {
        control.Click += handler;
    }
    internal static void SetAllowUserToAddRows(DataGridView grid, bool value)
    {
        grid.AllowUserToAddRows = value;
    }
    internal static void SetAllowUserToDeleteRows(DataGridView grid, bool value)
    {
        grid.AllowUserToDeleteRows = value;
    }
    internal static void SetBackColor(DataGridViewCellStyle style, Color color)
    {
        style.BackColor = color;
    }
    internal static void SetAlternatingRowsStyle(DataGridView grid, DataGridViewCellStyle style)
    {
        grid.AlternatingRowsDefaultCellStyle = style;
    }
    internal static void SetAutoSort(MyGrid grid, bool value)
    {
        grid.AutoSort = value;
    }
    internal static Color GetWindowColor()
    {
        return SystemColors.Window;
    }
    internal static void SetBackgroundColor(DataGridView grid, Color color)
    {
        grid.BackgroundColor = color;
    }
    internal static void SetBorderStyle(DataGridView grid, BorderStyle style)
    {
        grid.BorderStyle = style;
    }
    internal static void SetCanPaste2Popup(MyGrid grid, bool value)
    {
        grid.CanPaste2Popup = value;
    }
    internal static void SetChkMultiSelect(MyGrid grid, bool value)
    {
        grid.ChkMultiSelect = value;
    }
    internal static void SetClickCellToChecked(MyGrid grid, bool value)
    {
        grid.ClickCellToChecked = value;
    }
    internal static void SetClipboardCopyMode(DataGridView grid, DataGridViewClipboardCopyMode mode)
    {
        grid.ClipboardCopyMode = mode;
    }
    internal static void SetAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment alignment)
    {
        style.Alignment = alignment;
    }
    /// <summary>
    /// The last argument is passed through unchanged as the font's GDI character set.
    /// </summary>
    internal static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte charSet)
    {
        return new Font(familyName, emSize, style, unit, charSet);
    }
    internal static void SetFont(DataGridViewCellStyle style, Font font)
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
    internal static void SetColumnHeadersStyle(DataGridView grid, DataGridViewCellStyle style)
    {
        grid.ColumnHeadersDefaultCellStyle = style;
    }
    internal static void SetColumnHeadersHeightSizeMode(DataGridView grid, DataGridViewColumnHeadersHeightSizeMode mode)
    {
        grid.ColumnHeadersHeightSizeMode = mode;
    }
    internal static void SetCtrlShiftSelectMode(MyGrid grid, bool value)
    {
        grid.CtrlShiftSelectMode = value;
    }
    internal static Color GetControlTextColor()
    {
        return SystemColors.ControlText;
    }
    internal static void SetWrapMode(DataGridViewCellStyle style, DataGridViewTriState mode)
    {
        style.WrapMode = mode;
    }
    internal static void SetDefaultCellStyle(DataGridView grid, DataGridViewCellStyle style)
    {
        grid.DefaultCellStyle = style;
    }
    internal static void SetDragOnlyRowHeader(MyGrid grid, bool value)
    {
        grid.DragOnlyRowHeader = value;
    }
    internal static void SetEditMode(DataGridView grid, DataGridViewEditMode mode)
    {
        grid.EditMode = mode;
    }
    internal static Color GetControlColor()
    {
        return SystemColors.Control;
    }
    internal static void SetGridColor(DataGridView grid, Color color)
    {
        grid.GridColor = color;
    }
    internal static void SetImageValue(MyGrid grid, object value)
    {
        grid.ImageValue = value;
    }
    internal static void SetMultiSelectChecked(MyGrid grid, bool value)
    {
        grid.MultiSelectChecked = value;
    }
    internal static void SetRowHeadersStyle(DataGridView grid, DataGridViewCellStyle style)
    {
        grid.RowHeadersDefaultCellStyle = style;
    }
    internal static void SetRowHeadersVisible(DataGridView grid, bool value)
    {
        grid.RowHeadersVisible = value;
    }
    internal static void SetRowHeadersWidth(DataGridView grid, int width)
    {
        grid.RowHeadersWidth = width;
    }
    internal static void SetRowsDefaultCellStyle(DataGridView grid, DataGridViewCellStyle style)
    {
        grid.RowsDefaultCellStyle = style;
    }
    internal static DataGridViewRow GetRowTemplate(DataGridView grid)
    {
        return grid.RowTemplate;
    }
    internal static void SetRowHeight(DataGridViewRow row, int height)
    {
        row.Height = height;
    }
    /// <summary>
    /// Accepts any DataGridViewBand, so it serves the grid's row template here.
    /// </summary>
    internal static void SetResizable(DataGridViewBand band, DataGridViewTriState value)
    {
        band.Resizable = value;
    }
    internal static void SetSelectionMode(DataGridView grid, DataGridViewSelectionMode mode)
    {
        grid.SelectionMode = mode;
    }
    internal static void SetValue(MyGrid grid, object value)
    {
        grid.Value = value;
    }
    internal static void SetValueIsIcon(MyGrid grid, bool value)
    {
        grid.ValueIsIcon = value;
    }
    internal static void SetAutoSize(Control control, bool value)
    {
        control.AutoSize = value;
    }
    internal static void SetCheckBoxUseSelectable(MetroCheckBox checkBox, bool value)
    {
        checkBox.UseSelectable = value;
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
    internal static void SetMaximizeBox(Form form, bool value)
    {
        form.MaximizeBox = value;
    }
    /// <summary>
    /// Same assignment as SetName; InitializeComponent uses this one for the form itself.
    /// </summary>
    internal static void SetFormName(Control control, string name)
    {
        control.Name = name;
    }
    internal static void SetFormTag(Control control, object tag)
    {
        control.Tag = tag;
    }
    internal static void AddLoadHandler(Form form, EventHandler handler)
    {
        form.Load += handler;
    }
    internal static void AddShownHandler(Form form, EventHandler handler)
    {
        form.Shown += handler;
    }
    internal static void EndInit(ISupportInitialize init)
    {
        init.EndInit();
    }
    /// <summary>
    /// InitializeComponent passes false, so the held-back layout runs only in the explicit
    /// PerformLayout call that follows.
    /// </summary>
    internal static void ResumeLayout(Control control, bool performLayout)
    {
        control.ResumeLayout(performLayout);
    }
    internal static void PerformLayout(Control control)
    {
        control.PerformLayout();
    }
}
