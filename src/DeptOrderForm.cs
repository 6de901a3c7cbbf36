/*
 * Static one-line helpers for the form, each forwarding to a single constructor, method or
 * property of a WinForms control, cell style, MyGrid, SearchBoxControl, department repository or
 * database accessor. The form's other part calls them: InitializeComponent builds and lays out the
 * controls, DeptOrderForm_Load and LoadDepts fill the grid, the button handlers reorder rows, and
 * saveButton_Click writes the new order. The helpers hold no state; the form's fields hold the
 * repository and department list that these calls share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal partial class DeptOrderForm : BaseForm
{
	/// <summary>
	/// The form's field initializer and saveButton_Click each call this, so saving uses a second
	/// repository instance, separate from the one LoadDepts filled.
	/// </summary>
	internal static ESDeptRepo CreateDeptRepo()
	{
		return new ESDeptRepo();
	}

	internal static void ClearGridCols(Ocx11.MyGrid grid)
	{
		grid.ClearCols();
	}

	/// <summary>
	/// Passes every argument through to MyGrid.AddCol in the same order and returns its result,
	/// which DeptOrderForm_Load ignores. Three columns are added in order, number, name and id, and
	/// AddRow in LoadDepts fills values in that same order.
	/// </summary>
	internal static int AddGridCol(Ocx11.MyGrid grid, string header, int width, Ocx11.MyGrid.CESEnum_GridColEditStyle editStyle, Ocx11.MyGrid.CESEnum_GridColDataType dataType, DataGridViewContentAlignment alignment, int length, DataGridViewColumnSortMode sortMode, bool option1, bool option2, bool option3, string text, DataGridViewImageCellLayout imageLayout, bool option4, int number)
	{
		return grid.AddCol(header, width, editStyle, dataType, alignment, length, sortMode, option1, option2, option3, text, imageLayout, option4, number);
	}

	/// <summary>
	/// The parameter is a BOSet, so any repository derived from it can be connected. LoadDepts and
	/// saveButton_Click pass empty server and database strings with the shared AppState connection
	/// state.
	/// </summary>
	internal static void ConnectDb(BOSet set, CESTypeConnState connState, string server, string database)
	{
		set.Connect(connState, server, database);
	}

	/// <summary>
	/// LoadDepts calls this with -1 and an empty filter. It treats a null result as failure and
	/// then reads the repository's ErrDescription for the error text.
	/// </summary>
	internal static ESDepts GetDeptList(ESDeptRepo repo, int id, string filter)
	{
		return repo.GetList(id, filter);
	}

	/// <summary>
	/// Reads the error text that a failed repository or save call left on the object. The callers
	/// wrap it with CreateException and throw, so it ends up in MessageHelper.OpenErrorDialog.
	/// </summary>
	internal static string GetErrDescription(ESBaseObj obj)
	{
		return obj.ErrDescription;
	}

	internal static Exception CreateException(string message)
	{
		return new Exception(message);
	}

	/// <summary>
	/// LoadDepts sets the count to 0 to clear any previous rows before adding the children of the
	/// chosen parent.
	/// </summary>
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
	/// Adds one row from the values in column order. The index it returns goes unused by LoadDepts.
	/// </summary>
	internal static int AddRow(DataGridViewRowCollection rows, object[] values)
	{
		return rows.Add(values);
	}

	/// <summary>
	/// LoadDepts selects row 0 after filling the grid so UpdateButtons can read a selection range
	/// straight away.
	/// </summary>
	internal static void SelectRow(Ocx11.MyGrid grid, int row)
	{
		grid.SelectedRow(row);
	}

	/// <summary>
	/// LoadDepts links the grid only after its rows are in place. InitializeComponent sets it to
	/// null while building the form.
	/// </summary>
	internal static void SetGrid(Ocx11.SearchBoxControl searchBox, Ocx11.MyGrid grid)
	{
		searchBox.Grid = grid;
	}

	internal static string GetMessage(Exception ex)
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

	/// <summary>
	/// UpdateButtons enables Up only when this index is above 0, so the first selected row is not
	/// already at the top.
	/// </summary>
	internal static int GetFirstSelectedRowIndex(Ocx11.MyGrid grid)
	{
		return grid.FristSelectedRowIndex;
	}

	/// <summary>
	/// UpdateButtons enables Down only when this index is below RowCount - 1. With 5 rows, Down is
	/// enabled only while the last selected index is 3 or less.
	/// </summary>
	internal static int GetLastSelectedRowIndex(Ocx11.MyGrid grid)
	{
		return grid.LastSelectedRowIndex;
	}

	internal static void SetStartPosition(Form form, FormStartPosition position)
	{
		form.StartPosition = position;
	}

	/// <summary>
	/// Opens the form modally. The value returned is the DialogResult that saveButton_Click or
	/// cancelButton_Click sets before closing.
	/// </summary>
	internal static DialogResult ShowDialogWith(Form form, IWin32Window owner)
	{
		return form.ShowDialog(owner);
	}

	/// <summary>
	/// The button handlers pass -1 for the row and call UpdateButtons afterwards, because the
	/// selection moves with the row.
	/// </summary>
	internal static void MoveRowUp(Ocx11.MyGrid grid, int row)
	{
		grid.UpRow(row);
	}

	internal static void MoveRowDown(Ocx11.MyGrid grid, int row)
	{
		grid.DownRow(row);
	}

	/// <summary>
	/// Gives saveButton_Click one accessor, which is passed to every SaveDept call. CommitTrans
	/// then commits those saves together.
	/// </summary>
	internal static CLDBCommon.IDBAccessor CreateDba(CESTypeConnState connState, string database)
	{
		return DBHelper.CreateDba(connState, database);
	}

	/// <summary>
	/// saveButton_Click reads column 3 of each row to get the department id, then finds the
	/// matching entry in the loaded list.
	/// </summary>
	internal static string GetCellText(Ocx11.MyGrid grid, int row, int col)
	{
		return grid.GetText(row, col);
	}

	/// <summary>
	/// Convert.ToInt32 returns 0 for a null string and throws FormatException for text that is not
	/// a number. The throw is caught by saveButton_Click's handler and shown as an error.
	/// </summary>
	internal static int ParseInt(string value)
	{
		return Convert.ToInt32(value);
	}

	/// <summary>
	/// Sets the order number on the department object only. Nothing is stored until SaveDept runs.
	/// </summary>
	internal static void SetOrdNum(ESDept dept, int ordNum)
	{
		dept.OrdNum = ordNum;
	}

	/// <summary>
	/// A false result means failure. saveButton_Click then reads the error text from repo, not from
	/// dba, and stops before committing. The settings argument is passed as null there.
	/// </summary>
	internal static bool SaveDept(ESDeptRepo repo, ESDept dept, CLDBCommon.IDBAccessor dba, ESAddPropSettings settings)
	{
		return repo.Save(dept, dba, settings);
	}

	/// <summary>
	/// A false result makes saveButton_Click throw with dba.ErrDescription, so the dialog stays
	/// open and no OK result is set.
	/// </summary>
	internal static bool CommitTrans(CLDBCommon.IDBAccessor dba)
	{
		return dba.CommitTrans();
	}

	/// <summary>
	/// Callers set the result before CloseForm so that ShowDialogWith returns it.
	/// </summary>
	internal static void SetDialogResult(Form form, DialogResult result)
	{
		form.DialogResult = result;
	}

	internal static void CloseForm(Form form)
	{
		form.Close();
	}

	/// <summary>
	/// Dispose calls this only when disposing is true and components is not null.
	/// </summary>
	internal static void DisposeComponent(IDisposable component)
	{
		component.Dispose();
	}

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
	/// Pairs with EndInit at the end of InitializeComponent, so the grid applies its property
	/// changes as one batch.
	/// </summary>
	internal static void BeginInitControl(ISupportInitialize target)
	{
		target.BeginInit();
	}

	/// <summary>
	/// Pairs with ResumeLayout(false) and then PerformLayout. Layout is held back while controls
	/// are positioned and added, then run once.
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

	/// <summary>
	/// The SystemColors values returned here and below follow the current Windows color scheme
	/// rather than fixed ARGB values.
	/// </summary>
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

	internal static void SetControlTag(Control control, object tag)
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

	internal static void SetAllowUserToAddRows(DataGridView grid, bool value)
	{
		grid.AllowUserToAddRows = value;
	}

	internal static void SetAllowUserToDeleteRows(DataGridView grid, bool value)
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

	internal static void SetAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment alignment)
	{
		style.Alignment = alignment;
	}

	/// <summary>
	/// InitializeComponent uses GraphicsUnit.Pixel, so the size of 12 is in pixels, not points.
	/// </summary>
	internal static Font NewFont(string familyName, float emSize, FontStyle fontStyle, GraphicsUnit unit, byte charSet)
	{
		return new Font(familyName, emSize, fontStyle, unit, charSet);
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

	internal static void SetRowsDefaultStyle(DataGridView grid, DataGridViewCellStyle style)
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
	/// Takes a DataGridViewBand, so InitializeComponent can pass the grid's RowTemplate row to fix
	/// the height of new rows.
	/// </summary>
	internal static void SetResizable(DataGridViewBand band, DataGridViewTriState resizable)
	{
		band.Resizable = resizable;
	}

	internal static void SetSelectionMode(DataGridView grid, DataGridViewSelectionMode mode)
	{
		grid.SelectionMode = mode;
	}

	internal static void SetValue(Ocx11.MyGrid grid, object value)
	{
		grid.Value = value;
	}

	internal static void SetValueIsIcon(Ocx11.MyGrid grid, bool value)
	{
		grid.ValueIsIcon = value;
	}

	/// <summary>
	/// Registers deptGrid_DragDrop, which refreshes the button states after a row is dropped, since
	/// SetAllowDrop enables dropping on the grid.
	/// </summary>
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

	/// <summary>
	/// Does the same as SetControlName. InitializeComponent uses this one for the form itself.
	/// </summary>
	internal static void SetFormName(Control control, string name)
	{
		control.Name = name;
	}

	internal static void SetFormTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	/// <summary>
	/// The Load handler builds the columns and fills the grid, so it runs after
	/// ShowDialogForSelection has stored parentDeptId.
	/// </summary>
	internal static void AddLoadHandler(Form form, EventHandler handler)
	{
		form.Load += handler;
	}

	internal static void EndInit(ISupportInitialize target)
	{
		target.EndInit();
	}

	internal static void ResumeLayout(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}

	/// <summary>
	/// Runs the layout that ResumeLayout(false) skipped.
	/// </summary>
	internal static void PerformLayout(Control control)
	{
		control.PerformLayout();
	}
}
