/*
 * Runs a modal dialog that edits a string-to-string dictionary as a two-column grid of keys and
 * values. EditEntries stores the caller's dictionary and a mode number, then shows the form. The
 * Load handler builds the columns and adds one row per entry, or adds three default rows when the
 * dictionary is empty. The add and delete buttons grow or shrink the grid. Saving first rejects
 * duplicate non-blank keys, then clears and refills the same dictionary object the caller passed
 * in. The static methods after InitializeComponent are one-line forwarders to WinForms,
 * MetroFramework and MyGrid members.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MetroFramework.Controls;
using Ocx11;

internal class GridDialog : BaseForm {
	/// <summary>
	/// The caller's dictionary, held by reference. It is read on load and is changed only by
	/// SaveEntries, so cancelling leaves the caller's data as it was.
	/// </summary>
	private Dictionary<string, string> entries;
	/// <summary>
	/// Set by EditEntries. It is checked only when default rows are added; the value 8 turns on
	/// numbering of regex matches in the default values.
	/// </summary>
	private int mode;
	private System.ComponentModel.IContainer components;
	private MetroButton btn_save;
	private MetroButton btn_cancel;
	private MyGrid grid;
	private MetroButton btn_add;
	/// <summary>
	/// Wired to DeleteRow in InitializeComponent.
	/// </summary>
	private MetroButton button4;
	private MetroButton btn_theme;
	public GridDialog() {
		InitializeComponent();
	}
	/// <summary>
	/// Both fields must be assigned before ShowDialog, because the Load handler reads them while
	/// the dialog opens. The result is OK only after SaveEntries passes validation and Cancel after
	/// CancelClick. Closing a modal form any other way also yields Cancel in WinForms.
	/// </summary>
	public DialogResult EditEntries(Form owner, Dictionary<string, string> entries, int mode) {
		this.entries = entries;
		this.mode = mode;
		GridDialog.SetStartPosition(this, FormStartPosition.CenterParent);
		return GridDialog.ShowFormDialog(this, owner);
	}
	/// <summary>
	/// Any exception while building or filling the grid is shown in an error dialog with code -1
	/// and the form's caption. The dialog stays open, with whatever rows were added before the
	/// failure.
	/// </summary>
	private void GridDialog_Load(object sender, EventArgs e) {
		try {
			GridDialog.ClearColumns(this.grid);
			GridDialog.AddColumn(this.grid, LocalizationHelper.TranslateKey(Module.fy<string>(482133236u), Module.fx<string>(2930316510u)), 120, (MyGrid.CESEnum_GridColEditStyle)1, (MyGrid.CESEnum_GridColDataType)0, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			GridDialog.AddColumn(this.grid, LocalizationHelper.TranslateKey(Module.fz<string>(1479837320u), Module.fz<string>(3992699217u)), 300, (MyGrid.CESEnum_GridColEditStyle)1, (MyGrid.CESEnum_GridColDataType)0, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			// Rows are added by raising RowCount by one and then writing the new last row, so the
			// rows follow the dictionary's enumeration order.
			foreach (string key in this.entries.Keys) {
				GridDialog.SetRowCount(this.grid, GridDialog.GetRowCount(this.grid) + 1);
				this.grid.SetRow(GridDialog.GetRowCount(this.grid) - 1, new object[] {key, this.entries[key]});
			}
			// Defaults are added only when there is nothing to edit. A non-empty dictionary never
			// gets default rows.
			if (this.entries.Count == 0) {
				List<string> defaults;
				defaults = new List<string>();
				defaults.Add(Module.fy<string>(752521328u));
				defaults.Add(Module.fx<string>(3599453047u));
				defaults.Add(Module.fy<string>(4281389030u));
				List<string> items = defaults;
				for (int idx = 0; idx < items.Count; idx++) {
					GridDialog.SetRowCount(this.grid, GridDialog.GetRowCount(this.grid) + 1);
					// The key of each default row is built from its zero-based position, formatted
					// with the second string.
					string def = string.Format(Module.fv<string>(172571567u), idx.ToString(Module.fy<string>(1969267742u)));
					string val = items[idx];
					if (this.mode == 8) {
						int sno = 0;
						// The matches come from the value as it was before the loop, so
						// reassigning val does not change which matches are visited.
						System.Collections.IEnumerator enumerator = System.Text.RegularExpressions.Regex.Matches(val, Module.fw<string>(459421199u)).GetEnumerator();
						try {
							while (enumerator.MoveNext()) {
								Match mch = (Match)enumerator.Current;
								sno++;
								// Replace changes every occurrence of the matched text, not just
								// this one. For example, if the same text matches twice, the first
								// pass puts number 1 at both places. The second pass then finds
								// nothing to replace, but sno still rises to 2, so the next
								// distinct match gets 3.
								val = val.Replace(mch.Value, Module.fz<string>(3499247063u) + sno + Module.fx<string>(3204312824u));
							}
						}
						finally { IDisposable disposable = enumerator as IDisposable; if (disposable != null) disposable.Dispose(); }
					}
					// This writes to row idx and not to RowCount - 1. The two agree only while the
					// grid holds no rows other than these defaults.
					this.grid.SetRow(idx, new object[] {def, val});
				}
			}
		}
		catch (Exception ex) {
			MessageHelper.OpenErrorDialog(this, 0 - 1, ex.Message, GridDialog.GetControlText(this));
		}
	}
	/// <summary>
	/// Only the dialog result is set; the dictionary is not touched.
	/// </summary>
	private void CancelClick(object sender, EventArgs e) {
		GridDialog.SetDialogResult(this, System.Windows.Forms.DialogResult.Cancel);
		GridDialog.CloseForm(this);
	}
	/// <summary>
	/// Walks every row and reads column index 1 of MyGrid as the key. Null, empty and
	/// whitespace-only keys are skipped, and matching is exact. At the first repeated key it shows
	/// an error, puts the current cell on cell 0 of that row and returns false, so only the first
	/// duplicate is reported.
	/// </summary>
	private bool ValidateKeys() {
		List<string> keys;
		keys = new List<string>();
		for (int i = 0; i < GridDialog.GetRowCount(this.grid); i++) {
			string key = this.grid.GetText(i, 1);
			if (GridDialog.IsBlank(key) == true)
				continue;
			if (keys.Contains(key) == false)
				keys.Add(key);
			else {
				MessageHelper.OpenErrorDialog(this, 0 - 2147180133, LocalizationHelper.TranslateKey(Module.fz<string>(1762735358u), Module.fw<string>(444913172u)), GridDialog.GetControlText(this));
				GridDialog.SetCurrentCell(this.grid, GridDialog.GetCellAt(GridDialog.GetCells(GridDialog.GetRowAt(GridDialog.GetRows(this.grid), i)), 0));
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Validation must come before Clear. Otherwise a duplicate key would throw inside Add after
	/// the caller's dictionary had already been emptied. Rows with a blank key are dropped, so a
	/// row added and never filled in does not end up in the result.
	/// </summary>
	private void SaveEntries(object sender, EventArgs e) {
		if (this.ValidateKeys() == false)
			return;
		this.entries.Clear();
		for (int i = 0; i < GridDialog.GetRowCount(this.grid); i++) {
			string key = this.grid.GetText(i, 1);
			if (GridDialog.IsBlank(key) == true)
				continue;
			// Column index 2 of MyGrid holds the value. Because ValidateKeys returned true, every
			// key that reaches this point differs from the ones before it.
			this.entries.Add(key, this.grid.GetText(i, 2));
		}
		GridDialog.SetDialogResult(this, System.Windows.Forms.DialogResult.OK);
		GridDialog.CloseForm(this);
	}
	/// <summary>
	/// Adds one empty row at the end. A row left empty is ignored by both validation and saving.
	/// </summary>
	private void AddRow(object sender, EventArgs e) {
		MyGrid target = this.grid;
		GridDialog.SetRowCount(target, GridDialog.GetRowCount(target) + 1);
	}
	/// <summary>
	/// When there is no current cell, CurrentRow is null and the click does nothing.
	/// </summary>
	private void DeleteRow(object sender, EventArgs e) {
		if (GridDialog.GetCurrentRow(this.grid) == null)
			return;
		GridDialog.RemoveRow(GridDialog.GetRows(this.grid), GridDialog.GetCurrentRow(this.grid));
	}
	protected override void Dispose(bool disposing) {
		if (disposing && (this.components != null))
			this.components.Dispose();
		base.Dispose(disposing);
	}
	/// <summary>
	/// Layout is suspended and the grid is in BeginInit from the start of this method until the
	/// final EndGridInit and ResumeControlLayout(false) calls, so the property changes in between
	/// are applied as one batch. Both save-style buttons are wired to SaveEntries, and the Load
	/// handler is attached here.
	/// </summary>
	private void InitializeComponent() {
		DataGridViewCellStyle dataGridViewCellStyle1;
		dataGridViewCellStyle1 = GridDialog.CreateCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle2;
		dataGridViewCellStyle2 = GridDialog.CreateCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle3;
		dataGridViewCellStyle3 = GridDialog.CreateCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle4;
		dataGridViewCellStyle4 = GridDialog.CreateCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle5;
		dataGridViewCellStyle5 = GridDialog.CreateCellStyle();
		this.btn_save = GridDialog.CreateButton();
		this.btn_cancel = GridDialog.CreateButton();
		this.grid = GridDialog.CreateGrid();
		this.btn_add = GridDialog.CreateButton();
		this.button4 = GridDialog.CreateButton();
		this.btn_theme = GridDialog.CreateButton();
		GridDialog.BeginGridInit(this.grid);
		GridDialog.SuspendControlLayout(this);
		GridDialog.SetAnchor(this.btn_save, AnchorStyles.Bottom | AnchorStyles.Right);
		GridDialog.SetHighlight(this.btn_save, true);
		GridDialog.SetLocation(this.btn_save, new System.Drawing.Point(402, 274));
		GridDialog.SetName(this.btn_save, Module.fz<string>(617628154u));
		GridDialog.SetSize(this.btn_save, new System.Drawing.Size(75, 23));
		GridDialog.SetTabIndex(this.btn_save, 7);
		GridDialog.SetTag(this.btn_save, Module.fz<string>(1074815055u));
		GridDialog.SetText(this.btn_save, Module.fx<string>(407365919u));
		GridDialog.SetUseSelectable(this.btn_save, true);
		GridDialog.AddClickHandler(this.btn_save, new System.EventHandler(this.SaveEntries));
		GridDialog.SetAnchor(this.btn_cancel, AnchorStyles.Bottom | AnchorStyles.Right);
		GridDialog.SetLocation(this.btn_cancel, new System.Drawing.Point(483, 274));
		GridDialog.SetName(this.btn_cancel, Module.fy<string>(1930064824u));
		GridDialog.SetSize(this.btn_cancel, new System.Drawing.Size(75, 23));
		GridDialog.SetTabIndex(this.btn_cancel, 8);
		GridDialog.SetTag(this.btn_cancel, Module.fy<string>(2020194188u));
		GridDialog.SetText(this.btn_cancel, Module.fw<string>(725296117u));
		GridDialog.SetUseSelectable(this.btn_cancel, true);
		GridDialog.AddClickHandler(this.btn_cancel, new System.EventHandler(this.CancelClick));
		GridDialog.SetAllowUserToAddRows(this.grid, false);
		GridDialog.SetAllowUserToDeleteRows(this.grid, false);
		GridDialog.SetBackColor(dataGridViewCellStyle1, Color.FromArgb(247, 247, 248));
		GridDialog.SetAlternatingRowsStyle(this.grid, dataGridViewCellStyle1);
		GridDialog.SetAnchor(this.grid, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		GridDialog.SetAutoSort(this.grid, true);
		GridDialog.SetBackgroundColor(this.grid, GridDialog.GetWindowColor());
		GridDialog.SetBorderStyle(this.grid, BorderStyle.Fixed3D);
		GridDialog.SetCanPaste2Popup(this.grid, false);
		GridDialog.SetChkMultiSelect(this.grid, false);
		GridDialog.SetClickCellToChecked(this.grid, true);
		GridDialog.SetClipboardCopyMode(this.grid, DataGridViewClipboardCopyMode.EnableWithoutHeaderText);
		GridDialog.SetAlignment(dataGridViewCellStyle2, DataGridViewContentAlignment.MiddleCenter);
		GridDialog.SetBackColor(dataGridViewCellStyle2, Color.FromArgb(239, 239, 240));
		GridDialog.SetFont(dataGridViewCellStyle2, GridDialog.CreateFont(Module.fx<string>(2109465583u), 12F, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		GridDialog.SetForeColor(dataGridViewCellStyle2, GridDialog.GetTextColor());
		GridDialog.SetSelectionBackColor(dataGridViewCellStyle2, GridDialog.GetHighlightColor());
		GridDialog.SetSelectionForeColor(dataGridViewCellStyle2, GridDialog.GetHighlightTextColor());
		GridDialog.SetColumnHeadersStyle(this.grid, dataGridViewCellStyle2);
		GridDialog.SetColumnHeadersHeightSizeMode(this.grid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
		GridDialog.SetCtrlShiftSelectMode(this.grid, false);
		GridDialog.SetAlignment(dataGridViewCellStyle3, DataGridViewContentAlignment.MiddleLeft);
		GridDialog.SetBackColor(dataGridViewCellStyle3, GridDialog.GetWindowColor());
		GridDialog.SetFont(dataGridViewCellStyle3, GridDialog.CreateFont(Module.fw<string>(2611930931u), 12F, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		GridDialog.SetForeColor(dataGridViewCellStyle3, GridDialog.GetControlTextColor());
		GridDialog.SetSelectionBackColor(dataGridViewCellStyle3, Color.FromArgb(204, 232, 255));
		GridDialog.SetSelectionForeColor(dataGridViewCellStyle3, GridDialog.GetTextColor());
		GridDialog.SetWrapMode(dataGridViewCellStyle3, DataGridViewTriState.False);
		GridDialog.SetDefaultCellStyle(this.grid, dataGridViewCellStyle3);
		GridDialog.SetEditMode(this.grid, DataGridViewEditMode.EditOnEnter);
		GridDialog.SetGridColor(this.grid, GridDialog.GetControlColor());
		GridDialog.SetImageValue(this.grid, null);
		GridDialog.SetLocation(this.grid, new System.Drawing.Point(18, 46));
		GridDialog.SetMultiSelectChecked(this.grid, false);
		GridDialog.SetName(this.grid, Module.fx<string>(148137474u));
		GridDialog.SetBackColor(dataGridViewCellStyle4, Color.FromArgb(239, 239, 240));
		GridDialog.SetFont(dataGridViewCellStyle4, GridDialog.CreateFont(Module.fv<string>(3818251172u), 12F, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		GridDialog.SetForeColor(dataGridViewCellStyle4, GridDialog.GetTextColor());
		GridDialog.SetSelectionBackColor(dataGridViewCellStyle4, GridDialog.GetHighlightColor());
		GridDialog.SetSelectionForeColor(dataGridViewCellStyle4, GridDialog.GetHighlightTextColor());
		GridDialog.SetRowHeadersStyle(this.grid, dataGridViewCellStyle4);
		GridDialog.SetRowHeadersVisible(this.grid, false);
		GridDialog.SetRowHeadersWidth(this.grid, 30);
		GridDialog.SetBackColor(dataGridViewCellStyle5, GridDialog.GetWindowColor());
		GridDialog.SetRowsDefaultCellStyle(this.grid, dataGridViewCellStyle5);
		GridDialog.SetRowHeight(GridDialog.GetRowTemplate(this.grid), 23);
		GridDialog.SetResizable(GridDialog.GetRowTemplate(this.grid), DataGridViewTriState.True);
		GridDialog.SetSelectionMode(this.grid, DataGridViewSelectionMode.FullRowSelect);
		GridDialog.SetSize(this.grid, new System.Drawing.Size(459, 212));
		GridDialog.SetTabIndex(this.grid, 9);
		GridDialog.SetValue(this.grid, null);
		GridDialog.SetValueIsIcon(this.grid, false);
		GridDialog.SetAnchor(this.btn_add, AnchorStyles.Bottom | AnchorStyles.Right);
		GridDialog.SetLocation(this.btn_add, new System.Drawing.Point(483, 46));
		GridDialog.SetName(this.btn_add, Module.fz<string>(198135618u));
		GridDialog.SetSize(this.btn_add, new System.Drawing.Size(75, 23));
		GridDialog.SetTabIndex(this.btn_add, 7);
		GridDialog.SetTag(this.btn_add, Module.fy<string>(1496088581u));
		GridDialog.SetText(this.btn_add, Module.fv<string>(1557709766u));
		GridDialog.SetUseSelectable(this.btn_add, true);
		GridDialog.AddClickHandler(this.btn_add, new System.EventHandler(this.AddRow));
		GridDialog.SetAnchor(this.button4, AnchorStyles.Bottom | AnchorStyles.Right);
		GridDialog.SetLocation(this.button4, new System.Drawing.Point(483, 75));
		GridDialog.SetName(this.button4, Module.fx<string>(695998481u));
		GridDialog.SetSize(this.button4, new System.Drawing.Size(75, 23));
		GridDialog.SetTabIndex(this.button4, 7);
		GridDialog.SetTag(this.button4, Module.fw<string>(4072511226u));
		GridDialog.SetText(this.button4, Module.fx<string>(1222939859u));
		GridDialog.SetUseSelectable(this.button4, true);
		GridDialog.AddClickHandler(this.button4, new System.EventHandler(this.DeleteRow));
		GridDialog.SetAnchor(this.btn_theme, AnchorStyles.Bottom | AnchorStyles.Right);
		GridDialog.SetHighlight(this.btn_theme, true);
		GridDialog.SetLocation(this.btn_theme, new System.Drawing.Point(564, -153));
		GridDialog.SetName(this.btn_theme, Module.fz<string>(2121022126u));
		GridDialog.SetSize(this.btn_theme, new System.Drawing.Size(75, 23));
		GridDialog.SetTabIndex(this.btn_theme, 7);
		GridDialog.SetTag(this.btn_theme, Module.fx<string>(298525530u));
		GridDialog.SetText(this.btn_theme, Module.fx<string>(407365919u));
		GridDialog.SetUseSelectable(this.btn_theme, true);
		GridDialog.AddClickHandler(this.btn_theme, new System.EventHandler(this.SaveEntries));
		GridDialog.SetAutoScaleDimensions(this, new System.Drawing.SizeF(6F, 12F));
		GridDialog.SetAutoScaleMode(this, AutoScaleMode.Font);
		GridDialog.SetClientSize(this, new System.Drawing.Size(575, 309));
		GridDialog.AddControl(GridDialog.GetControls(this), this.grid);
		GridDialog.AddControl(GridDialog.GetControls(this), this.btn_cancel);
		GridDialog.AddControl(GridDialog.GetControls(this), this.btn_theme);
		GridDialog.AddControl(GridDialog.GetControls(this), this.button4);
		GridDialog.AddControl(GridDialog.GetControls(this), this.btn_add);
		GridDialog.AddControl(GridDialog.GetControls(this), this.btn_save);
		GridDialog.SetFormName(this, Module.fv<string>(2910643496u));
		GridDialog.SetFormTag(this, Module.fx<string>(2729604708u));
		GridDialog.SetText(this, Module.fx<string>(4168233683u));
		GridDialog.AddLoadHandler(this, new System.EventHandler(this.GridDialog_Load));
		GridDialog.EndGridInit(this.grid);
		GridDialog.ResumeControlLayout(this, false);
	}
	static void SetStartPosition(Form f, FormStartPosition p) {
		f.StartPosition = p;
	}
	static DialogResult ShowFormDialog(Form f, IWin32Window owner) {
		return f.ShowDialog(owner);
	}
	static void ClearColumns(MyGrid g) {
		g.ClearCols();
	}
	/// <summary>
	/// Passes all fifteen arguments straight to MyGrid.AddCol and returns that method's result.
	/// </summary>
	static int AddColumn(MyGrid g, string headerText, int width, MyGrid.CESEnum_GridColEditStyle editStyle, MyGrid.CESEnum_GridColDataType valueKind, DataGridViewContentAlignment alignment, int colResizeMod, DataGridViewColumnSortMode sortMode, bool readOnly, bool visiable, bool imeMode, string defValue, DataGridViewImageCellLayout imageCellLayout, bool selfEnter, int userColID) {
		return g.AddCol(headerText, width, editStyle, valueKind, alignment, colResizeMod, sortMode, readOnly, visiable, imeMode, defValue, imageCellLayout, selfEnter, userColID);
	}
	static int GetRowCount(DataGridView d) {
		return d.RowCount;
	}
	/// <summary>
	/// On a DataGridView, raising RowCount appends blank rows and lowering it removes rows from the
	/// end.
	/// </summary>
	static void SetRowCount(DataGridView d, int value) {
		d.RowCount = value;
	}
	static void SetRowValues(MyGrid g, int row, object[] values) {
		g.SetRow(row, values);
	}
	static string FormatText(string format, object arg) {
		return string.Format(format, arg);
	}
	static MatchCollection FindMatches(string input, string pattern) {
		return Regex.Matches(input, pattern);
	}
	static System.Collections.IEnumerator GetMatchEnumerator(MatchCollection m) {
		return m.GetEnumerator();
	}
	static object GetCurrentItem(System.Collections.IEnumerator e) {
		return e.Current;
	}
	static string GetCaptureValue(Capture c) {
		return c.Value;
	}
	static string ConcatText(object a, object b, object c) {
		return string.Concat(a, b, c);
	}
	static string ReplaceText(string s, string oldValue, string newValue) {
		return s.Replace(oldValue, newValue);
	}
	static bool MoveNextItem(System.Collections.IEnumerator e) {
		return e.MoveNext();
	}
	static void DisposeItem(IDisposable d) {
		d.Dispose();
	}
	static string GetExceptionMessage(Exception ex) {
		return ex.Message;
	}
	static string GetControlText(Control c) {
		return c.Text;
	}
	static void SetDialogResult(Form f, DialogResult value) {
		f.DialogResult = value;
	}
	static void CloseForm(Form f) {
		f.Close();
	}
	static string GetCellText(MyGrid g, int row, int col) {
		return g.GetText(row, col);
	}
	/// <summary>
	/// Returns true for null, for an empty string and for a string made only of white space.
	/// </summary>
	static bool IsBlank(string value) {
		return string.IsNullOrWhiteSpace(value);
	}
	static System.Windows.Forms.DataGridViewRowCollection GetRows(DataGridView d) {
		return d.Rows;
	}
	/// <summary>
	/// The collection indexer throws ArgumentOutOfRangeException when the index is outside the row
	/// range.
	/// </summary>
	static DataGridViewRow GetRowAt(DataGridViewRowCollection r, int index) {
		return r[index];
	}
	static DataGridViewCellCollection GetCells(DataGridViewRow r) {
		return r.Cells;
	}
	static DataGridViewCell GetCellAt(DataGridViewCellCollection c, int index) {
		return c[index];
	}
	static void SetCurrentCell(DataGridView d, DataGridViewCell c) {
		d.CurrentCell = c;
	}
	/// <summary>
	/// Returns null when the grid has no current cell, which DeleteRow checks before removing
	/// anything.
	/// </summary>
	static DataGridViewRow GetCurrentRow(DataGridView d) {
		return d.CurrentRow;
	}
	static void RemoveRow(DataGridViewRowCollection r, DataGridViewRow m) {
		r.Remove(m);
	}
	static DataGridViewCellStyle CreateCellStyle() {
		return new System.Windows.Forms.DataGridViewCellStyle();
	}
	static MetroFramework.Controls.MetroButton CreateButton() {
		return new MetroFramework.Controls.MetroButton();
	}
	static Ocx11.MyGrid CreateGrid() {
		return new Ocx11.MyGrid();
	}
	static void BeginGridInit(System.ComponentModel.ISupportInitialize i) {
		i.BeginInit();
	}
	static void SuspendControlLayout(Control c) {
		c.SuspendLayout();
	}
	static void SetAnchor(Control c, AnchorStyles value) {
		c.Anchor = value;
	}
	static void SetHighlight(MetroFramework.Controls.MetroButton mb, bool value) {
		mb.Highlight = value;
	}
	static void SetLocation(Control c, System.Drawing.Point value) {
		c.Location = value;
	}
	static void SetName(Control c, string value) {
		c.Name = value;
	}
	static void SetSize(Control c, System.Drawing.Size value) {
		c.Size = value;
	}
	static void SetTabIndex(Control c, int value) {
		c.TabIndex = value;
	}
	static void SetTag(Control c, object value) {
		c.Tag = value;
	}
	static void SetText(Control c, string value) {
		c.Text = value;
	}
	static void SetUseSelectable(MetroFramework.Controls.MetroButton mb, bool value) {
		mb.UseSelectable = value;
	}
	static void AddClickHandler(Control c, EventHandler value) {
		c.Click += value;
	}
	static void SetAllowUserToAddRows(DataGridView g, bool value) {
		g.AllowUserToAddRows = value;
	}
	static void SetAllowUserToDeleteRows(DataGridView g, bool value) {
		g.AllowUserToDeleteRows = value;
	}
	static void SetBackColor(DataGridViewCellStyle s, System.Drawing.Color value) {
		s.BackColor = value;
	}
	static void SetAlternatingRowsStyle(DataGridView g, DataGridViewCellStyle value) {
		g.AlternatingRowsDefaultCellStyle = value;
	}
	static void SetAutoSort(MyGrid g, bool value) {
		g.AutoSort = value;
	}
	static System.Drawing.Color GetWindowColor() {
		return System.Drawing.SystemColors.Window;
	}
	static void SetBackgroundColor(DataGridView g, System.Drawing.Color value) {
		g.BackgroundColor = value;
	}
	static void SetBorderStyle(DataGridView g, BorderStyle value) {
		g.BorderStyle = value;
	}
	static void SetCanPaste2Popup(MyGrid g, bool value) {
		g.CanPaste2Popup = value;
	}
	static void SetChkMultiSelect(MyGrid g, bool value) {
		g.ChkMultiSelect = value;
	}
	static void SetClickCellToChecked(MyGrid g, bool value) {
		g.ClickCellToChecked = value;
	}
	static void SetClipboardCopyMode(DataGridView g, DataGridViewClipboardCopyMode value) {
		g.ClipboardCopyMode = value;
	}
	static void SetAlignment(DataGridViewCellStyle s, DataGridViewContentAlignment value) {
		s.Alignment = value;
	}
	static System.Drawing.Font CreateFont(string family, float emSize, FontStyle style, GraphicsUnit unit, byte gdiCharSet) {
		return new System.Drawing.Font(family, emSize, style, unit, gdiCharSet);
	}
	static void SetFont(DataGridViewCellStyle s, System.Drawing.Font value) {
		s.Font = value;
	}
	static System.Drawing.Color GetTextColor() {
		return System.Drawing.SystemColors.WindowText;
	}
	static void SetForeColor(DataGridViewCellStyle s, System.Drawing.Color value) {
		s.ForeColor = value;
	}
	static System.Drawing.Color GetHighlightColor() {
		return System.Drawing.SystemColors.Highlight;
	}
	static void SetSelectionBackColor(DataGridViewCellStyle s, System.Drawing.Color value) {
		s.SelectionBackColor = value;
	}
	static System.Drawing.Color GetHighlightTextColor() {
		return System.Drawing.SystemColors.HighlightText;
	}
	static void SetSelectionForeColor(DataGridViewCellStyle s, System.Drawing.Color value) {
		s.SelectionForeColor = value;
	}
	static void SetColumnHeadersStyle(DataGridView g, DataGridViewCellStyle value) {
		g.ColumnHeadersDefaultCellStyle = value;
	}
	static void SetColumnHeadersHeightSizeMode(DataGridView g, DataGridViewColumnHeadersHeightSizeMode value) {
		g.ColumnHeadersHeightSizeMode = value;
	}
	static void SetCtrlShiftSelectMode(MyGrid g, bool value) {
		g.CtrlShiftSelectMode = value;
	}
	static System.Drawing.Color GetControlTextColor() {
		return System.Drawing.SystemColors.ControlText;
	}
	static void SetWrapMode(DataGridViewCellStyle s, DataGridViewTriState value) {
		s.WrapMode = value;
	}
	static void SetDefaultCellStyle(DataGridView g, DataGridViewCellStyle value) {
		g.DefaultCellStyle = value;
	}
	static void SetEditMode(DataGridView g, DataGridViewEditMode value) {
		g.EditMode = value;
	}
	static System.Drawing.Color GetControlColor() {
		return System.Drawing.SystemColors.Control;
	}
	static void SetGridColor(DataGridView g, System.Drawing.Color value) {
		g.GridColor = value;
	}
	static void SetImageValue(MyGrid g, object value) {
		g.ImageValue = value;
	}
	static void SetMultiSelectChecked(MyGrid g, bool value) {
		g.MultiSelectChecked = value;
	}
	static void SetRowHeadersStyle(DataGridView g, DataGridViewCellStyle value) {
		g.RowHeadersDefaultCellStyle = value;
	}
	static void SetRowHeadersVisible(DataGridView g, bool value) {
		g.RowHeadersVisible = value;
	}
	static void SetRowHeadersWidth(DataGridView g, int value) {
		g.RowHeadersWidth = value;
	}
	static void SetRowsDefaultCellStyle(DataGridView g, DataGridViewCellStyle value) {
		g.RowsDefaultCellStyle = value;
	}
	/// <summary>
	/// RowTemplate settings, such as the 23-pixel height set during layout, apply to rows created
	/// after they are set.
	/// </summary>
	static DataGridViewRow GetRowTemplate(DataGridView d) {
		return d.RowTemplate;
	}
	static void SetRowHeight(DataGridViewRow r, int value) {
		r.Height = value;
	}
	static void SetResizable(DataGridViewBand b, DataGridViewTriState value) {
		b.Resizable = value;
	}
	static void SetSelectionMode(DataGridView g, DataGridViewSelectionMode value) {
		g.SelectionMode = value;
	}
	static void SetValue(MyGrid g, object value) {
		g.Value = value;
	}
	static void SetValueIsIcon(MyGrid g, bool value) {
		g.ValueIsIcon = value;
	}
	static void SetAutoScaleDimensions(System.Windows.Forms.ContainerControl c, System.Drawing.SizeF value) {
		c.AutoScaleDimensions = value;
	}
	static void SetAutoScaleMode(System.Windows.Forms.ContainerControl c, AutoScaleMode value) {
		c.AutoScaleMode = value;
	}
	static void SetClientSize(Form f, System.Drawing.Size value) {
		f.ClientSize = value;
	}
	static System.Windows.Forms.Control.ControlCollection GetControls(Control c) {
		return c.Controls;
	}
	static void AddControl(System.Windows.Forms.Control.ControlCollection c, Control value) {
		c.Add(value);
	}
	static void SetFormName(Control c, string value) {
		c.Name = value;
	}
	static void SetFormTag(Control c, object value) {
		c.Tag = value;
	}
	static void AddLoadHandler(Form f, EventHandler value) {
		f.Load += value;
	}
	static void EndGridInit(System.ComponentModel.ISupportInitialize i) {
		i.EndInit();
	}
	/// <summary>
	/// Passing false resumes layout without forcing an immediate layout of pending changes.
	/// </summary>
	static void ResumeControlLayout(Control c, bool value) {
		c.ResumeLayout(value);
	}
}
