/*
 * Runs the main form's queue, department and user commands. Most handlers take a filter or a list
 * of checked-row IDs, ask for confirmation, connect a server object with AppState.ConnectionState,
 * call one operation, and report a failure through MessageHelper.OpenErrorDialog using that
 * server's error number and description. Queue handlers wrap the server call in
 * WorkerThreadHost.ShowProgress and CloseProgress, then call RefreshSelection to reload the grid
 * from the tree selection. Department handlers call ReloadDeptTree and then RefreshDeptNode so the
 * rebuilt tree reselects the node that was current. Tree node names carry a kind and a number,
 * which TextFormatter.SplitNameAndNumber separates to choose a branch or an ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CLDBCommon;
using Ocx11;
using ClESNfs;

internal partial class MainForm : BaseForm
{
    #region queueOper

    /// <summary>
    /// Shows the SMS filter dialog, asks for confirmation, then passes the resulting filter to
    /// DeleteSmsByFilter on a new SMS queue connection. Cancel in the filter dialog or No at the
    /// prompt returns before any connection is made.
    /// </summary>
    private void SendSms()
    {
        MessageFilterDialog frm = new MessageFilterDialog();
        // The filter is created and given its state before the dialog opens, so the dialog starts
        // from those values.
        cCESType_FilterSmQ filter = CreateSmsFilter();
        SetSmsStateFilter(filter);
        // The filter is passed by ref, so whatever object the dialog leaves in it is the one sent
        // to the server.
        if (frm.ShowFilterDialog(ref filter) == DialogResult.Cancel)
            return;
        // With a YesNo box and Button2 as the default, No is preselected, so pressing Enter
        // cancels the operation.
        if (ShowMessageWithDefault(LocalizationHelper.TranslateKey(52832, ""), LocalizationHelper.TranslateKey(52613, ""), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
            return;
        ESSmsQ smsServer = CreateSmsQ();
        ConnectSmsQ(smsServer, AppState.ConnectionState, "", "");
        WorkerThreadHost.ShowProgress("", true);
        DeleteSmsByFilter(smsServer, filter);
        // A nonzero error number on the server object means the delete failed. Progress is closed
        // on both paths before anything else is shown.
        if (GetErrNumber(smsServer) != 0)
        {
            WorkerThreadHost.CloseProgress();
            MessageHelper.OpenErrorDialog(this, GetErrNumber(smsServer), GetErrDescription(smsServer), GetControlText(this));
            return;
        }
        WorkerThreadHost.CloseProgress();
        // An empty node name makes RefreshSelection reload the tree's current node, so the grid
        // shows what is left in the queue.
        RefreshSelection("");
    }

    /// <summary>
    /// Builds an ID list from the checked grid rows and applies the same filtered SMS delete as
    /// SendSms, limited to those IDs. IDs are read from the column whose index is state.Page.
    /// </summary>
    private void SendSmsToSelected()
    {
        string ids = "";
        cCESType_FilterSmQ filter = CreateSmsFilter();
        for (int i = 0; i < GetRowCount(dataGrid); i++)
        {
            if (IsGridChecked(dataGrid, i))
                AppItemToList(GetGridText(dataGrid, i, state.Page), ref ids, Module.fw<string>(3493372754u), false);
        }
        // If no row is checked, an error with number -1 is shown and nothing is sent to the
        // server.
        if (IsNullOrEmptyText(ids))
        {
            MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(52843, ""), GetControlText(this));
            return;
        }
        if (ShowMessageWithDefault(LocalizationHelper.TranslateKey(52832, ""), LocalizationHelper.TranslateKey(52613, ""), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
            return;
        // Ids is set before SetSmsStateFilter, and DeleteSmsByFilter receives both the ID list and
        // the state restriction.
        filter.Ids = ids;
        SetSmsStateFilter(filter);
        // In this path progress is shown before the connection is made, so connection time is
        // covered by the progress indicator.
        WorkerThreadHost.ShowProgress("", true);
        ESSmsQ smsServer = CreateSmsQ();
        ConnectSmsQ(smsServer, AppState.ConnectionState, "", "");
        DeleteSmsByFilter(smsServer, filter);
        if (GetErrNumber(smsServer) != 0)
        {
            WorkerThreadHost.CloseProgress();
            MessageHelper.OpenErrorDialog(this, GetErrNumber(smsServer), GetErrDescription(smsServer), GetControlText(this));
            return;
        }
        WorkerThreadHost.CloseProgress();
    }

    /// <summary>
    /// Deletes checked mail rows by ID. The mail operation is chosen from the kind stored in the
    /// selected tree node's name.
    /// </summary>
    private void SendMailToSelected()
    {
        string ids = "";
        for (int i = 0; i < GetRowCount(dataGrid); i++)
        {
            if (IsGridChecked(dataGrid, i))
                AppItemToList(GetGridText(dataGrid, i, state.Page), ref ids, Module.fw<string>(3493372754u), false);
        }
        if (IsNullOrEmptyText(ids))
        {
            // Both the translation key and its fallback text come from Module accessors, unlike
            // the numeric keys used in the other handlers.
            MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fw<string>(3760155707u), Module.fx<string>(2613737786u)), GetControlText(this));
            return;
        }
        if (ShowMessageWithDefault(LocalizationHelper.TranslateKey(52832, ""), LocalizationHelper.TranslateKey(52613, ""), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
            return;
        ESMailQ mailServer = CreateMailQ();
        ConnectMailQ(mailServer, AppState.ConnectionState, "", "");
        WorkerThreadHost.ShowProgress("", true);
        int type = 0;
        string val = "";
        // The selected node's name is split into a type and a numeric text. That text is parsed as
        // an int and cast to NodeKind, so it must be numeric or int.Parse throws.
        TextFormatter.SplitNameAndNumber(GetTreeNodeName(GetSelectedTreeNode(treeView)), ref type, ref val);
        // result starts as true, so a node kind that no case matches skips the server call and no
        // error is shown.
        bool result = true;
        switch ((NodeKind)int.Parse(val))
        {
            // Waiting mail goes through DeleteMailWait. The six sent and result kinds all go
            // through DeleteMailSend with the same ID list.
            case NodeKind.nodmail_wait:
                result = DeleteMailWait(mailServer, ids);
                break;
            case NodeKind.nodmail_succ:
            case NodeKind.nodmail_today:
            case NodeKind.nodmail_week:
            case NodeKind.nodmail_month:
            case NodeKind.nodmail_result:
            case NodeKind.nodmail_fail:
                result = DeleteMailSend(mailServer, ids);
                break;
        }
        WorkerThreadHost.CloseProgress();
        if (!result)
            MessageHelper.OpenErrorDialog(this, GetErrNumber(mailServer), GetErrDescription(mailServer), GetControlText(this));
    }

    /// <summary>
    /// Runs a bulk clear on the mail queue chosen by state.Kind, then reloads the grid on success.
    /// </summary>
    private void RetryMailByState()
    {
        ESMailQ mailServer = CreateMailQ();
        ConnectMailQ(mailServer, AppState.ConnectionState, "", "");
        WorkerThreadHost.ShowProgress("", true);
        // result starts as false. For a kind that matches no branch, the error dialog opens with
        // whatever error the connected server reports.
        bool result = false;
        if (state.Kind == NodeKind.nodmail_wait)
        {
            result = ClearMailWait(mailServer);
        }
        else if (state.Kind == NodeKind.nodmail_succ || state.Kind == NodeKind.nodmail_week || state.Kind == NodeKind.nodmail_today || state.Kind == NodeKind.nodmail_month || state.Kind == NodeKind.nodmail_result)
        {
            // The success, week, today, month and result views all pass 0 and 1 to ClearSentMail.
            // The fail view passes 0 and 2.
            result = ClearSentMail(mailServer, 0, 1);
        }
        else if (state.Kind == NodeKind.nodmail_fail)
        {
            result = ClearSentMail(mailServer, 0, 2);
        }
        WorkerThreadHost.CloseProgress();
        if (result)
        {
            RefreshSelection("");
            return;
        }
        // The error dialog here gets an empty caption, unlike the handlers that pass the form's
        // text.
        MessageHelper.OpenErrorDialog(this, GetErrNumber(mailServer), GetErrDescription(mailServer), "");
    }

    /// <summary>
    /// Presets the mail filter's date range and state from the current view, lets the user edit it
    /// in FilterDialog, and after confirmation deletes the matching mail with DeleteMailByFilter.
    /// </summary>
    private void SendMailWithFilter()
    {
        FilterDialog frm = new FilterDialog();
        CESType_mailFilter filter = CreateMailFilter();
        switch (state.Kind)
        {
            case NodeKind.nodmail_succ:
            case NodeKind.nodmail_result:
                // DateTime.MinValue as the start leaves no lower date bound. The end is today at
                // midnight.
                filter.startDate = DateTime.MinValue;
                filter.endDate = DateTime.Now.Date;
                filter.state = CESEnum_mailState.mail_succ;
                break;
            case NodeKind.nodmail_today:
                // Start and end are both today's date at midnight, so the range covers one
                // calendar day as far as the server treats the end as inclusive.
                filter.startDate = DateTime.Now.Date;
                filter.endDate = DateTime.Now.Date;
                filter.state = CESEnum_mailState.mail_succ;
                break;
            case NodeKind.nodmail_week:
                // AddDays(-7) is applied before .Date, so the start is the date seven days back
                // with its time cut to midnight.
                filter.startDate = DateTime.Now.AddDays(-7d).Date;
                filter.endDate = DateTime.Now.Date;
                filter.state = CESEnum_mailState.mail_succ;
                break;
            case NodeKind.nodmail_month:
                // AddMonths clamps to the last valid day. On the 31st, a previous month of 30 days
                // gives its 30th as the start.
                filter.startDate = DateTime.Now.AddMonths(-1).Date;
                filter.endDate = DateTime.Now.Date;
                filter.state = CESEnum_mailState.mail_succ;
                break;
            // The fail and wait views use the same open-ended range as the success view, changing
            // only filter.state.
            case NodeKind.nodmail_fail:
                filter.startDate = DateTime.MinValue;
                filter.endDate = DateTime.Now.Date;
                filter.state = CESEnum_mailState.mail_fail;
                break;
            case NodeKind.nodmail_wait:
                filter.startDate = DateTime.MinValue;
                filter.endDate = DateTime.Now.Date;
                filter.state = CESEnum_mailState.mail_wait;
                break;
        }
        // Any result other than OK, not just Cancel, ends the command without deleting.
        if (frm.Prompt(this, filter) != DialogResult.OK)
            return;
        if (ShowMessageWithDefault(LocalizationHelper.TranslateKey(52832, ""), LocalizationHelper.TranslateKey(52613, ""), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
            return;
        ESMailQ mailServer = CreateMailQ();
        ConnectMailQ(mailServer, AppState.ConnectionState, "", "");
        WorkerThreadHost.ShowProgress("", true);
        // DeleteMailByFilter reports failure as false. The error details are then read from the
        // same server object.
        if (!DeleteMailByFilter(mailServer, filter))
        {
            WorkerThreadHost.CloseProgress();
            MessageHelper.OpenErrorDialog(this, GetErrNumber(mailServer), GetErrDescription(mailServer), GetControlText(this));
            return;
        }
        WorkerThreadHost.CloseProgress();
        RefreshSelection("");
    }

    /// <summary>
    /// Resends the SMS messages whose IDs are in column 1 of the checked rows. The SMS queue is
    /// connected before the selection is read.
    /// </summary>
    private void SendSmsToChecked(object sender, EventArgs e)
    {
        ESSmsQ smsServer = CreateSmsQ();
        ConnectSmsQ(smsServer, AppState.ConnectionState, "", "");
        string ids = "";
        for (int i = 0; i < GetRowCount(dataGrid); i++)
        {
            if (IsGridChecked(dataGrid, i))
                AppItemToList(GetGridText(dataGrid, i, 1), ref ids, Module.fv<string>(114045173u), false);
        }
        // With nothing checked, this returns silently. No error dialog is shown and the grid is
        // not refreshed.
        if (IsNullOrEmptyText(ids))
            return;
        if (!ResendSms(smsServer, ids))
            MessageHelper.OpenErrorDialog(this, GetErrNumber(smsServer), GetErrDescription(smsServer), GetControlText(this));
        // The grid is refreshed after the error dialog as well, so it reflects whatever the resend
        // did change.
        RefreshSelection("");
    }

    /// <summary>
    /// Reloads the grid by re-raising the tree selection for a node, then tries to put the cursor
    /// back on the row index that was current before.
    /// </summary>
    private void RefreshSelection(string node = "")
    {
        int curRow = GetCurrentRowIndex(dataGrid);
        TreeNode reselectNode;
        // An empty name means the tree's current node. Otherwise the node is looked up by name,
        // and if it is missing no reload happens, though the row restore below still runs.
        if (IsNullOrEmptyText(node))
            reselectNode = GetCurrentNode(treeView);
        else
            reselectNode = GetTreeNode(treeView, node);
        if (reselectNode != null)
        {
            // OnNodeSelected is called directly with made-up event args, so the grid reloads even
            // though the tree's selection does not change.
            TreeViewEventArgs ev = CreateTreeEventArgs(reselectNode);
            OnNodeSelected(treeView, ev);
        }
        // The row index was taken before the reload. If the grid had no current row (-1) or now has
        // fewer rows, no cell is selected; otherwise the same row is kept and the first visible cell
        // becomes current, because DataGridView refuses a hidden cell as CurrentCell.
        if (curRow >= 0 && curRow < GetRowCount(dataGrid))
        {
            // The column count is read once when the loop starts, and columns are tried from left
            // to right.
            for (int count = GetColumnCount(dataGrid), i = 0; i < count; i++)
            {
                DataGridViewCell cell = GetCellAt(GetRowCells(GetRowAt(GetDataGridRows(dataGrid), curRow)), i);
                if (IsCellVisible(cell))
                {
                    SetCurrentCell(dataGrid, cell);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Refreshes the status column for the service rows while the services view is shown. Nothing
    /// happens if the service checked by ServiceExists is not installed.
    /// </summary>
    private void UpdateNfsServiceRows(object sender, EventArgs e)
    {
        if (ServiceHelper.ServiceExists(Module.fz<string>(1600726452u)))
        {
            // The grid holds service rows only when state.Kind is nodSrv. For any other view the
            // columns mean something else, so the handler stops.
            if (state.Kind != NodeKind.nodSrv)
                return;
            // The running state is read once and then applied to every matching row.
            bool running = ServiceHelper.IsServiceRunning(Module.fy<string>(42844058u));
            for (int i = 0; i < GetRowCount(dataGrid); i++)
            {
                // A row matches when its column 1 equals the string form of ServiceNo.NFSService.
                // Column 4 then gets one of two translated labels, chosen by whether the service
                // is running.
                if (IsStringEqual(GetGridText(dataGrid, i, 1), ObjectToString(ServiceNo.NFSService)))
                    SetGridText(dataGrid, i, 4, running ? LocalizationHelper.TranslateKey(52779, "") : LocalizationHelper.TranslateKey(52782, ""));
            }
        }
    }

    private void OnSearchClicked(object sender, EventArgs e)
    {
        ExportImQueue();
    }

    private void OnRefreshClicked(object sender, EventArgs e)
    {
        ClearImQueue();
    }

    /// <summary>
    /// Saves the current IM search results, selected by imFilter, to a file the user chooses. A
    /// Cancel or an empty file name returns before any connection is made.
    /// </summary>
    private void ExportRecordsToFile(object sender, EventArgs e)
    {
        string excelPath = "";
        SaveFileDialog sdFile = CreateSaveFileDialog();
        SetFileFilter(sdFile, Module.fx<string>(221581956u));
        if (ShowDialogBox(sdFile) == DialogResult.Cancel) return;
        excelPath = GetFileName(sdFile);
        if (IsNullOrEmptyText(excelPath)) return;
        ImQuery imServer = CreateImQ();
        ConnectImQ(imServer, AppState.ConnectionState, "", "");
        // The trailing 0 is passed through to SaveSearchImResult. A false return means the save
        // failed and the server's error is shown.
        if (!SaveSearchImResult(imServer, imFilter, excelPath, 0))
            MessageHelper.OpenErrorDialog(this, GetErrNumber(imServer), GetErrDescription(imServer), GetControlText(this));
    }

    #endregion

    #region DeptTree

    private void OnDeptTreeSelected(object sender, TreeViewEventArgs e)
    {
    }

    /// <summary>
    /// Removes the children of the root node whose key is FormatMessage(58, 59), which is the same
    /// key AddDeptNode uses for top-level departments. This empties the tree before a reload.
    /// </summary>
    private void SelectRootDept()
    {
        string rootVal = TextFormatter.FormatMessage(58, 59);
        RemoveTreeChild(treeView, rootVal);
    }

    /// <summary>
    /// Adds one department node keyed by FormatMessage(nodDept, deptId) under its parent's node.
    /// Nodes are added in the order they arrive, so a parent must already be in the tree for its
    /// child to attach under it.
    /// </summary>
    private void AddDeptNode(string deptNo, string deptName, int superId, int deptId)
    {
        string parentVal;
        // A superId of 0 marks a top-level department, which goes under the root key. For example,
        // superId 5 gives the parent key FormatMessage(nodDept, 5).
        if (superId == 0)
            parentVal = TextFormatter.FormatMessage(58, 59);
        else
            parentVal = TextFormatter.FormatMessage((int)NodeKind.nodDept, superId);
        // If the parent node does not exist yet, for example because the child came before its
        // parent in the list, the node is attached under FormatMessage(60).
        if (GetTreeNode(treeView, parentVal) == null)
            parentVal = TextFormatter.FormatMessage(60);
        AddTreeNode(treeView, TextFormatter.FormatMessage((int)NodeKind.nodDept, deptId), deptName, parentVal, Module.fz<string>(3549314677u), "", false, false, false, default(Color), -1);
    }

    /// <summary>
    /// Rebuilds the department tree from the server. It fetches the list first and clears the root
    /// only after the fetch succeeds, so a failed fetch leaves the old tree in place.
    /// </summary>
    private void ReloadDeptTree()
    {
        try
        {
            ESDeptRepo deptServer = CreateDeptRepo();
            ConnectBoSet(deptServer, AppState.ConnectionState, "", "");
            ESDepts depts = GetDepts(deptServer, -1, "");
            // A null list counts as a failure. It is raised as an exception holding the server's
            // error text, and the catch below shows it.
            if (null == depts)
            {
                throw CreateException(GetErrDescription(deptServer));
            }
            SelectRootDept();
            // The count is read once. Departments are added in list order, which decides where a
            // child whose parent comes later ends up.
            for (int i = depts.Count, j = 0; j < i; j++)
            {
                ESDept curDept = depts[j];
                AddDeptNode(GetDeptNo(curDept), GetDeptName(curDept), GetSuperId(curDept), GetDeptId(curDept));
            }
        }
        catch (Exception e)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(e), "");
        }
    }

    #endregion

    #region search

    /// <summary>
    /// 查询
    /// </summary>
    private void LoadRecordGrid(int nBegin, int nPageCap, string sIdentity)
    {
        // Rebuilds the eight grid columns on every call. Column 0 has width 0, so it holds the
        // numeric field read first for each row without taking visible space.
        try
        {
            ClearGridColumns(dataGrid);
            AddGridColumn(dataGrid, Module.fz<string>(1327156855u), 0,
                MyGrid.CESEnum_GridColEditStyle.modeCESText,
                MyGrid.CESEnum_GridColDataType.CESTEXT,
                DataGridViewContentAlignment.MiddleCenter,
                -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, Module.fy<string>(1493343774u), DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, ReplaceText(LocalizationHelper.TranslateKey(51711, Module.fz<string>(3438421896u)), Module.fw<string>(856459664u), ""), 200,
                MyGrid.CESEnum_GridColEditStyle.modeCESText,
                MyGrid.CESEnum_GridColDataType.CESTEXT,
                DataGridViewContentAlignment.MiddleCenter,
                -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, Module.fy<string>(1493343774u), DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, ReplaceText(LocalizationHelper.TranslateKey(51714, Module.fx<string>(3747639996u)), Module.fx<string>(2841652598u), ""), 200,
                MyGrid.CESEnum_GridColEditStyle.modeCESText,
                MyGrid.CESEnum_GridColDataType.CESTEXT,
                DataGridViewContentAlignment.MiddleCenter,
                -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, Module.fy<string>(1493343774u), DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, ReplaceText(LocalizationHelper.TranslateKey(51712, Module.fw<string>(3614167402u)), Module.fv<string>(3526680791u), ""), 160,
                MyGrid.CESEnum_GridColEditStyle.modeCESText,
                MyGrid.CESEnum_GridColDataType.CESTEXT,
                DataGridViewContentAlignment.MiddleCenter,
                -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, Module.fy<string>(1493343774u), DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, ReplaceText(LocalizationHelper.TranslateKey(51716, Module.fx<string>(2066459961u)), Module.fw<string>(856459664u), ""), 160,
                MyGrid.CESEnum_GridColEditStyle.modeCESText,
                MyGrid.CESEnum_GridColDataType.CESTEXT,
                DataGridViewContentAlignment.MiddleCenter,
                -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, Module.fy<string>(1493343774u), DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, ReplaceText(LocalizationHelper.TranslateKey(51718, Module.fx<string>(2755932945u)), Module.fz<string>(631430515u), ""), 300,
                MyGrid.CESEnum_GridColEditStyle.modeCESText,
                MyGrid.CESEnum_GridColDataType.CESTEXT,
                DataGridViewContentAlignment.MiddleCenter,
                -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, Module.fy<string>(1493343774u), DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, LocalizationHelper.TranslateKey(70610, Module.fy<string>(524733054u)), 300,
                MyGrid.CESEnum_GridColEditStyle.modeCESText,
                MyGrid.CESEnum_GridColDataType.CESTEXT,
                DataGridViewContentAlignment.MiddleCenter,
                -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, Module.fy<string>(1493343774u), DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(dataGrid, LocalizationHelper.TranslateKey(70617, Module.fv<string>(4117442088u)), 300,
                MyGrid.CESEnum_GridColEditStyle.modeCESText,
                MyGrid.CESEnum_GridColDataType.CESTEXT,
                DataGridViewContentAlignment.MiddleCenter,
                -1, DataGridViewColumnSortMode.Automatic,
                false, true, false, Module.fy<string>(1493343774u), DataGridViewImageCellLayout.Normal, false, 0);

            // Freezing the column at index 2 keeps it, and the columns to its left, in place
            // during horizontal scrolling.
            SetBandFrozen(GetColumnAt(GetDataGridColumns(dataGrid), 2), true);
            ESUserRepo userSer = CreateUserRepo();
            ConnectBoSet(userSer, AppState.ConnectionState, "", "");
            int total = 0;
            string strFrom = Module.fy<string>(1493343774u);
            int nOrderType = 1;
            string strWhere = "";
            string strForCount = "";
            // One page of users matching sIdentity is requested: nPageCap rows starting at nBegin,
            // ordered by type 1. The total match count comes back in total for the pager, and
            // strForCount is passed for both ref parameters.
            IESRecordset pRset = GetRsUser(userSer, sIdentity, strWhere, ref total, ref strForCount, ref strForCount,
                nPageCap, nBegin, strFrom, nOrderType, false, true);

            // The applications list and a department repository are loaded once per page and used
            // for every row below.
            ESApplicationRepo appSer = CreateAppRepo();
            ConnectAppRepo(appSer, AppState.ConnectionState, "", "");
            cESApplications applications = GetAllApps(appSer);

            ESDeptRepo dptRepo = CreateDeptRepo();
            ConnectBoSet(dptRepo, AppState.ConnectionState, "", "");

            // Both tool buttons are shown only when the page has at least one record, and hidden
            // otherwise.
            SetToolItemVisible(ToolButton02, GetRecordCount(pRset) > 0);
            SetToolItemVisible(ToolButton03, GetRecordCount(pRset) > 0);
            while (!IsRecordsetAtEnd(pRset))
            {
                // The grid grows by one row before it is filled, so RowCount - 1 is always the
                // index of the row being written.
                SetRowCount(dataGrid, GetRowCount(dataGrid) + 1);
                string appName = "";
                // For each row, every application's allowed department list is fetched again. The
                // row's application text lists the names of the applications whose list contains
                // the row's integer department field. With N rows and M applications this makes
                // N×M calls to GetDeptAppList.
                foreach (cESApplication one in applications)
                {
                    List<int> allowDept = GetDeptAppList(dptRepo, one.AppId);
                    // An application with no department list is skipped rather than treated as
                    // allowing every department.
                    if (allowDept == null)
                        continue;
                    if (allowDept.Contains(GetFieldsInt(pRset, Module.fw<string>(4209904544u), 0)))
                        appName = ConcatThreeStrings(appName, one.AppName, Module.fv<string>(114045173u));
                }
                // Each name is followed by a separator, so trailing ',' characters are trimmed
                // from the end. An empty result stays empty.
                appName = TrimEndChars(appName, new char[] { ',' });
                // The eight values fill the eight columns in the order they were added above.
                SetGridRow(dataGrid, GetRowCount(dataGrid) - 1, new object[]
                {
                    GetFieldsInt(pRset, Module.fx<string>(1317303970u), 0),
                    GetRecordFieldText(pRset, Module.fy<string>(704991782u), null),
                    GetRecordFieldText(pRset, Module.fw<string>(1511411522u), null),
                    GetRecordFieldText(pRset, Module.fx<string>(3546345012u), null),
                    GetRecordFieldText(pRset, Module.fw<string>(1612967711u), null),
                    GetRecordFieldText(pRset, Module.fx<string>(1338223599u), null),
                    appName,
                    GetRecordFieldText(pRset, Module.fy<string>(1732769633u), null)
                });
                MoveNextRecord(pRset);
            }

            DisposeRecordset(pRset);

            // The identity is stored in state.Title so OnLoadFirstPage can reload the same query.
            state.Title = sIdentity;
            // The pager is given the page size, the total match count and the pager's current page
            // index.
            SetPageState(nPageCap, total, GetCurrentPageIndex(pageView));
        }
        catch (Exception e)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(e), Module.fw<string>(1772556008u));
        }
    }

    private void OnLoadFirstPage(object sender, EventArgs e)
    {
        // Reloads from record 1 with 50 rows per page, using the identity saved by the last
        // LoadRecordGrid call.
        LoadRecordGrid(1, 50, state.Title);
    }

    #endregion

    #region DeptOper

    /// <summary>
    /// Opens CompanySettingsForm. If it returns OK, the department tree is rebuilt and the node
    /// that was selected before is selected again.
    /// </summary>
    private void OnAddDeptClicked(object sender, EventArgs e)
    {
        TreeNode curNode = GetCurrentNode(treeView);
        int type = 0;
        string val = "";
        TextFormatter.SplitNameAndNumber(GetTreeNodeName(curNode), ref type, ref val);
        CompanySettingsForm frm = new CompanySettingsForm();
        if (frm.ShowEditor(this) == DialogResult.OK)
        {
            ReloadDeptTree();
            // The old TreeNode object keeps its name after the rebuild removes it from the tree,
            // so that name is used to find its replacement in the new tree.
            RefreshDeptNode(GetTreeNodeName(curNode));
        }
    }

    /// <summary>
    /// Selects a node by name, or the current node when the name is empty, and expands it. If the
    /// node is not found, the tree is left as it is.
    /// </summary>
    private void RefreshDeptNode(string node = "")
    {
        TreeNode selectNode = IsStringEqual(node, "") ? GetCurrentNode(treeView) : GetTreeNode(treeView, node);
        if (selectNode != null)
        {
            // Clearing the selection first means that selecting the node again is a real change,
            // so selection handlers run again even when the same node was already selected.
            SetSelectedNode(treeView, null);
            SetSelectedNode(treeView, selectNode);
            ExpandNode(selectNode);
        }
    }

    /// <summary>
    /// Opens DeptOrderForm for the department ID taken from the current node's name. If it returns
    /// OK, the tree is rebuilt and reselected.
    /// </summary>
    private void OnEditDeptClicked(object sender, EventArgs e)
    {
        TreeNode curNode = GetCurrentNode(treeView);
        int type = 0;
        string val = "";
        TextFormatter.SplitNameAndNumber(GetTreeNodeName(curNode), ref type, ref val);
        DeptOrderForm frm = new DeptOrderForm();
        if (frm.ShowDialogForSelection(this, ParseInt(val)) == DialogResult.OK)
        {
            ReloadDeptTree();
            RefreshDeptNode(GetTreeNodeName(curNode));
        }
    }

    /// <summary>
    /// Opens DeptImportDialog. If it returns OK, the tree is rebuilt and the previous node is
    /// reselected.
    /// </summary>
    private void OnRemoveDeptClicked(object sender, EventArgs e)
    {
        TreeNode curNode = GetCurrentNode(treeView);
        int type = 0;
        string val = "";
        TextFormatter.SplitNameAndNumber(GetTreeNodeName(curNode), ref type, ref val);
        DeptImportDialog frm = new DeptImportDialog();
        if (frm.ShowAsDialog(this) == DialogResult.OK)
        {
            ReloadDeptTree();
            RefreshDeptNode(GetTreeNodeName(curNode));
        }
    }

    /// <summary>
    /// Opens UserImportForm, but only when GetMaintainUser reports true for the system settings.
    /// Otherwise it shows a warning and stops.
    /// </summary>
    private void OnRemoveUserClicked(object sender, EventArgs e)
    {
        if (!GetMaintainUser(AppState.SystemSetting))
        {
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fv<string>(1275144048u), Module.fy<string>(169328269u)), false, "");
            return;
        }
        TreeNode curNode = GetCurrentNode(treeView);
        int type = 0;
        string val = "";
        TextFormatter.SplitNameAndNumber(GetTreeNodeName(curNode), ref type, ref val);
        UserImportForm frm = new UserImportForm();
        if (frm.ShowWizard(this) == DialogResult.OK)
        {
            ReloadDeptTree();
            RefreshDeptNode(GetTreeNodeName(curNode));
        }
    }

    /// <summary>
    /// Writes every department, except two department numbers that match fixed strings, into a
    /// four-column table and exports it to the file path in val.
    /// </summary>
    private void ExportDeptsToExcel(string val)
    {
        ESDeptRepo deptServer = CreateDeptRepo();
        ConnectBoSet(deptServer, AppState.ConnectionState, "", "");
        ESDepts depts = GetDepts(deptServer, -1, "");
        System.Data.DataTable tableResult = CreateDataTable();
        SetDataTableName(tableResult, ReplaceText(LocalizationHelper.TranslateKey(51814, Module.fy<string>(757433735u)), Module.fw<string>(856459664u), ""));
        AddDataColumn(GetDataTableColumns(tableResult), ReplaceText(LocalizationHelper.TranslateKey(51102, Module.fw<string>(3440662382u)), Module.fz<string>(631430515u), ""), GetTypeByName(Module.fx<string>(357625355u)));
        AddDataColumn(GetDataTableColumns(tableResult), ReplaceText(LocalizationHelper.TranslateKey(51103, Module.fy<string>(2677795391u)), Module.fz<string>(631430515u), ""), GetTypeByName(Module.fw<string>(3947852023u)));
        AddDataColumn(GetDataTableColumns(tableResult), LocalizationHelper.TranslateKey(51213, Module.fw<string>(3672199510u)), GetTypeByName(Module.fv<string>(681606664u)));
        AddDataColumn(GetDataTableColumns(tableResult), LocalizationHelper.TranslateKey(80438, Module.fz<string>(2474741682u)), GetTypeByName(Module.fy<string>(1320742260u)));

        foreach (ESDept cur in depts)
        {
            // A department is left out when its number equals either of the two strings from
            // Module.fy and Module.fx.
            if (!IsStringEqual(GetDeptNo(cur), Module.fy<string>(1509710823u)) && !IsStringEqual(GetDeptNo(cur), Module.fx<string>(3040323263u)))
            {
                System.Data.DataRow oneRow = NewDataRow(tableResult);
                SetDataRowValue(oneRow, 0, GetDeptNo(cur));
                SetDataRowValue(oneRow, 1, GetDeptName(cur));
                // When the parent number equals a third fixed string, the parent cell is written
                // empty.
                SetDataRowValue(oneRow, 2, IsStringEqual(GetDeptSuperNo(cur), Module.fx<string>(1376403795u)) ? "" : GetDeptSuperNo(cur));
                SetDataRowValue(oneRow, 3, GetDeptFullName(cur));
                AddDataRow(GetDataTableRows(tableResult), oneRow);
            }
        }
        // Only the spreadsheet write and the success message are inside the try. Building the
        // table happens before it.
        try
        {
            ExcelOperator exOper = CreateExcelOperator();
            ExportTableToExcel(exOper, tableResult, val);
            ShowMessage(LocalizationHelper.TranslateKey(Module.fv<string>(563523611u), Module.fv<string>(3838336690u)));
        }
        catch (Exception e)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(e), "");
        }
    }

    /// <summary>
    /// Asks for a target file and passes it to ExportDeptsToExcel. A Cancel or an empty name
    /// returns without fetching anything.
    /// </summary>
    private void OnExportDeptsClicked(object sender, EventArgs e)
    {
        SaveFileDialog sdFile = CreateSaveFileDialog();
        SetFileFilter(sdFile, LocalizationHelper.TranslateKey(Module.fz<string>(112657245u), Module.fw<string>(3367530943u)));
        SetDialogFilterIndex(sdFile, 0);
        if (ShowCommonDialog(sdFile, this) == DialogResult.Cancel) return;
        string excelPath = GetFileName(sdFile);
        if (IsNullOrEmptyText(excelPath)) return;
        ExportDeptsToExcel(excelPath);
    }

    /// <summary>
    /// Builds a 23-column user table and exports it to the path in val. The column order must match
    /// the indexes 0 to 22 used for each row below.
    /// </summary>
    private void ExportUsersToExcel(string val)
    {
        System.Data.DataTable tableResult = CreateDataTable();
        SetDataTableName(tableResult, LocalizationHelper.TranslateKey(Module.fv<string>(868943103u), Module.fw<string>(4158060049u)));
        System.Data.DataColumnCollection columns = GetDataTableColumns(tableResult);
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fx<string>(2940550544u), Module.fv<string>(1051435094u)), GetTypeByName(Module.fv<string>(681606664u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fx<string>(2677079855u), Module.fx<string>(1765392258u)), GetTypeByName(Module.fx<string>(357625355u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fy<string>(1445528021u), Module.fv<string>(2393634001u)), GetTypeByName(Module.fv<string>(681606664u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fw<string>(3454579105u), Module.fv<string>(542053965u)), GetTypeByName(Module.fy<string>(1320742260u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fy<string>(1558189726u), Module.fv<string>(1014732209u)), GetTypeByName(Module.fx<string>(357625355u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fw<string>(603002130u), Module.fw<string>(530461995u)), GetTypeByName(Module.fw<string>(3947852023u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fw<string>(573986076u), Module.fx<string>(2066459961u)), GetTypeByName(Module.fv<string>(681606664u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fy<string>(2482015707u), Module.fw<string>(777098454u)), GetTypeByName(Module.fx<string>(357625355u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fy<string>(462814852u), Module.fz<string>(3400727531u)), GetTypeByName(Module.fx<string>(357625355u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fx<string>(347682912u), Module.fv<string>(3649954324u)), GetTypeByName(Module.fz<string>(805719378u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fx<string>(121809237u), Module.fw<string>(1995772722u)), GetTypeByName(Module.fx<string>(357625355u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fv<string>(3660689147u), Module.fx<string>(1175691993u)), GetTypeByName(Module.fx<string>(357625355u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(80438, Module.fv<string>(4117442088u)), GetTypeByName(Module.fy<string>(1320742260u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fv<string>(3773235688u), Module.fz<string>(2134731195u)), GetTypeByName(Module.fw<string>(3947852023u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fx<string>(1823908901u), Module.fv<string>(4068612421u)), GetTypeByName(Module.fz<string>(805719378u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fv<string>(4036407952u), Module.fy<string>(4149408941u)), GetTypeByName(Module.fv<string>(681606664u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fy<string>(3743826803u), Module.fx<string>(2108299219u)), GetTypeByName(Module.fz<string>(805719378u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fy<string>(386507994u), Module.fx<string>(2371769908u)), GetTypeByName(Module.fy<string>(1320742260u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fx<string>(163648495u), Module.fw<string>(3360118564u)), GetTypeByName(Module.fx<string>(357625355u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fz<string>(1180092113u), Module.fw<string>(3548722915u)), GetTypeByName(Module.fv<string>(681606664u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fy<string>(3960440378u), Module.fw<string>(2750781430u)), GetTypeByName(Module.fz<string>(805719378u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fv<string>(1921301789u), Module.fz<string>(1217786478u)), GetTypeByName(Module.fw<string>(3947852023u)));
        AddDataColumn(columns, LocalizationHelper.TranslateKey(Module.fz<string>(3872097394u), Module.fy<string>(3577390581u)), GetTypeByName(Module.fy<string>(1320742260u)));

        ESUserRepo userServer = CreateUserRepo();
        ConnectBoSet(userServer, AppState.ConnectionState, "", "");
        // One user list is fetched with the arguments shown and exported in the order the server
        // returns it.
        ESUsers users = QueryUserList(userServer, "", 0, -1, "", false, "", false, 0, false, true, false);
        foreach (ESUser cur in users)
        {
            System.Data.DataRow oneRow = NewDataRow(tableResult);
            SetDataRowValue(oneRow, 0, GetUserName(cur));
            SetDataRowValue(oneRow, 1, GetUserDispName(cur));
            SetDataRowValue(oneRow, 2, GetUserLogin(cur));
            SetDataRowValue(oneRow, 3, GetUserDeptName(cur));
            SetDataRowValue(oneRow, 4, GetUserDeptNo(cur));
            // Indexes 5, 9, 10 and 11 have columns but are always written as empty strings.
            SetDataRowValue(oneRow, 5, "");
            SetDataRowValue(oneRow, 6, GetUserMobilePhone(cur));
            SetDataRowValue(oneRow, 7, GetUserEmail(cur));
            SetDataRowValue(oneRow, 8, GetUserWxAccount(cur));
            SetDataRowValue(oneRow, 9, "");
            SetDataRowValue(oneRow, 10, "");
            SetDataRowValue(oneRow, 11, "");
            SetDataRowValue(oneRow, 12, GetUserDeptFullName(cur));
            SetDataRowValue(oneRow, 13, GetUserIpList(cur));
            // Flag columns hold a translated label when the flag applies and an empty string
            // otherwise. Column 14 is reversed: it gets the label when GetUserSynLogin is false.
            SetDataRowValue(oneRow, 14, !GetUserSynLogin(cur) ? LocalizationHelper.TranslateKey(Module.fv<string>(1684789651u), Module.fy<string>(4109456930u)) : "");
            SetDataRowValue(oneRow, 15, GetUserExitOnNewLogin(cur) ? LocalizationHelper.TranslateKey(Module.fx<string>(707267258u), Module.fw<string>(3286987125u)) : "");
            SetDataRowValue(oneRow, 16, GetUserPwdNoChange(cur) ? LocalizationHelper.TranslateKey(Module.fv<string>(1684789651u), Module.fz<string>(3825074588u)) : "");
            SetDataRowValue(oneRow, 17, GetUserNoAgent(cur) ? LocalizationHelper.TranslateKey(Module.fv<string>(1684789651u), Module.fv<string>(3069927850u)) : "");
            SetDataRowValue(oneRow, 18, GetUserSmsVerify(cur) ? LocalizationHelper.TranslateKey(Module.fv<string>(1684789651u), Module.fy<string>(4109456930u)) : "");
            SetDataRowValue(oneRow, 19, GetUserWxUserId(cur));
            SetDataRowValue(oneRow, 20, GetUserDingUserId(cur));
            SetDataRowValue(oneRow, 21, GetUserFsUserId(cur));
            SetDataRowValue(oneRow, 22, GetUserEmailVerify(cur) ? LocalizationHelper.TranslateKey(Module.fv<string>(1684789651u), Module.fw<string>(3286987125u)) : "");
            AddDataRow(GetDataTableRows(tableResult), oneRow);
        }
        try
        {
            ExcelOperator exOper = CreateExcelOperator();
            ExportTableToExcel(exOper, tableResult, val);
            ShowMessage(LocalizationHelper.TranslateKey(Module.fy<string>(802498417u), Module.fx<string>(3640549153u)));
        }
        catch (Exception e)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(e), "");
        }
    }

    /// <summary>
    /// Asks for a target file and passes it to ExportUsersToExcel. A Cancel or an empty name
    /// returns without querying users.
    /// </summary>
    private void OnExportUsersClicked(object sender, EventArgs e)
    {
        SaveFileDialog sdFile = CreateSaveFileDialog();
        SetFileFilter(sdFile, LocalizationHelper.TranslateKey(Module.fz<string>(112657245u), Module.fz<string>(4087032138u)));
        SetDialogFilterIndex(sdFile, 0);
        if (ShowCommonDialog(sdFile, this) == DialogResult.Cancel) return;
        string excelPath = GetFileName(sdFile);
        if (IsNullOrEmptyText(excelPath)) return;
        ExportUsersToExcel(excelPath);
    }

    /// <summary>
    /// Opens DeptEditForm using the current node's ID. In add mode the ID goes in as the second
    /// number with 0 first; in edit mode it goes first with 0 second. For node ID 7, add calls
    /// ShowEdit(this, 0, 7) and edit calls ShowEdit(this, 7, 0).
    /// </summary>
    private void ShowUserEditDialog(bool isAdd = true)
    {
        TreeNode curNode = GetCurrentNode(treeView);
        int type = 0;
        string val = "";
        TextFormatter.SplitNameAndNumber(GetTreeNodeName(curNode), ref type, ref val);
        DeptEditForm frm = new DeptEditForm();
        if (frm.ShowEdit(this, isAdd ? 0 : ParseInt(val), isAdd ? ParseInt(val) : 0) == DialogResult.OK)
        {
            ReloadDeptTree();
            RefreshDeptNode(GetTreeNodeName(curNode));
        }
    }

    private void OnAddUserClicked(object sender, EventArgs e)
    {
        ShowUserEditDialog(true);
    }

    private void OnEditUserClicked(object sender, EventArgs e)
    {
        ShowUserEditDialog(false);
    }

    /// <summary>
    /// Deletes the department of the current node after a warning. It refuses while the department
    /// has child departments or users, then deletes it globally, syncs the deletion and removes the
    /// node from the tree.
    /// </summary>
    private void OnMoveUserClicked(object sender, EventArgs e)
    {
        TreeNode curNode = GetCurrentNode(treeView);
        int type = 0;
        string val = "";
        TextFormatter.SplitNameAndNumber(GetTreeNodeName(curNode), ref type, ref val);
        ESDeptRepo deptServer = CreateDeptRepo();
        ConnectBoSet(deptServer, AppState.ConnectionState, "", "");
        ESDept curDet = GetDeptOne(deptServer, ParseInt(val), false);
        // If no department exists for the parsed ID, nothing is shown and nothing is changed.
        if (null != curDet)
        {
            string alert = LocalizationHelper.TranslateKey(Module.fz<string>(619911760u), Module.fz<string>(1939975737u));
            string strAlert = MessageHelper.FormatString(alert, new object[] { GetDeptName(curDet) });
            if (MessageHelper.ShowWarning(strAlert, false, "") == DialogResult.OK)
            {
                ESDepts depts = GetDepts(deptServer, -1, "");
                // Any department whose parent ID equals this one blocks the delete, and the check
                // stops at the first match.
                foreach (ESDept cur in depts)
                {
                    if (GetSuperId(cur) == GetDeptId(curDet))
                    {
                        MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fv<string>(298275155u), Module.fx<string>(2270830825u)), "");
                        return;
                    }
                }

                ESUserRepo userServer = CreateUserRepo();
                ConnectBoSet(userServer, AppState.ConnectionState, "", "");
                // Users are queried by this department's ID passed as a string. Any result at all
                // blocks the delete.
                ESUsers users = QueryUserList(userServer, "", 0, -1, GetDeptId(curDet).ToString(), true, "", false, 0, false, true, false);
                if (users.Count > 0)
                {
                    MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fv<string>(3100756022u), Module.fv<string>(190926925u)), "");
                    return;
                }
                // DeleteGlobalDept runs only after both checks pass. SyncGlobalDeptDelete runs
                // only after it returns true.
                if (!DeleteGlobalDept(deptServer, GetDeptNo(curDet), null))
                {
                    MessageHelper.OpenErrorDialog(this, -1, GetErrDescription(deptServer), "");
                    return;
                }
                SyncGlobalDeptDelete(deptServer, curDet);
                // The node is removed by its name, and then the selection is refreshed for
                // whatever node the tree now has as current.
                RemoveTreeNode(treeView, GetTreeNodeName(curNode));
                RefreshDeptNode("");
            }
        }
    }

    #endregion
}
