using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using Ocx11;

internal partial class DeptOrderForm : BaseForm
{
	private IContainer components;

	internal SearchBoxControl searchBox;

	internal MetroButton cancelButton;

	internal MetroButton saveButton;

	internal MetroButton downButton;

	internal MetroButton upButton;

	internal MyGrid deptGrid;

	internal MetroLabel hintLabel;

	private ESDepts depts;

	private int parentDeptId;

	private ESDeptRepo deptRepo = DeptOrderForm.CreateDeptRepo();

	public DeptOrderForm()
	{
		this.InitializeComponent();
	}

	private void DeptOrderForm_Load(object sender, EventArgs e)
	{
		DeptOrderForm.ClearGridCols(this.deptGrid);
		DeptOrderForm.AddGridCol(this.deptGrid, LocalizationHelper.TranslateKey(51102, Module.fz<string>(890436549u)), 100, MyGrid.CESEnum_GridColEditStyle.CESEnum_GridColEditStyle_ReadOnly, MyGrid.CESEnum_GridColDataType.CESEnum_GridColDataType_String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		DeptOrderForm.AddGridCol(this.deptGrid, LocalizationHelper.TranslateKey(51103, Module.fw<string>(3614758706u)), 225, MyGrid.CESEnum_GridColEditStyle.CESEnum_GridColEditStyle_ReadOnly, MyGrid.CESEnum_GridColDataType.CESEnum_GridColDataType_String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		DeptOrderForm.AddGridCol(this.deptGrid, Module.fw<string>(3556726598u), 0, MyGrid.CESEnum_GridColEditStyle.CESEnum_GridColEditStyle_ReadOnly, MyGrid.CESEnum_GridColDataType.CESEnum_GridColDataType_String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		this.LoadDepts();
	}

	private void LoadDepts()
	{
		try
		{
			DeptOrderForm.ConnectDb(this.deptRepo, AppState.ConnectionState, "", "");
			this.depts = DeptOrderForm.GetDeptList(this.deptRepo, -1, "");
			if (this.depts == null)
			{
				throw DeptOrderForm.CreateException(DeptOrderForm.GetErrDescription(this.deptRepo));
			}
			DeptOrderForm.SetRowCount(this.deptGrid, 0);
			int parentId = 0;
			foreach (ESDept dept in this.depts)
			{
				if (DeptOrderForm.GetDeptId(dept) == this.parentDeptId)
				{
					parentId = DeptOrderForm.GetDeptId(dept);
				}
			}
			if (parentId != 0)
			{
				foreach (ESDept child in this.depts)
				{
					if (DeptOrderForm.GetSuperId(child) == parentId)
					{
						DataGridViewRowCollection rows = DeptOrderForm.GetRows(this.deptGrid);
						object[] value = new object[]
						{
							DeptOrderForm.GetDeptNo(child),
							DeptOrderForm.GetDeptName(child),
							DeptOrderForm.GetDeptId(child)
						};
						DeptOrderForm.AddRow(rows, value);
					}
				}
				DeptOrderForm.SelectRow(this.deptGrid, 0);
				this.UpdateButtons();
				DeptOrderForm.SetGrid(this.searchBox, this.deptGrid);
			}
		}
		catch (Exception e)
		{
			MessageHelper.OpenErrorDialog(this, -1, DeptOrderForm.GetMessage(e), DeptOrderForm.GetControlText(this));
		}
	}

	private void UpdateButtons()
	{
		if (DeptOrderForm.GetRowCount(this.deptGrid) == 0 || DeptOrderForm.GetRowCount(this.deptGrid) == 1)
		{
			DeptOrderForm.SetEnabled(this.upButton, false);
			DeptOrderForm.SetEnabled(this.downButton, false);
			DeptOrderForm.SetEnabled(this.saveButton, false);
		}
		else
		{
			DeptOrderForm.SetEnabled(this.saveButton, true);
			DeptOrderForm.SetEnabled(this.upButton, DeptOrderForm.GetFirstSelectedRowIndex(this.deptGrid) > 0);
			DeptOrderForm.SetEnabled(this.downButton, DeptOrderForm.GetLastSelectedRowIndex(this.deptGrid) < DeptOrderForm.GetRowCount(this.deptGrid) - 1);
		}
	}

	public DialogResult ShowDialogForSelection(Form owner, int deptId)
	{
		this.parentDeptId = deptId;
		DeptOrderForm.SetStartPosition(this, FormStartPosition.CenterParent);
		return DeptOrderForm.ShowDialogWith(this, owner);
	}

	private void deptGrid_Click(object sender, EventArgs e)
	{
		this.UpdateButtons();
	}

	private void deptGrid_DragDrop(object sender, DragEventArgs e)
	{
		this.UpdateButtons();
	}

	private void upButton_Click(object sender, EventArgs args)
	{
		try
		{
			DeptOrderForm.MoveRowUp(this.deptGrid, -1);
			this.UpdateButtons();
		}
		catch (Exception e)
		{
			MessageHelper.OpenErrorDialog(this, -1, DeptOrderForm.GetMessage(e), DeptOrderForm.GetControlText(this));
		}
	}

	private void downButton_Click(object sender, EventArgs args)
	{
		try
		{
			DeptOrderForm.MoveRowDown(this.deptGrid, -1);
			this.UpdateButtons();
		}
		catch (Exception e)
		{
			MessageHelper.OpenErrorDialog(this, -1, DeptOrderForm.GetMessage(e), DeptOrderForm.GetControlText(this));
		}
	}

	private void saveButton_Click(object sender, EventArgs args)
	{
		try
		{
			CLDBCommon.IDBAccessor dba = DeptOrderForm.CreateDba(AppState.ConnectionState, "");
			ESDeptRepo repo = DeptOrderForm.CreateDeptRepo();
			DeptOrderForm.ConnectDb(repo, AppState.ConnectionState, "", "");
			for (int i = 0; i < DeptOrderForm.GetRowCount(this.deptGrid); i++)
			{
				int deptId = DeptOrderForm.ParseInt(DeptOrderForm.GetCellText(this.deptGrid, i, 3));
				foreach (ESDept dept in this.depts)
				{
					if (DeptOrderForm.GetDeptId(dept) == deptId)
					{
						dept.OrdNum = i + 1;
						if (!DeptOrderForm.SaveDept(repo, dept, dba, null))
						{
							throw DeptOrderForm.CreateException(DeptOrderForm.GetErrDescription(repo));
						}
					}
				}
			}
			if (!DeptOrderForm.CommitTrans(dba))
			{
				throw DeptOrderForm.CreateException(dba.ErrDescription);
			}
			DeptOrderForm.SetDialogResult(this, DialogResult.OK);
			DeptOrderForm.CloseForm(this);
		}
		catch (Exception e)
		{
			MessageHelper.OpenErrorDialog(this, -1, DeptOrderForm.GetMessage(e), DeptOrderForm.GetControlText(this));
		}
	}

	private void cancelButton_Click(object sender, EventArgs e)
	{
		DeptOrderForm.SetDialogResult(this, DialogResult.Cancel);
		DeptOrderForm.CloseForm(this);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			DeptOrderForm.DisposeComponent(this.components);
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		DataGridViewCellStyle alternatingStyle = DeptOrderForm.NewCellStyle();
		DataGridViewCellStyle headerStyle = DeptOrderForm.NewCellStyle();
		DataGridViewCellStyle cellStyle = DeptOrderForm.NewCellStyle();
		DataGridViewCellStyle rowHeaderStyle = DeptOrderForm.NewCellStyle();
		DataGridViewCellStyle rowsStyle = DeptOrderForm.NewCellStyle();
		this.searchBox = DeptOrderForm.NewSearchBox();
		this.cancelButton = DeptOrderForm.NewButton();
		this.saveButton = DeptOrderForm.NewButton();
		this.downButton = DeptOrderForm.NewButton();
		this.upButton = DeptOrderForm.NewButton();
		this.deptGrid = DeptOrderForm.NewGrid();
		this.hintLabel = DeptOrderForm.NewLabel();
		DeptOrderForm.BeginInitControl(this.deptGrid);
		DeptOrderForm.SuspendControlLayout(this);
		DeptOrderForm.SetAnchor(this.searchBox, AnchorStyles.Top | AnchorStyles.Right);
		DeptOrderForm.SetAutoValidate(this.searchBox, AutoValidate.EnableAllowFocusChange);
		DeptOrderForm.SetBackColor(this.searchBox, DeptOrderForm.GetControlColor());
		DeptOrderForm.SetCursor(this.searchBox, DeptOrderForm.GetDefaultCursor());
		DeptOrderForm.SetGrid(this.searchBox, null);
		DeptOrderForm.SetImeMode(this.searchBox, ImeMode.NoControl);
		DeptOrderForm.SetLocation(this.searchBox, new Point(11, 40));
		DeptOrderForm.SetMargin(this.searchBox, new Padding(0));
		DeptOrderForm.SetControlName(this.searchBox, Module.fx<string>(3243076202u));
		DeptOrderForm.SetSize(this.searchBox, new Size(345, 23));
		DeptOrderForm.SetTabIndex(this.searchBox, 24);
		DeptOrderForm.SetLocation(this.cancelButton, new Point(444, 384));
		DeptOrderForm.SetControlName(this.cancelButton, Module.fx<string>(1298425478u));
		DeptOrderForm.SetSize(this.cancelButton, new Size(75, 25));
		DeptOrderForm.SetTabIndex(this.cancelButton, 20);
		DeptOrderForm.SetControlTag(this.cancelButton, Module.fw<string>(3687298841u));
		DeptOrderForm.SetText(this.cancelButton, Module.fy<string>(2317277935u));
		DeptOrderForm.SetUseSelectable(this.cancelButton, true);
		DeptOrderForm.AddClickHandler(this.cancelButton, new EventHandler(this.cancelButton_Click));
		DeptOrderForm.SetHighlight(this.saveButton, true);
		DeptOrderForm.SetLocation(this.saveButton, new Point(444, 341));
		DeptOrderForm.SetControlName(this.saveButton, Module.fw<string>(3654734963u));
		DeptOrderForm.SetSize(this.saveButton, new Size(75, 25));
		DeptOrderForm.SetTabIndex(this.saveButton, 21);
		DeptOrderForm.SetControlTag(this.saveButton, Module.fw<string>(942916522u));
		DeptOrderForm.SetText(this.saveButton, Module.fx<string>(256686272u));
		DeptOrderForm.SetUseSelectable(this.saveButton, true);
		DeptOrderForm.AddClickHandler(this.saveButton, new EventHandler(this.saveButton_Click));
		DeptOrderForm.SetLocation(this.downButton, new Point(444, 99));
		DeptOrderForm.SetControlName(this.downButton, Module.fw<string>(3814323260u));
		DeptOrderForm.SetSize(this.downButton, new Size(75, 25));
		DeptOrderForm.SetTabIndex(this.downButton, 22);
		DeptOrderForm.SetControlTag(this.downButton, Module.fw<string>(2845833275u));
		DeptOrderForm.SetText(this.downButton, Module.fz<string>(1711525941u));
		DeptOrderForm.SetUseSelectable(this.downButton, true);
		DeptOrderForm.AddClickHandler(this.downButton, new EventHandler(this.downButton_Click));
		DeptOrderForm.SetLocation(this.upButton, new Point(444, 68));
		DeptOrderForm.SetControlName(this.upButton, Module.fz<string>(608299713u));
		DeptOrderForm.SetSize(this.upButton, new Size(75, 25));
		DeptOrderForm.SetTabIndex(this.upButton, 23);
		DeptOrderForm.SetControlTag(this.upButton, Module.fv<string>(2367665939u));
		DeptOrderForm.SetText(this.upButton, Module.fz<string>(2800569207u));
		DeptOrderForm.SetUseSelectable(this.upButton, true);
		DeptOrderForm.AddClickHandler(this.upButton, new EventHandler(this.upButton_Click));
		DeptOrderForm.SetAllowDrop(this.deptGrid, true);
		DeptOrderForm.SetAllowUserToAddRows(this.deptGrid, false);
		DeptOrderForm.SetAllowUserToDeleteRows(this.deptGrid, false);
		DeptOrderForm.SetCellBackColor(alternatingStyle, Color.FromArgb(247, 247, 248));
		DeptOrderForm.SetAlternatingRowsStyle(this.deptGrid, alternatingStyle);
		DeptOrderForm.SetAutoSort(this.deptGrid, true);
		DeptOrderForm.SetBackgroundColor(this.deptGrid, DeptOrderForm.GetWindowColor());
		DeptOrderForm.SetBorderStyle(this.deptGrid, BorderStyle.Fixed3D);
		DeptOrderForm.SetChkMultiSelect(this.deptGrid, false);
		DeptOrderForm.SetClipboardCopyMode(this.deptGrid, DataGridViewClipboardCopyMode.Disable);
		DeptOrderForm.SetAlignment(headerStyle, DataGridViewContentAlignment.MiddleCenter);
		DeptOrderForm.SetCellBackColor(headerStyle, Color.FromArgb(204, 232, 255));
		DeptOrderForm.SetFont(headerStyle, DeptOrderForm.NewFont(Module.fx<string>(2109465583u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		DeptOrderForm.SetForeColor(headerStyle, DeptOrderForm.GetWindowTextColor());
		DeptOrderForm.SetSelectionBackColor(headerStyle, DeptOrderForm.GetHighlightColor());
		DeptOrderForm.SetSelectionForeColor(headerStyle, DeptOrderForm.GetHighlightTextColor());
		DeptOrderForm.SetColumnHeadersStyle(this.deptGrid, headerStyle);
		DeptOrderForm.SetColumnHeadersHeightSizeMode(this.deptGrid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
		DeptOrderForm.SetAlignment(cellStyle, DataGridViewContentAlignment.MiddleLeft);
		DeptOrderForm.SetCellBackColor(cellStyle, DeptOrderForm.GetWindowColor());
		DeptOrderForm.SetFont(cellStyle, DeptOrderForm.NewFont(Module.fv<string>(3818251172u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		DeptOrderForm.SetForeColor(cellStyle, DeptOrderForm.GetControlTextColor());
		DeptOrderForm.SetSelectionBackColor(cellStyle, Color.FromArgb(204, 232, 255));
		DeptOrderForm.SetSelectionForeColor(cellStyle, DeptOrderForm.GetWindowTextColor());
		DeptOrderForm.SetWrapMode(cellStyle, DataGridViewTriState.False);
		DeptOrderForm.SetDefaultCellStyle(this.deptGrid, cellStyle);
		DeptOrderForm.SetEditMode(this.deptGrid, DataGridViewEditMode.EditOnEnter);
		DeptOrderForm.SetGridColor(this.deptGrid, DeptOrderForm.GetControlColor());
		DeptOrderForm.SetImageValue(this.deptGrid, null);
		DeptOrderForm.SetLocation(this.deptGrid, new Point(7, 68));
		DeptOrderForm.SetMultiSelectChecked(this.deptGrid, false);
		DeptOrderForm.SetControlName(this.deptGrid, Module.fv<string>(2969162059u));
		DeptOrderForm.SetCellBackColor(rowHeaderStyle, Color.FromArgb(204, 232, 255));
		DeptOrderForm.SetFont(rowHeaderStyle, DeptOrderForm.NewFont(Module.fx<string>(2109465583u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		DeptOrderForm.SetForeColor(rowHeaderStyle, DeptOrderForm.GetWindowTextColor());
		DeptOrderForm.SetSelectionBackColor(rowHeaderStyle, DeptOrderForm.GetHighlightColor());
		DeptOrderForm.SetSelectionForeColor(rowHeaderStyle, DeptOrderForm.GetHighlightTextColor());
		DeptOrderForm.SetRowHeadersStyle(this.deptGrid, rowHeaderStyle);
		DeptOrderForm.SetRowHeadersWidth(this.deptGrid, 30);
		DeptOrderForm.SetCellBackColor(rowsStyle, DeptOrderForm.GetWindowColor());
		DeptOrderForm.SetRowsDefaultStyle(this.deptGrid, rowsStyle);
		DeptOrderForm.SetRowHeight(DeptOrderForm.GetRowTemplate(this.deptGrid), 23);
		DeptOrderForm.SetResizable(DeptOrderForm.GetRowTemplate(this.deptGrid), DataGridViewTriState.False);
		DeptOrderForm.SetSelectionMode(this.deptGrid, DataGridViewSelectionMode.FullRowSelect);
		DeptOrderForm.SetSize(this.deptGrid, new Size(431, 341));
		DeptOrderForm.SetTabIndex(this.deptGrid, 19);
		DeptOrderForm.SetValue(this.deptGrid, null);
		DeptOrderForm.SetValueIsIcon(this.deptGrid, false);
		DeptOrderForm.AddClickHandler(this.deptGrid, new EventHandler(this.deptGrid_Click));
		DeptOrderForm.AddDragDropHandler(this.deptGrid, new DragEventHandler(this.deptGrid_DragDrop));
		DeptOrderForm.SetAutoSize(this.hintLabel, true);
		DeptOrderForm.SetLocation(this.hintLabel, new Point(7, 44));
		DeptOrderForm.SetControlName(this.hintLabel, Module.fy<string>(2475004322u));
		DeptOrderForm.SetSize(this.hintLabel, new Size(0, 0));
		DeptOrderForm.SetTabIndex(this.hintLabel, 18);
		DeptOrderForm.SetControlTag(this.hintLabel, "");
		DeptOrderForm.SetAutoScaleDimensions(this, new SizeF(6f, 12f));
		DeptOrderForm.SetAutoScaleMode(this, AutoScaleMode.Font);
		DeptOrderForm.SetClientSize(this, new Size(532, 424));
		DeptOrderForm.AddControl(DeptOrderForm.GetControls(this), this.searchBox);
		DeptOrderForm.AddControl(DeptOrderForm.GetControls(this), this.cancelButton);
		DeptOrderForm.AddControl(DeptOrderForm.GetControls(this), this.saveButton);
		DeptOrderForm.AddControl(DeptOrderForm.GetControls(this), this.downButton);
		DeptOrderForm.AddControl(DeptOrderForm.GetControls(this), this.upButton);
		DeptOrderForm.AddControl(DeptOrderForm.GetControls(this), this.deptGrid);
		DeptOrderForm.AddControl(DeptOrderForm.GetControls(this), this.hintLabel);
		DeptOrderForm.SetFormName(this, Module.fy<string>(2587666027u));
		DeptOrderForm.SetFormTag(this, Module.fx<string>(792403729u));
		DeptOrderForm.SetText(this, Module.fx<string>(4175683428u));
		DeptOrderForm.AddLoadHandler(this, new EventHandler(this.DeptOrderForm_Load));
		DeptOrderForm.EndInit(this.deptGrid);
		DeptOrderForm.ResumeLayout(this, false);
		DeptOrderForm.PerformLayout(this);
	}
}
