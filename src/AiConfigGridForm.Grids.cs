/*
 * Fills one shared grid with different views, and routes the form's menu, toolbar, paging and tree
 * events to the form's other actions. The views are service status, backup and log-backup plans,
 * and mail-queue records. Each loader clears the grid's columns, adds its own columns and sets
 * viewState.Level and Sequence. It then reads data through a repository connected with
 * AppContext.ConnState and writes rows one by one or binds a DataTable. viewState (NodeKind,
 * AppType, Caption) is state shared across the form, and it picks which branch each handler takes.
 * Context menus show only the items named in a comma-separated hint string.
 */
using CLDBCommon;
using ESCore.Crypto4;
using ESCore3.Authority;
using ESCore3.Encrypt;
using ESCore3.ForeignDataS;
using ESCore3.HeartBeat;
using ESCore3.MosSvrLink;
using ESCore3.Operate.Backup;
using ESCore3.Operate.Log;
using ESCore3.Operate.Log.InfoLog;
using ESCore3.Operate.LogBKPlan;
using ESCore3.Operate.mail;
using ESCore3.Operate.ms;
using ESCore3.Operate.NTaskScheduler;
using ESCore3.Operate.PushCmd;
using ESCore3.Operate.Session;
using ESCore3.Operate.Setting;
using ESCore3.Operate.SmPlatSetting;
using ESCore3.Operate.SmRecv;
using ESCore3.XML;
using ESCore3x64;
using ESCore3x64.FilesUpload;
using ESNasLink3;
using Interop.CoESDBWrapperLib_x64;
using MetroFramework.Controls;
using Ocx11;
using System;
using System.Drawing;
using System.Windows.Forms;

