/*
 * Drives the main window's tree-and-grid view. NavigateToNode picks a loader from the current node
 * kind. Each loader rebuilds the grid's columns and rows from a repository, then records in shared
 * state the node category and, in some cases, the column indexes (Page, Size) that later handlers
 * use to read the selected row's key and name. BuildStatusText turns the category and the selected
 * row into a pipe-separated list of action names. Button and menu handlers open dialogs and, when
 * a dialog returns OK, reload the grid or the selection. The delete flow asks the user to confirm
 * for most categories, then dispatches by category and refreshes the selection.
 */
#region NameSpace

using Ocx11;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

internal partial class MainForm : BaseForm
{
    #region method

    /// <summary>
    /// 配置菜单
    /// </summary>
    /// <returns></returns>
    private string BuildStatusText()
    {
        // Starts empty, so any category without a case below (for example Log or im) yields an
        // empty string.
        string sString = "";

        switch (state.Category)
        {

            case NodeCategory.App:

                // Each action name ends with a pipe, so later tokens can be appended directly with
                // ConcatStrings.
                sString = "Add|Alter|completionTime|Del|completeOwn|completeThe|Export|Refresh|Query|";
                // Install is offered only when the login's feature level is 7 or higher.
                if (AppState.ConnectionState.loginInfo.feature >= 7)
                {
                    sString = ConcatStrings(sString, "Install|");
                }

                // An empty grid replaces the whole list, Install included, with just "Add". Unlike
                // every other value here, it has no trailing pipe.
                if (GetRowCount(this.dataGrid) == 0)
                {
                    sString = "Add";
                }

                break;
            case NodeCategory.Service:

                // Column 4 of the current row holds the service state. "Running" and "Ready" are
                // compared with their translated text, but "Paused" is compared literally. If none
                // of the three match, the string stays empty at this point.
                if (IsStringEqual(GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), 4), LocalizationHelper.TranslateKey("Running")))
                {
                    sString = "Stop|";
                }
                else if (IsStringEqual(GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), 4), LocalizationHelper.TranslateKey("Ready")))
                {
                    sString = "Start|";
                }
                else if (IsStringEqual(GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), 4), "Paused"))
                {
                    sString = "Start|";
                }

                // When column 1 holds the AI service number and AI is not enabled, the Start or
                // Stop choice above is discarded and only Serverparameters is offered.
                if (IsStringEqual(GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), 1), ObjectToString(ServiceNo.AiService)) && !AppState.IsAiEnabled())
                {
                    sString = "Serverparameters|";
                }

                // For the six listed service numbers, Refresh and Query are appended to whatever
                // was chosen above. For example, a running sysService row gives
                // "Stop|Refresh|Query|".
                if (IsStringEqual(GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), 1), ObjectToString(ServiceNo.sysService))
                    || IsStringEqual(GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), 1), ObjectToString(ServiceNo.smsService))
                    || IsStringEqual(GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), 1), ObjectToString(ServiceNo.NFSService))
                    || IsStringEqual(GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), 1), ObjectToString(ServiceNo.promptService))
                    || IsStringEqual(GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), 1), ObjectToString(ServiceNo.ShareDocService))
                    || IsStringEqual(GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), 1), ObjectToString(ServiceNo.AiService)))
                {
                    sString = ConcatStrings(sString, "Refresh|Query|");
                }

                break;

            case NodeCategory.sms:
            case NodeCategory.smsRecv:

                sString = "Refresh|Query|";

                break;
            case NodeCategory.Sess:
                sString = "Refresh|";

                break;

            case NodeCategory.Task:
            case NodeCategory.LogTask:

                sString = "Refresh|Query|";
                // Column 2 of the current row is matched against a translated key. A match appends
                // Restore, and any other text appends Recover.
                if (IsStringEqual(GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), 2), LocalizationHelper.TranslateKey("备份", "归档")))
                {
                    sString = ConcatStrings(sString, "Restore|");
                }

                else
                {
                    sString = ConcatStrings(sString, "Recover|");
                }

                // Checked after the row read, so an empty grid always ends with only Refresh,
                // whatever the row lookup returned.
                if (GetRowCount(this.dataGrid) == 0)
                {
                    sString = "Refresh|";
                }

                break;

            case NodeCategory.user:

                // The user grid's key sits in the column whose index is stored in state.Page. A
                // blank key (no real row selected) offers only Refresh.
                string sTmp = GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), this.state.Page);
                sString = IsNullOrEmptyText(sTmp) ? "Refresh|" : "Refresh|Query|";

                break;

            case NodeCategory.Safe:

                sString = "Refresh|";

                break;

            case NodeCategory.mail:
            case NodeCategory.mailFailed:
            case NodeCategory.mailWait:

                sString = "Refresh|Print|";

                break;

            case NodeCategory.AiModelParam:
            case NodeCategory.AiCozeParam:

                sString = "Refresh|";
                // A current index of -1 means no row is selected. With no rows or no selection,
                // the result stays "Refresh|".
                if (GetRowCount(this.dataGrid) > 0 && GetCurrentRowIndex(this.dataGrid) != -1)
                {
                    sString = "Add|";
                    // Alter is added only for AiModelParam rows whose column 4 is not "text". An
                    // AiCozeParam row with a selection gives just "Add|".
                    if (state.Category == NodeCategory.AiModelParam)
                    {
                        if (IsStringDifferent(ReadGridText(dataGrid, GetCurrentRowIndex(dataGrid), 4), "text"))
                        {
                            sString = ConcatStrings(sString, "Alter|");
                        }
                    }
                }

                break;

            case NodeCategory.AiLog:

                sString = "";
                // AiLog offers nothing, not even Refresh, unless a row is selected.
                if (GetRowCount(dataGrid) > 0 && GetCurrentRowIndex(dataGrid) != -1)
                {
                    sString = "Delete|";
                }

                break;
        }

        return sString;
    }

    /// <summary>
    /// 初始化树
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnTreeRefreshed(object sender, EventArgs e)
    {
        RefreshView();
    }

    /// <summary>
    /// 加载树
    /// </summary>
    private void RefreshView()
    {
        // Rebuilds the tree from scratch with a single root node. The image key comes from
        // translation entry 52701, and the text comes from message 1.
        ClearTree(treeView);
        string nodImg = LocalizationHelper.TranslateKey(52701, "");

        AddTreeNode(treeView, TextFormatter.FormatMessage(1), nodImg, "", Substring.nodParam, "", false, false, false, Color.Empty, -1);
        // Grid columns are cleared as well, so EditSelectedItem's column-count guard blocks edits
        // until a node is loaded again.
        ClearGridColumns(this.dataGrid);
        // IsEnabled is set before the menu and toolbar updates so that both see the enabled state.
        this.state.IsEnabled = true;
        this.UpdateMenuState();
        this.UpdateToolbarState();
    }

    private void OnNewItemClick(object sender, EventArgs e)
    {
        // The toolbar route and the menu route share one dialog opener.
        this.OpenNewItemDialog();
    }

    private void OnNewItemMenuClick(object sender, EventArgs e)
    {
        this.OpenNewItemDialog();
    }

    private void OpenNewItemDialog()
    {
        // The dialog's result is not checked and nothing is reloaded afterwards.
        DatabaseExportForm dlgApp = new DatabaseExportForm();
        dlgApp.ShowExportDialog(this);
    }

    private void OnConfirmRefresh(object sender, EventArgs e)
    {
        // Both flags are filled by the password dialog through ref parameters. The tree is rebuilt
        // only when both come back true.
        bool bDb = false;
        bool bButton = false;
        PasswordDialog frmLk = new PasswordDialog();
        frmLk.ShowPasswordDialog(this, ref bDb, ref bButton);

        if (bButton)
        {
            if (bDb)
            {
                this.RefreshView();
            }
        }
    }

    private void OnSettingsClick(object sender, EventArgs e)
    {
        this.ShowSettingsDialog();
    }

    private void ShowSettingsDialog()
    {
        // Shown centred over this form. Its result is not checked.
        ServerConnectionDialog dlglicen = new ServerConnectionDialog();
        dlglicen.ShowCentered(this);
    }

    private void OnExportClick(object sender, EventArgs e)
    {
        // This handler closes the main form through CloseForm.
        CloseForm(this);
    }

    private void OnCreateAppClick(object sender, EventArgs e)
    {
        ShowCreateAppDialog();
    }

    private void ShowCreateAppDialog()
    {
        // On OK, settings are reloaded before the selection is refreshed, so the refresh runs
        // against the new settings.
        DatabaseConnectionForm frmBackup = new DatabaseConnectionForm();
        if (frmBackup.ShowSettingsDialog(this) == DialogResult.OK)
        {
            LoadSettings();
            this.RefreshSelection("");
        }
    }

    private void OnImportClick(object sender, EventArgs e)
    {
        ShowImportDialog();
    }

    private void ShowImportDialog()
    {
        // Shown centred. Nothing is reloaded when it closes.
        BackupAppsForm dLoglsave = new BackupAppsForm();
        dLoglsave.ShowCentered(this);
    }

    private void OnEditClick(object sender, EventArgs e)
    {
        ShowEditAppDialog();
    }

    private void OnEditMenuClick(object sender, EventArgs e)
    {
        ShowEditAppDialog();
    }

    private void ShowEditAppDialog()
    {
        // On OK this reloads the application grid directly, instead of going through
        // RefreshSelection.
        AppEditDialog dlgEdit = new AppEditDialog();
        if (dlgEdit.ShowCenteredDialog(this) == DialogResult.OK)
        {
            LoadApplicationGrid();
        }
    }

    private void OnDeleteClick(object sender, EventArgs e)
    {
        // Both the toolbar and the menu delete handlers route to EditSelectedItem.
        EditSelectedItem();
    }

    private void OnDeleteMenuClick(object sender, EventArgs e)
    {
        EditSelectedItem();
    }

    /// <summary>
    /// 编辑
    /// </summary>
    private void EditSelectedItem()
    {
        // Does nothing on an empty grid or a grid without columns, which is the state RefreshView
        // leaves behind.
        if (GetRowCount(dataGrid) == 0 || GetCollectionCount(GetDataGridColumns(dataGrid)) == 0)
        {
            return;
        }

        // Each category opens its own dialog. Categories without a case, such as sms, mail, Log or
        // the AI ones, do nothing.
        switch (this.state.Category)
        {

            case NodeCategory.App:

                EditServiceItem();

                break;

            case NodeCategory.Task:

                ShowSmsSendDialog();

                break;

            case NodeCategory.Service:

                HandleServiceNode();

                break;

            case NodeCategory.LogTask:

                ShowRecipientDialog();

                break;

            case NodeCategory.user:
                // The user number comes from the key column in state.Page, and state.Title is
                // parsed as a second number for the dialog. The selection is refreshed only on OK.
                int intloginno = ParseInt(GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), this.state.Page));
                UserEditDialog dlgUser = new UserEditDialog();
                if (dlgUser.ShowUserDialog(this, intloginno, ParseInt(state.Title)) == DialogResult.OK)
                {
                    RefreshSelection("");
                }

                break;
            default:
                break;
        }
    }

    private void EditServiceItem()
    {
        // Key and name are read from the columns whose indexes the loader stored in state.Page and
        // state.Size. int.Parse requires the key cell to hold an integer.
        int nID = int.Parse(GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page));
        string sName = GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Size);
        AppEditForm frmEdit = new AppEditForm();
        if (frmEdit.ShowEditDialog(this, nID, sName) == DialogResult.OK)
        {
            RefreshSelection("");
        }
    }

    private void OnHelpClick(object sender, EventArgs e)
    {
        // This toolbar handler runs the delete flow, while the menu handler below opens help.
        DeleteSelectedItems();
    }

    private void OnHelpMenuClick(object sender, EventArgs e)
    {
        ShowHelp();
    }

    private void ShowHelp()
    {
        // Opens help under the "Help" key, with this form as the owner.
        ProcessLauncher.OpenHelp("Help", this);
    }

    /// <summary>
    /// 删除动作
    /// </summary>
    private void DeleteSelectedItems()
    {
        // Does nothing when the grid has no rows.
        if (GetRowCount(dataGrid) <= 0)
        {
            return;
        }

        // SMS and mail categories skip the confirmation and the App logging and go straight to the
        // dispatch below.
        if ((this.state.Category != NodeCategory.sms) && (this.state.Category != NodeCategory.smsRecv)
            && this.state.Category != NodeCategory.mailWait && this.state.Category != NodeCategory.mail && this.state.Category != NodeCategory.mailFailed)
        {
            // The name shown in the prompt comes from the state.Size column of the current row.
            string sTmp = GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), this.state.Size);


            // For users, the prompt lists every selected row's name instead. For example, names a
            // and b build "a,b," and the trailing comma is then trimmed to give "a,b".
            if (state.Category == NodeCategory.user)
            {
                var row = GetSelectedRows(this.dataGrid);

                sTmp = "";
                for (int i = 0; i < GetCollectionCount(row); i++)
                {
                    // GetBandIndex turns each selected row into its grid row index, so names come
                    // from the selection rather than from the current row.
                    sTmp = ConcatThreeStrings(sTmp, ReadGridText(this.dataGrid, GetBandIndex(GetSelectedRow(GetSelectedRows(dataGrid), i)), this.state.Size), ",");
                }

                sTmp = TrimEndChars(sTmp, new char[] { ',' });
            }


            if (state.Category == NodeCategory.App)
            {
                // For App, a log entry is written before the prompt is shown, and a second entry
                // follows if the user cancels.
                this.WriteLog(LocalizationHelper.TranslateKey("BsParameter", "Basic parameters"), LocalizationHelper.FormatPlaceholders(LocalizationHelper.TranslateKey("DeleteName", "{0} {1}"), new string[] { sTmp, LocalizationHelper.TranslateKey("Delete", "Delete") }));
            }

            // Button2 is the default, so pressing Enter answers No. With YesNo buttons, only Yes
            // gets past this check to the dispatch.
            if (ShowMessageWithDefault(LocalizationHelper.FormatPlaceholders(52756, new string[] { sTmp }), LocalizationHelper.TranslateKey(52613, ""),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2) == DialogResult.No)
            {


                if (state.Category == NodeCategory.App)
                {
                    this.WriteLog(LocalizationHelper.TranslateKey("BsParameterCancel", "Basic parameters"), LocalizationHelper.FormatPlaceholders(LocalizationHelper.TranslateKey("CancelName", "{0} {1}"), new string[] { sTmp, LocalizationHelper.TranslateKey("Cancel", "Cancel") }));
                }

                return;
            }
        }

        switch (this.state.Category)
        {

            case NodeCategory.App:

                // The current row's key (state.Page column) and name (state.Size column) are
                // handed to CreateApplication.
                int nID = int.Parse(GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), this.state.Page));
                string sTmp = GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), this.state.Size);
                CreateApplication(nID, sTmp);

                break;

            case NodeCategory.Task:

                // Same key and name columns as the App case, passed to CreateBackupPlan.
                int nTaskID = int.Parse(GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), this.state.Page));
                string sTmpName = GetGridText(this.dataGrid, GetCurrentRowIndex(this.dataGrid), this.state.Size);
                CreateBackupPlan(nTaskID, sTmpName);

                break;


            case NodeCategory.LogTask:

                DeleteBackupPlan();

                break;

            case NodeCategory.sms:
            case NodeCategory.smsRecv:
                SendSmsToSelected();

                break;

            case NodeCategory.mail:
            case NodeCategory.mailFailed:
            case NodeCategory.mailWait:
                SendMailToSelected();

                break;

            case NodeCategory.user:

                // Deletes every selected user, not just the current row. The repository is
                // connected once before the loop.
                var row = GetSelectedRows(this.dataGrid);
                if (GetCollectionCount(row) > 0)
                {
                    ESUserRepo userRepo = CreateUserRepo();
                    ConnectBoSet(userRepo, AppState.ConnectionState, "", "");

                    for (int i = 0; i < GetCollectionCount(row); i++)
                    {
                        // Each user number comes from the state.Page column of the selected row's
                        // grid index.
                        int userno = ParseInt(ReadGridText(this.dataGrid, GetBandIndex(GetSelectedRow(GetSelectedRows(dataGrid), i)), this.state.Page));
                        // The user record is fetched before the delete so that the sync call still
                        // has its data after the user is removed.
                        ESUser pESU = GetUserOne(userRepo, userno, null, false, false, false, false, null);
                        // A failed delete only shows an error. The loop continues and the sync
                        // call is skipped for that user.
                        if (!DeleteGlobalUser(userRepo, userno))
                        {
                            MessageHelper.OpenErrorDialog(this, GetErrNumber(userRepo), GetErrDescription(userRepo), "");
                        }
                        else
                        {
                            SyncGlobalUserDelete(userRepo, pESU);
                        }
                        // The repository is reconnected after every user, whether that delete
                        // succeeded or failed.
                        ConnectBoSet(userRepo, AppState.ConnectionState, "", "");
                    }


                }
                break;

            case NodeCategory.AiCozeParam:

                RemoveAiCozeParam();

                break;


            case NodeCategory.AiModelParam:

                RemoveAiModelParam();

                break;
            default:
                break;
        }
        // Runs after every dispatch, including default categories that did nothing, so the view
        // always reloads once the flow gets past the prompt.
        RefreshSelection("");
    }

    /// <summary>
    /// 应用系统
    /// </summary>
    private void LoadApplicationGrid()
    {
        // Any exception while building the grid is shown as an error dialog with number 0 and is
        // not rethrown.
        try
        {
            ClearGridColumns(this.dataGrid);
            // Six columns are added. Their order must match the value array passed to SetGridRow
            // below.
            AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52738, Substring.Null), 100, MyGrid.CESEnum_GridColEditStyle.egNone
                , MyGrid.CESEnum_GridColDataType.dgString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52739, Substring.Null), 150, MyGrid.CESEnum_GridColEditStyle.egNone
                , MyGrid.CESEnum_GridColDataType.dgString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52740, Substring.Null), 250, MyGrid.CESEnum_GridColEditStyle.egNone
                , MyGrid.CESEnum_GridColDataType.dgString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52741, Substring.Null), 150, MyGrid.CESEnum_GridColEditStyle.egNone
                , MyGrid.CESEnum_GridColDataType.dgString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            // The fifth column has an empty header and zero width, so the application id it
            // receives stays hidden.
            AddGridColumn(this.dataGrid, Substring.Empty, 0, MyGrid.CESEnum_GridColEditStyle.egNone
                , MyGrid.CESEnum_GridColDataType.dgString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(69702, Substring.phONE), 150, MyGrid.CESEnum_GridColEditStyle.egNone
                , MyGrid.CESEnum_GridColDataType.dgString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            // These column indexes are what EditSelectedItem and DeleteSelectedItems read to fetch
            // a row's key and name.
            this.state.Page = 5;
            this.state.Size = 2;
            ESApplicationRepo appRepo = CreateAppRepo();
            // The repository is connected under the "SysAdmin" role name before the list is
            // fetched.
            ConnectAppRepo(appRepo, AppState.ConnectionState, "SysAdmin", "");

            cESApplications pfA = GetAppList(appRepo, "All");
            // A non-zero repository error shows a dialog and returns before any rows are set,
            // leaving only the new columns in place.
            if (GetErrNumber(appRepo) != 0)
            {
                MessageHelper.OpenErrorDialog(this, GetErrNumber(appRepo), GetErrDescription(appRepo), "");
                return;
            }

            // The row count is set once up front, and each row is then filled by index j.
            SetRowCount(this.dataGrid, pfA.Count);
            for (int j = 0; j < pfA.Count; j++)
            {
                string sRole = "";
                // Only SyncNone and SyncSrv get a translated label. Any other sync role leaves the
                // last column empty.
                if (pfA[j].SyncRole == CESEnum_SyncRole.SyncNone)
                {
                    sRole = LocalizationHelper.TranslateKey(69727, Substring.Sync);

                }

                else
                    if (pfA[j].SyncRole == CESEnum_SyncRole.SyncSrv)
                {
                    sRole = LocalizationHelper.TranslateKey(69728, Substring.Sync);

                }

                SetGridRow(this.dataGrid, j, new object[]
                {
                    pfA[j].Alias,
                    pfA[j].AppName,
                    pfA[j].Db,
                    GetItemCreateTime(pfA[j]),
                    pfA[j].AppId,
                    sRole
                });
            }


        }
        catch (Exception err)
        {
            MessageHelper.OpenErrorDialog(this, 0, GetExceptionMessage(err), "");

        }
    }

    private void HandleServiceNode()
    {
        // Reads the cell in the state.Page column and casts it to int. The cast needs the cell to
        // hold a boxed int.
        int iWin32srn = (int)GetGridValue(dataGrid, GetCurrentRowIndex(dataGrid), state.Page);
        int iWin = iWin32srn;
        // Only the values 2, 3 and 4 open a dialog. Any other value does nothing.
        switch (iWin)
        {
            case 2:
                ShowSysServiceDialog();
                break;

            case 3:
                ShowSmtpDialog();
                break;

            case 4:
                ShowPromptDialog();
                break;


            default:
                break;
        }
    }

    /// <summary>
    /// idEx
    /// </summary>
    /// <param name="idEx">当前显示层数</param>
    /// <param name="id">显示条数</param>
    /// <param name="ptr"></param>
    private void NavigateToNode(int idEx = 1, int id = 50, string ptr = "")
    {
        // For every kind, grid checkbox multi-select is turned off and page-view multi-select is
        // turned on before any loader runs.
        SetChkMultiSelect(dataGrid, false);
        SetPageMultiSelect(this.pageView, true);

        // Each case runs a loader and then records the category that BuildStatusText,
        // EditSelectedItem and DeleteSelectedItems switch on. Cases that set no Page or Size keep
        // whatever indexes were stored before, unless their loader sets them.
        switch (this.state.Kind)
        {
            case NodeKind.nodApps:
                this.LoadApplicationGrid();
                this.state.Category = NodeCategory.App;

                break;
            case NodeKind.nodSrv:
                this.LoadServiceRows();
                this.state.Category = NodeCategory.Service;

                break;
            case NodeKind.nodSess:
                this.LoadSessionGrid();
                this.state.Category = NodeCategory.Sess;
                this.state.Page = 1;
                this.state.Size = 2;
                break;

            case NodeKind.nodSms_wait:
                // The three SMS kinds share one loader with different states and all map to the
                // sms category, with the key in column 1.
                this.LoadSmsGrid(CESEnum_SmState.Wait);
                this.state.Category = NodeCategory.sms;
                this.state.Page = (1);
                break;

            case NodeKind.nodSms_succ:
                this.LoadSmsGrid(CESEnum_SmState.succ);
                this.state.Category = NodeCategory.sms;
                this.state.Page = (1);
                break;

            case NodeKind.nodSms_fail:
                this.LoadSmsGrid(CESEnum_SmState.fail);
                this.state.Category = NodeCategory.sms;
                this.state.Page = (1);
                break;

            case NodeKind.nodSmRecv:
                this.LoadReceivedSmsGrid(CESEnum_SmState.recv);
                this.state.Category = NodeCategory.smsRecv;
                this.state.Page = (1);
                break;

            case NodeKind.nodlog_today:
                // The log kinds pass their own kind plus page (idEx) and size (id). The Log
                // category has no case in BuildStatusText, so no actions are offered.
                LoadLogPage(NodeKind.nodlog_today, idEx, id);
                this.state.Category = NodeCategory.Log;
                break;
            case NodeKind.nodlog_week:
                LoadLogPage(NodeKind.nodlog_week, idEx, id);
                this.state.Category = NodeCategory.Log;
                break;
            case NodeKind.nodlog_month:
                LoadLogPage(NodeKind.nodlog_month, idEx, id);
                this.state.Category = NodeCategory.Log;
                break;
            case NodeKind.nodlog_result:
                LoadLogPage(NodeKind.nodlog_result, idEx, id);
                this.state.Category = NodeCategory.Log;
                break;


            case NodeKind.nodBackup:
                this.LoadBackupPlans();
                this.state.Category = NodeCategory.Task;
                break;
            case NodeKind.nodBackupLog:
                this.LoadLogBackupPlans();
                this.state.Category = NodeCategory.LogTask;
                break;

            case NodeKind.nodmail_wait:
                // The mail filter takes size (id) before page (idEx), the reverse of the log
                // loader's order.
                ApplyMailFilter(CESEnum_mailState.Init, id, idEx);
                this.state.Category = NodeCategory.mailWait;
                this.state.Page = (1);
                break;

            case NodeKind.nodmail_fail:
                ApplyMailFilter(CESEnum_mailState.fail, id, idEx);
                this.state.Category = NodeCategory.mailFailed;
                this.state.Page = (1);
                break;

            case NodeKind.nodmail_succ:
                ApplyMailFilter(CESEnum_mailState.succ, id, idEx);
                this.state.Category = NodeCategory.mail;
                this.state.Page = (1);
                break;

            case NodeKind.nodmail_today:
                // The today, week and month mail kinds make the same call as the success kind.
                ApplyMailFilter(CESEnum_mailState.succ, id, idEx);
                this.state.Category = NodeCategory.mail;
                this.state.Page = (1);
                break;

            case NodeKind.nodmail_week:
                ApplyMailFilter(CESEnum_mailState.succ, id, idEx);
                this.state.Category = NodeCategory.mail;
                this.state.Page = (1);
                break;

            case NodeKind.nodmail_month:
                ApplyMailFilter(CESEnum_mailState.succ, id, idEx);
                this.state.Category = NodeCategory.mail;
                this.state.Page = (1);
                break;

            case NodeKind.nodmail_result:
                // The result kind loads with the stored mailFilter instead of building a new one.
                LoadMailRecords(CESEnum_mailState.succ, mailFilter, id, idEx);
                this.state.Category = NodeCategory.mail;
                this.state.Page = (1);
                break;

            case NodeKind.nodImWait:
            case NodeKind.nodImWaitNormal:
            case NodeKind.nodImWaitWx:
            case NodeKind.nodImSucc:
            case NodeKind.nodImSuccNormal:
            case NodeKind.nodImSuccNormalToday:
            case NodeKind.nodImSuccNormalWeek:
            case NodeKind.nodImSuccNormalMonth:
            case NodeKind.nodImSuccWx:
            case NodeKind.nodImSuccWxToday:
            case NodeKind.nodImSuccWxWeek:
            case NodeKind.nodImSuccWxMonth:
            case NodeKind.nodImFail:
            case NodeKind.nodImFailNormal:
            case NodeKind.nodImFailWx:
            case NodeKind.nodImResult:
                // Every IM kind shares one paged loader and the im category.
                LoadImQueue(idEx, id);
                this.state.Category = NodeCategory.im;
                break;
            case NodeKind.nodTaskSch:
            case NodeKind.nodTaskSchCom:
            case NodeKind.nodTaskSchWait:
            case NodeKind.nodTaskSchResult:
                // These kinds leave state.Category as it was before the call.
                LoadTaskSchedules(idEx, id);
                break;


            case NodeKind.nodOrg:
            case NodeKind.nodDept:
                // Organisation and department nodes need a non-blank ptr. Otherwise the method
                // returns with the grid unchanged and the category not updated.
                if (IsNullOrWhiteSpaceText(ptr))
                {
                    return;
                }

                LoadRecordGrid(idEx, id, ptr);
                this.state.Category = NodeCategory.user;
                this.state.Page = 1;
                this.state.Size = 2;
                break;
            case NodeKind.nodSafe:
                // The safety node also returns early on a blank ptr, even though its loader does
                // not take ptr.
                if (IsNullOrWhiteSpaceText(ptr))
                {
                    return;
                }

                FillSafeSettingsGrid();
                this.state.Category = NodeCategory.Safe;
                this.state.Page = 1;
                this.state.Size = 2;
                break;

            case NodeKind.nodAiModelParam:

                LoadAiModelParams();

                this.state.Category = NodeCategory.AiModelParam;

                break;


            case NodeKind.nodAiCozeParam:

                LoadAiCozeParams();

                this.state.Category = NodeCategory.AiCozeParam;

                break;


            case NodeKind.nodAiLog:

                // The AI log grid is loaded without paging arguments.
                LoadLogGrid();

                this.state.Category = NodeCategory.AiLog;

                break;

            default:
                break;
        }
    }

    /// <summary>
    /// 任务调度
    /// </summary>
    /// <param name="idEx"></param>
    /// <param name="id"></param>
    private void LoadTaskSchedules(int idEx, int id)
    {

        // Any exception is shown as an error dialog with number -1 and the "TaskSchedule" context,
        // and is not rethrown.
        try
        {
            ClearGridColumns(this.dataGrid);
            // The first column holds the schedule number with zero width, so it stays hidden.
            AddGridColumn(this.dataGrid, "SchNo", 0, MyGrid.CESEnum_GridColEditStyle.egNone
                , MyGrid.CESEnum_GridColDataType.dgString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52873, "Task name"), 200, MyGrid.CESEnum_GridColEditStyle.egNone
                , MyGrid.CESEnum_GridColDataType.dgString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52739, "Application"), 200, MyGrid.CESEnum_GridColEditStyle.egNone
                , MyGrid.CESEnum_GridColDataType.dgString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52874, "Task type"), 160, MyGrid.CESEnum_GridColEditStyle.egNone
                , MyGrid.CESEnum_GridColDataType.dgString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52875, "Time"), 160, MyGrid.CESEnum_GridColEditStyle.egNone
                , MyGrid.CESEnum_GridColDataType.dgString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52876, "State"), 300, MyGrid.CESEnum_GridColEditStyle.egNone
                , MyGrid.CESEnum_GridColDataType.dgString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            // The total record count is filled by GetTaskScheLogs through ref and later drives the
            // pager.
            int IRecordCountAll = 0;
            ESAutoTaskRepo taskRepo = CreateAutoTaskRepo();
            ConnectBoSet(taskRepo, AppState.ConnectionState, "", "");

            CESType_FilterTaskSche pfT = CreateTaskScheFilter();
            // Both dates are set to DateTime.MinValue and the type to all task types, for every
            // kind except the result kind.
            pfT.StartDate = DateTime.MinValue;
            pfT.EndDate = DateTime.MinValue;
            pfT.TaskType = CESEnum_AutoTaskType._AllTaskType;
            // The State filter is -1, 1 or 0 depending on the kind. The result kind swaps in the
            // stored taskFilter whole, discarding the dates and type set above. A kind with no
            // case keeps the filter's State as created.
            switch (this.state.Kind)
            {
                case NodeKind.nodTask:
                case NodeKind.nodTaskSch:
                    pfT.State = -1;
                    break;

                case NodeKind.nodTaskSchCom:
                    pfT.State = 1;
                    break;

                case NodeKind.nodTaskSchWait:
                    pfT.State = 0;
                    break;

                case NodeKind.nodTaskSchResult:
                    pfT = this.taskFilter;
                    break;


            }
            // Fetches page idEx with page size id.
            List<ESTaskSche> arrTask = GetTaskScheLogs(taskRepo, idEx, id, ref IRecordCountAll, pfT);
            foreach (ESTaskSche ptB in arrTask)
            {
                string sTypeName = "";
                CESEnum_AutoTaskType patTask = GetTaskType(ptB);
                // Maps the task type to a display label. Types without a case get an empty label,
                // and UserTask uses the task's own name.
                switch (patTask)
                {
                    case CESEnum_AutoTaskType.DbReorgIndex:
                        sTypeName = LocalizationHelper.TranslateKey(52877, Substring.lnDO);
                        break;

                    case CESEnum_AutoTaskType.DbReorgTable:
                        sTypeName = LocalizationHelper.TranslateKey(52878, Substring.catalOG);
                        break;

                    case CESEnum_AutoTaskType.DbStats:
                        sTypeName = LocalizationHelper.TranslateKey(52879, Substring.Eu);
                        break;

                    case CESEnum_AutoTaskType.DbCollapsDb:
                        sTypeName = LocalizationHelper.TranslateKey(52880, Substring.loginINFO);
                        break;

                    case CESEnum_AutoTaskType.UserDiagnose:
                        sTypeName = LocalizationHelper.TranslateKey(52884, Substring.NO);
                        break;

                    case CESEnum_AutoTaskType.SystemDiagnose:
                        sTypeName = LocalizationHelper.TranslateKey(52885, Substring.NO);
                        break;

                    case (CESEnum_AutoTaskType.MaCustom):
                        sTypeName = LocalizationHelper.TranslateKey("MaCustom", "自定义任务");
                        break;

                    case CESEnum_AutoTaskType.UserTask:
                        sTypeName = GetTaskName(ptB);
                        break;

                    case (CESEnum_AutoTaskType.FullTextIndex):
                        sTypeName = LocalizationHelper.TranslateKey("60147", "");

                        break;

                    case (CESEnum_AutoTaskType.EsuperLogBackup):
                        sTypeName = LocalizationHelper.TranslateKey("60155", "");

                        break;

                    case (CESEnum_AutoTaskType.EsuperDataBasicDataBackup):
                        sTypeName = LocalizationHelper.TranslateKey("60159", "");

                        break;
                    case (CESEnum_AutoTaskType.BakOffImDocpath):
                        sTypeName = LocalizationHelper.TranslateKey("60163", "");

                        break;

                }

                // The state column defaults to the task's message text. A state of 1 or 0 replaces
                // it with a translated label.
                string sStates = GetTaskMsg(ptB);
                if (GetTaskState(ptB) == 1)
                {
                    sStates = LocalizationHelper.TranslateKey(52871, Substring.nT);
                }

                if (GetTaskState(ptB) == 0)
                {
                    sStates = LocalizationHelper.TranslateKey(52872, Substring.Catalog);
                }

                // The grid grows by one row per task, and the new last row is filled below.
                SetRowCount(this.dataGrid, GetRowCount(this.dataGrid) + 1);

                // Four placeholder tokens in the task name are replaced in turn, each with two
                // resource strings joined by a separator. The name is changed on the task object
                // itself, and each replacement works on the result of the one before.
                SetTaskName(ptB, ReplaceText(GetTaskName(ptB), "#Userno#", ConcatThreeStrings(ResourceLookup.GetResourceString("#Userno#", "@Val:PARAS_CurrentUserno"), ":", ResourceLookup.GetResourceString("EsbDb", "PARAS_EsbDb"))));
                SetTaskName(ptB, ReplaceText(GetTaskName(ptB), "#EsbDb#", ConcatThreeStrings(ResourceLookup.GetResourceString("#EsbDb#", "@Val:PARAS_EsbDb"), ":", ResourceLookup.GetResourceString("EsbFile", "PARAS_EsbFile"))));
                SetTaskName(ptB, ReplaceText(GetTaskName(ptB), "#EsbFile#", ConcatThreeStrings(ResourceLookup.GetResourceString("#Userno#", "@Val:PARAS_Userno"), "/", ResourceLookup.GetResourceString("EsbPath", "PARAS_EsbPath"))));
                SetTaskName(ptB, ReplaceText(GetTaskName(ptB), "#UserName#", ConcatThreeStrings(ResourceLookup.GetResourceString("#EsbDb#", "@Val:PARAS_CurrentUserno"), "\\", ResourceLookup.GetResourceString("60155", "PARAS_EsbPath"))));

                // The values follow the column order above, with the hidden schedule number first.
                SetGridRow(this.dataGrid, GetRowCount(this.dataGrid) - 1, new object[]
                {
                    GetSchNo(ptB),
                    GetTaskName(ptB),
                    GetAppName(ptB),
                    sTypeName,
                    GetPTime(ptB),
                    sStates
                });

            }

            // Updates the pager from the page size, the total count returned by the query and the
            // page view's current page index.
            SetPageState(id, IRecordCountAll, GetCurrentPageIndex(this.pageView));

        }
        catch (Exception err)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(err), "TaskSchedule");

        }
    }

    #endregion
}
