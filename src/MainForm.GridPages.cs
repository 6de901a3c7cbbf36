/*
 * Builds the main form's grid pages and routes its menu and button events to actions. Each loader
 * clears dataGrid's columns, adds its own, sets state.Page and state.Size, opens a repository on
 * AppState.ConnectionState and fills rows by index. Mail records take a different path:
 * ApplyMailFilter sets a date range from state.Kind, then LoadMailRecords binds a DataTable to the
 * grid instead of setting rows one by one. The paging controls look up pageView's child controls
 * by name and call NavigateToNode. Most click handlers branch on state.Kind or state.Category to
 * pick one action.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CLDBCommon;
using MetroFramework.Controls;
using Ocx11;
using Newtonsoft.Json;
using System.Drawing.Drawing2D;
using System.Reflection;

internal partial class MainForm : BaseForm
{
    /// <summary>
    /// Rebuilds the service status page: one row per service, with a key, a localized name, an
    /// enabled or disabled text, and a running or stopped text. Rows are appended in a fixed order,
    /// and several appear only when the login feature level is above zero or the named Windows
    /// service exists. The previously selected row index is restored at the end.
    /// </summary>
    private void LoadServiceRows()
    {
        try
        {
            // Captured before the columns are cleared so the user's selection can be put back
            // after the rows are rebuilt.
            int num = GetCurrentRowIndex(this.dataGrid);
            ClearGridColumns(this.dataGrid);
            // Width 0 keeps this key column out of sight, while each row still stores its
            // ServiceNo value here.
            AddGridColumn(this.dataGrid, Module.fv<string>(21245949), 0, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52743, ""), 250, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52720, ""), 100, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52747, ""), 100, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            // Page 1 and Size 2 mark the grid as showing the service page for the rest of the
            // form's logic.
            this.state.Page = 1;
            this.state.Size = 2;

            bool ATTENTION_DESTROYED = false;

            ESSysSettingRepo systemParam = CreateSysSettingRepo();
            ConnectSysSettings(systemParam, AppState.ConnectionState, "", "");

            // Each setting is fetched only while its AppState slot is null, so later reloads reuse
            // the cached object and skip the query.
            if (AppState.ImSetting == null)
            {
                AppState.ImSetting = GetImSetting(systemParam);
            }
            if (AppState.AiSetting == null)
            {
                AppState.AiSetting = GetAiSetting(systemParam);
            }
            if (AppState.ShareDocSetting == null)
            {
                AppState.ShareDocSetting = GetShareDocSetting(systemParam);
            }

            // A null ShareDocSetting, even after the fetch, is treated as the settings query
            // failing; the error dialog replaces only the system-service row, and the remaining
            // rows are still added.
            if (AppState.ShareDocSetting == null)
            {
                MessageHelper.OpenErrorDialog(this, GetErrNumber(systemParam), GetErrDescription(systemParam), this.Text);
            }
            else
            {
                // Assigning RowCount = 1 makes this the first row; every later row grows RowCount
                // by one and fills index RowCount - 1.
                this.dataGrid.RowCount = 1;
                SetGridRow(this.dataGrid, this.dataGrid.RowCount - 1, new object[]
                {
                    ServiceNo.sysService,
                    LocalizationHelper.TranslateKey(52733, ""),
                    Module.fw<string>(2014145304),
                    ServiceHelper.IsServiceRunning(Module.fz<string>(2865200384)) ? LocalizationHelper.TranslateKey(52779, "") : LocalizationHelper.TranslateKey(52782, "")
                });
            }
            // The option and interval rows are added whether or not the settings load failed, and
            // their status cells hold fixed strings.
            this.dataGrid.RowCount = this.dataGrid.RowCount + 1;
            SetGridRow(this.dataGrid, this.dataGrid.RowCount - 1, new object[]
            {
                ServiceNo.sysOption,
                LocalizationHelper.TranslateKey(52836, ""),
                Module.fy<string>(1897307141),
                Module.fx<string>(4007743214)
            });
            this.dataGrid.RowCount = this.dataGrid.RowCount + 1;
            SetGridRow(this.dataGrid, this.dataGrid.RowCount - 1, new object[]
            {
                ServiceNo.OpInterval,
                LocalizationHelper.TranslateKey(52837, ""),
                Module.fx<string>(4007743214),
                Module.fx<string>(4007743214)
            });
            // A feature level of zero or below hides the SMS, SMTP and NFS rows here, and the AI
            // row further down.
            if (AppState.ConnectionState.loginInfo.feature > 0)
            {
                ESSmsSettingRepo accessObj = CreateSmsSettingRepo();
                ConnectSmsSettings(accessObj, AppState.ConnectionState, "", "");
                ESSmtpSetting mailConfig = CreateSmtpSetting();
                cESSmsSetting smsConfig = CreateSmsSetting();
                // The SMS setting comes from the SMS repository, but the SMTP setting is read from
                // the system settings repository opened above.
                smsConfig = GetSmsSetting(accessObj);
                mailConfig = GetSmtpSetting(systemParam);
                //add sms
                this.dataGrid.RowCount = this.dataGrid.RowCount + 1;
                SetGridRow(this.dataGrid, this.dataGrid.RowCount - 1, new object[]
                {
                    ServiceNo.smsService,
                    LocalizationHelper.TranslateKey(52776, ""),
                    IsSmsUsed(smsConfig) ? LocalizationHelper.TranslateKey(52780, "") : LocalizationHelper.TranslateKey(52781, ""),
                    ServiceHelper.IsServiceRunning(Module.fv<string>(3014531406)) ? LocalizationHelper.TranslateKey(52779, "") : LocalizationHelper.TranslateKey(52782, "")
                });

                this.dataGrid.RowCount = this.dataGrid.RowCount + 1;
                SetGridRow(this.dataGrid, this.dataGrid.RowCount - 1, new object[]
                {
                    ServiceNo.smtpService,
                    LocalizationHelper.TranslateKey(52777, ""),
                    mailConfig.UseSmtp ? LocalizationHelper.TranslateKey(52780, "") : LocalizationHelper.TranslateKey(52781, ""),
                    Module.fv<string>(3099364063)
                });

                //add nfs
                if (ServiceHelper.ServiceExists(Module.fw<string>(3730548349)) || ATTENTION_DESTROYED)
                {
                    this.dataGrid.RowCount = this.dataGrid.RowCount + 1;
                    SetGridRow(this.dataGrid, this.dataGrid.RowCount - 1, new object[]
                    {
                        ServiceNo.NFSService,
                        LocalizationHelper.TranslateKey(52863, Module.fy<string>(110441081)),
                        Module.fv<string>(3099364063),
                        ServiceHelper.IsServiceRunning(Module.fw<string>(3730548349)) ? LocalizationHelper.TranslateKey(52779, "") : LocalizationHelper.TranslateKey(52782, "")
                    });
                }
            }
            //add prompt
            if (ServiceHelper.ServiceExists(Module.fv<string>(729398235)) || ATTENTION_DESTROYED)
            {
                this.dataGrid.RowCount = this.dataGrid.RowCount + 1;
                SetGridRow(this.dataGrid, this.dataGrid.RowCount - 1, new object[]
                {
                    ServiceNo.promptService,
                    LocalizationHelper.TranslateKey(52778, ""),
                    AppState.IsImEnabled() ? LocalizationHelper.TranslateKey(52780, "") : LocalizationHelper.TranslateKey(52781, ""),
                    ServiceHelper.IsServiceRunning(Module.fz<string>(3100695015)) ? LocalizationHelper.TranslateKey(52779, "") : LocalizationHelper.TranslateKey(52782, "")
                });
            }

            //add server: sharedoc
            if (ServiceHelper.ServiceExists(Module.fx<string>(2437604675)) || ATTENTION_DESTROYED)
            {
                this.dataGrid.RowCount = this.dataGrid.RowCount + 1;
                SetGridRow(this.dataGrid, this.dataGrid.RowCount - 1, new object[]
                {
                    ServiceNo.ShareDocService,
                    LocalizationHelper.TranslateKey(52860, Module.fy<string>(200570445)),
                    AppState.IsShareDocEnabled() ? LocalizationHelper.TranslateKey(52780, Module.fw<string>(3890136646)) : LocalizationHelper.TranslateKey(52781, Module.fy<string>(3999826239)),
                    ServiceHelper.IsServiceRunning(Module.fx<string>(2437604675)) ? LocalizationHelper.TranslateKey(52779, Module.fv<string>(1919233428)) : LocalizationHelper.TranslateKey(52782, Module.fw<string>(4064232970))
                });
            }

            //ai service
            if (AppState.ConnectionState.loginInfo.feature > 0)
            {
                // Because && binds tighter than ||, all three named services must exist for the AI
                // row to be added.
                if (ServiceHelper.ServiceExists(Module.fz<string>(2235914934)) && (ServiceHelper.ServiceExists(Module.fx<string>(3095472435)) && ServiceHelper.ServiceExists(Module.fx<string>(360409644))) || ATTENTION_DESTROYED)
                {
                    this.dataGrid.RowCount = this.dataGrid.RowCount + 1;
                    SetGridRow(this.dataGrid, this.dataGrid.RowCount - 1, new object[]
                    {
                        ServiceNo.AiService,
                        LocalizationHelper.TranslateKey(87307, Module.fx<string>(2446380754)),
                        AppState.IsAiEnabled() ? LocalizationHelper.TranslateKey(52780, Module.fy<string>(4089955603)) : LocalizationHelper.TranslateKey(52781, Module.fx<string>(623005560)),
                        (ServiceHelper.IsServiceRunning(Module.fx<string>(745155863)) && ServiceHelper.IsServiceRunning(Module.fy<string>(3604086236)) && ServiceHelper.IsServiceRunning(Module.fv<string>(1533464033))) ? LocalizationHelper.TranslateKey(52779, Module.fz<string>(3703424254)) : LocalizationHelper.TranslateKey(52782, Module.fy<string>(4180084967))
                    });
                }
            }

            //select last selected node
            if (num != -1 && num < this.dataGrid.RowCount)
            {
                this.dataGrid.CurrentCell = this.dataGrid.Rows[num].Cells[1];
            }

        }
        catch (Exception e)
        {
            // Any exception while building rows is reported with code -1, and the rows added
            // before the failure stay in the grid.
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(e), Module.fy<string>(3616776442));
        }
    }

    /// <summary>
    /// Lists the backup plans: name, enabled text, schedule description, hidden task id and last
    /// run time, one row per plan in repository order.
    /// </summary>
    private void LoadBackupPlans()
    {
        ClearGridColumns(this.dataGrid);
        AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52743, ""), 200, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52700, Module.fw<string>(4187076103)), 100, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52783, ""), 400, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(this.dataGrid, Module.fw<string>(2696930608), 0, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52882, Module.fz<string>(3330954524)), 200, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

        // Page 4 with Size 1 identifies this grid as a plan list for the rest of the form.
        this.state.Page = 4;
        this.state.Size = 1;
        ESBKPlanRepo accessObj = CreateBkPlanRepo();
        ConnectBkPlanRepo(accessObj, AppState.ConnectionState, "", "");
        cESBKPlans bkPlans = GetAllBkPlans(accessObj);
        // The error number is checked after the fetch; on failure the new columns stay with no
        // plan rows filled.
        if (GetErrNumber(accessObj) != 0)
        {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(accessObj), GetErrDescription(accessObj), this.Text);
            return;
        }
        // RowCount is set to the plan count before filling, so zero plans leaves an empty grid and
        // each index 0..Count-1 is written once.
        this.dataGrid.RowCount = bkPlans.Count;
        for (int index = 0; index < bkPlans.Count; ++index)
        {
            SetGridRow(this.dataGrid, index, new object[]
            {
                bkPlans[index].TaskName,
                bkPlans[index].Enable ? LocalizationHelper.TranslateKey(Module.fx<string>(2203829694), Module.fw<string>(227018194)) : LocalizationHelper.TranslateKey(Module.fx<string>(3115517291), Module.fx<string>(151213354)),
                GetScheduleDescription(bkPlans[index].Schedule),
                bkPlans[index].TaskId,
                bkPlans[index].LastTime.Year == 1 ? LocalizationHelper.TranslateKey(Module.fv<string>(373072884), Module.fz<string>(2997701563)) : bkPlans[index].LastTime.ToString(Module.fw<string>(3440387809))
            });
        }
    }

    /// <summary>
    /// Same layout and flow as LoadBackupPlans, but reads log backup plans from their own
    /// repository, whose connect call takes only the connection state.
    /// </summary>
    private void LoadLogBackupPlans()
    {
        ClearGridColumns(this.dataGrid);
        AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52743, ""), 200, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52700, Module.fz<string>(411641250)), 100, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52783, ""), 400, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(this.dataGrid, Module.fx<string>(3625198102), 0, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(this.dataGrid, LocalizationHelper.TranslateKey(52882, Module.fv<string>(1854824490)), 200, MyGrid.CESEnum_GridColEditStyle.Editable, MyGrid.CESEnum_GridColDataType.eString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

        this.state.Page = 4;
        this.state.Size = 1;
        ESLogBKPlanRepo accessObj = CreateLogBkPlanRepo();
        ConnectLogBkPlanRepo(accessObj, AppState.ConnectionState);
        ESLogBKPlans bkPlans = GetAllLogBkPlans(accessObj);
        if (GetErrNumber(accessObj) != 0)
        {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(accessObj), GetErrDescription(accessObj), this.Text);
            return;
        }
        // Row count and indexes follow the fetched list, so an empty list yields no rows.
        this.dataGrid.RowCount = bkPlans.Count;
        for (int index = 0; index < bkPlans.Count; ++index)
        {
            SetGridRow(this.dataGrid, index, new object[]
            {
                bkPlans[index].TaskName,
                bkPlans[index].Enable ? LocalizationHelper.TranslateKey(Module.fy<string>(3233726645), Module.fv<string>(3199445621)) : LocalizationHelper.TranslateKey(Module.fx<string>(3115517291), Module.fz<string>(2830457535)),
                GetScheduleDescription(bkPlans[index].Schedule),
                bkPlans[index].TaskId,
                bkPlans[index].LastTime.Year == 1 ? LocalizationHelper.TranslateKey(Module.fz<string>(2510626334), Module.fw<string>(3041575432)) : bkPlans[index].LastTime.ToString(Module.fw<string>(3440387809))
            });
        }
    }

    /// <summary>
    /// Derives a date filter from the selected mail node and passes it on to LoadMailRecords.
    /// </summary>
    private void ApplyMailFilter(CESEnum_mailState mailState, int nodIndex, int flag)
    {
        CESType_mailFilter filterMode = CreateMailFilter();
        // Kinds other than today, week and month leave the filter as CreateMailFilter returned it.
        switch (this.state.Kind)
        {
            case NodeKind.nodmail_today:
                // Both ends use .Date, so the range is whole days at midnight; today gives a
                // one-day range.
                filterMode.startDate = DateTime.Now.Date;
                filterMode.endDate = DateTime.Now.Date;
                break;

            case NodeKind.nodmail_week:
                // Seven days back through today: on day 10 of a month the range runs from day 3 to
                // day 10.
                filterMode.startDate = DateTime.Now.AddDays(-7.0).Date;
                filterMode.endDate = DateTime.Now.Date;
                break;

            case NodeKind.nodmail_month:
                // AddMonths clamps to the target month's length, so day 31 following a 30-day
                // month becomes day 30.
                filterMode.startDate = DateTime.Now.AddMonths(-1).Date;
                filterMode.endDate = DateTime.Now.Date;
                break;
        }
        this.LoadMailRecords(mailState, filterMode, nodIndex, flag);
    }

    /// <summary>
    /// Queries the mail queue with the filter and binds the result to dataGrid as a DataTable with
    /// check-box multi-select.
    /// </summary>
    private void LoadMailRecords(CESEnum_mailState mailState, CESType_mailFilter filterMode, int nodIndex, int flag)
    {
        IESRecordset mailRecordSet;
        int recordCount = 0;
        ESMailQ accessObj = CreateMailQ();
        ConnectMailQ(accessObj, AppState.ConnectionState, "", "");
        // The total state passes node index 0 to the query, while every other state passes the
        // caller's nodIndex.
        if (mailState == CESEnum_mailState.total)
        {
            mailRecordSet = GetAllMailRecords(accessObj, filterMode, ref recordCount, mailState, AppState.ConnectionState.loginInfo.appId, 0, flag, "", 0);
        }
        else
        {
            mailRecordSet = GetAllMailRecords(accessObj, filterMode, ref recordCount, mailState, AppState.ConnectionState.loginInfo.appId, nodIndex, flag, "", 0);
        }
        // A null recordset is the only failure signal checked; the repository's error number and
        // text are then shown.
        if (mailRecordSet == null)
        {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(accessObj), GetErrDescription(accessObj), this.Text);
            return;
        }
        string txtColName = "";
        // The name of the recordset's first field decides which column name is handed to
        // SetGridDataSource.
        if (GetFieldName(mailRecordSet, 0) == Module.fw<string>(3570960052))
        {
            txtColName = Module.fx<string>(2994241761);
        }
        else
        {
            txtColName = Module.fz<string>(1074815055);
        }
        System.Data.DataTable recordDataTable = DataTableBuilder.BuildDataTable(mailRecordSet, "", null);
        System.Data.DataView dataView = null;
        // The DataView returned through ref is not read afterwards; the grid keeps its own
        // binding.
        SetGridDataSource(this.dataGrid, recordDataTable, txtColName, "", SortOrder.None, null, true, ref dataView, "", default(Color));
        SetChkMultiSelect(this.dataGrid, true);
    }

    /// <summary>
    /// Configures the paging bar: node type 0 hides the page info, resets to page 1 and disables
    /// one child control, while any other type shows and fills the info and enables that control
    /// again.
    /// </summary>
    private void SetPageState(int nodType, int nodIndex, int flag)
    {
        SetPageShowTitle(this.pageView, false);
        if (nodType == 0)
        {
            SetPageInfo(this.pageView, false, 0);
            SetPageIndex(this.pageView, 1);
            this.pageView.Controls[Module.fz<string>(1036452780)].Controls[Module.fy<string>(3996229075)].Enabled = false;
            return;
        }
        SetPageInfo(this.pageView, true, nodType);
        ShowPageInfo(this.pageView, "", nodType, nodIndex, flag);
        this.pageView.Controls[Module.fv<string>(2544275386)].Controls[Module.fy<string>(3996229075)].Enabled = true;
    }

    private void HandleKeyPress(object sender, KeyPressEventArgs e)
    {
        // KeyChar is narrowed to its low byte, so only ASCII values are compared below.
        int keyCode = (byte)e.KeyChar;
        // Enter (13) moves focus to another paging control instead of entering a character.
        if (keyCode == 13)
        {
            this.pageView.Controls[Module.fw<string>(3607388485)].Controls[Module.fy<string>(3906099711)].Focus();
            return;
        }
        // Digits 48-57 and Backspace (8) pass; setting KeyChar to '\0' swallows any other key, so
        // '5' (53) is typed but 'a' (97) is dropped.
        if ((keyCode < 48 || keyCode > 57) && keyCode != 8)
        {
            e.KeyChar = '\0';
        }
    }

    private void HandleTextChanged(object sender, EventArgs e)
    {
        MetroTextBox metroTextBox = (MetroTextBox)sender;
        int num;
        // TryParse leaves num at 0 when the text is empty, non-numeric or too large for int, so
        // all of these fall back to defaultValue.
        int.TryParse(metroTextBox.Text, out num);
        if (num == 0)
        {
            metroTextBox.Text = this.defaultValue.ToString();
        }
        // The text is parsed again after any reset, and the resulting page number goes to
        // NavigateToNode with node index 1.
        this.NavigateToNode(1, int.Parse(metroTextBox.Text), "");
    }

    /// <summary>
    /// Chooses the flag passed to NavigateToNode; when flag is 0 and the auto-refresh box is
    /// checked, the number typed in the paging text box replaces it.
    /// </summary>
    private void ReadPageSetting(int nodIndex, int flag)
    {
        CheckBox chkAutoRefresh = (CheckBox)this.pageView.Controls[Module.fx<string>(915005593)].Controls[Module.fv<string>(1318083340)];
        if (flag == 0 && chkAutoRefresh.Checked)
        {
            if (flag == 0 && chkAutoRefresh.Checked || this.state.Category == NodeCategory.user)
            {
                MetroTextBox metroTextBox = (MetroTextBox)this.pageView.Controls[Module.fx<string>(915005593)].Controls[Module.fz<string>(626288685)];
                flag = int.Parse(metroTextBox.Text);
            }
        }
        // User nodes also pass state.Title to navigation; every other category passes an empty
        // title.
        if (this.state.Category == NodeCategory.user)
        {
            this.NavigateToNode(nodIndex, flag, this.state.Title);
            return;
        }
        this.NavigateToNode(nodIndex, flag, "");
    }

    private void HandleGridMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            this.ShowContextMenuForGrid(e);
            // Count is set to 2 after the menu is shown when the right button is pressed on the
            // grid.
            this.state.Count = 2;
        }
    }

    /// <summary>
    /// Delegates to BuildStatusText.
    /// </summary>
    private void HandleCellAction(int intNodeType, int intNodeData, object objNodeData, string strText)
    {
        this.BuildStatusText();
    }

    private void ShowContextMenuForTree(MouseEventArgs ma)
    {
        // An empty or null node title means no menu is shown; otherwise the comma-separated title
        // lists the menu item names.
        if (string.IsNullOrEmpty(this.GetNodeTitle()))
        {
            return;
        }
        string str = this.GetNodeTitle();
        this.RebuildContextMenu(str.Split(new char[1] { ',' }), this.treeView, ma);
    }

    private void ShowContextMenuForGrid(MouseEventArgs ma)
    {
        string str = this.BuildStatusText();
        if (string.IsNullOrEmpty(str))
        {
            return;
        }
        // The status text is a pipe-separated list that ends with a pipe, as BuildStatusText builds it.
        this.RebuildContextMenu(str.Split(new char[1] { '|' }, StringSplitOptions.RemoveEmptyEntries), this.dataGrid, ma);
    }

    /// <summary>
    /// Shows only the menu items named in strMenus: every item is hidden first, then each listed
    /// name is looked up by key and made visible, and the menu opens at the mouse position relative
    /// to prControl.
    /// </summary>
    private void RebuildContextMenu(string[] strMenus, Control prControl, MouseEventArgs e)
    {
        // Hiding everything first keeps items shown for a previous node or page from staying
        // visible.
        foreach (ToolStripItem item in this.contextMenu.Items)
        {
            SetToolItemVisible(item, false);
        }
        for (int i = 0; i < strMenus.Length; ++i)
        {
            SetToolItemVisible(this.contextMenu.Items[strMenus[i]], true);
        }
        this.contextMenu.Show(prControl, e.Location);
    }

    private void OnSettingsChanged(object sender, EventArgs e)
    {
        this.DispatchEditAction();
    }

    /// <summary>
    /// Calls StopService and then reloads the service rows, so the grid re-reads each service's
    /// status after the call.
    /// </summary>
    private void OnSaveClick(object sender, EventArgs e)
    {
        this.StopService();
        this.LoadServiceRows();
    }

    private void OnRefreshClick(object sender, EventArgs e)
    {
        // Calls StartService and then rebuilds the service page so the grid reflects the result.
        this.StartService();
        this.LoadServiceRows();
    }

    private void OnPageLoad(object sender, EventArgs e)
    {
        this.ShowHelp();
    }

    private void OnAddClick(object sender, EventArgs e)
    {
        this.RestartService();
    }

    private void OnEditClick2(object sender, EventArgs e)
    {
        this.LogoutOtherSessions();
    }

    /// <summary>
    /// Opens the filter dialog that matches the current node kind: logs, tasks, mail or IM; any
    /// other kind does nothing.
    /// </summary>
    private void OnDetailClick(object sender, EventArgs e)
    {
        switch (this.state.Kind)
        {
            case NodeKind.nodLog:
            case NodeKind.nodlog_today:
            case NodeKind.nodlog_week:
            case NodeKind.nodlog_month:
                this.ShowLogFilterDialog();
                return;
            case NodeKind.nodTask:
            case NodeKind.nodTaskSch:
            case NodeKind.nodTaskSchCom:
            case NodeKind.nodTaskSchWait:
                this.ShowTaskFilterDialog();
                return;
            case NodeKind.nodmail_succ:
            case NodeKind.nodmail_today:
            case NodeKind.nodmail_week:
            case NodeKind.nodmail_month:
            case NodeKind.nodmail_result:
                this.ShowMailFilterDialog();
                return;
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
                this.ShowImFilterDialog();
                return;
            default:
                return;
        }
    }

    private void OnReloadClick(object sender, EventArgs e)
    {
        this.ExportData();
    }

    private void OnMailViewClick(object sender, EventArgs e)
    {
        // The seven mail kinds call SendMailWithFilter; any other kind, whether IM or not a mail
        // node at all, calls SendSms.
        if (this.state.Kind == NodeKind.nodmail_fail || this.state.Kind == NodeKind.nodmail_wait || this.state.Kind == NodeKind.nodmail_succ || this.state.Kind == NodeKind.nodmail_month || this.state.Kind == NodeKind.nodmail_today || this.state.Kind == NodeKind.nodmail_week || this.state.Kind == NodeKind.nodmail_result)
        {
            this.SendMailWithFilter();
            return;
        }
        this.SendSms();
    }

    private void OnMailExportClick(object sender, EventArgs e)
    {
        // Same kind test as OnMailViewClick: mail nodes call RetryMailByState and every other kind
        // calls DeleteSmsByFilter.
        if (this.state.Kind == NodeKind.nodmail_fail || this.state.Kind == NodeKind.nodmail_wait || this.state.Kind == NodeKind.nodmail_succ || this.state.Kind == NodeKind.nodmail_month || this.state.Kind == NodeKind.nodmail_today || this.state.Kind == NodeKind.nodmail_week || this.state.Kind == NodeKind.nodmail_result)
        {
            this.RetryMailByState();
            return;
        }
        this.DeleteSmsByFilter();
    }

    private void OnDeleteClick2(object sender, EventArgs e)
    {
        this.ShowPolicyDialog();
    }

    private void OnCopyClick(object sender, EventArgs e)
    {
        this.ShowAclSettings();
    }

    private void OnOpenEditorClick(object sender, EventArgs e)
    {
        ApplicationMaxUnForm frmMaxUn = new ApplicationMaxUnForm();
        frmMaxUn.ShowAsDialog(this);
    }

    private void OnOpenClick(object sender, EventArgs e)
    {
        this.OpenSelectedItem();
    }

    private void OnStartClick(object sender, EventArgs e)
    {
        this.ShowAppDetail();
    }

    private void OnTaskViewClick(object sender, EventArgs e)
    {
        // The four task kinds export automatic tasks; every other kind exports the system log.
        if (this.state.Kind == NodeKind.nodTask || this.state.Kind == NodeKind.nodTaskSch || this.state.Kind == NodeKind.nodTaskSchCom || this.state.Kind == NodeKind.nodTaskSchWait)
        {
            this.ExportAutoTasks();
            return;
        }
        this.ExportSysLog();
    }

    private void OnTaskExportClick(object sender, EventArgs e)
    {
        // Same task-kind test as OnTaskViewClick, choosing between ClearAutoTasks and ClearSysLog.
        if (this.state.Kind == NodeKind.nodTask || this.state.Kind == NodeKind.nodTaskSch || this.state.Kind == NodeKind.nodTaskSchCom || this.state.Kind == NodeKind.nodTaskSchWait)
        {
            this.ClearAutoTasks();
            return;
        }
        this.ClearSysLog();
    }

    private void OnRunClick(object sender, EventArgs e)
    {
        this.ConfirmDeleteUser();
    }

    private void OnEmptyClick(object sender, EventArgs e)
    {
    }

    private void OnItemDoubleClick(object sender, EventArgs e)
    {
        this.OpenSelectedItem();
    }

    /// <summary>
    /// Opens the editor that fits state.Category, then calls RefreshSelection; only the user branch
    /// can return early and skip that refresh.
    /// </summary>
    public void OpenSelectedItem()
    {
        if (this.state.Category == NodeCategory.App)
        {
            AppEditDialog frmCfg = new AppEditDialog();
            frmCfg.ShowCenteredDialog(this);
        }
        else if (this.state.Category == NodeCategory.Task)
        {
            BackUpPlanForm frmLog = new BackUpPlanForm();
            frmLog.ShowEditor(this, 0);
            // After the editor call returns, a RefreshBkPlan message is queued so the plan list
            // can be reloaded through the message sink.
            this.messageSink.QueueMessage(CESEnum_IMesop.RefreshBkPlan, "", "", "", "", "", "");
        }
        else if (this.state.Category == NodeCategory.LogTask)
        {
            PlanEditorForm frmLog = new PlanEditorForm();
            frmLog.Open(this, 0);
            this.messageSink.QueueMessage(CESEnum_IMesop.RefreshBkPlan, "", "", "", "", "", "");
        }
        else if (this.state.Category == NodeCategory.user)
        {
            // Without the maintain-user setting in AppState.SystemSetting a warning is shown and
            // the method returns before RefreshSelection.
            if (!GetMaintainUser(AppState.SystemSetting))
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fy<string>(236925292), Module.fv<string>(1285878871)), false, "");
                return;
            }
            UserEditDialog frmLog = new UserEditDialog();
            // state.Title holds the selected user's key, parsed to an int and passed as the third
            // argument to the dialog.
            frmLog.ShowUserDialog(this, 0, ParseInt(this.state.Title));
        }
        else if (this.state.Category == NodeCategory.AiModelParam)
        {
            this.EditAiModelParam("");
        }
        else if (this.state.Category == NodeCategory.AiCozeParam)
        {
            this.EditAiCozeParam("");
        }
        // Also runs for categories that match no branch, so the selection is refreshed even when
        // no editor opened.
        this.RefreshSelection("");
    }
}
