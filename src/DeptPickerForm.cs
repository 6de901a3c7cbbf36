/*
 * A modal dialog that lists the direct child departments of one department, lets the user reorder
 * them with Up and Down buttons, and on OK saves each row's position as that department's order
 * number. ShowDeptPicker stores the parent id and opens the form modally. The Load handler then
 * builds three grid columns and calls LoadDepts, which fills the grid and stores the fetched list
 * in a field that OkButton_Click reads later. UpdateButtons sets which buttons are enabled after
 * each load, click, drag-drop and move. Most remaining members are one-line static wrappers around
 * a single property set or call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal class DeptPickerForm : BaseForm
{
	/// <summary>
	/// Used both for the field initializer and inside OkButton_Click, so saving on OK goes through
	/// a fresh repository rather than the one used to load the list.
	/// </summary>
	internal static ESDeptRepo CreateDeptRepo()
	{
        return new ESDeptRepo();
	}

    internal static void ClearGridColumns(Ocx11.MyGrid grid)
    {
        grid.ClearCols();
    }

    /// <summary>
    /// Passes every argument unchanged to MyGrid.AddCol and returns its result; OnFormLoad ignores
    /// that return value.
    /// </summary>
    internal static int AddGridColumn(Ocx11.MyGrid grid, string header, int width, Ocx11.MyGrid.CESEnum_GridColEditStyle editStyle, Ocx11.MyGrid.CESEnum_GridColDataType dataType, DataGridViewContentAlignment alignment, int length, DataGridViewColumnSortMode sortMode, bool option1, bool option2, bool option3, string text, DataGridViewImageCellLayout imageLayout, bool option4, int option5)
    {
        return grid.AddCol(header, width, editStyle, dataType, alignment, length, sortMode, option1, option2, option3, text, imageLayout, option4, option5);
    }

    /// <summary>
    /// Opens the connection of any BOSet-derived object, such as the department repository, before
    /// it is queried or saved.
    /// </summary>
    internal static void ConnectDb(BOSet set, CESTypeConnState connState, string server, string database)
    {
        set.Connect(connState, server, database);
    }

    /// <summary>
    /// Returns null when the query fails; the caller then reads ErrDescription from the same
    /// repository to build its exception.
    /// </summary>
    internal static ESDepts GetDeptList(ESDeptRepo repo, int id, string filter)
    {
        return repo.GetList(id, filter);
    }

    internal static string GetErrorDescription(ESBaseObj obj)
    {
        return obj.ErrDescription;
    }

    internal static Exception CreateException(string message)
    {
        return new Exception(message);
    }

    internal static void SetRowCount(DataGridView grid, int count)
    {
        grid.RowCount = count;
    }

    internal static int GetDeptId(ESDept dept)
    {
        return dept.Id;
    }

    internal static int GetSuperId(ESDept dept)
    {
        return dept.SuperId;
    }

    internal static DataGridViewRowCollection GetRows(DataGridView grid)
    {
        return grid.Rows;
    }

    internal static string GetDeptNo(ESDept dept)
    {
        return dept.No;
    }

    internal static string GetDeptName(ESDept dept)
    {
        return dept.Name;
    }

    /// <summary>
    /// The order of values must match the column order created in OnFormLoad: number, name, then
    /// id.
    /// </summary>
    internal static int AddRow(DataGridViewRowCollection rows, object[] values)
    {
        return rows.Add(values);
    }

    internal static void SelectRow(Ocx11.MyGrid grid, int row)
    {
        grid.SelectedRow(row);
    }

    internal static void BindGrid(Ocx11.SearchBoxControl searchBox, Ocx11.MyGrid grid)
    {
        searchBox.Grid = grid;
    }

    internal static string GetExceptionMessage(Exception ex)
    {
        return ex.Message;
    }

    internal static string GetControlText(Control control)
    {
        return control.Text;
    }

    internal static int GetRowCount(DataGridView grid)
    {
        return grid.RowCount;
    }

    internal static void SetEnabled(Control control, bool enabled)
    {
        control.Enabled = enabled;
    }

    internal static int GetFirstSelectedRowIndex(Ocx11.MyGrid grid)
    {
        return grid.FristSelectedRowIndex;
    }

    internal static int GetLastSelectedRowIndex(Ocx11.MyGrid grid)
    {
        return grid.LastSelectedRowIndex;
    }

    internal static void SetStartPosition(Form form, FormStartPosition position)
    {
        form.StartPosition = position;
    }

    internal static DialogResult ShowDialogOn(Form form, IWin32Window owner)
    {
        return form.ShowDialog(owner);
    }

    internal static void MoveRowUp(Ocx11.MyGrid grid, int row)
    {
        grid.UpRow(row);
    }

    internal static void MoveRowDown(Ocx11.MyGrid grid, int row)
    {
        grid.DownRow(row);
    }

    /// <summary>
    /// The accessor returned here is passed to every SaveDept call in OkButton_Click and is
    /// committed once at the end, so all order changes share it.
    /// </summary>
    internal static CLDBCommon.IDBAccessor CreateDbAccessor(CESTypeConnState connState, string connection)
    {
        return DBHelper.CreateDba(connState, connection);
    }

    internal static string GetGridText(Ocx11.MyGrid grid, int row, int column)
    {
        return grid.GetText(row, column);
    }

    /// <summary>
    /// Convert.ToInt32 returns 0 for a null string and throws FormatException for non-numeric text;
    /// OkButton_Click's catch block reports that exception.
    /// </summary>
    internal static int ParseInt(string text)
    {
        return Convert.ToInt32(text);
    }

    internal static void SetOrdNum(ESDept dept, int ordNum)
    {
        dept.OrdNum = ordNum;
    }

    /// <summary>
    /// The settings argument is passed straight through; the OK handler passes null.
    /// </summary>
    internal static bool SaveDept(ESDeptRepo repo, ESDept dept, CLDBCommon.IDBAccessor accessor, ESAddPropSettings settings)
    {
        return repo.Save(dept, accessor, settings);
    }

    /// <summary>
    /// Returns false on failure; the caller then reads the accessor's ErrDescription to build its
    /// error.
    /// </summary>
    internal static bool CommitTrans(CLDBCommon.IDBAccessor accessor)
    {
        return accessor.CommitTrans();
    }

    internal static void SetDialogResult(Form form, DialogResult result)
    {
        form.DialogResult = result;
    }

    internal static void CloseForm(Form form)
    {
        form.Close();
    }

    internal static void DisposeObject(IDisposable obj)
    {
        obj.Dispose();
    }

	/// <summary>
	/// Builds the controls and cell styles and attaches the event handlers. Calls are bracketed by
	/// BeginInit/SuspendLayout at the start and EndInit/ResumeLayout/PerformLayout at the end, so
	/// the grid and form apply their settings as one batch. Control names, tags and texts come from
	/// Module lookups.
	/// </summary>
	private void InitializeComponent()
	{
		DataGridViewCellStyle dataGridViewCellStyle = NewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle2 = NewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle3 = NewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle4 = NewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle5 = NewCellStyle();
        searchBox = NewSearchBox();
        cancelButton = NewButton();
        okButton = NewButton();
        downButton = NewButton();
        upButton = NewButton();
        deptGrid = NewGrid();
        infoLabel = NewLabel();
        BeginInit(deptGrid);
        SuspendControlLayout(this);
        SetAnchor(searchBox, AnchorStyles.Top | AnchorStyles.Right);
        SetAutoValidate(searchBox, AutoValidate.EnableAllowFocusChange);
        SetBackColor(searchBox, GetControlColor());
        SetCursor(searchBox, GetDefaultCursor());
        BindGrid(searchBox, null);
        SetImeMode(searchBox, ImeMode.NoControl);
        SetLocation(searchBox, new Point(11, 40));
        SetMargin(searchBox, new Padding(0));
        SetName(searchBox, Module.fu<string>(1334240447u));
        SetSize(searchBox, new Size(345, 23));
        SetTabIndex(searchBox, 24);
        SetLocation(cancelButton, new Point(444, 384));
        SetName(cancelButton, Module.fw<string>(2032882130u));
        SetSize(cancelButton, new Size(75, 25));
        SetTabIndex(cancelButton, 20);
        SetTag(cancelButton, Module.fw<string>(3170525533u));
        SetText(cancelButton, Module.fv<string>(526883575u));
        SetUseSelectable(cancelButton, true);
        AddClickHandler(cancelButton, CancelButton_Click);
        SetHighlight(okButton, true);
        SetLocation(okButton, new Point(444, 341));
        SetName(okButton, Module.fx<string>(538453529u));
        SetSize(okButton, new Size(75, 25));
        SetTabIndex(okButton, 21);
        SetTag(okButton, Module.fv<string>(2638139035u));
        SetText(okButton, Module.ft<string>(1169796919u));
        SetUseSelectable(okButton, true);
        AddClickHandler(okButton, OkButton_Click);
        SetLocation(downButton, new Point(444, 99));
        SetName(downButton, Module.fu<string>(3371375731u));
        SetSize(downButton, new Size(75, 25));
        SetTabIndex(downButton, 22);
        SetTag(downButton, Module.fu<string>(1485599194u));
        SetText(downButton, Module.fu<string>(829755821u));
        SetUseSelectable(downButton, true);
        AddClickHandler(downButton, DownButton_Click);
        SetLocation(upButton, new Point(444, 68));
        SetName(upButton, Module.fv<string>(1914325451u));
        SetSize(upButton, new Size(75, 25));
        SetTabIndex(upButton, 23);
        SetTag(upButton, Module.fw<string>(4031298518u));
        SetText(upButton, Module.fx<string>(1835927712u));
        SetUseSelectable(upButton, true);
        AddClickHandler(upButton, UpButton_Click);
        SetAllowDrop(deptGrid, true);
        SetAllowAddRows(deptGrid, false);
        SetAllowDeleteRows(deptGrid, false);
        SetCellBackColor(dataGridViewCellStyle, Color.FromArgb(247, 247, 248));
        SetAlternatingRowsStyle(deptGrid, dataGridViewCellStyle);
        SetAutoSort(deptGrid, true);
        SetBackgroundColor(deptGrid, GetWindowColor());
        SetBorderStyle(deptGrid, BorderStyle.Fixed3D);
        SetChkMultiSelect(deptGrid, false);
        SetClipboardCopyMode(deptGrid, DataGridViewClipboardCopyMode.Disable);
        SetCellAlignment(dataGridViewCellStyle2, DataGridViewContentAlignment.MiddleCenter);
        SetCellBackColor(dataGridViewCellStyle2, Color.FromArgb(204, 232, 255));
        SetCellFont(dataGridViewCellStyle2, CreateFont(Module.fw<string>(1906383275u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
        SetCellForeColor(dataGridViewCellStyle2, GetWindowTextColor());
        SetSelectionBackColor(dataGridViewCellStyle2, GetHighlightColor());
        SetSelectionForeColor(dataGridViewCellStyle2, GetHighlightTextColor());
        SetColumnHeadersStyle(deptGrid, dataGridViewCellStyle2);
        SetColumnHeadersHeightSizeMode(deptGrid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
        SetCellAlignment(dataGridViewCellStyle3, DataGridViewContentAlignment.MiddleLeft);
        SetCellBackColor(dataGridViewCellStyle3, GetWindowColor());
        SetCellFont(dataGridViewCellStyle3, CreateFont(Module.fx<string>(1910272601u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
        SetCellForeColor(dataGridViewCellStyle3, GetControlTextColor());
        SetSelectionBackColor(dataGridViewCellStyle3, Color.FromArgb(204, 232, 255));
        SetSelectionForeColor(dataGridViewCellStyle3, GetWindowTextColor());
        SetWrapMode(dataGridViewCellStyle3, DataGridViewTriState.False);
        SetDefaultCellStyle(deptGrid, dataGridViewCellStyle3);
        SetEditMode(deptGrid, DataGridViewEditMode.EditOnEnter);
        SetGridColor(deptGrid, GetControlColor());
        SetImageValue(deptGrid, null);
        SetLocation(deptGrid, new Point(7, 68));
        SetMultiSelectChecked(deptGrid, false);
        SetName(deptGrid, Module.fv<string>(3232791273u));
        SetCellBackColor(dataGridViewCellStyle4, Color.FromArgb(204, 232, 255));
        SetCellFont(dataGridViewCellStyle4, CreateFont(Module.fx<string>(1910272601u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
        SetCellForeColor(dataGridViewCellStyle4, GetWindowTextColor());
        SetSelectionBackColor(dataGridViewCellStyle4, GetHighlightColor());
        SetSelectionForeColor(dataGridViewCellStyle4, GetHighlightTextColor());
        SetRowHeadersStyle(deptGrid, dataGridViewCellStyle4);
        SetRowHeadersWidth(deptGrid, 30);
        SetCellBackColor(dataGridViewCellStyle5, GetWindowColor());
        SetRowsStyle(deptGrid, dataGridViewCellStyle5);
        SetRowHeight(GetRowTemplate(deptGrid), 23);
        SetResizable(GetRowTemplate(deptGrid), DataGridViewTriState.False);
        SetSelectionMode(deptGrid, DataGridViewSelectionMode.FullRowSelect);
        SetSize(deptGrid, new Size(431, 341));
        SetTabIndex(deptGrid, 19);
        SetValue(deptGrid, null);
        SetValueIsIcon(deptGrid, false);
        AddClickHandler(deptGrid, DeptGrid_Click);
        AddDragDropHandler(deptGrid, DeptGrid_DragDrop);
        SetAutoSize(infoLabel, true);
        SetLocation(infoLabel, new Point(7, 44));
        SetName(infoLabel, Module.fx<string>(3340561283u));
        SetSize(infoLabel, new Size(0, 0));
        SetTabIndex(infoLabel, 18);
        SetTag(infoLabel, "");
        SetAutoScaleDimensions(this, new SizeF(6f, 12f));
        SetAutoScaleMode(this, AutoScaleMode.Font);
        SetClientSize(this, new Size(532, 424));
        AddControl(GetControls(this), searchBox);
        AddControl(GetControls(this), cancelButton);
        AddControl(GetControls(this), okButton);
        AddControl(GetControls(this), downButton);
        AddControl(GetControls(this), upButton);
        AddControl(GetControls(this), deptGrid);
        AddControl(GetControls(this), infoLabel);
        SetFormName(this, Module.fv<string>(1550453491u));
        SetFormTag(this, Module.ft<string>(773740090u));
        SetText(this, Module.fu<string>(596855105u));
        AddLoadHandler(this, OnFormLoad);
        EndInit(deptGrid);
        ResumeControlLayout(this, false);
        ApplyLayout(this);
	}

    /// <summary>
    /// The factory helpers below each create one control or style instance for InitializeComponent.
    /// </summary>
    internal static DataGridViewCellStyle NewCellStyle()
    {
        return new DataGridViewCellStyle();
    }

    internal static Ocx11.SearchBoxControl NewSearchBox()
    {
        return new Ocx11.SearchBoxControl();
    }

    internal static MetroFramework.Controls.MetroButton NewButton()
    {
        return new MetroFramework.Controls.MetroButton();
    }

    internal static Ocx11.MyGrid NewGrid()
    {
        return new Ocx11.MyGrid();
    }

    internal static MetroFramework.Controls.MetroLabel NewLabel()
    {
        return new MetroFramework.Controls.MetroLabel();
    }

    /// <summary>
    /// Must be matched by EndInit on the same component, as InitializeComponent does for deptGrid.
    /// </summary>
    internal static void BeginInit(ISupportInitialize component)
    {
        component.BeginInit();
    }

    /// <summary>
    /// Paired with ResumeControlLayout and ApplyLayout at the end of InitializeComponent, so layout
    /// is not recomputed after each property set.
    /// </summary>
    internal static void SuspendControlLayout(Control control)
    {
        control.SuspendLayout();
    }

    internal static void SetAnchor(Control control, AnchorStyles anchor)
    {
        control.Anchor = anchor;
    }

    internal static void SetAutoValidate(ContainerControl control, AutoValidate autoValidate)
    {
        control.AutoValidate = autoValidate;
    }

    internal static Color GetControlColor()
    {
        return SystemColors.Control;
    }

    internal static void SetBackColor(Control control, Color color)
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

    internal static void SetLocation(Control control, Point location)
    {
        control.Location = location;
    }

    internal static void SetMargin(Control control, Padding margin)
    {
        control.Margin = margin;
    }

    internal static void SetName(Control control, string name)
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

    internal static void SetUseSelectable(MetroFramework.Controls.MetroButton button, bool value)
    {
        button.UseSelectable = value;
    }

    internal static void AddClickHandler(Control control, EventHandler handler)
    {
        control.Click += handler;
    }

    internal static void SetHighlight(MetroFramework.Controls.MetroButton button, bool value)
    {
        button.Highlight = value;
    }

    internal static void SetAllowDrop(Control control, bool value)
    {
        control.AllowDrop = value;
    }

    internal static void SetAllowAddRows(DataGridView grid, bool value)
    {
        grid.AllowUserToAddRows = value;
    }

    internal static void SetAllowDeleteRows(DataGridView grid, bool value)
    {
        grid.AllowUserToDeleteRows = value;
    }

    internal static void SetCellBackColor(DataGridViewCellStyle style, Color color)
    {
        style.BackColor = color;
    }

    internal static void SetAlternatingRowsStyle(DataGridView grid, DataGridViewCellStyle style)
    {
        grid.AlternatingRowsDefaultCellStyle = style;
    }

    internal static void SetAutoSort(Ocx11.MyGrid grid, bool value)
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

    internal static void SetBorderStyle(DataGridView grid, BorderStyle borderStyle)
    {
        grid.BorderStyle = borderStyle;
    }

    internal static void SetChkMultiSelect(Ocx11.MyGrid grid, bool value)
    {
        grid.ChkMultiSelect = value;
    }

    internal static void SetClipboardCopyMode(DataGridView grid, DataGridViewClipboardCopyMode mode)
    {
        grid.ClipboardCopyMode = mode;
    }

    internal static void SetCellAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment alignment)
    {
        style.Alignment = alignment;
    }

    /// <summary>
    /// The final argument is the GDI character set byte, passed unchanged to the Font constructor.
    /// </summary>
    internal static Font CreateFont(string familyName, float emSize, FontStyle fontStyle, GraphicsUnit unit, byte charSet)
    {
        return new Font(familyName, emSize, fontStyle, unit, charSet);
    }

    internal static void SetCellFont(DataGridViewCellStyle style, Font font)
    {
        style.Font = font;
    }

    internal static Color GetWindowTextColor()
    {
        return SystemColors.WindowText;
    }

    internal static void SetCellForeColor(DataGridViewCellStyle style, Color color)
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

    internal static Color GetControlTextColor()
    {
        return SystemColors.ControlText;
    }

    internal static void SetWrapMode(DataGridViewCellStyle style, DataGridViewTriState wrapMode)
    {
        style.WrapMode = wrapMode;
    }

    internal static void SetDefaultCellStyle(DataGridView grid, DataGridViewCellStyle style)
    {
        grid.DefaultCellStyle = style;
    }

    internal static void SetEditMode(DataGridView grid, DataGridViewEditMode editMode)
    {
        grid.EditMode = editMode;
    }

    internal static void SetGridColor(DataGridView grid, Color color)
    {
        grid.GridColor = color;
    }

    internal static void SetImageValue(Ocx11.MyGrid grid, object value)
    {
        grid.ImageValue = value;
    }

    internal static void SetMultiSelectChecked(Ocx11.MyGrid grid, bool value)
    {
        grid.MultiSelectChecked = value;
    }

    internal static void SetRowHeadersStyle(DataGridView grid, DataGridViewCellStyle style)
    {
        grid.RowHeadersDefaultCellStyle = style;
    }

    internal static void SetRowHeadersWidth(DataGridView grid, int width)
    {
        grid.RowHeadersWidth = width;
    }

    internal static void SetRowsStyle(DataGridView grid, DataGridViewCellStyle style)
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
    /// Applied to the row template, so new rows cannot be resized by the user.
    /// </summary>
    internal static void SetResizable(DataGridViewBand band, DataGridViewTriState resizable)
    {
        band.Resizable = resizable;
    }

    internal static void SetSelectionMode(DataGridView grid, DataGridViewSelectionMode selectionMode)
    {
        grid.SelectionMode = selectionMode;
    }

    internal static void SetValue(Ocx11.MyGrid grid, object value)
    {
        grid.Value = value;
    }

    internal static void SetValueIsIcon(Ocx11.MyGrid grid, bool value)
    {
        grid.ValueIsIcon = value;
    }

    internal static void AddDragDropHandler(Control control, DragEventHandler handler)
    {
        control.DragDrop += handler;
    }

    internal static void SetAutoSize(Control control, bool value)
    {
        control.AutoSize = value;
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

    internal static void SetFormTag(Control control, object tag)
    {
        control.Tag = tag;
    }

    internal static void AddLoadHandler(Form form, EventHandler handler)
    {
        form.Load += handler;
    }

    internal static void EndInit(ISupportInitialize component)
    {
        component.EndInit();
    }

    internal static void ResumeControlLayout(Control control, bool performLayout)
    {
        control.ResumeLayout(performLayout);
    }

    internal static void ApplyLayout(Control control)
    {
        control.PerformLayout();
    }

    public DeptPickerForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The id must be stored before ShowDialog, because the Load event, and with it LoadDepts, runs
	/// during ShowDialog and reads parentDeptId. The dialog is centred on the owner, and the return
	/// value is whatever DialogResult the OK or Cancel handler sets.
	/// </summary>
	public DialogResult ShowDeptPicker(Form owner, int deptId)
	{
		parentDeptId = deptId;
		SetStartPosition(this, FormStartPosition.CenterParent);
		return ShowDialogOn(this, owner);
	}

    /// <summary>
    /// Clears existing columns first, so the three added here always end up as the grid's full
    /// column set. Their widths are 100, 225 and 0, and they hold the department number, name and
    /// id.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        ClearGridColumns(deptGrid);
        AddGridColumn(deptGrid, ResourceText.pdq(51102, Module.fx<string>(2988453450u)), 100, Ocx11.MyGrid.CESEnum_GridColEditStyle.Text, Ocx11.MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(deptGrid, ResourceText.pdq(51103, Module.ft<string>(1829417843u)), 225, Ocx11.MyGrid.CESEnum_GridColEditStyle.Text, Ocx11.MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(deptGrid, Module.fw<string>(3796956304u), 0, Ocx11.MyGrid.CESEnum_GridColEditStyle.Text, Ocx11.MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        LoadDepts();
    }

    /// <summary>
    /// Fetches the full department list and adds a row for each department whose SuperId equals the
    /// requested parent id. Any exception is reported through ErrorReporter with the form's text,
    /// and the dialog stays open.
    /// </summary>
    private void LoadDepts()
	{
		try
		{
            ConnectDb(deptRepo, AppContext.pgm, "", "");
            // The result is kept in the depts field because OkButton_Click looks up each grid
            // row's department in this same list.
            depts = GetDeptList(deptRepo, -1, "");
            if (depts == null)
            {
                throw CreateException(GetErrorDescription(deptRepo));
            }
            // Setting RowCount to 0 empties the grid before rows are added.
            SetRowCount(deptGrid, 0);
			// num ends up equal to parentDeptId only if some department has that id; otherwise it
			// stays 0.
			int num = 0;
			foreach (ESDept eSDept in depts)
			{
				if (GetDeptId(eSDept) == parentDeptId)
				{
					num = GetDeptId(eSDept);
				}
			}
			// The method returns early when the parent id is not found, or when the parent id is
			// itself 0. In that case the grid stays empty, and neither UpdateButtons nor the
			// search box binding runs.
			if (num == 0)
			{
				return;
			}
			// Only direct children are listed. For example, with parent 5, departments with
			// SuperId 5 are added and their own children are not. Rows appear in the list's own
			// order.
			foreach (ESDept eSDept2 in depts)
			{
				if (GetSuperId(eSDept2) == num)
				{
					DataGridViewRowCollection rows = GetRows(deptGrid);
					object[] value = new object[]
					{
                        GetDeptNo(eSDept2),
                        GetDeptName(eSDept2),
                        GetDeptId(eSDept2)
					};
					AddRow(rows, value);
				}
			}
            // Selecting the first row before UpdateButtons means the Up button begins disabled
            // when there are several rows.
            SelectRow(deptGrid, 0);
            UpdateButtons();
            BindGrid(searchBox, deptGrid);
		}
		catch (Exception ex)
		{
            ErrorReporter.pfs(this, -1, GetExceptionMessage(ex), GetControlText(this));
		}
	}

    /// <summary>
    /// With 0 or 1 rows, Up, Down and OK are all disabled, because there is nothing to reorder.
    /// Otherwise OK is enabled. Up is enabled when the selection does not start at row 0, and Down
    /// when it does not end at the last row. Example: with 3 rows and only row 2 selected, Up is on
    /// and Down is off (2 &lt; 2 fails).
    /// </summary>
    private void UpdateButtons()
	{
		if (GetRowCount(deptGrid) == 0 || GetRowCount(deptGrid) == 1)
		{
            SetEnabled(upButton, false);
            SetEnabled(downButton, false);
            SetEnabled(okButton, false);
		}
		else
		{
            SetEnabled(okButton, true);
            SetEnabled(upButton, GetFirstSelectedRowIndex(deptGrid) > 0);
            SetEnabled(downButton, GetLastSelectedRowIndex(deptGrid) < GetRowCount(deptGrid) - 1);
		}
	}

    /// <summary>
    /// Clicking may change the selection, so the Up/Down availability is recalculated.
    /// </summary>
    private void DeptGrid_Click(object sender, EventArgs e)
    {
        UpdateButtons();
    }

    private void DeptGrid_DragDrop(object sender, DragEventArgs e)
    {
        UpdateButtons();
    }

    /// <summary>
    /// The -1 row argument is passed unchanged to UpRow. The button state is refreshed afterwards
    /// because the selection position may have moved.
    /// </summary>
    private void UpButton_Click(object sender, EventArgs e)
    {
        try
        {
            MoveRowUp(deptGrid, -1);
            UpdateButtons();
        }
        catch (Exception ex)
        {
            ErrorReporter.pfs(this, -1, GetExceptionMessage(ex), GetControlText(this));
        }
    }

    /// <summary>
    /// Mirrors UpButton_Click, calling DownRow with the same -1 argument.
    /// </summary>
    private void DownButton_Click(object sender, EventArgs e)
    {
        try
        {
            MoveRowDown(deptGrid, -1);
            UpdateButtons();
        }
        catch (Exception ex)
        {
            ErrorReporter.pfs(this, -1, GetExceptionMessage(ex), GetControlText(this));
        }
    }

    /// <summary>
    /// Saves the grid order and closes with OK only after every save and the final commit succeed.
    /// Any exception skips the remaining steps, is reported, and leaves the dialog open.
    /// </summary>
    private void OkButton_Click(object sender, EventArgs e)
    {
        try
        {
            CLDBCommon.IDBAccessor accessor = CreateDbAccessor(AppContext.pgm, "");
            ESDeptRepo repo = CreateDeptRepo();
            ConnectDb(repo, AppContext.pgm, "", "");
            // Order numbers are 1-based from the current grid order. With rows A, B, C, A gets
            // OrdNum 1, B gets 2 and C gets 3.
            for (int i = 0; i < GetRowCount(deptGrid); i++)
            {
                // Each row is matched to its loaded department by the id parsed from the text in
                // grid column 3. Every department in depts with that id is updated and saved.
                int deptId = ParseInt(GetGridText(deptGrid, i, 3));
                foreach (ESDept dept in depts)
                {
                    if (GetDeptId(dept) == deptId)
                    {
                        SetOrdNum(dept, i + 1);
                        // A failed save throws before CommitTrans is reached, so nothing is
                        // committed through this accessor.
                        if (!SaveDept(repo, dept, accessor, null))
                        {
                            throw CreateException(GetErrorDescription(repo));
                        }
                    }
                }
            }
            if (!CommitTrans(accessor))
            {
                throw CreateException(accessor.ErrDescription);
            }
            // The result is set before Close, so ShowDeptPicker returns OK to its caller.
            SetDialogResult(this, DialogResult.OK);
            CloseForm(this);
        }
        catch (Exception ex)
        {
            ErrorReporter.pfs(this, -1, GetExceptionMessage(ex), GetControlText(this));
        }
    }

    /// <summary>
    /// Closes without saving, and ShowDeptPicker returns Cancel.
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs e)
    {
        SetDialogResult(this, DialogResult.Cancel);
        CloseForm(this);
    }

    /// <summary>
    /// The components container is disposed only when disposing is true and it is not null; base
    /// cleanup then runs in every case.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            DisposeObject(components);
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Filled by LoadDepts and read by OkButton_Click to find the department for each grid row.
    /// </summary>
    private ESDepts depts;

    /// <summary>
    /// Created when the form is constructed; LoadDepts connects it and reads its error description
    /// on failure.
    /// </summary>
    private ESDeptRepo deptRepo = CreateDeptRepo();

    /// <summary>
    /// Set by ShowDeptPicker before the form is shown; 0 makes LoadDepts leave the grid empty.
    /// </summary>
    private int parentDeptId;

    private IContainer components;

    internal Ocx11.SearchBoxControl searchBox;

    internal MetroFramework.Controls.MetroButton cancelButton;

    internal MetroFramework.Controls.MetroButton okButton;

    internal MetroFramework.Controls.MetroButton downButton;

    internal MetroFramework.Controls.MetroButton upButton;

    /// <summary>
    /// The grid whose row order is saved; its row count and selection drive UpdateButtons.
    /// </summary>
    internal Ocx11.MyGrid deptGrid;

    internal MetroFramework.Controls.MetroLabel infoLabel;
}
