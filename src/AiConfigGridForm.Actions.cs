/*
 * Implements the action handlers of a form that manages SMS, mail and instant-message queues
 * alongside a department tree and a user grid. Queue actions first build a filter or collect IDs
 * from checked grid rows and ask for confirmation in a Yes/No warning box that defaults to No.
 * They then connect a queue object to AppContext.pgm and run the operation under a busy cursor.
 * Errors are read back from the queue object and shown through ErrorReporter.pfs. Department and
 * user actions open a dialog and, on OK, rebuild the tree with LoadDepartments and reselect the
 * previous node by its name; export actions fill a DataTable and hand it to an ExcelOperator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CLDBCommon;
using ESCore3;
using ESSms;
using Ocx11;
using ClESNfs;

////////////////////////////////////////////////////////////////////////////////
internal partial class AiConfigGridForm : BaseForm
{
	#region 短信与邮件队列

	// 按当前条件删除短信
	void SendSms()
	{
		// Deletes the SMS entries that match a filter built from the current state. The
		// confirmation comes before the queue is created or connected, so answering No leaves the
		// queue untouched.
		if (ShowMessageBoxFull(ResourceText.pdq(52832, ""), ResourceText.pdq(52613, ""), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
		cCESType_FilterSmQ filter = CreateSmsFilter();
		ESSmsQ sqr = CreateSmsQueue();
		ConnectSmsQueue(sqr, AppContext.pgm, "", "");
		// The state is applied after the filter is created and before the deletion, so the
		// deletion uses the current state.
		ApplySmsState(filter);
		// From here on, every exit path calls BusyCursor.pbp first, so the busy cursor is always
		// restored, whether the call succeeds or fails.
		BusyCursor.pbn("", true);

		DeleteSmsByFilter(sqr, filter);

		// The delete call's outcome is read from the queue object's error number afterwards; any
		// nonzero value is treated as failure.
		if (GetErrNumber(sqr) != 0)
		{
			BusyCursor.pbp();
			ErrorReporter.pfs(this, GetErrNumber(sqr), GetErrDescription(sqr), GetControlText(this));
			return;
		}
		BusyCursor.pbp();
		// An empty id reselects the current tree node, which reloads the grid so the deleted rows
		// disappear.
		SelectDepartmentNode("");
	}

	// 按筛选条件删除短信
	void SendSmsWithFilter()
	{
        // The current state is applied before the dialog opens, so the dialog starts from it.
        // Whatever the user edits through the ref parameter then becomes the final filter. Cancel
        // returns before the confirmation box is shown.
        SmsFilterDialog dlg = new SmsFilterDialog();
        cCESType_FilterSmQ filter = CreateSmsFilter();
        ApplySmsState(filter);
        if (dlg.fni(ref filter) == DialogResult.Cancel)
            return;
        
        if (ShowMessageBoxFull(ResourceText.pdq(52832, ""), ResourceText.pdq(52613, ""), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
		
        ESSmsQ sqr = CreateSmsQueue();
        ConnectSmsQueue(sqr, AppContext.pgm, "", "");
		BusyCursor.pbn("", true);
        DeleteSmsByFilter(sqr, filter);
        if (GetErrNumber(sqr) != 0)
		{
			BusyCursor.pbp();
			ErrorReporter.pfs(this, GetErrNumber(sqr), GetErrDescription(sqr), GetControlText(this));
			return;
		}
		BusyCursor.pbp();
		SelectDepartmentNode("");
	}

	// 删除勾选的短信
	void SendSmsToChecked()
	{
		// Every checked row adds its text to one ID string. The text comes from the column given
		// by viewState.Level, and entries are joined with the separator returned by ep.hn.
		string strIds = "";
		cCESType_FilterSmQ filter = CreateSmsFilter();
		for (int i = 0; i < GetRowCount(grid); i++)
        {
            if (IsGridRowChecked(grid, i))
            {
                AddAppItemToList(GetGridTextByIndex(grid, i, viewState.Level),
                    ref strIds, ep.hn("ح؅ฤ"), false);
            }
        }
		// If no row is checked, an error with number -1 is shown and no confirmation box appears.
		if (IsNullOrEmptyText(strIds))
		{
			ErrorReporter.pfs(this, -1, ResourceText.pdq(52843, ""), GetControlText(this));
			return;
		}
		
		if (ShowMessageBoxFull(ResourceText.pdq(52832, ""), ResourceText.pdq(52613, ""), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
		
        if (IsNullOrEmptyText(strIds)) return;
		// Setting Ids limits the deletion to the collected rows; the state is applied after it, so
		// it cannot replace the ID list with an unrelated filter field.
		filter.Ids = strIds;
		ApplySmsState(filter);

		BusyCursor.pbn("", true);
		ESSmsQ sqr = CreateSmsQueue();
		ConnectSmsQueue(sqr, AppContext.pgm, "", "");
		DeleteSmsByFilter(sqr, filter);
		if (GetErrNumber(sqr) != 0)
		{
			BusyCursor.pbp();
			ErrorReporter.pfs(this, GetErrNumber(sqr), GetErrDescription(sqr), GetControlText(this));
			return;
		}
		// On success this method does not call SelectDepartmentNode, so the grid is not reloaded
		// here.
		BusyCursor.pbp();
	}

	// 删除勾选的邮件
	void SendMailToChecked()
	{
		// Mail IDs are collected the same way as SMS IDs, but they are joined with a plain comma.
		string ids = "";

		for (int i = 0; i < GetRowCount(grid); i ++)
		{
			if (IsGridRowChecked(grid, i))
			{
                AddAppItemToList(GetGridTextByIndex(grid, i, viewState.Level),
					ref ids, ",", false);
			}
		}

		if (IsNullOrEmptyText(ids))
		{
			ErrorReporter.pfs(this, -1, ResourceText.pdq(40446, ""), GetControlText(this));
			return;
		}
		if (ShowMessageBoxFull(ResourceText.pdq(52832, ""), ResourceText.pdq(52613, ""), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
		{
			return;
		}

		if (IsNullOrEmptyText(ids))
		{
			return;
		}

		ESMailQ sqr = CreateMailQueue();
		ConnectMailQueue(sqr, AppContext.pgm, "", "");

		BusyCursor.pbn("", true);
		int deptMailEnable = 0;
		string strData = "";
		// StatusCodes.plf splits the selected tree node's name into an int and a string. The
		// string part is parsed as a NodeKind, and int.Parse throws if it is not an integer.
		StatusCodes.plf(GetTreeNodeName(GetSelectedTreeNode(departmentTree)), ref deptMailEnable, ref strData);

		// The node kind decides the deletion call: waiting mail uses DeleteMailWait, while the
		// sent, today, week, month and fail nodes use DeleteMailSend. Any other kind only restores
		// the cursor and deletes nothing.
		switch ((NodeKind)int.Parse(strData))
		{
			case NodeKind.nodmail_wait:
				{
                    if (DeleteMailWait(sqr, ids))
                    {
                        BusyCursor.pbp();
                    }
					else
					{
						BusyCursor.pbp();
                        ErrorReporter.pfs(this, GetErrNumber(sqr), GetErrDescription(sqr), GetControlText(this));
					}
                    break;
				}
			case NodeKind.nodmail_succ:
			case NodeKind.nodmail_today:
			case NodeKind.nodmail_week:
			case NodeKind.nodmail_month:
			case NodeKind.nodmail_fail:
				{
                    if (DeleteMailSend(sqr, ids))
                    {
                        BusyCursor.pbp();
                    }
					else
					{
						BusyCursor.pbp();
                        ErrorReporter.pfs(this, GetErrNumber(sqr), GetErrDescription(sqr), GetControlText(this));
					}
					break;
				}
			default:
				{
					BusyCursor.pbp();
					break;
				}
		}
	}

	// 清空当前节点下的邮件
	void RetryMail()
	{
		// Clears all mail for the node kind held in viewState.NodeKind, with no confirmation box.
		// Sent-history kinds pass 0 and 1 to ClearSentMail, and the fail kind passes 0 and 2.
		ESMailQ sqr = CreateMailQueue();
		ConnectMailQueue(sqr, AppContext.pgm, "", "");

		BusyCursor.pbn("", true);
		// For any kind not handled below, proc stays false and the queue's current error is
		// reported, even though no call was made.
		bool proc = false;
        if (viewState.NodeKind == NodeKind.nodmail_wait)
        {
            proc = ClearMailWait(sqr);
        }
        else if (viewState.NodeKind == NodeKind.nodmail_succ ||
            viewState.NodeKind == NodeKind.nodmail_week ||
            viewState.NodeKind == NodeKind.nodmail_today ||
            viewState.NodeKind == NodeKind.nodmail_month)
        {
            proc = ClearSentMail(sqr, 0, 1);
        }
        else if (viewState.NodeKind == NodeKind.nodmail_fail)
        {
            proc = ClearSentMail(sqr, 0, 2);
        }
        BusyCursor.pbp();
		if (proc)
        {
            SelectDepartmentNode("");
        }
        else
        {
            ErrorReporter.pfs(this, GetErrNumber(sqr), GetErrDescription(sqr), "");
        }
    }

	// 按筛选条件删除邮件
	void SearchMail()
    {
		MailFilterDialog dlg = new MailFilterDialog();
        CESType_mailFilter filter = CreateMailFilter();
        // The node kind prefills the filter's date range and state before the dialog opens. For
        // example, on the week node, if today is the 10th, startDate is the 3rd at midnight and
        // endDate is the 10th at midnight, with state LOAD_OK. The result kind and any unlisted
        // kind keep the filter exactly as CreateMailFilter returned it.
        switch (viewState.NodeKind)
        {
            case NodeKind.nodmail_succ:
                filter.startDate = DateTime.MinValue;
                filter.endDate = DateTime.Now.Date;
				filter.state = CESEnum_mailState.LOAD_OK;
                break;
            case NodeKind.nodmail_today:
                filter.startDate = DateTime.Now.Date;
                filter.endDate = DateTime.Now.Date;
				filter.state = CESEnum_mailState.LOAD_OK;
                break;
            case NodeKind.nodmail_week:
                filter.startDate = DateTime.Now.AddDays(-7.0).Date;
                filter.endDate = DateTime.Now.Date;
				filter.state = CESEnum_mailState.LOAD_OK;
                break;
            case NodeKind.nodmail_month:
                filter.startDate = DateTime.Now.AddMonths(-1).Date;
                filter.endDate = DateTime.Now.Date;
				filter.state = CESEnum_mailState.LOAD_OK;
                break;
            case NodeKind.nodmail_fail:
                filter.startDate = DateTime.MinValue;
                filter.endDate = DateTime.Now.Date;
				filter.state = CESEnum_mailState.LOAD_NOK;
                break;
            case NodeKind.nodmail_wait:
                filter.startDate = DateTime.MinValue;
                filter.endDate = DateTime.Now.Date;
				filter.state = CESEnum_mailState.LOAD_WAIT;
                break;
            case NodeKind.nodmail_result:
                break;
        }
        // Only an OK result from the dialog continues; the filter passed to the dialog is the one
        // later handed to DeleteMailByFilter.
        if (dlg.abm(this, filter) != DialogResult.OK)
        {
            return;
        }
        if (ShowMessageBoxFull(ResourceText.pdq(52832, ""), ResourceText.pdq(52613, ""), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) 
		{
			return;
		}
		ESMailQ sqr = CreateMailQueue();
		ConnectMailQueue(sqr, AppContext.pgm, "", "");
		BusyCursor.pbn("", true);
        if (DeleteMailByFilter(sqr, filter))
        {
            BusyCursor.pbp();
            SelectDepartmentNode("");
        }
        else
        {
            BusyCursor.pbp();
            ErrorReporter.pfs(this, GetErrNumber(sqr), GetErrDescription(sqr), GetControlText(this));
        }
    }

	// 重发勾选的短信
	void ResendSmsToChecked(
		object sender,
		EventArgs e)
    {
		// The queue is connected before any rows are checked. If nothing is checked, the method
		// returns silently without showing a message.
		ESSmsQ sqr = CreateSmsQueue();
		ConnectSmsQueue(sqr, AppContext.pgm, "", "");
		string strIds = "";
		for (int i = 0; i < GetRowCount(grid); i ++)
		{
			if (IsGridRowChecked(grid, i))
			{
				// IDs are always read from grid column 1 here, not from viewState.Level. They are
				// joined with the separator held in resource text 40437.
				AddAppItemToList(GetGridTextByIndex(grid, i, 1),
					ref strIds, ResourceText.pdq(40437, ""), false);
			}
		}
		if (IsNullOrEmptyText(strIds)) return;
        
        if (!ResendSms(sqr, strIds))
		{
            ErrorReporter.pfs(this, GetErrNumber(sqr), GetErrDescription(sqr), GetControlText(this));
		}
		// The grid is reloaded whether the resend succeeds or fails.
		SelectDepartmentNode("");
	}

	// 重新选中树节点并恢复表格当前行
	void SelectDepartmentNode(string id = "")
	{
		// The current row is captured before OnNodeSelected runs, because that handler rebuilds
		// the grid and would lose the position.
		int row = GetCurrentRowIndex(grid);
		TreeNode node;
		// An empty id means the currently selected tree node; otherwise the node is looked up by
		// its name.
		if (IsNullOrEmptyText(id))
		{
			node = GetCurrentTreeNode(departmentTree);
		}
		else
		{
			node = GetTreeNode(departmentTree, id);
		}
		if (node != null)
		{
			TreeViewEventArgs args = CreateTreeViewEventArgs(node);
			OnNodeSelected(departmentTree, args);
		}
		// The row is restored only if the old index still exists after the reload. The current
		// cell is moved to the first visible cell in that row, because a DataGridView refuses an
		// invisible cell as its current cell.
		if (row >= 0 && row < GetRowCount(grid))
		{
			for (int count = GetColumnCount(grid), col = 0; col < count; col++)
			{
				DataGridViewCell cell = GetCellAt(GetCells(GetRowAt(GetRows(grid), row)), col);
				if (IsCellVisible(cell))
				{
					SetCurrentCell(grid, cell);
					return;
				}
			}
		}
	}

	// 刷新服务运行状态
	void RefreshServiceStatus(object sender, EventArgs e)
	{
		// Runs only when PermissionHelper.pkn returns true and the view shows the service node.
		// Otherwise the grid is left as it is.
		if (!PermissionHelper.pkn(""))
		{
			return;
		}
		if (viewState.NodeKind != NodeKind.nodSrv)
		{
			return;
		}
		bool running = PermissionHelper.pko("");
		for (int i = 0; i < GetRowCount(grid); i++)
		{
			// Only rows whose column 1 text equals the NFSService number get column 4 updated.
			// They get one of two resource texts, depending on the result of PermissionHelper.pko.
			if (AreStringsEqual(GetGridTextByIndex(grid, i, 1), ObjectToText(ServiceNo.NFSService)))
			{
				SetGridText(grid, i, 4, running ? ResourceText.pdq(52779, "") : ResourceText.pdq(52782, ""));
			}
		}
	}

	/// <summary>
	/// This handler only delegates to ExportImQueue.
	/// </summary>
	void PreviousPage(object sender, EventArgs e)
	{
		ExportImQueue();
	}

	/// <summary>
	/// This handler only delegates to ClearImQueue.
	/// </summary>
	void NextPage(object sender, EventArgs e)
	{
		ClearImQueue();
	}

	// 导出即时消息记录
	void ImportFromFile(
		object sender,
		System.EventArgs e)
	{
		// Writes the instant-message records that match imFilter to the file chosen in a save
		// dialog. An empty path or Cancel stops before any queue is created.
		string strPath = "";
        SaveFileDialog dlg = CreateSaveFileDialog();
        SetFileDialogFilter(dlg, ResourceText.pdq(40063, ""));
		if (ShowCommonDialog(dlg) == DialogResult.Cancel)
		{
			return;
		}
		strPath = GetSelectedFileName(dlg);
		if (IsNullOrEmptyText(strPath)) return;

		ImportRequest imq = CreateImQueue();
		ConnectImQueue(imq, AppContext.pgm, "", "");
        // The search is run with the form's shared imFilter, so the output follows whatever filter
        // the view last set.
        if (!SaveImSearchResult(imq, imFilter, strPath, 0))
		{
			ErrorReporter.pfs(this, GetErrNumber(imq), GetErrDescription(imq), GetControlText(this));
		}
	}

	void OnDepartmentSelected(object sender, TreeViewEventArgs e)
	{
	}

	#endregion

    #region "部门管理"

    // 清空部门根节点下的子节点
    void ExpandAllNodes()
    {
        // Removes the children of the node that AddDepartmentNode uses as the parent of top-level
        // departments, so a reload starts from an empty root.
        string id = StatusCodes.ple(58, 59);
        RemoveTreeChild(departmentTree, id);
    }

    // 增加部门节点
    void AddDepartmentNode(string deptNo, string text, int superId, int deptId)
    {
        // Tree node names are built by StatusCodes.ple from a kind and an id. A department with
        // superId 0 goes under the root name; otherwise it goes under the node of its parent
        // department.
        string id;
        NodeKind deptKind = NodeKind.nodDept;
        NodeKind parentKind = NodeKind.nodOrg;
        int parentvalue = superId;
        if (superId == 0)
        {
            id = StatusCodes.ple(58, 59);
        }
        else
        {
            parentKind = deptKind;
            id = StatusCodes.ple((int)parentKind, parentvalue);
        }
        // If the parent node is not in the tree yet, the department falls back to the node named
        // by ple(60). For example, dept 5 with superId 3 is filed there when dept 3 comes later in
        // the list, so list order decides the placement.
        if (GetTreeNode(departmentTree, id) == null)
        {
            id = StatusCodes.ple(60);
        }
        AddTreeNode(departmentTree, StatusCodes.ple((int)deptKind, deptId), text, id, "icon/dept", "", false, false, false, default(Color), -1);
    }

    // 加载部门树
    void LoadDepartments()
    {
        // The tree is cleared only after the department list has been fetched, so a failed fetch
        // keeps the old tree. A failure in the middle of the loop leaves a partly built tree, and
        // the exception is reported with number -1.
        Exception error = null;
        try
        {
            ESDeptRepo dr = CreateDeptRepo();
            ConnectBoSet(dr, AppContext.pgm, "", "");

            ESDepts dgs = GetDeptList(dr, -1, "");
            if (dgs == null)
            {
                // A null list is turned into an exception carrying the repository's error text, so
                // it takes the same reporting path as other failures.
                throw CreateException(GetErrDescription(dr));
            }
            ExpandAllNodes();
            for (int count = dgs.Count, i = 0; i < count; i++)
            {
                ESDept dg = dgs[i];
                AddDepartmentNode(GetDeptNo(dg), GetDeptName(dg), GetSuperId(dg), GetDeptId(dg));
            }
            
        }
        catch (Exception ex)
        {
            error = ex;
        }
        if (error != null)
        {
            ErrorReporter.pfs(this, -1, GetExceptionMessage(error), "");
        }
    }

    // 新增部门
    void AddDepartment(object sender, EventArgs e)
    {
        // The node is captured before the dialog opens because LoadDepartments recreates every
        // node; only its name can be used afterwards to find it again.
        TreeNode node = GetCurrentTreeNode(departmentTree);
        int kind = 0;
        string value = "";
        StatusCodes.plf(GetTreeNodeName(node), ref kind, ref value);
        AddDepartmentDialog dlg = new AddDepartmentDialog();
        if (dlg.crz(this) == DialogResult.OK)
        {
            LoadDepartments();
            SelectNode(GetTreeNodeName(node));
        }
    }

    // 选中并展开树节点
    void SelectNode(string id = "")
    {
        // An empty id uses the current node.
        TreeNode node = AreStringsEqual(id, "") ? GetCurrentTreeNode(departmentTree) : GetTreeNode(departmentTree, id);
        if (node != null)
        {
            // Clearing the selection before setting it makes the selection a real change, so
            // selection handling runs even when the node was already selected.
            SelectTreeNode(departmentTree, null);
            SelectTreeNode(departmentTree, node);
            ExpandTreeNode(node);
        }
    }

    // 修改部门
    void EditDepartment(object sender, EventArgs e)
    {
        TreeNode node = GetCurrentTreeNode(departmentTree);
        int kind = 0;
        string value = "";
        StatusCodes.plf(GetTreeNodeName(node), ref kind, ref value);
        DeptPickerForm dlg = new DeptPickerForm();
        // The value part of the node's name is converted to an int and passed to the picker as the
        // department id.
        if (dlg.ShowDeptPicker(this, ToIntFromText(value)) == DialogResult.OK)
        {
            LoadDepartments();
            SelectNode(GetTreeNodeName(node));
        }
    }

    // 删除部门
    void DeleteDepartment(object sender, EventArgs e)
    {
        TreeNode node = GetCurrentTreeNode(departmentTree);
        int kind = 0;
        string value = "";
        StatusCodes.plf(GetTreeNodeName(node), ref kind, ref value);
        DeleteDepartmentDialog dlg = new DeleteDepartmentDialog();
        if (dlg.cxs(this) == DialogResult.OK)
        {
            LoadDepartments();
            SelectNode(GetTreeNodeName(node));
        }
    }

    // 导入部门与用户
    void ConfigureDepartment(object sender, EventArgs e)
    {
        // Proceeds only when the maintain-user flag of AppContext.pgq is set; otherwise a message
        // box is shown and nothing is imported.
        if (!GetMaintainUserFlag(AppContext.pgq))
        {
            ErrorReporter.pfu(ResourceText.pdq("", ""), false, "");
            return;
        }
        TreeNode node = GetCurrentTreeNode(departmentTree);
        int kind = 0;
        string value = "";
        StatusCodes.plf(GetTreeNodeName(node), ref kind, ref value);
        UserImportDialog dlg = new UserImportDialog();
        if (dlg.ShowImportDialog(this) == DialogResult.OK)
        {
            LoadDepartments();
            SelectNode(GetTreeNodeName(node));
        }
    }

    // 导出部门到 Excel
    void ExportDepartments(string strPath)
    {
        ESDeptRepo dr = CreateDeptRepo();
        ConnectBoSet(dr, AppContext.pgm, "", "");
        // Only the Excel write below is inside the try block; failures while fetching departments
        // or building rows are not caught here.
        ESDepts depts = GetDeptList(dr, -1, "");

        DataTable table = CreateDataTable();
        SetTableName(table, ReplaceText(ResourceText.pdq(51814, ""), "", ""));
        AddColumn(GetTableColumns(table), ReplaceText(ResourceText.pdq(51102, ""), "", ""), GetTypeByName(""));
        AddColumn(GetTableColumns(table), ReplaceText(ResourceText.pdq(51103, ""), "", ""), GetTypeByName(""));
        AddColumn(GetTableColumns(table), ResourceText.pdq(51213, ""), GetTypeByName(""));
        AddColumn(GetTableColumns(table), ResourceText.pdq(80438, ""), GetTypeByName(""));

        DataRow row;
        foreach (ESDept dept in depts)
        {
            // Departments whose number matches the compared text are skipped; all others become
            // one row.
            if (AreStringsEqual(GetDeptNo(dept), "") || AreStringsEqual(GetDeptNo(dept), ""))
            {
                continue;
            }
            row = NewRow(table);
            SetCell(row, 0, GetDeptNo(dept));
            SetCell(row, 1, GetDeptName(dept));
            // The four cells follow the column order added above: number, name, superior number,
            // then full name.
            SetCell(row, 2, AreStringsEqual(GetSuperNo(dept), "") ? "" : GetSuperNo(dept));
            SetCell(row, 3, GetFullName(dept));
            AddRow(GetRows(table), row);
        }

        try
        {
            ExcelOperator excel = CreateExcelOperator();
            ExportTable(excel, table, strPath);
            ShowMessage(ResourceText.pdq("", ""));
        }
        catch (Exception ex)
        {
            ErrorReporter.pfs(this, -1, GetExceptionMessage(ex), "");
        }
    }

    private void ExportDepartmentsToFile(
        object sender,
        System.EventArgs e)
    {
        string strPath = "";
        SaveFileDialog dlg = CreateSaveFileDialog();
        SetFileDialogFilter(dlg, ResourceText.pdq(48254,"导出标注(*.xls)|*.xls"));
        SetFilterIndex(dlg, 0);
        if (ShowDialog(dlg, this) == DialogResult.Cancel)
        {
            return;
        }
        strPath = GetSelectedFileName(dlg);
        if (IsNullOrEmptyText(strPath)) return;

        ExportDepartments(strPath);
    }

    // 导出用户到 Excel
    void ExportUsers(string strPath)
    {
        // Builds 23 columns, and each row below must fill cells in exactly this order because
        // cells are set by index.
        DataTable table = CreateDataTable();
        SetTableName(table, ResourceText.pdq("", ""));
        DataColumnCollection columns = GetTableColumns(table);
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq(80438, ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));
        AddColumn(columns, ResourceText.pdq("", ""), GetTypeByName(""));

        ESUserRepo ur = CreateUserRepo();
        ConnectBoSet(ur, AppContext.pgm, "", "");
        // Fetches the users once, and every returned user becomes one row.
        ESUsers users = QueryUsers(ur, "", 0, -1, "", false, "", false, 0, false, true, false);

        DataRow row;
        foreach (ESUser user in users)
        {
            row = NewRow(table);
            SetCell(row, 0, GetName(user));
            SetCell(row, 1, GetDispName(user));
            SetCell(row, 2, GetLogin(user));
            SetCell(row, 3, GetDeptName(user));
            SetCell(row, 4, GetDeptNo(user));
            // Columns 5, 9, 10 and 11 are always written empty.
            SetCell(row, 5, "");
            SetCell(row, 6, GetMobilePhone(user));
            SetCell(row, 7, GetEmail(user));
            SetCell(row, 8, GetWxAccount(user));
            SetCell(row, 9, "");
            SetCell(row, 10, "");
            SetCell(row, 11, "");
            SetCell(row, 12, GetDeptFullName(user));
            SetCell(row, 13, GetIpList(user));
            // Each flag column holds resource text when the flag is set and is empty otherwise.
            // Column 14 is inverted: it is filled when GetSynLogin is false.
            SetCell(row, 14, !GetSynLogin(user) ? ResourceText.pdq("", "") : "");
            SetCell(row, 15, GetExitOnNewLogin(user) ? ResourceText.pdq("", "") : "");
            SetCell(row, 16, GetPwdNoChange(user) ? ResourceText.pdq("", "") : "");
            SetCell(row, 17, GetNoAgent(user) ? ResourceText.pdq("", "") : "");
            SetCell(row, 18, GetSmsVerify(user) ? ResourceText.pdq("", "") : "");
            SetCell(row, 19, GetWxUserId(user));
            SetCell(row, 20, GetDingUserId(user));
            SetCell(row, 21, GetFsUserId(user));
            SetCell(row, 22, GetEmailVerify(user) ? ResourceText.pdq("", "") : "");
            AddRow(GetRows(table), row);
        }

        try
        {
            ExcelOperator excel = CreateExcelOperator();
            ExportTable(excel, table, strPath);
            ShowMessage(ResourceText.pdq("", ""));
        }
        catch (Exception ex)
        {
            ErrorReporter.pfs(this, -1, GetExceptionMessage(ex), "");
        }
    }

    private void ExportUsersToFile(
        object sender,
        System.EventArgs e)
    {
        SaveFileDialog dlg = CreateSaveFileDialog();
        SetFileDialogFilter(dlg, ResourceText.pdq("", ""));
        SetFilterIndex(dlg, 0);
        if (ShowDialog(dlg, this) == DialogResult.Cancel)
        {
            return;
        }
        string strPath = GetSelectedFileName(dlg);
        if (IsNullOrEmptyText(strPath)) return;

        ExportUsers(strPath);
    }

    // 新增或修改用户
    void AddOrEditUser(bool isNew = true)
    {
        // The node's value is passed to the dialog in the second argument when editing and in the
        // third when adding, with 0 in the other slot. For example, a value of "12" gives (0, 12)
        // for a new user and (12, 0) for an edit.
        TreeNode node = GetCurrentTreeNode(departmentTree);
        int kind = 0;
        string value = "";
        StatusCodes.plf(GetTreeNodeName(node), ref kind, ref value);
        UserEditDialog dlg = new UserEditDialog();
        if (dlg.ccm(this, isNew ? 0 : ToIntFromText(value), isNew ? ToIntFromText(value) : 0) == DialogResult.OK)
        {
            LoadDepartments();
            SelectNode(GetTreeNodeName(node));
        }
    }

    void AddUser(object sender, EventArgs e)
    {
        AddOrEditUser(true);
    }

    void EditUser(object sender, EventArgs e)
    {
        AddOrEditUser(false);
    }

    // 删除没有下级部门和用户的部门
    void RemoveEmptyDepartment(object sender, EventArgs e)
    {
        // Looks up the selected department by the id in its node name and returns silently if it
        // does not exist. The user must then confirm, and the department must have no child
        // departments and no users before deletion goes ahead.
        TreeNode node = GetCurrentTreeNode(departmentTree);
        int kind = 0;
        string value = "";
        StatusCodes.plf(GetTreeNodeName(node), ref kind, ref value);
        ESDeptRepo dr = CreateDeptRepo();
        ConnectBoSet(dr, AppContext.pgm, "", "");
        ESDept dept = GetDeptById(dr, ToIntFromText(value), false);
        if (dept == null)
        {
            return;
        }

        string format = ResourceText.pdq("", "");
        string prompt = ErrorReporter.pfv(format, new object[] { GetDeptName(dept) });
        if (ErrorReporter.pfu(prompt, false, "") != DialogResult.OK)
        {
            return;
        }

        ESDepts depts = GetDeptList(dr, -1, "");
        // A child is any department in the full list whose SuperId equals this department's id;
        // finding one stops with an error before anything is deleted.
        foreach (ESDept child in depts)
        {
            if (GetSuperId(child) == GetDeptId(dept))
            {
                ErrorReporter.pfs(this, -1, ResourceText.pdq("", ""), "");
                return;
            }
        }

        ESUserRepo ur = CreateUserRepo();
        ConnectBoSet(ur, AppContext.pgm, "", "");
        // The department id is passed as text together with true; any user returned blocks the
        // deletion.
        ESUsers users = QueryUsers(ur, "", 0, -1, GetDeptId(dept).ToString(), true, "", false, 0, false, true, false);
        if (users.Count > 0)
        {
            ErrorReporter.pfs(this, -1, ResourceText.pdq("", ""), "");
            return;
        }

        // RemoveGlobalDept is given the department number, and on failure the repository's error
        // text is shown and the tree is left unchanged.
        if (!RemoveGlobalDept(dr, GetDeptNo(dept), null))
        {
            ErrorReporter.pfs(this, -1, GetErrDescription(dr), "");
            return;
        }
        // The sync and the local node removal run only after a successful delete. The tree is
        // updated in place instead of being reloaded.
        SyncGlobalDeptDelete(dr, dept);
        RemoveTreeNode(departmentTree, GetTreeNodeName(node));
        SelectNode("");
    }

    void ReloadUserGrid(object sender, EventArgs e)
    {
        // Reloads page 1 with 50 rows for the department held in viewState.Caption, which
        // LoadUserGrid stores after each successful load.
        LoadUserGrid(1, 50, viewState.Caption);
    }
    #endregion
    
	#region "用户信息"列表业务
    /// <summary>
    /// Rebuilds the grid's columns on every call and then fills one page of users. index selects
    /// the page and pagesize its length; deptId chooses the department.
    /// </summary>
    void LoadUserGrid(
		int index,
		int pagesize,
		string deptId)
	{
		try
		{
			ClearGridColumns(grid);

            // 表头
            AddGridColumn(grid, "guid_DDE_qiE5hB40HkSgpgb4B95uZw", 0, MyGrid.CESEnum_GridColEditStyle.GridColEditText, MyGrid.CESEnum_GridColDataType.GridColDataString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(grid, ReplaceText(ResourceText.pdq(51711, "guid_DDE_mjpbj515WoKKOWno8uPdEg"), "", ""), 200, MyGrid.CESEnum_GridColEditStyle.GridColEditText, MyGrid.CESEnum_GridColDataType.GridColDataString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(grid, ReplaceText(ResourceText.pdq(51714, "guid_DDE_8FFyin0Y4kGjfiVyVPY16A"), "", ""), 200, MyGrid.CESEnum_GridColEditStyle.GridColEditText, MyGrid.CESEnum_GridColDataType.GridColDataString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(grid, ReplaceText(ResourceText.pdq(51712, "guid_DDE_3Rr1cEXEZke6zbrou_16Ng"), "", ""), 160, MyGrid.CESEnum_GridColEditStyle.GridColEditText, MyGrid.CESEnum_GridColDataType.GridColDataString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(grid, ReplaceText(ResourceText.pdq(51716, "guid_DDE_8frr3D2fo0mOIOWlV8zK9g"), "", ""), 160, MyGrid.CESEnum_GridColEditStyle.GridColEditText, MyGrid.CESEnum_GridColDataType.GridColDataString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(grid, ReplaceText(ResourceText.pdq(51718, "guid_DDE_NJ174Ix0XEmwkld30_CI_w"), "", ""), 300, MyGrid.CESEnum_GridColEditStyle.GridColEditText, MyGrid.CESEnum_GridColDataType.GridColDataString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(grid, ResourceText.pdq(70610, "guid_DDE_QJakfpEEAUmxqEcF5ztXHQ"), 300, MyGrid.CESEnum_GridColEditStyle.GridColEditText, MyGrid.CESEnum_GridColDataType.GridColDataString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			AddGridColumn(grid, ResourceText.pdq(70617, "guid_DDE_L2XYBHJuT0mREm5dXs_c6w"), 300, MyGrid.CESEnum_GridColEditStyle.GridColEditText, MyGrid.CESEnum_GridColDataType.GridColDataString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
			// Column 2 is frozen, which in a DataGridView also keeps the columns to its left in
			// place while scrolling horizontally.
			SetBandFrozen(GetGridColumnAt(GetGridColumns(grid), 2), true);

			ESUserRepo Ur = CreateUserRepo();
			ConnectBoSet(Ur, AppContext.pgm, "", "");

			int total = 0;
			string field = "";
			int order = 1;
			string no = "";
			string name = "";

			// The total count comes back by ref and feeds the pager at the end. The same name
			// variable is passed for two ref parameters.
			IESRecordset re =
				GetUserRecordset(Ur, deptId, no, ref total, ref name, ref name, pagesize, index, field, order, false, true);

			ESApplicationRepo ar = CreateApplicationRepo();
			ConnectApplicationRepo(ar, AppContext.pgm, "", "");
			cESApplications apps = GetAllApplications(ar);

			ESDeptRepo dr = CreateDeptRepo();
			ConnectBoSet(dr, AppContext.pgm, "", "");

			// The edit and remove buttons are visible only when the page has at least one record.
			SetToolStripItemVisible(buttonEditAction, (GetRecordsetRowCount(re) > 0));
			SetToolStripItemVisible(buttonRemoveAction, (GetRecordsetRowCount(re) > 0));

            while (!IsRecordsetEof(re))
			{
				// The grid grows by one row per record, and the values are written into that new
				// last row.
				SetGridRowCount(grid, GetRowCount(grid) + 1);

				string appss = "";
				List<int> apids;
				// Each user row checks every application: an application's name is added when its
				// department id list contains the row's dept_id. A null list is skipped, and
				// TrimEndText removes any trailing commas from the joined names.
				foreach (cESApplication app in apps)
				{
					apids = GetDeptAppIds(dr, app.AppId);
					if (apids != null)
					{
						if (apids.Contains(GetRecordsetInt(re, "dept_id", 0)))
						{
							appss = ConcatThreeTexts(appss, app.AppName, ",");
						}
					}
				}

				appss = TrimEndText(appss, new char[] { ',' });

				object[] values = new object[8];
				values[0] = GetRecordsetInt(re, "", 0);
				values[1] = GetRecordsetText(re, "", null);
				values[2] = GetRecordsetText(re, "", null);
				values[3] = GetRecordsetText(re, "", null);
				values[4] = GetRecordsetText(re, "", null);
				values[5] = GetRecordsetText(re, "", null);
				values[6] = appss;
				// The password column never shows the stored value. It shows a fixed mask when a
				// password exists and stays empty otherwise.
				values[7] = IsNullOrEmptyText(GetRecordsetText(re, "pass_word", null)) ? "" : "******";
				SetGridRow(grid, GetRowCount(grid) - 1, values);

				MoveRecordsetNext(re);
			}
			// The recordset is disposed only on the normal path; an exception while reading jumps
			// to the catch block first.
			DisposeRecordset(re);

			// Caption is updated only after a successful load, so a failed load keeps the previous
			// department for ReloadUserGrid.
			viewState.Caption = deptId;
			ShowDetailPage(pagesize, total, GetCurrentPageIndex(detailPage));
		}
		catch (Exception ex)
		{
			ErrorReporter.pfs(this, -1, GetExceptionMessage(ex), "");
		}
	}
	#endregion
}
////////////////////////////////////////////////////////////////////////////////