internal partial class AiConfigGridForm : BaseForm
    {
        #region 

        /// <summary>
        /// Rebuilds the service list, one row per service, with four columns: the ServiceNo key in
        /// a zero-width column, then name, run state and access text. Rows are appended in a fixed
        /// order, and several are gated by the login feature level or by PermissionHelper
        /// visibility checks. The selected row index is read before the columns are cleared so the
        /// selection can be put back at the end.
        /// </summary>
        private void LoadServiceGrid()
        {
            try
            {
                int selIdx = GetCurrentRowIndex(grid);

                // Column 0 has width 0 and carries the ServiceNo value, so the key stays in the
                // row while the three visible columns show text.
                ClearGridColumns(grid);
                AddGridColumn(grid, "服务", 0, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
                AddGridColumn(grid, ResourceText.GetText(52743, ""), 250, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
                AddGridColumn(grid, ResourceText.GetText(52720, ""), 100, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
                AddGridColumn(grid, ResourceText.GetText(52747, ""), 100, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
                // Level 1 and Sequence 2 mark the grid as showing the service view; the other
                // loaders set their own pair.
                viewState.Level = 1;
                viewState.Sequence = 2;
                bool isDebug = false;

                //系统服务
                ESSysSettingRepo essetRepo = CreateSysSettingRepo();
                // The repository must be connected before any Get call below, because each one
                // reads through this connection.
                ConnectSysSettingRepo(essetRepo, AppContext.ConnState, "", "");
                // These three settings are cached on AppContext, so only the first load (or a load
                // after the cache is cleared) reads them from the repository; later reloads reuse
                // the cached objects.
                if (AppContext.ImSetting == null)
                    AppContext.ImSetting = GetImSetting(essetRepo);

                if (AppContext.AiSetting == null)
                    AppContext.AiSetting = GetAiSetting(essetRepo);

                if (AppContext.ShareDocSetting == null)
                    AppContext.ShareDocSetting = GetShareDocSetting(essetRepo);

                // A ShareDocSetting still null after the fetch means the read failed: the
                // repository's error is shown and the system-service row is skipped, so the rows
                // below start at index 0 instead of 1.
                if (AppContext.ShareDocSetting == null)
                {
                    ErrorReporter.ShowError(this, GetErrNumber(essetRepo), GetErrDescription(essetRepo), GetControlText(this));
                }
                else
                {
                    // The row count is set to exactly 1 here, not incremented, so the
                    // system-service row always lands at index 0.
                    SetGridRowCount(grid, 1);
                    SetGridRow(grid, GetRowCount(grid) - 1, new object[] { ServiceNo.sysService, ResourceText.GetText(52733, ""), Module.ft<string>(1101958225u), PermissionHelper.IsIconEnabled(Module.fx<string>(758317202u)) ? ResourceText.GetText(52779, "") : ResourceText.GetText(52782, "") });
                }

                // Append pattern used for every later row: grow the count by one, then write at
                // count - 1. For example, after the system-service row the count goes from 1 to 2
                // and this row is written at index 1.
                SetGridRowCount(grid, GetRowCount(grid) + 1);
                SetGridRow(grid, GetRowCount(grid) - 1, new object[] { ServiceNo.sysOption, ResourceText.GetText(52836, ""), Module.fu<string>(4135507463u), Module.fx<string>(2958563404u) });

                SetGridRowCount(grid, GetRowCount(grid) + 1);
                SetGridRow(grid, GetRowCount(grid) - 1, new object[] { ServiceNo.OpInterval, ResourceText.GetText(52837, ""), Module.fv<string>(430125069u), Module.fv<string>(430125069u) });

                //功能模块
                if (AppContext.ConnState.loginInfo.feature > 0)
                {
                    ESSmsSettingRepo essmsRepo = CreateSmsSettingRepo();

                    ConnectSmsSettingRepo(essmsRepo, AppContext.ConnState, "", "");
                    ESSmtpSetting essmtp = CreateSmtpSetting();
                    cESSmsSetting cessms = CreateSmsSetting();

                    cessms = GetSmsSetting(essmsRepo);
                    // The SMTP setting is read from the system-setting repository, not from the
                    // SMS repository connected just above.
                    essmtp = GetSmtpSetting(essetRepo);

                    SetGridRowCount(grid, GetRowCount(grid) + 1);
                    // Run-state text comes from IsSmsInUse on the SMS setting, and access text
                    // from PermissionHelper.IsIconEnabled, choosing between resource texts 52779
                    // and 52782.
                    SetGridRow(grid, GetRowCount(grid) - 1, new object[] { ServiceNo.smsService, ResourceText.GetText(52776, ""), IsSmsInUse(cessms) ? ResourceText.GetText(52780, "") : ResourceText.GetText(52781, ""), PermissionHelper.IsIconEnabled(Module.fv<string>(3762277774u)) ? ResourceText.GetText(52779, "") : ResourceText.GetText(52782, "") });

                    SetGridRowCount(grid, GetRowCount(grid) + 1);
                    SetGridRow(grid, GetRowCount(grid) - 1, new object[] { ServiceNo.smtpService, ResourceText.GetText(52777, ""), essmtp.UseSmtp ? ResourceText.GetText(52780, "") : ResourceText.GetText(52781, ""), Module.fx<string>(2958563404u) });
                    // isDebug is false in this method, so PermissionHelper.IsIconVisible alone
                    // decides whether the NFS row appears.
                    if (PermissionHelper.IsIconVisible(Module.ft<string>(2668326744u)) || isDebug)
                    {
                        SetGridRowCount(grid, GetRowCount(grid) + 1);
                        SetGridRow(grid, GetRowCount(grid) - 1, new object[] { ServiceNo.NFSService, ResourceText.GetText(52863, Module.fu<string>(838263025u)), Module.fu<string>(4135507463u), PermissionHelper.IsIconEnabled(Module.fx<string>(2373717809u)) ? ResourceText.GetText(52779, "") : ResourceText.GetText(52782, "") });
                    }
                }

                //即时消息服务
                if (PermissionHelper.IsIconVisible(Module.fu<string>(360045992u)) || isDebug)
                {
                    SetGridRowCount(grid, GetRowCount(grid) + 1);
                    // Run state is read live from AppContext.IsImRunning on each load, so
                    // reloading the grid refreshes this column.
                    SetGridRow(grid, GetRowCount(grid) - 1, new object[] { ServiceNo.promptService, ResourceText.GetText(52778, ""), AppContext.IsImRunning() ? ResourceText.GetText(52780, "") : ResourceText.GetText(52781, ""), PermissionHelper.IsIconEnabled(Module.fx<string>(975559911u)) ? ResourceText.GetText(52779, "") : ResourceText.GetText(52782, "") });
                }

                if (PermissionHelper.IsIconVisible(Module.ft<string>(2476402465u)) || isDebug)
                {
                    SetGridRowCount(grid, GetRowCount(grid) + 1);
                    SetGridRow(grid, GetRowCount(grid) - 1, new object[] { ServiceNo.ShareDocService, ResourceText.GetText(52860, Module.fv<string>(955561215u)), AppContext.IsShareDocRunning() ? ResourceText.GetText(52780, Module.fu<string>(1563577971u)) : ResourceText.GetText(52781, Module.fw<string>(2212118094u)), PermissionHelper.IsIconEnabled(Module.fv<string>(3769568413u)) ? ResourceText.GetText(52779, Module.ft<string>(615118690u)) : ResourceText.GetText(52782, Module.ft<string>(2345998729u)) });
                }

                //AI智能化配置
                if (AppContext.ConnState.loginInfo.feature > 0)
                {
                    // Because && binds tighter than ||, all three visibility checks must pass for
                    // the AI row to appear (or isDebug must be true).
                    if (PermissionHelper.IsIconVisible(Module.fu<string>(418404763u)) && PermissionHelper.IsIconVisible(Module.fv<string>(3848505357u)) && PermissionHelper.IsIconVisible(Module.fv<string>(786706390u)) || isDebug)
                    {
                        SetGridRowCount(grid, GetRowCount(grid) + 1);
                        string access;
                        // Access shows the 52782 text as soon as any one of the three enabled
                        // checks fails; only when all three pass does it show 52779.
                        if (!PermissionHelper.IsIconEnabled(Module.fu<string>(418404763u)) || !PermissionHelper.IsIconEnabled(Module.fx<string>(2010026060u)) || !PermissionHelper.IsIconEnabled(Module.fw<string>(2606801311u)))
                        {
                            access = ResourceText.GetText(52782, Module.fx<string>(1592916516u));
                        }
                        else
                        {
                            access = ResourceText.GetText(52779, Module.fx<string>(497740019u));
                        }
                        SetGridRow(grid, GetRowCount(grid) - 1, new object[] { ServiceNo.AiService, ResourceText.GetText(87307, Module.fv<string>(1593267235u)), AppContext.IsAiRunning() ? ResourceText.GetText(52780, Module.fu<string>(1563577971u)) : ResourceText.GetText(52781, Module.fv<string>(3294356669u)), access });
                    }
                }

                // selIdx is -1 when nothing was selected. The bound check matters because the
                // rebuilt grid can have fewer rows when a permission or feature gate drops some.
                // Example: row 6 was selected, only 5 rows are rebuilt, and no cell is selected.
                if (selIdx != -1)
                {
                    // The current cell is set in column 1 rather than the zero-width key column 0.
                    if (selIdx < GetRowCount(grid))
                        SetCurrentCell(grid, GetCellAt(GetCells(GetRowAt(GetRows(grid), selIdx)), 1));
                }
            }
            catch (Exception ex)
            {
                // Any exception in the whole load lands here. Rows already written before the
                // failure stay in the grid.
                ErrorReporter.ShowError(this, -1, GetExceptionMessage(ex), Module.fw<string>(2096899955u));
            }


        }

        /// <summary>
        /// Lists every backup plan: task name, enabled text, schedule description, a zero-width ID
        /// column holding TaskId, and the last run time.
        /// </summary>
        private void LoadTaskPlanGrid()
        {
            ClearGridColumns(grid);
            AddGridColumn(grid, ResourceText.GetText(52743, ""), 200, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(grid, ResourceText.GetText(52700, Module.fx<string>(1852183217u)), 100, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(grid, ResourceText.GetText(52783, ""), 400, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            // The "ID" column has width 0 and keeps TaskId in each row for later lookups.
            AddGridColumn(grid, "ID", 0, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(grid, ResourceText.GetText(52882, Module.fw<string>(1566157643u)), 200, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            // Level 4 and Sequence 1 are the same values the log-backup plan view uses.
            viewState.Level = 4;
            viewState.Sequence = 1;

            ESBKPlanRepo esplan = CreateBkPlanRepo();


            ConnectBkPlanRepo(esplan, AppContext.ConnState, "", "");
            cESBKPlans bkPlans = GetAllBkPlans(esplan);
            // The error number is checked after the fetch. On failure the grid keeps its new
            // columns with no rows written and the method returns.
            if (GetErrNumber(esplan) != 0)
            {
                ErrorReporter.ShowError(this, GetErrNumber(esplan), GetErrDescription(esplan), GetControlText(this));
                return;
            }
            // The row count is set once to the plan count and each row is then written by index;
            // zero plans leave an empty grid.
            SetGridRowCount(grid, bkPlans.Count);
            for (int i = 0; i < bkPlans.Count; i++)
            {
                // LastTime.Year == 1 is the DateTime default (0001-01-01), which is treated as
                // "never run" and shown as a resource text; any other value is shown as yyyy-MM-dd
                // HH:mm:ss.
                SetGridRow(grid, i, new object[] { bkPlans[i].TaskName, bkPlans[i].Enable ? ResourceText.GetText(Module.fv<string>(3748506567u), Module.fw<string>(372533806u)) : ResourceText.GetText(Module.fu<string>(3906381552u), Module.fx<string>(1806417892u)), GetScheduleDescription(bkPlans[i].Schedule), bkPlans[i].TaskId, bkPlans[i].LastTime.Year == 1 ? ResourceText.GetText(Module.fv<string>(814248804u), Module.fu<string>(3341066149u)) : bkPlans[i].LastTime.ToString("yyyy-MM-dd HH:mm:ss") });
            }
        }

        /// <summary>
        /// Same columns, view state and row layout as LoadTaskPlanGrid, but the data comes from the
        /// log-backup plan repository, whose connect call takes only the connection state.
        /// </summary>
        private void LoadLogTaskPlanGrid()
        {
            ClearGridColumns(grid);
            AddGridColumn(grid, ResourceText.GetText(52743, ""), 200, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(grid, ResourceText.GetText(52700, Module.fu<string>(3101918622u)), 100, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(grid, ResourceText.GetText(52783, ""), 400, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(grid, "ID", 0, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
            AddGridColumn(grid, ResourceText.GetText(52882, Module.fu<string>(4209099046u)), 200, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

            viewState.Level = 4;
            viewState.Sequence = 1;

            ESLogBKPlanRepo esplan = CreateLogBkPlanRepo();


            ConnectLogBkPlanRepo(esplan, AppContext.ConnState);
            ESLogBKPlans bkPlans = GetAllLogBkPlans(esplan);
            // A non-zero error number shows the error and returns, leaving the columns in place
            // with no rows.
            if (GetErrNumber(esplan) != 0)
            {
                ErrorReporter.ShowError(this, GetErrNumber(esplan), GetErrDescription(esplan), GetControlText(this));
                return;
            }
            SetGridRowCount(grid, bkPlans.Count);
            for (int i = 0; i < bkPlans.Count; i++)
            {
                // A LastTime with year 1 gets a resource text instead of a timestamp, as in the
                // backup plan view.
                SetGridRow(grid, i, new object[] { bkPlans[i].TaskName, bkPlans[i].Enable ? ResourceText.GetText(Module.fv<string>(3748506567u), Module.fu<string>(3014207863u)) : ResourceText.GetText(Module.ft<string>(2913552854u), Module.fu<string>(768579839u)), GetScheduleDescription(bkPlans[i].Schedule), bkPlans[i].TaskId, bkPlans[i].LastTime.Year == 1 ? ResourceText.GetText(Module.fu<string>(3300946564u), Module.fv<string>(3630686215u)) : bkPlans[i].LastTime.ToString("yyyy-MM-dd HH:mm:ss") });
            }
        }

        /// <summary>
        /// Builds a date-range mail filter from the selected node kind, then loads the records.
        /// Both dates are midnight values from DateTime.Date. Node kinds not listed keep whatever
        /// dates CreateMailFilter set.
        /// </summary>
        private void FilterMailByPeriod(CESEnum_mailState odr, int page, int itemPerPage)
        {
            CESType_mailFilter filter = CreateMailFilter();
            switch (viewState.NodeKind)
            {
                case NodeKind.nodmail_today:
                    // Today: start and end are both today's midnight.
                    filter.startDate = DateTime.Now.Date;
                    filter.endDate = DateTime.Now.Date;
                    break;
                case NodeKind.nodmail_week:
                    // Week: start is seven days back. For example, a call at 15:00 gives a start
                    // at midnight seven days earlier and an end at today's midnight.
                    filter.startDate = DateTime.Now.AddDays(-7).Date;
                    filter.endDate = DateTime.Now.Date;
                    break;
                case NodeKind.nodmail_month:
                    // Month: AddMonths(-1) clamps to the shorter month's last day, so a call on
                    // the 31st of a month after a 30-day month starts on the 30th.
                    filter.startDate = DateTime.Now.AddMonths(-1).Date;
                    filter.endDate = DateTime.Now.Date;
                    break;
            }

            LoadMailRecords(odr, filter, page, itemPerPage);

        }
        /// <summary>
        /// 查询邮件列表
        /// </summary>
        private void LoadMailRecords(CESEnum_mailState odr, CESType_mailFilter filter, int page, int itemPerPage)
        {
            IESRecordset ret = null;
            int totalPage = 0;
            ESMailQ esMail = CreateMailQueue();

            ConnectMailQueue(esMail, AppContext.ConnState, "", "");

            // Mails in the waiting state are always requested with page 0, whatever page is passed
            // in; other states use the caller's page.
            if (odr == CESEnum_mailState.email_state_wait)
            {
                ret = GetAllMailQueue(esMail, filter, ref totalPage, odr, AppContext.ConnState.loginInfo.appId, 0, itemPerPage, "", 0);
            }
            else
            {
                ret = GetAllMailQueue(esMail, filter, ref totalPage, odr, AppContext.ConnState.loginInfo.appId, page, itemPerPage, "", 0);
            }

            // A null recordset means the fetch failed; the mail queue's error is shown and the
            // grid is left unchanged.
            if (ret == null)
            {
                ErrorReporter.ShowError(this, GetErrNumber(esMail), GetErrDescription(esMail), GetControlText(this));
                return;
            }
            string index = "";
            int resultCol = 0;
            // The name of the recordset's first field decides resultCol, and resultCol picks which
            // of two Module strings is passed to SetGridDataSource as its index argument.
            if (AreStringsEqual(GetFieldName(ret, 0), Module.ft<string>(3553363263u)))
            {
                resultCol = 1;
            }
            if (resultCol == 1)
            {
                index = Module.fv<string>(3153044258u);
            }
            else
            {
                index = Module.fx<string>(1377534319u);
            }
            // The recordset is converted to a DataTable and bound. Multi-select is switched on
            // after binding, so several mails can be picked for the actions that follow.
            var dtUp = RecordsetConverter.ToDataTable(ret, "", null);
            System.Data.DataView dv = null;
            SetGridDataSource(grid, dtUp, index, "", System.Windows.Forms.SortOrder.None, null, true, ref dv, "", default(Color));
            SetGridMultiSelect(grid, true);
        }

        /// <summary>
        /// Updates the paging strip in detailPage for a result total. A total of 0 hides the page
        /// info, resets the index to 1 and disables a nested control. Any other total shows the
        /// paging text and enables that control.
        /// </summary>
        private void ShowDetailPage(int totalCount, int cur_page, int itemPerPage)
        {
            SetPageShowTitle(detailPage, false);
            if (totalCount == 0)
            {
                SetPageInfo(detailPage, false, 0);
                SetPageCurrentIndex(detailPage, 1);
                // The control is found by name in two steps: first a child of detailPage, then a
                // control inside that child.
                SetControlEnabled(GetControlByName(GetControlCollection(GetControlByName(GetControlCollection(detailPage), Module.fu<string>(3795142390u))), Module.ft<string>(3019728485u)), false);
                return;
            }
            SetPageInfo(detailPage, true, totalCount);
            ShowPageInfo(detailPage, "", totalCount, cur_page, itemPerPage);
            SetControlEnabled(GetControlByName(GetControlCollection(GetControlByName(GetControlCollection(detailPage), Module.fv<string>(1546163098u))), Module.fw<string>(620328250u)), true);
        }

        /// <summary>
        /// Keeps the detail input to digits and Backspace. Enter moves focus to a named control
        /// inside detailPage instead of being typed.
        /// </summary>
        private void OnDetailKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only the low byte of KeyChar is compared. Enter is 13, Keys.D0 to D9 are 48 to 57
            // (the same codes as '0' to '9'), and Keys.Back is 8.
            int cc = e.KeyChar & 0xff;
            if (cc == (int)System.Windows.Forms.Keys.Enter)
            {
                FocusControl(GetControlByName(GetControlCollection(GetControlByName(GetControlCollection(detailPage), Module.fx<string>(3753569577u))), Module.fu<string>(2193153751u)));
            }
            else if ((cc < (int)System.Windows.Forms.Keys.D0 || cc > (int)System.Windows.Forms.Keys.D9) && cc != (int)System.Windows.Forms.Keys.Back)
            {
                // Any other key is swallowed by setting the character to '\0'; for example 'a'
                // (97) is outside 48 to 57 and is dropped.
                SetKeyChar(e, '\0');
            }
        }

        /// <summary>
        /// Normalises the page text box and then reloads page data with processing type 1.
        /// </summary>
        private void OnSearchTextValidated(object sender, EventArgs e)
        {

            MetroTextBox skip = (MetroTextBox)sender;
            int value;
            // Text that is not an integer, or that equals 0, is replaced by defaultValue before
            // parsing, so the int.Parse below reads either the user's number or defaultValue.
            // Negative numbers pass this check unchanged.
            if (!int.TryParse(GetControlText(skip), out value) || value == 0)
            {
                SetControlText(skip, defaultValue.ToString());

            }
            OnNodeSelected(1, int.Parse(GetControlText(skip)), "");
        }

        /// <summary>
        /// Runs OnNodeSelected for a page index. When idx is 0 and the named check box is ticked,
        /// the index is taken from the page text box instead.
        /// </summary>
        private void ApplyPageFilter(int procType, int idx)
        {
            CheckBox skip = (CheckBox)GetControlByName(GetControlCollection(GetControlByName(GetControlCollection(detailPage), Module.fx<string>(3753569577u))), Module.fx<string>(1028237563u));

            if (idx == 0 && IsCheckBoxChecked(skip))
            {
                MetroTextBox ctrl_value = (MetroTextBox)GetControlByName(GetControlCollection(GetControlByName(GetControlCollection(detailPage), Module.ft<string>(2122055664u))), Module.ft<string>(3019728485u));
                idx = int.Parse(GetControlText(ctrl_value));
            }

            // Only the user category passes viewState.Caption to OnNodeSelected; every other
            // category passes an empty string.
            if (viewState.AppType == LogCategory.user)
            {
                OnNodeSelected(procType, idx, viewState.Caption);
            }
            else
            {
                OnNodeSelected(procType, idx, "");
            }
        }

        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            // On a right click the grid menu opens first, and viewState.Position is set to 2
            // afterwards.
            if (GetMouseButton(e) == MouseButtons.Right)
            {
                OnGridMenuOpen(e);
                viewState.Position = 2;
            }
        }

        private void RefreshGridContent(int idx, int itemNum, object par, string text)
        {
            BuildHintText();
        }

        /// <summary>
        /// Shows the context menu for the department tree, using the comma-separated item names
        /// from BuildTreeHintText; an empty or null hint shows nothing.
        /// </summary>
        private void OnTreeMouseUp(MouseEventArgs e)
        {
            if (string.IsNullOrEmpty(BuildTreeHintText()))
            {
                return;
            }

            string index = BuildTreeHintText();
            string[] ary = index.Split(',');
            UpdateContextMenuItems(ary, departmentTree, e);
        }

        /// <summary>
        /// Grid counterpart of OnTreeMouseUp: the hint text names the menu items to show, and an
        /// empty hint leaves the menu closed.
        /// </summary>
        private void OnGridMenuOpen(MouseEventArgs e)
        {
            string index = BuildHintText();

            if (string.IsNullOrEmpty(index))
            {
                return;
            }
            string[] ary = index.Split(',');
            UpdateContextMenuItems(ary, grid, e);
        }

        /// <summary>
        /// Hides every item in contextMenu, then shows only the items whose names are in ary, and
        /// opens the menu at the mouse position relative to parent. A name listed twice just shows
        /// the same item again.
        /// </summary>
        private void UpdateContextMenuItems(string[] ary, System.Windows.Forms.Control parent, MouseEventArgs e)
        {
            foreach (ToolStripItem item in GetToolStripItems(contextMenu))
            {
                SetToolStripItemVisible(item, false);
            }
            for (int i = 0; i < ary.Length; i++)
            {
                SetToolStripItemVisible(GetToolStripItemByName(GetToolStripItems(contextMenu), ary[i]), true);
            }
            ShowDropDown(contextMenu, parent, GetMouseLocation(e));
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            DispatchServiceAction();
        }

        /// <summary>
        /// Stops the service, then rebuilds the service grid so its run-state column reflects the
        /// change.
        /// </summary>
        private void OnReloadClick(object sender, EventArgs e)
        {
            StopService();
            LoadServiceGrid();
        }

        /// <summary>
        /// Starts the service, then rebuilds the service grid so its run-state column is read
        /// again.
        /// </summary>
        private void OnResetClick(object sender, EventArgs e)
        {
            StartService();
            LoadServiceGrid();
        }

        private void OnTabChanged(object sender, EventArgs e)
        {
            ShowHelpTopic();
        }

        private void OnExportClick(object sender, EventArgs e)
        {
            RestartService();
        }

        private void OnPrintClick(object sender, EventArgs e)
        {
            ClearSelectedLogins();
        }

        /// <summary>
        /// Shows the filter panel that matches the node group: system log, scheduled task, dated
        /// mail, or IM message nodes. The node kinds listed before default, and any others, show no
        /// filter.
        /// </summary>
        private void OnViewKindChanged(object sender, EventArgs e)
        {
            switch (viewState.NodeKind)
            {
                case NodeKind.nodLog:
                case NodeKind.nodlog_today:
                case NodeKind.nodlog_week:
                case NodeKind.nodlog_month:
                    ShowSysLogFilter();
                    break;
                case NodeKind.nodTask:
                case NodeKind.nodTaskSch:
                case NodeKind.nodTaskSchCom:
                case NodeKind.nodTaskSchWait:
                    ShowTaskFilter();
                    break;
                case NodeKind.nodmail_succ:
                case NodeKind.nodmail_today:
                case NodeKind.nodmail_week:
                case NodeKind.nodmail_month:
                    ShowMailFilter();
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
                    ShowImFilter();
                    break;
                case NodeKind.nodBackup:
                case NodeKind.nodSess:
                case NodeKind.nodLog_sms:
                case NodeKind.nodLog_mail:
                case NodeKind.nodLog_general:
                case NodeKind.nodDs_App:
                case NodeKind.nodDs_Foreign:
                case NodeKind.nodDs_His:
                case NodeKind.nodsms:
                case NodeKind.nodSms_wait:
                case NodeKind.nodSms_succ:
                case NodeKind.nodSms_fail:
                case NodeKind.nodSmRecv:
                case NodeKind.nodmail:
                case NodeKind.nodmail_wait:
                case NodeKind.nodlog_result:
                case NodeKind.nodNFS:
                case NodeKind.nodNFS_FileServer:
                case NodeKind.nodmail_result:
                case NodeKind.nodmail_fail:
                case NodeKind.nodIm:
                    break;
                default:
                    break;
            }
        }

        private void OnSaveClick(object send, EventArgs e)
        {
            ExportSelectedNode();
        }

        /// <summary>
        /// For the six mail node kinds this searches mail; any other node runs SendSmsWithFilter.
        /// </summary>
        private void OnMailDetailClick(object send, EventArgs e)
        {
            if (viewState.NodeKind == NodeKind.nodmail_fail || viewState.NodeKind == NodeKind.nodmail_wait || viewState.NodeKind == NodeKind.nodmail_succ || viewState.NodeKind == NodeKind.nodmail_month || viewState.NodeKind == NodeKind.nodmail_today || viewState.NodeKind == NodeKind.nodmail_week)
            {
                SearchMail();
            }
            else
            {
                SendSmsWithFilter();
            }
        }

        /// <summary>
        /// Uses the same six mail node kinds as OnMailDetailClick: mail nodes retry mail, and every
        /// other node sends SMS.
        /// </summary>
        private void OnMailSendClick(object send, EventArgs e)
        {
            if (viewState.NodeKind == NodeKind.nodmail_fail || viewState.NodeKind == NodeKind.nodmail_wait || viewState.NodeKind == NodeKind.nodmail_succ || viewState.NodeKind == NodeKind.nodmail_month || viewState.NodeKind == NodeKind.nodmail_today || viewState.NodeKind == NodeKind.nodmail_week)
            {
                RetryMail();
            }
            else
            {
                SendSms();
            }
        }

        private void OnDeleteClick(object send, EventArgs e)
        {
            ShowApplicationRecord();
        }

        private void OnEditClick(object send, EventArgs e)
        {
            OpenCheckDialog();
        }

        private void OnNewItemClick(object send, EventArgs e)
        {
            // A new ServerDialog is created on each click and opened with this form as its owner.
            ServerDialog dialog = new ServerDialog();
            dialog.OpenFor(this);
        }

        private void OnOpenClick(object send, EventArgs e)
        {
            OpenSelectedItem();
        }

        private void OnCopyClick(object send, EventArgs e)
        {
            OpenAppRecord();
        }

        /// <summary>
        /// The four task node kinds export automatic tasks; all other nodes export the system log.
        /// </summary>
        private void OnTaskDetailClick(object send, EventArgs e)
        {
            if ((viewState.NodeKind == NodeKind.nodTask || viewState.NodeKind == NodeKind.nodTaskSch || viewState.NodeKind == NodeKind.nodTaskSchCom || viewState.NodeKind == NodeKind.nodTaskSchWait)
            )
            {
                ExportAutoTasks();
            } else
            {
                ExportSysLog();
            }
        }

        /// <summary>
        /// Same node test as OnTaskDetailClick: task nodes clear automatic tasks, and others clear
        /// the system log.
        /// </summary>
        private void OnTaskActionClick(object send, EventArgs e)
        {
            if ((viewState.NodeKind == NodeKind.nodTask || viewState.NodeKind == NodeKind.nodTaskSch || viewState.NodeKind == NodeKind.nodTaskSchCom || viewState.NodeKind == NodeKind.nodTaskSchWait)
            )
            {
                ClearAutoTasks();
            }
            else
            {

                ClearSysLog();
            }
        }

        private void OnStartClick(object send, EventArgs e)
        {
            DeleteBackupRecord();
        }

        private void OnLoadEmpty(object send, EventArgs e)
        {
        }

        private void OnRefreshAllClick(object send, EventArgs e)
        {
            OpenSelectedItem();
        }

        /// <summary>
        /// Opens the editor dialog that matches viewState.AppType. The App, Task, LogTask, user and
        /// both AI parameter categories each have their own branch. After any branch except the
        /// user-permission refusal, the department node is reselected with an empty key.
        /// </summary>
        public void OpenSelectedItem()
        {
            if (viewState.AppType == LogCategory.App)
            {
                ScheduleDialog scheduleDialog = new ScheduleDialog();
                scheduleDialog.OpenFor(this);
            }
            else if (viewState.AppType == LogCategory.Task)
            {
                // Task and log-task dialogs open with argument 0, and a refresh message goes out
                // through messageSender after OpenFor returns.
                RecordEditDialog editDialog = new RecordEditDialog();
                editDialog.OpenFor(this, 0);
                messageSender.Send(CESEnum_IMesop.IMesop_refresh, "", "", "", "", "", "");
            }
            else if (viewState.AppType == LogCategory.LogTask)
            {
                RecordViewDialog viewDialog = new RecordViewDialog();
                viewDialog.OpenFor(this, 0);
                messageSender.Send(CESEnum_IMesop.IMesop_refresh, "", "", "", "", "", "");
            }
            else if (viewState.AppType == LogCategory.user)
            {
                // When the system setting does not allow maintaining users, a message is shown and
                // the method returns early, skipping the SelectDepartmentNode call at the end.
                if (!GetMaintainUserFlag(AppContext.SysSetting))
                {
                    ErrorReporter.ShowMessage(ResourceText.GetText(Module.fw<string>(1335721365u), Module.fw<string>(2728971084u)), false, "");
                    return;
                }
                UserEditDialog2 userDialog = new UserEditDialog2();
                // viewState.Caption is converted to an integer by ToIntFromText and passed to the
                // user dialog, together with 0.
                userDialog.OpenFor(this, 0, ToIntFromText(viewState.Caption));
            }
            else if (viewState.AppType == LogCategory.AiModelParam)
            {
                // Both AI parameter branches pass an empty string to their edit methods.
                EditAiModelParam("");
            }
            else if (viewState.AppType == LogCategory.AiCozeParam)
            {
                EditAiCozeParam("");
            }
            SelectDepartmentNode("");
        }

        #endregion

    }
