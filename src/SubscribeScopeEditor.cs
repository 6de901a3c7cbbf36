/*
 * Edits, in a modal dialog, the subscribe scopes each sub-server of an ESSyncSetting has, each
 * scope holding an RtId, an RtName, a filter and a direction. EditSubscribeScopes stores the
 * sub-server id and the setting, then shows the form. Its Load handler builds the grid columns,
 * fills the sub-server combo and copies that sub-server's scope list into the grid. Add, Delete
 * and the filter popup change only grid rows. SaveScopes rebuilds syncSetting.Scopes[subServerId]
 * from those rows, both on OK and before the combo switches to another sub-server. A null scope
 * list is shown as a ticked "subscribe all" check box, and most of the class is one-line static
 * wrappers over WinForms, Metro and grid members.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ocx11;
using ClESNfs;
using CLDBCommon;

/// <summary>
/// The grid holds one sub-server's scopes at a time; the scopes of the other sub-servers live only
/// in syncSetting.Scopes.
/// </summary>
internal class SubscribeScopeEditor : BaseForm
{
	/// <summary>
	/// The setting being edited. SaveScopes writes into its Scopes collection directly, so scopes
	/// saved on a combo switch remain there whichever button later closes the dialog.
	/// </summary>
	private ESSyncSetting syncSetting;

	/// <summary>
	/// Id of the sub-server whose scopes the grid shows, and the key SaveScopes and LoadScopes use
	/// into syncSetting.Scopes.
	/// </summary>
	private int subServerId;

	/// <summary>
	/// True only while the Load handler fills the controls, so SubServerCombo_SelectedIndexChanged
	/// does not save the still-empty grid over the stored scopes and null them.
	/// </summary>
	private bool isLoading;

	/// <summary>
	/// Runs after EditSubscribeScopes has set subServerId and syncSetting, since everything below
	/// reads both.
	/// </summary>
	private void SubscribeScopeEditor_Load(object sender, EventArgs e)
	{
		isLoading = true;
		// InitGrid must run before LoadSubServers, because LoadScopes fills rows of the columns
		// built there.
		InitGrid();
		LoadSubServers();
		isLoading = false;
	}

	/// <summary>
	/// Builds eight columns: three visible ones (160, 220 and 100 pixels wide) that LoadScopes
	/// fills with name, filter description and direction, and five of width 0 that carry SsId,
	/// sub-server id, sync id, RtId and filter spec. Cell reads elsewhere use the numbers in
	/// ScopeField, where RtName is 1 and FilterSpec is 8.
	/// </summary>
	private void InitGrid()
	{
		// InitializeComponent sets this to false, but Load runs later, so true is the value in
		// effect.
		SetMultiSelect(scopeGrid, true);
		ClearColumns(scopeGrid);
		AddColumn(scopeGrid, ResourceText.ComposeText(Module.GetLabel<string>(700754755u), Module.GetHint<string>(4033345556u)), 160, (MyGrid.CESEnum_GridColEditStyle)0, (MyGrid.CESEnum_GridColDataType)0, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddColumn(scopeGrid, ResourceText.ComposeText(Module.GetHint<string>(869606286u), Module.GetMessage<string>(2728241822u)), 220, (MyGrid.CESEnum_GridColEditStyle)4, (MyGrid.CESEnum_GridColDataType)0, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddColumn(scopeGrid, ResourceText.ComposeText(Module.GetLabel<string>(2653759325u), Module.GetText<string>(3091995669u)), 100, (MyGrid.CESEnum_GridColEditStyle)3, (MyGrid.CESEnum_GridColDataType)0, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddColumn(scopeGrid, Module.GetLabel<string>(2694006896u), 0, (MyGrid.CESEnum_GridColEditStyle)0, (MyGrid.CESEnum_GridColDataType)0, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddColumn(scopeGrid, Module.GetLabel<string>(1133245998u), 0, (MyGrid.CESEnum_GridColEditStyle)0, (MyGrid.CESEnum_GridColDataType)0, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddColumn(scopeGrid, Module.GetHint<string>(2522120908u), 0, (MyGrid.CESEnum_GridColEditStyle)0, (MyGrid.CESEnum_GridColDataType)0, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddColumn(scopeGrid, Module.GetHint<string>(4122422457u), 0, (MyGrid.CESEnum_GridColEditStyle)0, (MyGrid.CESEnum_GridColDataType)0, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddColumn(scopeGrid, Module.GetLabel<string>(4215341602u), 0, (MyGrid.CESEnum_GridColEditStyle)0, (MyGrid.CESEnum_GridColDataType)0, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		// Choices for column 3 (ScopeField.Direction), with the values 0, 1 and 2; SaveScopes
		// parses that column's text as an integer and casts it to CESEnum_SyncDirection.
		ArrayList directions = NewArrayList();
		AddToList(directions, NewComboItem(ResourceText.ComposeText(Module.GetLabel<string>(2263979790u), Module.GetHint<string>(1547110034u)), (object)0));
		AddToList(directions, NewComboItem(ResourceText.ComposeText(Module.GetHint<string>(2490092117u), Module.GetMessage<string>(3139064752u)), (object)1));
		AddToList(directions, NewComboItem(ResourceText.ComposeText(Module.GetLabel<string>(1092177048u), Module.GetMessage<string>(2541943474u)), (object)2));
		SetGridDropDown(scopeGrid, 3, ref directions);
	}

	/// <summary>
	/// Adds one combo entry per sub-server, with its id as item data, and shows the name of the
	/// entry matching subServerId; if none matches, the combo text is left unset. The check box is
	/// ticked when this sub-server's scope list is null, the form SaveScopes uses for "subscribe
	/// all".
	/// </summary>
	private void LoadSubServers()
	{
		foreach (ESSyncSubServer subServer in (List<ESSyncSubServer>)syncSetting.SubServers)
		{
			AddComboItem(subServerCombo, (object)GetSubServerId(subServer), GetSubServerName(subServer), true);
			if (GetSubServerId(subServer) == subServerId)
			{
				SetComboText(subServerCombo, GetSubServerName(subServer));
			}
		}
		SetCheckedState(subscribeAllCheckBox, (object)syncSetting.Scopes[subServerId] == null);
		LoadScopes();
	}

	/// <summary>
	/// Replaces the grid rows with the scopes stored for subServerId. Clearing to zero rows first
	/// means a null list leaves an empty grid rather than the previous sub-server's rows. With
	/// three scopes, the row count becomes 3 and rows 0 to 2 are filled in list order.
	/// </summary>
	private void LoadScopes()
	{
		SetRowCount(scopeGrid, 0);
		ESSubscribeScopes scopes = syncSetting.Scopes[subServerId];
		if ((object)scopes == null)
		{
			return;
		}
		int row = 0;
		SetRowCount(scopeGrid, ((List<ESSubscribeScope>)scopes).Count);
		foreach (ESSubscribeScope scope in (List<ESSubscribeScope>)scopes)
		{
			MyGrid grid = scopeGrid;
			int rowIndex = row;
			// Array index is the ScopeField number minus 1 (RtName at 0, FilterSpec at 7).
			// Direction is stored as its int value, matching the drop-down values.
			object[] values = new object[8];
			values[0] = GetRtName(scope);
			values[1] = GetFilterDesc(scope);
			values[2] = (int)GetDirection(scope);
			values[3] = GetSsId(scope);
			values[4] = GetScopeSubServerId(scope);
			values[5] = GetSyncId(scope);
			values[6] = GetRtId(scope);
			values[7] = GetFilterSpec(scope);
			SetRow(grid, rowIndex, values);
			row++;
		}
	}

	/// <summary>
	/// Lets the user pick RtIds in ScopeDialog, then makes the grid match the picked set. Rows
	/// whose RtId was dropped are removed and rows for newly picked ids are appended; kept rows
	/// keep their filter and direction.
	/// </summary>
	private void AddButton_Click(object sender, EventArgs e)
	{
		string rtIds = "";
		string rtNames = "";
		int row;
		// Joins the current RtIds (column 7) and names (column 1) into separator-joined lists to
		// hand to the dialog.
		for (row = 0; row < GetRowCount(scopeGrid); row++)
		{
			AppendItemToList(GetCellText(scopeGrid, row, 7), ref rtIds, Module.GetMessage<string>(1567829020u), false);
			AppendItemToList(GetCellText(scopeGrid, row, 1), ref rtNames, Module.GetMessage<string>(1567829020u), false);
		}
		// Copy taken before the dialog, since rtIds is passed by ref and may be replaced; it tells
		// which returned ids are new.
		string oldRtIds = rtIds;
		ScopeDialog dialog = new ScopeDialog();
		if (dialog.mpl(this, ref rtIds, ref rtNames, GetDbName(syncSetting)) == DialogResult.OK)
		{
			int index;
			// Walks backwards so removing a row does not shift the rows still to be checked.
			for (index = GetRowCount(scopeGrid) - 1; index >= 0; index--)
			{
				// The returned list is split on commas and each element compared whole, so an RtId
				// left out in the dialog loses its row.
				if (!ListContainsItem(rtIds, ",", GetCellText(scopeGrid, index, 7)))
				{
					RemoveRow(GetRows(scopeGrid), index);
				}
			}
			string idText = rtIds;
			string[] ids;
			string[] names;
			int i;
			char[] idSeparators = new char[1];
			idSeparators[0] = ',';
			// ids and names are paired by position, so names must have at least as many entries as
			// ids.
			ids = SplitText(idText, idSeparators);
			string nameText = rtNames;
			char[] nameSeparators = new char[1];
			nameSeparators[0] = ',';
			names = SplitText(nameText, nameSeparators);
			for (i = 0; i < ids.Length; i++)
			{
				// Only ids absent from the old list get a row; an id kept from before keeps its
				// existing row.
				if (!ListContainsItem(oldRtIds, Module.GetMessage<string>(1567829020u), ids[i]))
				{
					SetRowCount(scopeGrid, GetRowCount(scopeGrid) + 1);
					MyGrid grid = scopeGrid;
					int newRow = GetRowCount(scopeGrid) - 1;
					// A new row gets an empty filter description, direction 0, SsId 0, this
					// sub-server and the setting's sync id. The array stops at RtId, so no
					// FilterSpec value is passed.
					object[] values = new object[7];
					values[0] = names[i];
					values[1] = "";
					values[2] = 0;
					values[3] = 0;
					values[4] = subServerId;
					values[5] = GetSyncIdOfSetting(syncSetting);
					values[6] = ids[i];
					SetRow(grid, newRow, values);
				}
			}
		}
	}

	/// <summary>
	/// Removes every checked row, walking backwards so the indices of rows not yet visited stay
	/// valid. When no row is checked, it shows an error instead.
	/// </summary>
	private void DeleteButton_Click(object sender, EventArgs e)
	{
		bool removed = false;
		for (int row = GetRowCount(scopeGrid) - 1; row >= 0; row--)
		{
			if (IsRowChecked(scopeGrid, row))
			{
				RemoveRow(GetRows(scopeGrid), row);
				removed = true;
			}
		}
		if (!removed)
		{
			ErrorReporter.ShowError(this, -2147151593, ResourceText.ComposeText(69911, ""), GetControlText(this));
		}
	}

	/// <summary>
	/// The dialog closes with OK only if SaveScopes finishes. Any exception from it, such as
	/// int.Parse rejecting the direction text, is shown and leaves the dialog open.
	/// </summary>
	private void OkButton_Click(object sender, EventArgs e)
	{
		try
		{
			SaveScopes();
			SetDialogResult(this, DialogResult.OK);
			CloseForm(this);
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, -1, GetExceptionMessage(ex), GetControlText(this));
		}
	}

	/// <summary>
	/// Rebuilds the scope list for subServerId from the grid. The entry is set to null first, so a
	/// ticked "subscribe all" box and an empty grid both store null, which LoadSubServers and the
	/// combo handler later show as a ticked box. Otherwise each row becomes a new ESSubscribeScope.
	/// </summary>
	private void SaveScopes()
	{
		syncSetting.Scopes[subServerId] = (ESSubscribeScopes)null;
		if (!IsChecked(subscribeAllCheckBox) && GetRowCount(scopeGrid) > 0)
		{
			ESSubscribeScope scope;
			int row = 0;
			for (; row < GetRowCount(scopeGrid); row++)
			{
				scope = CreateScope();
				SetScopeSubServerId(scope, subServerId);
				SetScopeSyncId(scope, GetSyncIdOfSetting(syncSetting));
				SetScopeRtId(scope, GetCellText(scopeGrid, row, 7));
				SetScopeRtName(scope, GetCellText(scopeGrid, row, 1));
				// Columns 8 and 2 are ScopeField.FilterSpec and ScopeField.FilterDesc.
				SetScopeFilterSpec(scope, GetCellText(scopeGrid, row, 8));
				SetScopeFilterDesc(scope, GetCellText(scopeGrid, row, 2));
				// Throws FormatException if the direction cell's text is not an integer;
				// OkButton_Click catches it, and the combo handler lets it propagate.
				SetScopeDirection(scope, (CESEnum_SyncDirection)int.Parse(GetCellText(scopeGrid, row, 3)));
				// The list object is created only when the first row is added, and each scope is
				// added under its RtId as key.
				if ((object)syncSetting.Scopes[subServerId] == null)
				{
					syncSetting.Scopes[subServerId] = CreateScopes();
				}
				((BOList<ESSubscribeScope>)syncSetting.Scopes[subServerId]).Add(GetRtId(scope), scope, 0);
			}
		}
	}

	/// <summary>
	/// Sets the sub-server to show first and the setting to edit, then shows the form modally. Both
	/// fields must be set before ShowDialog because the Load handler reads them. setting receives
	/// syncSetting on return whatever the result, so the caller tells OK from Cancel only by the
	/// returned value.
	/// </summary>
	public DialogResult EditSubscribeScopes(Form owner, int subServer, ref ESSyncSetting setting)
	{
		subServerId = subServer;
		syncSetting = setting;
		DialogResult result = ShowDialogWithOwner(this, owner);
		setting = syncSetting;
		return result;
	}

	/// <summary>
	/// Edits the filter of the row whose popup button was pressed. The current filter text (column
	/// 2, or empty when that cell is null) and the row's RtId (column 7) go to ExpDataDialog. On
	/// OK, the edited text replaces column 2, and column 8 is left as it was.
	/// </summary>
	private void ScopeGrid_Popup(object sender, BtnPopupEventArgs e)
	{
		string filter = GetCellValue(GetCell(GetCells(GetRow(GetRows(scopeGrid), GetRowIndex(e))), 2)) == null ? "" : ToText(GetCellValue(GetCell(GetCells(GetRow(GetRows(scopeGrid), GetRowIndex(e))), 2)));
		string rtId = ToText(GetCellValue(GetCell(GetCells(GetRow(GetRows(scopeGrid), GetRowIndex(e))), 7)));
		bool option = false;
		Enum_ExpDataType dataType = (Enum_ExpDataType)4;
		string extra = "";
		ExpDataDialog dialog = new ExpDataDialog();
		if (dialog.bqm(this, ref filter, ref option, ref dataType, ref extra, GetDbName(syncSetting), (Enum_esExpUseFor)8, (Enum_ExpDataType)4, rtId) == DialogResult.OK)
		{
			SetCellValue(GetCell(GetCells(GetRow(GetRows(scopeGrid), GetRowIndex(e))), 2), filter);
		}
	}

	/// <summary>
	/// Sets the cell named by row and column to an empty string.
	/// </summary>
	private void ScopeGrid_PopClear(int row, int column)
	{
		SetCellValue(GetCell(GetCells(GetRow(GetRows(scopeGrid), row)), column), "");
	}

	/// <summary>
	/// Ticking "subscribe all" disables the grid and both row buttons. The rows stay in the grid,
	/// but SaveScopes ignores them while the box is ticked.
	/// </summary>
	private void SubscribeAllCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		SetEnabled(scopeGrid, !IsChecked(subscribeAllCheckBox));
		SetEnabled(addButton, !IsChecked(subscribeAllCheckBox));
		SetEnabled(deleteButton, !IsChecked(subscribeAllCheckBox));
	}

	/// <summary>
	/// Saves the grid under the old subServerId before the id changes; reversing the steps would
	/// store the old grid under the new sub-server. The cast requires the selected item to be a
	/// CboItem whose Item is a boxed int.
	/// </summary>
	private void SubServerCombo_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (isLoading)
		{
			return;
		}
		SaveScopes();
		subServerId = (int)GetItemData((CboItem)GetSelectedItem(subServerCombo));
		SetCheckedState(subscribeAllCheckBox, (object)syncSetting.Scopes[subServerId] == null);
		LoadScopes();
	}

	/// <summary>
	/// Grid column number of each scope value as the cell reads use it; the arrays passed to SetRow
	/// start one lower, with RtName at index 0.
	/// </summary>
	private enum ScopeField : int
	{
		RtName = 1,
		FilterDesc = 2,
		Direction = 3,
		SsId = 4,
		SubServerId = 5,
		SyncId = 6,
		RtId = 7,
		FilterSpec = 8,
	}

	private IContainer components;

	private MetroFramework.Controls.MetroButton addButton;

	private MetroFramework.Controls.MetroButton deleteButton;

	private MyGrid scopeGrid;

	private MetroFramework.Controls.MetroButton okButton;

	private MetroFramework.Controls.MetroButton cancelButton;

	private MetroFramework.Controls.MetroLabel subServerLabel;

	private MyNoEditCbo subServerCombo;

	private MetroFramework.Controls.MetroCheckBox subscribeAllCheckBox;

	private MetroFramework.Controls.MetroLabel scopeLabel;

	/// <summary>
	/// Builds the controls only; grid columns and data are set up later by the Load handler.
	/// </summary>
	public SubscribeScopeEditor()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Closes without setting DialogResult, which makes ShowDialog return Cancel. Scopes that a
	/// combo switch already saved into syncSetting stay there.
	/// </summary>
	private void CancelButton_Click(object sender, EventArgs e)
	{
		CloseForm(this);
	}

	/// <summary>
	/// Disposes the designer components only when disposing is true and they exist, then lets the
	/// base form release the rest.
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
	/// Creates and lays out the grid, four buttons, two labels, the combo and the check box, and
	/// wires every event handler, Load included. BeginInit/EndInit on the grid and
	/// SuspendLayout/ResumeLayout on the form bracket the property settings so they apply as one
	/// batch; the final PerformLayout then applies the layout.
	/// </summary>
	private void InitializeComponent()
	{
		DataGridViewCellStyle alternatingStyle = CreateCellStyle();
		DataGridViewCellStyle headerStyle = CreateCellStyle();
		DataGridViewCellStyle defaultStyle = CreateCellStyle();
		DataGridViewCellStyle rowHeaderStyle = CreateCellStyle();
		DataGridViewCellStyle rowsStyle = CreateCellStyle();
		scopeGrid = CreateGrid();
		cancelButton = CreateButton();
		okButton = CreateButton();
		deleteButton = CreateButton();
		addButton = CreateButton();
		subServerLabel = CreateLabel();
		subServerCombo = CreateCombo();
		subscribeAllCheckBox = CreateCheckBox();
		scopeLabel = CreateLabel();
		BeginInit(scopeGrid);
		SuspendLayout(this);
		SetAllowAddRows(scopeGrid, false);
		SetAllowDeleteRows(scopeGrid, false);
		SetCellBackColor(alternatingStyle, Color.FromArgb(247, 247, 248));
		SetAlternatingStyle(scopeGrid, alternatingStyle);
		SetAnchor(scopeGrid, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		SetAutoSort(scopeGrid, true);
		SetBackgroundColor(scopeGrid, GetWindowColor());
		SetBorderStyle(scopeGrid, BorderStyle.Fixed3D);
		SetMultiSelect(scopeGrid, false);
		SetClipboardCopyMode(scopeGrid, DataGridViewClipboardCopyMode.EnableWithoutHeaderText);
		SetAlignment(headerStyle, DataGridViewContentAlignment.MiddleCenter);
		SetCellBackColor(headerStyle, Color.FromArgb(239, 239, 240));
		SetFont(headerStyle, CreateFont(Module.GetText<string>(2867122250u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetForeColor(headerStyle, GetWindowTextColor());
		SetSelectionBackColor(headerStyle, GetHighlightColor());
		SetSelectionForeColor(headerStyle, GetHighlightTextColor());
		SetColumnHeadersStyle(scopeGrid, headerStyle);
		SetColumnHeadersSizeMode(scopeGrid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
		SetAlignment(defaultStyle, DataGridViewContentAlignment.MiddleLeft);
		SetCellBackColor(defaultStyle, GetWindowColor());
		SetFont(defaultStyle, CreateFont(Module.GetMessage<string>(2647392874u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetForeColor(defaultStyle, GetControlTextColor());
		SetSelectionBackColor(defaultStyle, Color.FromArgb(204, 232, 255));
		SetSelectionForeColor(defaultStyle, GetWindowTextColor());
		SetWrapMode(defaultStyle, DataGridViewTriState.False);
		SetDefaultCellStyle(scopeGrid, defaultStyle);
		SetEditMode(scopeGrid, DataGridViewEditMode.EditOnEnter);
		SetGridColor(scopeGrid, GetControlColor());
		SetImageValue(scopeGrid, null);
		SetLocation(scopeGrid, new Point(13, 99));
		SetMultiSelectChecked(scopeGrid, false);
		SetName(scopeGrid, Module.GetHint<string>(334722813u));
		SetCellBackColor(rowHeaderStyle, Color.FromArgb(239, 239, 240));
		SetFont(rowHeaderStyle, CreateFont(Module.GetCaption<string>(211618066u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetForeColor(rowHeaderStyle, GetWindowTextColor());
		SetSelectionBackColor(rowHeaderStyle, GetHighlightColor());
		SetSelectionForeColor(rowHeaderStyle, GetHighlightTextColor());
		SetRowHeadersStyle(scopeGrid, rowHeaderStyle);
		SetRowHeadersWidth(scopeGrid, 30);
		SetCellBackColor(rowsStyle, GetWindowColor());
		SetRowsDefaultStyle(scopeGrid, rowsStyle);
		SetRowHeight(GetRowTemplate(scopeGrid), 23);
		SetResizable(GetRowTemplate(scopeGrid), DataGridViewTriState.True);
		SetSelectionMode(scopeGrid, DataGridViewSelectionMode.FullRowSelect);
		SetSize(scopeGrid, new Size(574, 372));
		SetTabIndex(scopeGrid, 6);
		SetValue(scopeGrid, null);
		SetValueIsIcon(scopeGrid, false);
		AddPopupHandler(scopeGrid, new MyGrid.popupEventHandler(ScopeGrid_Popup));
		AddPopClearHandler(scopeGrid, new MyGrid.popClearEventHandler(ScopeGrid_PopClear));
		SetAnchor(cancelButton, AnchorStyles.Bottom | AnchorStyles.Right);
		SetLocation(cancelButton, new Point(593, 446));
		SetName(cancelButton, Module.GetMessage<string>(2820070399u));
		SetSize(cancelButton, new Size(75, 25));
		SetTabIndex(cancelButton, 4);
		SetTag(cancelButton, Module.GetLabel<string>(3087142346u));
		SetText(cancelButton, Module.GetLabel<string>(2696541432u));
		SetButtonUseSelectable(cancelButton, true);
		AddClickHandler(cancelButton, new EventHandler(CancelButton_Click));
		SetAnchor(okButton, AnchorStyles.Bottom | AnchorStyles.Right);
		SetHighlight(okButton, true);
		SetLocation(okButton, new Point(593, 415));
		SetName(okButton, Module.GetLabel<string>(2688327642u));
		SetSize(okButton, new Size(75, 25));
		SetTabIndex(okButton, 3);
		SetTag(okButton, Module.GetLabel<string>(3487599808u));
		SetText(okButton, Module.GetHint<string>(3506801856u));
		SetButtonUseSelectable(okButton, true);
		AddClickHandler(okButton, new EventHandler(OkButton_Click));
		SetAnchor(deleteButton, AnchorStyles.Top | AnchorStyles.Right);
		SetLocation(deleteButton, new Point(593, 130));
		SetName(deleteButton, Module.GetText<string>(4150162489u));
		SetSize(deleteButton, new Size(75, 25));
		SetTabIndex(deleteButton, 4);
		SetTag(deleteButton, Module.GetText<string>(1269649529u));
		SetText(deleteButton, Module.GetHint<string>(1239088700u));
		SetButtonUseSelectable(deleteButton, true);
		AddClickHandler(deleteButton, new EventHandler(DeleteButton_Click));
		SetAnchor(addButton, AnchorStyles.Top | AnchorStyles.Right);
		SetLocation(addButton, new Point(593, 99));
		SetName(addButton, Module.GetLabel<string>(4277015426u));
		SetSize(addButton, new Size(75, 25));
		SetTabIndex(addButton, 3);
		SetTag(addButton, Module.GetCaption<string>(3801766500u));
		SetText(addButton, Module.GetText<string>(3293710195u));
		SetButtonUseSelectable(addButton, true);
		AddClickHandler(addButton, new EventHandler(AddButton_Click));
		SetAutoSize(subServerLabel, true);
		SetControlBackColor(subServerLabel, Color.Transparent);
		SetLocation(subServerLabel, new Point(13, 50));
		SetName(subServerLabel, Module.GetHint<string>(3735416363u));
		SetSize(subServerLabel, new Size(79, 20));
		SetTabIndex(subServerLabel, 7);
		SetTag(subServerLabel, Module.GetText<string>(683242071u));
		SetText(subServerLabel, Module.GetMessage<string>(4218188958u));
		SetDisplayMember(subServerCombo, Module.GetMessage<string>(2280508296u));
		SetControlFont(subServerCombo, CreateFont(Module.GetMessage<string>(2647392874u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetFormattingEnabled(subServerCombo, true);
		SetItemData(subServerCombo, null);
		SetItemHeight(subServerCombo, 22);
		SetLocation(subServerCombo, new Point(98, 46));
		SetName(subServerCombo, Module.GetText<string>(1806241519u));
		SetSize(subServerCombo, new Size(169, 28));
		SetTabIndex(subServerCombo, 8);
		SetComboUseSelectable(subServerCombo, true);
		SetValueMember(subServerCombo, Module.GetText<string>(3795805113u));
		AddSelectedIndexChangedHandler(subServerCombo, new EventHandler(SubServerCombo_SelectedIndexChanged));
		SetAutoSize(subscribeAllCheckBox, true);
		SetControlBackColor(subscribeAllCheckBox, Color.Transparent);
		SetLocation(subscribeAllCheckBox, new Point(289, 52));
		SetName(subscribeAllCheckBox, Module.GetMessage<string>(179379411u));
		SetSize(subscribeAllCheckBox, new Size(72, 17));
		SetTabIndex(subscribeAllCheckBox, 9);
		SetTag(subscribeAllCheckBox, Module.GetCaption<string>(3210431361u));
		SetText(subscribeAllCheckBox, Module.GetLabel<string>(2266443927u));
		SetCheckBoxUseSelectable(subscribeAllCheckBox, true);
		AddCheckedChangedHandler(subscribeAllCheckBox, new EventHandler(SubscribeAllCheckBox_CheckedChanged));
		SetAutoSize(scopeLabel, true);
		SetControlBackColor(scopeLabel, Color.Transparent);
		SetLocation(scopeLabel, new Point(13, 76));
		SetName(scopeLabel, Module.GetLabel<string>(315973893u));
		SetSize(scopeLabel, new Size(65, 20));
		SetTabIndex(scopeLabel, 7);
		SetTag(scopeLabel, Module.GetLabel<string>(1485242099u));
		SetText(scopeLabel, Module.GetMessage<string>(1854309257u));
		SetAutoScaleDimensions(this, new SizeF(6f, 12f));
		SetAutoScaleMode(this, AutoScaleMode.Font);
		SetClientSize(this, new Size(682, 494));
		AddControl(GetControls(this), subscribeAllCheckBox);
		AddControl(GetControls(this), subServerCombo);
		AddControl(GetControls(this), scopeLabel);
		AddControl(GetControls(this), subServerLabel);
		AddControl(GetControls(this), scopeGrid);
		AddControl(GetControls(this), cancelButton);
		AddControl(GetControls(this), okButton);
		AddControl(GetControls(this), deleteButton);
		AddControl(GetControls(this), addButton);
		SetControlName(this, Module.GetMessage<string>(484752941u));
		SetFormResizable(this, true);
		SetStartPosition(this, FormStartPosition.CenterParent);
		SetControlTag(this, Module.GetLabel<string>(1867629223u));
		SetText(this, Module.GetHint<string>(3056582314u));
		AddLoadHandler(this, new EventHandler(SubscribeScopeEditor_Load));
		EndInit(scopeGrid);
		ResumeLayout(this, false);
		PerformLayout(this);
	}

	/// <summary>
	/// For a modal form, closing ends ShowDialog.
	/// </summary>
	internal static void CloseForm(Form form)
	{
		form.Close();
	}

	internal static void SetMultiSelect(MyGrid grid, bool value)
	{
		grid.ChkMultiSelect = value;
	}

	internal static void ClearColumns(MyGrid grid)
	{
		grid.ClearCols();
	}

	/// <summary>
	/// Passes every column setting to MyGrid.AddCol in the same order and returns its result.
	/// </summary>
	internal static int AddColumn(MyGrid grid, string caption, int width, MyGrid.CESEnum_GridColEditStyle editStyle, MyGrid.CESEnum_GridColDataType dataType, DataGridViewContentAlignment alignment, int maxLength, DataGridViewColumnSortMode sortMode, bool readOnly, bool visible, bool frozen, string format, DataGridViewImageCellLayout imageLayout, bool isKey, int decimals)
	{
		return grid.AddCol(caption, width, editStyle, dataType, alignment, maxLength, sortMode, readOnly, visible, frozen, format, imageLayout, isKey, decimals);
	}

	internal static ArrayList NewArrayList()
	{
		return new ArrayList();
	}

	internal static CboItem NewComboItem(string text, object item)
	{
		return new CboItem(text, item);
	}

	internal static int AddToList(ArrayList list, object value)
	{
		return list.Add(value);
	}

	/// <summary>
	/// items is passed by ref because MyGrid.SetDropDown takes it by ref.
	/// </summary>
	internal static void SetGridDropDown(MyGrid grid, int column, ref ArrayList items)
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

	internal static int AddComboItem(MyNoEditCbo combo, object itemData, string text, bool flag)
	{
		return combo.AddItem(itemData, text, flag);
	}

	internal static void SetComboText(MyNoEditCbo combo, string text)
	{
		combo.Text = text;
	}

	internal static void SetCheckedState(CheckBox checkBox, bool value)
	{
		checkBox.Checked = value;
	}

	/// <summary>
	/// Setting RowCount on a DataGridView adds or removes rows at the end; 0 removes them all.
	/// </summary>
	internal static void SetRowCount(DataGridView grid, int count)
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

	internal static int GetSyncId(ESSubscribeScope scope)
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

	internal static void SetRow(MyGrid grid, int row, object[] values)
	{
		grid.SetRow(row, values);
	}

	/// <summary>
	/// Reads cell text through MyGrid.get_Text; callers pass ScopeField column numbers.
	/// </summary>
	internal static string GetCellText(MyGrid grid, int row, int column)
	{
		return grid.get_Text(row, column);
	}

	/// <summary>
	/// Forwards to Pubfunc.f_appItemToList; AddButton_Click uses it to build the id and name lists
	/// it hands to ScopeDialog.
	/// </summary>
	internal static void AppendItemToList(string item, ref string list, string separator, bool flag)
	{
		Pubfunc.f_appItemToList(item, ref list, separator, flag);
	}

	internal static int GetRowCount(DataGridView grid)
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

	/// <summary>
	/// Splits list on the whole separator string and looks for an exact element match, so "ab,c"
	/// contains "c" but not "a". An empty list splits into one empty element and so contains the
	/// empty item; a null list throws.
	/// </summary>
	private static bool ListContainsItem(string list, string separator, string item)
	{
		return Array.IndexOf(list.Split(new string[] { separator }, StringSplitOptions.None), item) >= 0;
	}

	internal static DataGridViewRowCollection GetRows(DataGridView grid)
	{
		return grid.Rows;
	}

	internal static void RemoveRow(DataGridViewRowCollection rows, int index)
	{
		rows.RemoveAt(index);
	}

	/// <summary>
	/// An empty text yields one empty element, not an empty array, and empty items between
	/// separators are kept.
	/// </summary>
	internal static string[] SplitText(string text, char[] separators)
	{
		return text.Split(separators);
	}

	internal static int GetSyncIdOfSetting(ESSyncSetting setting)
	{
		return setting.SyncId;
	}

	/// <summary>
	/// DeleteButton_Click uses this to choose the rows to remove.
	/// </summary>
	internal static bool IsRowChecked(MyGrid grid, int row)
	{
		return grid.get_Checked(row);
	}

	internal static string GetControlText(Control control)
	{
		return control.Text;
	}

	internal static void SetDialogResult(Form form, DialogResult result)
	{
		form.DialogResult = result;
	}

	internal static string GetExceptionMessage(Exception ex)
	{
		return ex.Message;
	}

	internal static bool IsChecked(CheckBox checkBox)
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

	internal static void SetScopeRtId(ESSubscribeScope scope, string value)
	{
		scope.RtId = value;
	}

	internal static void SetScopeRtName(ESSubscribeScope scope, string value)
	{
		scope.RtName = value;
	}

	internal static void SetScopeFilterSpec(ESSubscribeScope scope, string value)
	{
		scope.FilterSpec = value;
	}

	internal static void SetScopeFilterDesc(ESSubscribeScope scope, string value)
	{
		scope.FilterDesc = value;
	}

	internal static void SetScopeDirection(ESSubscribeScope scope, CESEnum_SyncDirection value)
	{
		scope.Direction = value;
	}

	internal static ESSubscribeScopes CreateScopes()
	{
		return new ESSubscribeScopes();
	}

	/// <summary>
	/// Shows the form modally over owner and returns when it closes.
	/// </summary>
	internal static DialogResult ShowDialogWithOwner(Form form, IWin32Window owner)
	{
		return form.ShowDialog(owner);
	}

	internal static int GetRowIndex(BtnPopupEventArgs e)
	{
		return e.RowIndex;
	}

	internal static DataGridViewRow GetRow(DataGridViewRowCollection rows, int index)
	{
		return rows[index];
	}

	internal static DataGridViewCellCollection GetCells(DataGridViewRow row)
	{
		return row.Cells;
	}

	internal static DataGridViewCell GetCell(DataGridViewCellCollection cells, int index)
	{
		return cells[index];
	}

	internal static object GetCellValue(DataGridViewCell cell)
	{
		return cell.Value;
	}

	/// <summary>
	/// value must not be null; the popup handler checks the filter cell for null before calling
	/// this.
	/// </summary>
	internal static string ToText(object value)
	{
		return value.ToString();
	}

	internal static void SetCellValue(DataGridViewCell cell, object value)
	{
		cell.Value = value;
	}

	internal static void SetEnabled(Control control, bool value)
	{
		control.Enabled = value;
	}

	internal static object GetSelectedItem(ComboBox combo)
	{
		return combo.SelectedItem;
	}

	/// <summary>
	/// Returns the object a CboItem carries; the combo handler unboxes it as the sub-server id.
	/// </summary>
	internal static object GetItemData(CboItem item)
	{
		return item.Item;
	}

	internal static void DisposeObject(IDisposable disposable)
	{
		disposable.Dispose();
	}

	internal static DataGridViewCellStyle CreateCellStyle()
	{
		return new DataGridViewCellStyle();
	}

	internal static MyGrid CreateGrid()
	{
		return new MyGrid();
	}

	internal static MetroFramework.Controls.MetroButton CreateButton()
	{
		return new MetroFramework.Controls.MetroButton();
	}

	internal static MetroFramework.Controls.MetroLabel CreateLabel()
	{
		return new MetroFramework.Controls.MetroLabel();
	}

	internal static MyNoEditCbo CreateCombo()
	{
		return new MyNoEditCbo();
	}

	internal static MetroFramework.Controls.MetroCheckBox CreateCheckBox()
	{
		return new MetroFramework.Controls.MetroCheckBox();
	}

	internal static void BeginInit(ISupportInitialize target)
	{
		target.BeginInit();
	}

	internal static void SuspendLayout(Control control)
	{
		control.SuspendLayout();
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

	internal static void SetAlternatingStyle(DataGridView grid, DataGridViewCellStyle style)
	{
		grid.AlternatingRowsDefaultCellStyle = style;
	}

	internal static void SetAnchor(Control control, AnchorStyles anchor)
	{
		control.Anchor = anchor;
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

	internal static void SetBorderStyle(DataGridView grid, BorderStyle borderStyle)
	{
		grid.BorderStyle = borderStyle;
	}

	internal static void SetClipboardCopyMode(DataGridView grid, DataGridViewClipboardCopyMode mode)
	{
		grid.ClipboardCopyMode = mode;
	}

	internal static void SetAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment alignment)
	{
		style.Alignment = alignment;
	}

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

	internal static void SetColumnHeadersSizeMode(DataGridView grid, DataGridViewColumnHeadersHeightSizeMode mode)
	{
		grid.ColumnHeadersHeightSizeMode = mode;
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

	internal static void SetLocation(Control control, Point location)
	{
		control.Location = location;
	}

	internal static void SetMultiSelectChecked(MyGrid grid, bool value)
	{
		grid.MultiSelectChecked = value;
	}

	internal static void SetName(Control control, string name)
	{
		control.Name = name;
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

	internal static void SetResizable(DataGridViewBand band, DataGridViewTriState value)
	{
		band.Resizable = value;
	}

	internal static void SetSelectionMode(DataGridView grid, DataGridViewSelectionMode mode)
	{
		grid.SelectionMode = mode;
	}

	internal static void SetSize(Control control, Size size)
	{
		control.Size = size;
	}

	internal static void SetTabIndex(Control control, int index)
	{
		control.TabIndex = index;
	}

	internal static void SetValue(MyGrid grid, object value)
	{
		grid.Value = value;
	}

	internal static void SetValueIsIcon(MyGrid grid, bool value)
	{
		grid.ValueIsIcon = value;
	}

	internal static void AddPopupHandler(MyGrid grid, MyGrid.popupEventHandler handler)
	{
		grid.popup += handler;
	}

	internal static void AddPopClearHandler(MyGrid grid, MyGrid.popClearEventHandler handler)
	{
		grid.popClear += handler;
	}

	internal static void SetTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	internal static void SetText(Control control, string text)
	{
		control.Text = text;
	}

	internal static void SetButtonUseSelectable(MetroFramework.Controls.MetroButton button, bool value)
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

	internal static void SetAutoSize(Control control, bool value)
	{
		control.AutoSize = value;
	}

	internal static void SetControlBackColor(Control control, Color color)
	{
		control.BackColor = color;
	}

	internal static void SetDisplayMember(ListControl control, string member)
	{
		control.DisplayMember = member;
	}

	internal static void SetControlFont(Control control, Font font)
	{
		control.Font = font;
	}

	internal static void SetFormattingEnabled(ListControl control, bool value)
	{
		control.FormattingEnabled = value;
	}

	internal static void SetItemData(MyNoEditCbo combo, object value)
	{
		combo.ItemData = value;
	}

	internal static void SetItemHeight(ComboBox combo, int height)
	{
		combo.ItemHeight = height;
	}

	/// <summary>
	/// The call with subServerCombo compiles because MyNoEditCbo is a MetroComboBox.
	/// </summary>
	internal static void SetComboUseSelectable(MetroFramework.Controls.MetroComboBox combo, bool value)
	{
		combo.UseSelectable = value;
	}

	internal static void SetValueMember(ListControl control, string member)
	{
		control.ValueMember = member;
	}

	internal static void AddSelectedIndexChangedHandler(ComboBox combo, EventHandler handler)
	{
		combo.SelectedIndexChanged += handler;
	}

	internal static void SetCheckBoxUseSelectable(MetroFramework.Controls.MetroCheckBox checkBox, bool value)
	{
		checkBox.UseSelectable = value;
	}

	internal static void AddCheckedChangedHandler(CheckBox checkBox, EventHandler handler)
	{
		checkBox.CheckedChanged += handler;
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

	internal static void SetControlName(Control control, string name)
	{
		control.Name = name;
	}

	/// <summary>
	/// Resizable is a MetroForm property, so passing this requires BaseForm to derive from
	/// MetroForm.
	/// </summary>
	internal static void SetFormResizable(MetroFramework.Forms.MetroForm form, bool value)
	{
		form.Resizable = value;
	}

	internal static void SetStartPosition(Form form, FormStartPosition position)
	{
		form.StartPosition = position;
	}

	internal static void SetControlTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	internal static void AddLoadHandler(Form form, EventHandler handler)
	{
		form.Load += handler;
	}

	internal static void EndInit(ISupportInitialize target)
	{
		target.EndInit();
	}

	/// <summary>
	/// false defers layout to the PerformLayout call that follows in InitializeComponent.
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
