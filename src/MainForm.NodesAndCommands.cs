/*
 * Drives the main window's navigation tree and its command actions. Selecting a tree node splits
 * the node name into a tag number and a value. From these it works out a NodeKind, writes it into
 * the shared state, and chooses which of the chart, config panel, login log view and pager are
 * shown. It then loads data through NavigateToNode and recomputes toolbar and menu availability
 * from the node title. Filter dialogs store the accepted filter in a form field and select a
 * result node, and LoadLogPage later reads that stored filter back. Row commands read ids from the
 * current grid row and open editors, refreshing the selection when an editor returns OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CLDBCommon;
using CoESDBWrapperLib;
using MetroFramework.Controls;
using Ocx11;

internal partial class MainForm : BaseForm
{
    /// <summary>
    /// Works out the view for the newly selected node. The node name is split into a numeric tag
    /// and a string value. Tags 58 to 63 are handled as group nodes whose kind comes from the tag.
    /// For any other tag, a non-empty value is parsed as the kind number. For example, tag 10 with
    /// value "27" gives kind 27, while tag 58 gives nodGlobal and clears the value, so
    /// NavigateToNode receives no value. A non-numeric value makes int.Parse throw.
    /// </summary>
    private void OnNodeSelected(object sender, TreeViewEventArgs e)
    {
        // The grid and view state are cleared before anything is recomputed, so no kind, title or
        // column setting from the previous node carries over.
        SetSearchGrid(searchBox, dataGrid);
        ResetViewState();
        ClearGridColumns(dataGrid);

        // SplitNameAndNumber fills both of these by reference.
        int tag = 0;
        string val = "";

        TextFormatter.SplitNameAndNumber(GetTreeNodeName(GetTreeEventNode(e)), ref tag, ref val);

        // Title is assigned after ResetViewState, because that call blanks it.
        state.Title = GetTreeNodeName(GetTreeEventNode(e));

        // Default toolbar layout: the action strip is hidden, buttons 1 to 3 are visible and
        // button 4 is hidden. The kind-specific branches below override parts of this.
        SetControlVisible(actionToolStrip, false);
        SetToolItemVisible(ToolButton01, true);
        SetToolItemVisible(ToolButton02, true);
        SetToolItemVisible(ToolButton03, true);
        SetToolItemVisible(ToolButton04, false);
        // Covers tags 58 through 63 inclusive.
        if (tag > 57 && tag <= 63)
        {
            if (tag == 58)
            {
                state.Kind = NodeKind.nodGlobal;
                val = "";
            }
            else
            {
                // The kind is forced to 59 when the value matches the stored constant. Otherwise
                // the tag itself becomes the kind, so tag 61 with any other value yields kind 61.
                state.Kind = (NodeKind)(IsStringEqual(val, Module.fw<string>(3815505868u)) ? 59 : tag);
                SetControlVisible(actionToolStrip, true);
            }
            SetControlVisible(actionToolStrip, true);
        }
        else
        {
            // An empty value falls back to the tag. Otherwise the value must parse as an integer,
            // or int.Parse throws FormatException.
            state.Kind = (NodeKind)(IsNullOrEmptyText(val) ? tag : int.Parse(val));

            // The application list shows the action strip but hides buttons 1 to 3. Button 4 stays
            // hidden from the default.
            if (state.Kind == NodeKind.nodApps)
            {
                SetControlVisible(actionToolStrip, true);
                SetToolItemVisible(ToolButton01, false);
                SetToolItemVisible(ToolButton02, false);
                SetToolItemVisible(ToolButton03, false);
            }
        }
        state.Count = 1;
        // Exactly one of the login chart, config panel and login log view is docked to fill, and
        // the others are hidden.
        if (state.Kind == NodeKind.nodStatsLogin)
        {
            SetControlVisible(loginStatsChart, true);
            SetDock(loginStatsChart, DockStyle.Fill);
            SetControlVisible(configPanel, false);
            SetControlVisible(loginLogView, false);
        }
        else if (state.Kind == NodeKind.nodAiCozeParam || state.Kind == NodeKind.nodAiModelParam || state.Kind == NodeKind.nodAiLog)
        {
            // The AI parameter and log kinds use the config panel without the pager.
            SetControlVisible(configPanel, true);
            SetDock(configPanel, DockStyle.Fill);
            SetControlVisible(pageView, false);
            SetControlVisible(loginStatsChart, false);
            SetControlVisible(loginLogView, false);

            // The AI log shows only button 4 on the action strip.
            if (state.Kind == NodeKind.nodAiLog)
            {
                SetControlVisible(actionToolStrip, true);
                SetToolItemVisible(ToolButton01, false);
                SetToolItemVisible(ToolButton02, false);
                SetToolItemVisible(ToolButton03, false);
                SetToolItemVisible(ToolButton04, true);
            }
        }
        else if (state.Kind == NodeKind.nodLoginLog)
        {
            SetControlVisible(loginLogView, true);
            SetDock(loginLogView, DockStyle.Fill);
            SetControlVisible(configPanel, false);
            SetControlVisible(loginStatsChart, false);
        }
        else
        {
            // Every other kind shows its grid in the config panel. The pager is shown only for the
            // paged list kinds in the switch below.
            SetControlVisible(loginStatsChart, false);
            SetControlVisible(configPanel, true);
            SetDock(configPanel, DockStyle.Fill);
            SetControlVisible(loginLogView, false);
            // Log, IM queue, task schedule, organisation and department lists are paged. All other
            // kinds hide the pager.
            switch (state.Kind)
            {
                case NodeKind.nodlog_today:
                case NodeKind.nodlog_week:
                case NodeKind.nodlog_month:
                case NodeKind.nodlog_result:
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
                case NodeKind.nodTaskSch:
                case NodeKind.nodTaskSchCom:
                case NodeKind.nodTaskSchWait:
                case NodeKind.nodTaskSchResult:
                case NodeKind.nodOrg:
                case NodeKind.nodDept:
                    SetControlVisible(pageView, true);
                    break;
                default:
                    SetControlVisible(pageView, false);
                    break;
            }
        }

        // Loads the first page of 50 rows for the value parsed from the node name. The toolbar and
        // menu are updated afterwards because both read the state set above.
        NavigateToNode(1, 50, val);
        UpdateToolbarState();
        UpdateMenuState();
    }
    /// <summary>
    /// 审计树节点鼠标右键菜单
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnTreeMouseDown(object sender, MouseEventArgs e)
    {
        // Only the right button opens the tree context menu. Other buttons do nothing here.
        if (GetMouseButton(e) == MouseButtons.Right)
        {
            ShowContextMenuForTree(e);
        }
    }
    /// <summary>
    /// Returns the shared view state to its empty defaults. Page and Size are also used elsewhere
    /// as grid column indices, so after this they point at column 0 until something sets them
    /// again.
    /// </summary>
    private void ResetViewState()
    {
        state.Page = 0;
        state.Size = 0;
        state.Category = NodeCategory.None;
        state.Title = "";
        state.Kind = NodeKind.none;
        state.Count = 0;
    }
    /// <summary>
    /// 菜单按钮可用性
    /// </summary>
    private void UpdateMenuState()
    {
        // When enabled, only Refresh is shown. Otherwise Exit, Delete and the first separator are
        // shown instead. The last separator is visible in both cases.
        if (state.IsEnabled)
        {
            SetToolItemVisible(refreshMenu, true);
            SetToolItemVisible(exitMenu, false);
            SetToolItemVisible(firstSeparator, false);
            SetToolItemVisible(deleteMenu, false);
            SetToolItemVisible(lastSeparator, true);
        }
        else
        {
            SetToolItemVisible(refreshMenu, false);
            SetToolItemVisible(exitMenu, true);
            SetToolItemVisible(firstSeparator, true);
            SetToolItemVisible(deleteMenu, true);
            SetToolItemVisible(lastSeparator, true);
        }
        // The node title lists the features that the About submenu items are matched against.
        string text = GetNodeTitle();

        foreach (var fItem in GetDropDownItems(aboutMenu))
        {
            var item = (ToolStripItem)fItem;
            // Each item's name, with its last seven characters removed, is checked with ItemExists
            // against the title, using a stored separator. For example, a name made of "Backup"
            // followed by a seven-character suffix is tested as "Backup". A match shows the item
            // and no match hides it.
            if (ItemExists(SubstringRange(GetToolItemName(item), 0, GetStringLength(GetToolItemName(item)) - 7), text, Module.fx<string>(2602760600u)))
            {
                SetToolItemVisible(item, true);
            }
            else
            {
                SetToolItemVisible(item, false);
            }
        }
    }
    /// <summary>
    /// Sets the window caption from a configuration value held on the server. The connection's db
    /// is blanked, then the wrapper is registered with the server, port, token, DBMS and driver
    /// types and the client version. On success it opens an accessor, selects a table, reads the
    /// first field and splits it. Any exception is swallowed, so a failure leaves the caption
    /// unchanged.
    /// </summary>
    private void CheckServerVersion()
    {
        CoESDBWrapperLib.cESDBWrapperReg esdbClient = CreateESDBWrapper();
        CESTypeConnState auth = AppState.ConnectionState;
        auth.db = "";

        try
        {
            if (CheckWrapperRegistration(esdbClient, auth.server, auth.port, auth.db, auth.token,
                (int)auth.dbmsType, (int)auth.dbDriverType, 1, 0, "", auth.clientInfo.version))
            {
                // The accessor key is the token and db joined with two fixed characters.
                string aes_key = ConcatObjects(new object[] { auth.token, auth.db, ToChar(95), ToChar(98) });
                IDBAccessor db_assist = CreateAccessor(CreateDbAccessorCreator(), aes_key, null);
                IESRecordset rs = SelectTable(db_assist, ConcatTwo(ToChar(116), Module.fx<string>(298525530u)), Module.fx<string>(378836575u),
                    null, null, null, null, null);
                string cfg = ObjectToString(GetRecordsetFields(rs, 0, ""));

                // Split always returns at least one element, so sa[0] exists even when the
                // separator does not occur.
                string[] sa = SplitText(cfg, new string[1] { Module.fv<string>(1664358101u) }, StringSplitOptions.None);
                string url = sa[0];

                // The caption changes only when the first piece is non-empty and differs from a
                // fixed two-character value.
                if (!IsNullOrEmptyText(url) && IsStringDifferent(url, ConcatTwo(ToChar(69), ToChar(83))))
                {
                    SetControlText(this, ConcatFour(LocalizationHelper.TranslateKey(52757, ""), Module.fz<string>(1482788836u), url, Module.fz<string>(2213545334u)));
                }
            }
        }
        catch (Exception)
        { }
    }
    /// <summary>
    /// 菜单按钮可用性
    /// </summary>
    private void UpdateToolbarState()
    {
        // Enables the main toolbar items from a status text. For the App category that text comes
        // from BuildStatusText, and otherwise from the node title. Each item's name, minus its
        // first three characters, is searched for in the text. For example, an item named
        // "tsbExport" is enabled only when the text contains "Export".
        string text = "";
        if (state.Category == NodeCategory.App)
        {
            text = BuildStatusText();
        }
        else
        {
            text = GetNodeTitle();
        }
        for (int i = 0; i < GetArrangedCount(GetToolItems(mainToolStrip)); i++)
        {
            if (IndexOfText(text, SubstringFrom(GetToolItemName(GetToolItemAt(GetToolItems(mainToolStrip), i)), 3)) > -1)
            {
                SetToolItemEnabled(GetToolItemAt(GetToolItems(mainToolStrip), i), true);
            }
            else
            {
                SetToolItemEnabled(GetToolItemAt(GetToolItems(mainToolStrip), i), false);
            }
        }
        // Because && binds tighter than ||, the row-count check applies only to the four SMS
        // kinds. A match of the stored string in the text enables Refresh regardless of rows.
        SetToolItemEnabled(refreshButton, (
            IndexOfText(text, Module.fv<string>(4131299030u)) > -1 || (state.Kind == NodeKind.nodSmRecv || state.Kind == NodeKind.nodSms_fail || state.Kind == NodeKind.nodSms_succ || state.Kind == NodeKind.nodSms_wait) && GetRowCount(dataGrid) > 0
            ));
        // Edit is enabled when any of three stored names is found in the text by ItemExists.
        SetToolItemEnabled(editButton, ((ItemExists(Module.fv<string>(203737940u), text, Module.fw<string>(3493372754u)) || ItemExists(Module.fv<string>(1535202024u), text, Module.fv<string>(114045173u)))
            || ItemExists(Module.fz<string>(1162196433u), text, Module.fw<string>(3493372754u))));

        // These two buttons are enabled unconditionally, overriding the name-matching loop above.
        SetToolItemEnabled(editButton2, true);
        SetToolItemEnabled(addButton, true);

        // The help button and its separator appear only for failed SMS with at least one row, and
        // the button is enabled exactly when it is visible.
        SetToolItemVisible(helpButton, state.Kind == NodeKind.nodSms_fail && GetRowCount(dataGrid) > 0);
        SetToolItemEnabled(helpButton, IsToolItemVisible(helpButton));
        SetToolItemVisible(resendSeparator, state.Kind == NodeKind.nodSms_fail && GetRowCount(dataGrid) > 0);

        // Export ends up disabled whatever the loop above decided.
        SetToolItemEnabled(exportButton, false);
    }
    private void ShowSafeOptions()
    {
        // Opens the options form modally, owned by this window.
        ApplicationMaxUnForm frm = new ApplicationMaxUnForm();
        frm.ShowAsDialog(this);
    }
    private void ShowAclSettings()
    {
        // Opens the wizard owned by this window.
        RestoreWizardForm frm = new RestoreWizardForm();
        frm.ShowWizard(this);
    }
    /// <summary>
    /// 按条件查询
    /// </summary>
    private void ApplyLogFilter()
    {
        // Only the general and dated login log kinds and the four mail kinds open a filter dialog.
        // Any other kind does nothing.
        if (state.Kind == NodeKind.nodLog || state.Kind == NodeKind.nodlog_today || state.Kind == NodeKind.nodlog_week || state.Kind == NodeKind.nodlog_month)
        {
            //登录日志
            ShowLogFilterDialog();
        }
        else if (state.Kind == NodeKind.nodmail_succ || state.Kind == NodeKind.nodmail_today || state.Kind == NodeKind.nodmail_week || state.Kind == NodeKind.nodmail_month)
        {
            //邮件日志
            ShowMailFilterDialog();
        }
    }
    /// <summary>
    /// 登录日志条件查询
    /// </summary>
    private void ShowLogFilterDialog()
    {
        // Pre-fills the login log filter date range from the current kind, then lets the user edit
        // it. Ranges end at today's midnight. The week range starts seven days earlier. The month
        // range uses AddMonths(-1), which clamps the day, so the 31st of a month that follows a
        // 30-day month goes back to the 30th. Kinds not listed leave the filter as created.
        CESType_FilterSysLog filter = CreateSysLogFilter();
        switch (state.Kind)
        {
            case NodeKind.nodLog:
                //登录日志
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = DateTime.Now.Date;
                break;
            case NodeKind.nodlog_today:
                //今日登录日志
                filter.StartDate = DateTime.Now.Date;
                filter.EndDate = DateTime.Now.Date;
                break;
            case NodeKind.nodlog_week:
                //本周登录日志
                filter.StartDate = DateTime.Now.Date.AddDays(-7);
                filter.EndDate = DateTime.Now.Date;
                break;
            case NodeKind.nodlog_month:
                //本月登录日志
                filter.StartDate = DateTime.Now.Date.AddMonths(-1);
                filter.EndDate = DateTime.Now.Date;
                break;
        }
        SysLogFilterForm dialog = new SysLogFilterForm();
        // On OK, the filter is kept in sysLogFilter, which LoadLogPage reads for nodlog_result.
        // The result node is created once under a fixed key and then selected.
        if (dialog.ShowFilterDialog(this, filter) == DialogResult.OK)
        {
            sysLogFilter = filter;
            if (GetTreeNode(treeView, TextFormatter.FormatMessage(8, 27)) == null)
            {
                AddTreeNode(treeView, TextFormatter.FormatMessage(8, 27), LocalizationHelper.TranslateKey(52805, ""), TextFormatter.FormatMessage(1, 8), Module.fv<string>(1062523780u), "", false, false, false, Color.Empty, -1);
            }
            SetSelectedNode(treeView, GetTreeNode(treeView, TextFormatter.FormatMessage(8, 27)));
            // Kind is assigned after selecting the node, so it holds nodlog_result whatever the
            // selection step left in state.
            state.Kind = NodeKind.nodlog_result;
        }
    }
    /// <summary>
    /// 任务流水单条件查询结果
    /// </summary>
    private void ShowTaskFilterDialog()
    {
        // Starts from all dates up to today and task type 0. The state depends on the kind: -1 for
        // the task and schedule roots, 1 for completed and 0 for waiting. Other kinds keep the
        // created default state.
        CESType_FilterTaskSche filter = CreateTaskScheFilter();
        filter.StartDate = DateTime.MinValue;
        filter.EndDate = DateTime.Now.Date;
        filter.TaskType = (CESEnum_AutoTaskType)0;
        switch (state.Kind)
        {
            case NodeKind.nodTask:
            case NodeKind.nodTaskSch:
                filter.State = -1;
                break;
            case NodeKind.nodTaskSchCom:
                filter.State = 1;
                break;
            case NodeKind.nodTaskSchWait:
                filter.State = 0;
                break;
        }
        TaskFilterForm dialog = new TaskFilterForm();
        // On OK, the filter is kept in taskFilter, the task result node is added if missing and
        // selected, and the kind is set to the task result.
        if (dialog.ShowFilterDialog(this, filter) == DialogResult.OK)
        {
            taskFilter = filter;
            if (GetTreeNode(treeView, TextFormatter.FormatMessage(52, 55)) == null)
            {
                AddTreeNode(treeView, TextFormatter.FormatMessage(52, 55), LocalizationHelper.TranslateKey(52805, ""), TextFormatter.FormatMessage(1, 6), Module.fy<string>(3838502688u), "", false, false, false, Color.Empty, -1);
            }
            SetSelectedNode(treeView, GetTreeNode(treeView, TextFormatter.FormatMessage(52, 55)));
            state.Kind = NodeKind.nodTaskSchResult;
        }
    }
    /// <summary>
    /// 即时通信审计
    /// </summary>
    private void ShowImFilterDialog()
    {
        // Today's date is captured once, so every case below uses the same day even if midnight
        // passes during the switch.
        DateTime dt = DateTime.Now.Date;

        // Each IM kind fixes a send state (waiting, success or failure) and a target (both, normal
        // or Weixin). The success kinds also offer today, last 7 days and last month ranges. The
        // plain kinds cover everything up to today.
        CESType_ImFilter filter = CreateImFilter();
        switch (state.Kind)
        {
            case NodeKind.nodImWait:
                //等待发送
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Waiting;
                filter.Target = CESEnum_ImQTarget.Both;
                break;
            case NodeKind.nodImWaitNormal:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Waiting;
                filter.Target = CESEnum_ImQTarget.Normal;
                break;
            case NodeKind.nodImWaitWx:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Waiting;
                filter.Target = CESEnum_ImQTarget.Weixin;
                break;
            case NodeKind.nodImSucc:
                //发送成功
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Succ;
                filter.Target = CESEnum_ImQTarget.Both;
                break;
            case NodeKind.nodImSuccNormal:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Succ;
                filter.Target = CESEnum_ImQTarget.Normal;
                break;
            case NodeKind.nodImSuccNormalToday:
                filter.StartDate = dt;
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Succ;
                filter.Target = CESEnum_ImQTarget.Normal;
                break;
            case NodeKind.nodImSuccNormalWeek:
                filter.StartDate = dt.AddDays(-7);
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Succ;
                filter.Target = CESEnum_ImQTarget.Normal;
                break;
            case NodeKind.nodImSuccNormalMonth:
                filter.StartDate = dt.AddMonths(-1);
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Succ;
                filter.Target = CESEnum_ImQTarget.Normal;
                break;
            case NodeKind.nodImSuccWx:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Succ;
                filter.Target = CESEnum_ImQTarget.Weixin;
                break;
            case NodeKind.nodImSuccWxToday:
                filter.StartDate = dt;
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Succ;
                filter.Target = CESEnum_ImQTarget.Weixin;
                break;
            case NodeKind.nodImSuccWxWeek:
                filter.StartDate = dt.AddDays(-7);
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Succ;
                filter.Target = CESEnum_ImQTarget.Weixin;
                break;
            case NodeKind.nodImSuccWxMonth:
                filter.StartDate = dt.AddMonths(-1);
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Succ;
                filter.Target = CESEnum_ImQTarget.Weixin;
                break;
            case NodeKind.nodImFail:
                //发送失败
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Fail;
                filter.Target = CESEnum_ImQTarget.Both;
                break;
            case NodeKind.nodImFailNormal:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Fail;
                filter.Target = CESEnum_ImQTarget.Normal;
                break;
            case NodeKind.nodImFailWx:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = dt;
                filter.State = CESEnum_ImQSendState.Fail;
                filter.Target = CESEnum_ImQTarget.Weixin;
                break;
            case NodeKind.nodImResult:
                //查询结果
                filter = imFilter;
                break;
        }
        FilterForm dialog = new FilterForm();
        // On OK, the filter is stored, the IM result node is ensured, and the view is refreshed
        // through RefreshSelection on that key rather than by selecting the node directly.
        if (dialog.ShowFilterDialog(this, filter) == DialogResult.OK)
        {
            imFilter = filter;
            if (GetTreeNode(treeView, TextFormatter.FormatMessage(35, 51)) == null)
            {
                AddTreeNode(treeView, TextFormatter.FormatMessage(35, 51), LocalizationHelper.TranslateKey(52805, ""), TextFormatter.FormatMessage(1, 35), Module.fx<string>(793730063u), "", false, false, false, Color.Empty, -1);
            }
            RefreshSelection(TextFormatter.FormatMessage(35, 51));
            state.Kind = NodeKind.nodImResult;
        }
    }
    /// <summary>
    /// 任务邮件查询
    /// </summary>
    private void ShowMailFilterDialog()
    {
        // Same pattern for mail. Taking .Date after AddDays or AddMonths gives the same midnight
        // as taking it before. Kinds not listed keep the created filter.
        FilterDialog dialog = new FilterDialog();
        CESType_mailFilter filter = CreateMailFilter();
        switch (state.Kind)
        {
            case NodeKind.nodmail_succ:
                filter.startDate = DateTime.MinValue;
                filter.endDate = DateTime.Now.Date;
                break;
            case NodeKind.nodmail_today:
                //今日任务邮件
                filter.startDate = DateTime.Now.Date;
                filter.endDate = DateTime.Now.Date;
                break;
            case NodeKind.nodmail_week:
                //本周任务邮件
                filter.startDate = DateTime.Now.AddDays(-7).Date;
                filter.endDate = DateTime.Now.Date;
                break;
            case NodeKind.nodmail_month:
                //本月任务邮件
                filter.startDate = DateTime.Now.AddMonths(-1).Date;
                filter.endDate = DateTime.Now.Date;
                break;
        }
        // On OK, the filter goes to mailFilter and the mail result node is ensured and selected.
        // state.Kind is not changed here.
        if (dialog.Prompt(this, filter) == DialogResult.OK)
        {
            mailFilter = filter;
            if (GetTreeNode(treeView, TextFormatter.FormatMessage(21, 33)) == null)
            {
                AddTreeNode(treeView, TextFormatter.FormatMessage(21, 33), LocalizationHelper.TranslateKey(52805, ""), TextFormatter.FormatMessage(1, 21), Module.fw<string>(2823955027u), "", false, false, false, Color.Empty, -1);
            }
            SetSelectedNode(treeView, GetTreeNode(treeView, TextFormatter.FormatMessage(21, 33)));
        }
    }
    private void ShowSmsSendDialog()
    {
        BackUpPlanForm frm = new BackUpPlanForm();
        // The record id is read from the current row, in the column given by state.Page. A
        // non-numeric cell makes int.Parse throw before the form opens.
        int idx = int.Parse(GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page));
        if (frm.ShowEditor(this, idx) == DialogResult.OK)
        {
            RefreshSelection("");
        }
    }
    private void ShowRecipientDialog()
    {
        PlanEditorForm frm = new PlanEditorForm();
        // Same id lookup as above. The list is refreshed only when the editor returns OK.
        int idx = int.Parse(GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page));
        if (frm.Open(this, idx) == DialogResult.OK)
        {
            RefreshSelection("");
        }
    }
    /// <summary>
    /// Returns true only when a server value is available and CheckPassword accepts it. An empty
    /// argument makes the method prompt for the value. Cancelling or entering nothing returns false
    /// without touching the repository. For example, TryResolveSetting("s1") skips the prompt and
    /// checks "s1" directly.
    /// </summary>
    private bool TryResolveSetting(string server = "")
    {
        string myserver = "";
        PromptDialog prompt;
        if (IsNullOrEmptyText(server))
        {
            prompt = new PromptDialog();
            prompt.ShowPrompt(this, LocalizationHelper.TranslateKey(29001, ""), LocalizationHelper.TranslateKey(29002, ""), ref myserver, true, false);
        }
        else
        {
            myserver = server;
        }
        if (IsNullOrEmptyText(myserver))
        {
            return false;
        }
        ESSysSettingRepo repo = CreateSysSettingRepo();
        ConnectSysSettings(repo, AppState.ConnectionState, "", "");
        // A rejected value shows a message and returns false.
        if (!CheckPassword(repo, myserver, false))
        {
            ShowMessageWithButtons(LocalizationHelper.TranslateKey(29003, ""), "", MessageBoxButtons.OK);
            return false;
        }
        return true;
    }
    /// <summary>
    /// First checks CheckTmpSafeAccess. When access is denied, it writes a log entry naming the
    /// application and returns without any repository call. Otherwise it connects, loads the
    /// application by id and stops with an error dialog if that load sets an error number.
    /// </summary>
    private void CreateApplication(int appId, string appName)
    {
        ESApplicationRepo repo;
        if (!CheckTmpSafeAccess())
        {
            string denyTitle = LocalizationHelper.TranslateKey(Module.fv<string>(4069312316u), Module.fy<string>(2540336745u));
            string denyFormat = LocalizationHelper.TranslateKey(Module.fv<string>(1180952865u), Module.fv<string>(2566091064u));
            string[] denyArgs = new string[2];
            denyArgs[0] = appName;
            denyArgs[1] = LocalizationHelper.TranslateKey(Module.fv<string>(2555356241u), Module.fv<string>(1520306986u));
            WriteLog(denyTitle, LocalizationHelper.FormatPlaceholders(denyFormat, denyArgs));
            return;
        }
        repo = CreateAppRepo();
        ConnectAppRepo(repo, AppState.ConnectionState, "", "");
        GetAppOne(repo, appId);
        if (GetErrNumber(repo) != 0)
        {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(repo), GetErrDescription(repo), GetControlText(this));
            return;
        }
        string logTitle = LocalizationHelper.TranslateKey(Module.fy<string>(2607933768u), Module.fw<string>(2171685116u));
        string logFormat = LocalizationHelper.TranslateKey(Module.fv<string>(1180952865u), Module.fw<string>(1489807847u));
        string[] logArgs = new string[2];
        logArgs[0] = appName;
        logArgs[1] = LocalizationHelper.TranslateKey(Module.fv<string>(1232204756u), Module.fx<string>(664844818u));
        // The log entry is written before DeleteApp runs, so it is recorded even when that call
        // then fails.
        WriteLog(logTitle, LocalizationHelper.FormatPlaceholders(logFormat, logArgs));
        // Success shows a message containing the application name. Failure falls through to the
        // error dialog, which shows the repository's error number and text.
        if (DeleteApp(repo, appId, false))
        {
            MessageHelper.ShowWarning(LocalizationHelper.FormatPlaceholders(52751, new string[] { appName }), false, "");
            return;
        }
        MessageHelper.OpenErrorDialog(this, GetErrNumber(repo), GetErrDescription(repo), GetControlText(this));
    }
    private void CreateBackupPlan(int taskId, string taskName)
    {
        // Builds a plan object carrying only the task id and name, and passes it to DeleteBkPlan.
        // Success shows message 52767 with the task name, and failure shows the repository error.
        ESBKPlanRepo repo = CreateBkPlanRepo();
        ConnectBkPlanRepo(repo, AppState.ConnectionState, "", "");
        cESBKPlan plan = CreateBkPlan();
        plan.TaskId = taskId;
        plan.TaskName = taskName;
        if (DeleteBkPlan(repo, plan))
        {
            MessageHelper.ShowWarning(LocalizationHelper.FormatPlaceholders(52767, new string[] { taskName }), false, "");
            return;
        }
        MessageHelper.OpenErrorDialog(this, GetErrNumber(repo), GetErrDescription(repo), GetControlText(this));
    }
    private void DeleteBackupPlan()
    {
        // The id comes from the column given by state.Page and the name from the column given by
        // state.Size, both on the current row.
        int taskId = int.Parse(GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page));
        string taskName = GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Size);
        ESLogBKPlanRepo repo = CreateLogBkPlanRepo();
        ConnectLogBkPlanRepo(repo, AppState.ConnectionState);
        ESLogBKPlan plan = CreateLogBkPlan();
        plan.TaskId = taskId;
        plan.TaskName = taskName;
        // Only failure is reported. Success shows nothing and does not refresh the grid.
        if (!DeleteLogBkPlan(repo, plan))
        {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(repo), GetErrDescription(repo), GetControlText(this));
        }
    }
    /// <summary>
    /// 启动服务
    /// </summary>
    public void StartService()
    {
        string appname = "";
        // Column 1 of the current row holds the service number. A number not listed below, or
        // ShareDoc while ShareDoc is disabled, leaves appname empty.
        int service_id = (int)GetGridValue(dataGrid, GetCurrentRowIndex(dataGrid), 1);
        switch ((ServiceNo)service_id)
        {
            case ServiceNo.sysService:
                appname = Module.fw<string>(3319593161u);
                break;
            case ServiceNo.smsService:
                appname = Module.fz<string>(855786992u);
                break;
            case ServiceNo.promptService:
                appname = Module.fv<string>(729398235u);
                break;
            case ServiceNo.NFSService:
                appname = Module.fy<string>(42844058u);
                break;
            case ServiceNo.ShareDocService:
                if (AppState.IsShareDocEnabled())
                    appname = Module.fz<string>(672930890u);
                break;
            case ServiceNo.AiService:
                appname = Module.fy<string>(3513956872u);
                break;
        }
        // The wait dialog is shown and events are pumped so it paints before the blocking start
        // calls.
        MessageDialog wait = new MessageDialog();
        wait.ShowMessage(LocalizationHelper.TranslateKey(52798, ""));

        ProcessEvents();
        try
        {
            ServiceHelper.StartService(appname, true);

            // Service number 1 also starts companion services. One of them starts only when IM is
            // enabled, and another is started with the second argument false.
            if (service_id == 1 && AppState.IsImEnabled())
            {
                ServiceHelper.StartService(Module.fz<string>(3100695015u), true);
            }
            if (service_id == 1)
            {
                ServiceHelper.StartService(Module.fz<string>(3623181003u), false);
            }
            // The AI service also starts two further services.
            if (IsStringEqual(appname, Module.fy<string>(3513956872u)))
            {
                ServiceHelper.StartService(Module.fv<string>(83916896u), true);
                ServiceHelper.StartService(Module.fy<string>(3671683259u), true);
            }
        }
        catch (Exception ess)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ess), GetControlText(this));
        }

        CloseWindow(wait);
    }
    /// <summary>
    /// 关闭服务
    /// </summary>
    private void StopService()
    {
        string appname = "";
        // Same service-number mapping as StartService, except that ShareDoc is not gated on being
        // enabled. There is no exception handling, so a failure in StopService propagates to the
        // caller.
        int service_id = (int)GetGridValue(dataGrid, GetCurrentRowIndex(dataGrid), 1);
        switch ((ServiceNo)service_id)
        {
            case ServiceNo.sysService:
                appname = Module.fx<string>(1262446389u);
                break;
            case ServiceNo.smsService:
                appname = Module.fv<string>(3014531406u);
                break;
            case ServiceNo.promptService:
                appname = Module.fw<string>(3799540660u);
                break;
            case ServiceNo.NFSService:
                appname = Module.fw<string>(3730548349u);
                break;
            case ServiceNo.ShareDocService:
                appname = Module.fy<string>(3560920268u);
                break;
            case ServiceNo.AiService:
                appname = Module.fv<string>(126856188u);
                break;
        }
        MessageDialog wait = new MessageDialog();
        wait.ShowMessage(LocalizationHelper.TranslateKey(52797, ""));

        ProcessEvents();

        ServiceHelper.StopService(appname);
        // Service number 1 also stops two companion services.
        if (service_id == 1)
        {
            ServiceHelper.StopService(Module.fv<string>(729398235u));
        }
        if (service_id == 1)
        {
            ServiceHelper.StopService(Module.fx<string>(3015161390u));
        }
        // When appname equals this stored string, two more services are stopped.
        if (IsStringEqual(appname, Module.fw<string>(3665969739u)))
        {
            ServiceHelper.StopService(Module.fy<string>(3604086236u));
            ServiceHelper.StopService(Module.fy<string>(3671683259u));
        }

        CloseWindow(wait);
    }

    private void ShowText(object fika)
    {
        // Converts the value to text and shows it in a new message dialog.
        MessageDialog wait = new MessageDialog();
        wait.ShowWithMessage(ObjectToString(fika));
    }
    /// <summary>
    /// 先停止再启动服务
    /// </summary>
    private void RestartService()
    {
        string appname = "";
        // Stops and then starts the selected service, reusing one wait dialog for both phases. The
        // dialog is hidden between the phases and shown again with the starting text. The
        // companion services are handled as in StopService and StartService. Nothing here catches
        // exceptions.
        int service_id = (int)GetGridValue(dataGrid, GetCurrentRowIndex(dataGrid), 1);
        switch ((ServiceNo)service_id)
        {
            case ServiceNo.sysService:
                appname = Module.fv<string>(2844158366u);
                break;
            case ServiceNo.smsService:
                appname = Module.fy<string>(2084577254u);
                break;
            case ServiceNo.promptService:
                appname = Module.fy<string>(1780865329u);
                break;
            case ServiceNo.NFSService:
                appname = Module.fx<string>(480810401u);
                break;
            case ServiceNo.ShareDocService:
                if (AppState.IsShareDocEnabled())
                    appname = Module.fy<string>(3560920268u);
                break;
            case ServiceNo.AiService:
                appname = Module.fw<string>(3665969739u);
                break;
        }
        MessageDialog wait = new MessageDialog();
        wait.ShowMessage(LocalizationHelper.TranslateKey(52797, ""));

        ProcessEvents();

        ServiceHelper.StopService(appname);
        if (service_id == 1)
        {
            ServiceHelper.StopService(Module.fv<string>(729398235u));
        }
        if (service_id == 1)
        {
            ServiceHelper.StopService(Module.fz<string>(3623181003u));
        }
        if (IsStringEqual(appname, Module.fz<string>(2235914934u)))
        {
            ServiceHelper.StopService(Module.fy<string>(3604086236u));
            ServiceHelper.StopService(Module.fy<string>(3671683259u));
        }
        HideControl(wait);

        wait.ShowMessage(LocalizationHelper.TranslateKey(52798, ""));

        ProcessEvents();

        // The start phase uses the same appname, so an empty name from the stop phase is passed
        // through unchanged.
        ServiceHelper.StartService(appname, true);
        if (service_id == 1 && AppState.IsImEnabled())
        {
            ServiceHelper.StartService(Module.fx<string>(4193978738u), true);
        }
        if (service_id == 1)
        {
            ServiceHelper.StartService(Module.fv<string>(1200000287u), false);
        }
        if (IsStringEqual(appname, Module.fw<string>(3665969739u)))
        {
            ServiceHelper.StartService(Module.fy<string>(3604086236u), true);
            ServiceHelper.StartService(Module.fv<string>(1533464033u), true);
        }
        CloseWindow(wait);
    }
    private void LogoutOtherSessions()
    {
        // Collects the ids of the sessions that were actually terminated. The finally block reads
        // this list even on an early return.
        string sessionList = "";
        try
        {
            LoginSession session = CreateSessionManager();
            CESTypeConnState conn = AppState.ConnectionState;
            string sesId = "";
            bool includesSelf = false;
            // Every checked or selected row is processed. A row whose id, in the column given by
            // state.Page, matches the current login session is skipped and only flagged. For each
            // other row, the connection's db is set from column 2 and the session manager
            // reconnects before the session is terminated. For example, selecting your own session
            // plus sessions B and C terminates B and C and then shows the self warning.
            for (int row = 0; row < GetRowCount(dataGrid); row++)
            {
                if (IsGridChecked(dataGrid, row) || IsBandSelected(GetRowAt(GetDataGridRows(dataGrid), row)))
                {
                    if (IsStringEqual(GetGridText(dataGrid, row, state.Page), AppState.ConnectionState.loginInfo.sesId))
                    {
                        includesSelf = true;
                    }
                    else
                    {
                        sesId = GetGridText(dataGrid, row, state.Page);
                        conn.db = GetGridText(dataGrid, row, 2);
                        ConnectSessionManager(session, conn, "", "");
                        // The first termination failure shows the error and returns. Sessions
                        // already ended are still reported by the finally block.
                        if (!TerminateSession(session, sesId, ""))
                        {
                            MessageHelper.OpenErrorDialog(this, GetErrNumber(session), GetErrDescription(session), GetControlText(this));
                            return;
                        }
                        AppItemToList(sesId, ref sessionList, Module.fy<string>(1644338719u), false);
                    }
                }
            }
            if (includesSelf)
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(52794, ""), false, "");
            }
        }
        finally
        {
            // When at least one session was ended, a message with operation 6 and the list of ids
            // is queued, and the view refreshes.
            if (!IsNullOrEmptyText(sessionList))
            {
                messageSink.QueueMessage((CESEnum_IMesop)6, "", "", "", "", "", sessionList);
                RefreshSelection("");
            }
        }
    }
    private void ShowAppDetail()
    {
        // The id is taken from the column given by state.Page and the name from the column given
        // by state.Size of the current row, then the task history dialog opens.
        int idx = int.Parse(GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page));
        string name = GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Size);
        AppDetailDialog frm = new AppDetailDialog();
        frm.ShowTaskHistory(this, idx, name);
    }
    private void SetSmsStateFilter(cCESType_FilterSmQ searchGliSms)
    {
        int tag = 0;
        string val = "";
        // Re-reads the selected tree node's value and parses it as a NodeKind. An empty or
        // non-numeric value makes int.Parse throw. The four SMS kinds set a matching state, and
        // any other kind means All.
        TextFormatter.SplitNameAndNumber(GetTreeNodeName(GetSelectedTreeNode(treeView)), ref tag, ref val);
        switch ((NodeKind)int.Parse(val))
        {
            case NodeKind.nodSms_wait:
                searchGliSms.State = CESEnum_SmState.Waiting;
                return;
            case NodeKind.nodSms_succ:
                searchGliSms.State = CESEnum_SmState.Complete;
                return;
            case NodeKind.nodSms_fail:
                searchGliSms.State = CESEnum_SmState.Failure;
                return;
            case NodeKind.nodSmRecv:
                searchGliSms.State = CESEnum_SmState.recv;
                return;
            default:
                searchGliSms.State = CESEnum_SmState.All;
                return;
        }
    }
    /// <summary>
    /// 功能区响应函数
    /// </summary>
    private void DispatchEditAction()
    {
        // Dispatches on the category of the current node. For Service and Safe, column 1 of the
        // current row selects the action. Any other category, or an unlisted number, does nothing.
        switch (state.Category)
        {
            case NodeCategory.Service:
                int serviceNo1 = (int)GetGridValue(dataGrid, GetCurrentRowIndex(dataGrid), 1);
                switch ((ServiceNo)serviceNo1)
                {
                    case ServiceNo.sysService:
                        ShowCreateAppDialog();
                        break;
                    case ServiceNo.smsService:
                        ShowSysServiceDialog();
                        // After the SMS, SMTP and IM settings dialogs, the matching tree nodes are
                        // rebuilt whether or not the dialog returned OK.
                        BuildSmsNodes();
                        break;
                    case ServiceNo.smtpService:
                        ShowSmtpDialog();
                        BuildSmtpNodes();
                        break;
                    case ServiceNo.promptService:
                        ShowPromptDialog();
                        BuildImNodes();
                        break;
                    case ServiceNo.OpInterval:
                        ShowIntervalDialog();
                        break;
                    case ServiceNo.sysOption:
                        ShowSysOptionDialog();
                        break;
                    case ServiceNo.NFSService:
                        // NFS has no dialog and starts an external process instead.
                        StartProcess(Module.fz<string>(4033345098u));
                        break;
                    case ServiceNo.ShareDocService:
                        ShowShareDocDialog();
                        break;
                    case ServiceNo.AiService:
                        ShowAiDialog();
                        break;
                }
                break;
            case NodeCategory.Safe:
                int serviceNo = (int)GetGridValue(dataGrid, GetCurrentRowIndex(dataGrid), 1);
                // The same column is read as a SafeCheck, and each value opens its own window.
                switch ((SafeCheck)serviceNo)
                {
                    case SafeCheck.safePwd:
                        OpenAutoTaskWindow();
                        break;
                    case SafeCheck.safeAcl:
                        OpenLogWindow();
                        break;
                    case SafeCheck.safeTmp:
                        OpenSafeWindow();
                        break;
                    case SafeCheck.safeIp:
                        OpenScheduleWindow();
                        break;
                }
                break;
        }
    }
    private void ShowSysServiceDialog()
    {
        // Each settings dialog below refreshes the current selection only when it returns OK.
        SysServiceDialog frm = new SysServiceDialog();
        if (frm.ShowSettings(this) == DialogResult.OK)
        {
            RefreshSelection("");
        }
    }
    private void ShowSmtpDialog()
    {
        SmtpSettingsForm frm = new SmtpSettingsForm();
        if (frm.ShowSettings(this) == DialogResult.OK)
        {
            RefreshSelection("");
        }
    }
    private void ShowPromptDialog()
    {
        ImSettingsForm frm = new ImSettingsForm();
        if (frm.ShowSettings(this) == DialogResult.OK)
        {
            RefreshSelection("");
        }
    }
    private void ShowShareDocDialog()
    {
        ShareDocSettingsForm uud = new ShareDocSettingsForm();
        if (uud.ShowSettingsDialog() == DialogResult.OK)
        {
            RefreshSelection("");
        }
    }
    private void ShowAiDialog()
    {
        AiSettingsForm op = new AiSettingsForm();
        // The dialog is given InvokeRefreshView as a callback. On OK, the advanced nodes are added
        // before refreshing so that the refreshed tree includes them.
        if (op.ShowDialogFor(new System.Action(InvokeRefreshView)) == DialogResult.OK)
        {
            AddAdvancedNodes();
            RefreshSelection("");
        }
    }
    private void OnEditSelectedClick(object sender, EventArgs e)
    {
        EditSelectedRecord();
    }
    private void EditSelectedRecord()
    {
        // The title comes from column 3 and the content from the column given by state.Size of the
        // current row.
        string title = GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), 3);
        string content = GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Size);
        SyncSettingForm frm = new SyncSettingForm();
        if (frm.ShowSettings(this, title, content) == DialogResult.OK)
        {
            RefreshSelection("");
        }
    }
    private void ShowIntervalDialog()
    {
        SysOpIntervalForm frm = new SysOpIntervalForm();
        if (frm.ShowCentered() == DialogResult.OK)
        {
            RefreshSelection("");
        }
    }
    private void ShowSysOptionDialog()
    {
        LoginSettingsForm frm = new LoginSettingsForm();
        if (frm.ShowSettings(this) == DialogResult.OK)
        {
            RefreshSelection("");
        }
    }
    private void ShowPolicyDialog()
    {
        BackupDialog dialog = new BackupDialog();
        // The id cell is validated first, so a non-integer cell returns quietly instead of making
        // int.Parse throw.
        if (!AppState.IsInteger(GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page)))
        {
            return;
        }
        int id = int.Parse(GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page));

        // Confirms with a translated message only when the backup dialog returns OK.
        if (dialog.ShowBackupDialog(this, id) == DialogResult.OK)
        {
            ShowMessage(LocalizationHelper.TranslateKey(Module.fz<string>(2981996197u), Module.fx<string>(1333981355u)));
        }
    }
    private void ConfirmDeleteUser()
    {
        BackupForm frm = new BackupForm();
        // The id comes from the column given by state.Page and the name from column 3. The name
        // fills both placeholders of the confirmation text.
        int id = int.Parse(GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), state.Page));
        string name = GetGridText(dataGrid, GetCurrentRowIndex(dataGrid), 3);
        string format = LocalizationHelper.TranslateKey(44487, Module.fx<string>(1982198263u));
        string[] args = new string[2];
        args[0] = name;
        args[1] = name;

        // Answering No stops here. Otherwise the form opens for the chosen id and name.
        if (ShowMessageWithIcon(LocalizationHelper.FormatPlaceholders(format, args), "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
        {
            return;
        }
        if (frm.ShowForTarget(this, id, name) == DialogResult.OK)
        {
            // On OK, a message with operation 5 is queued and a confirmation is shown.
            messageSink.QueueMessage((CESEnum_IMesop)5, "", "", "", "", "", "");
            ShowMessage(LocalizationHelper.TranslateKey(Module.fx<string>(3826493086u), Module.fz<string>(1034930376u)));
        }
    }
    /// <summary>
    /// Builds a login log filter for the given kind and loads that page into the grid, by default
    /// page 1 with 50 rows. nodlog_result copies the date range, trimmed to whole days, and the
    /// description setting from sysLogFilter. That field must already have been set by
    /// ShowLogFilterDialog. Other kinds, including nodLog, keep the created filter.
    /// </summary>
    private void LoadLogPage(NodeKind kind, int page = 1, int size = 50)
    {
        CESType_FilterSysLog filter = CreateSysLogFilter();
        switch (kind)
        {
            case NodeKind.nodlog_today:
                filter.StartDate = DateTime.Now.Date;
                filter.EndDate = DateTime.Now.Date;
                break;
            case NodeKind.nodlog_week:
                filter.StartDate = DateTime.Now.AddDays(-7).Date;
                filter.EndDate = DateTime.Now.Date;
                break;
            case NodeKind.nodlog_month:
                filter.StartDate = DateTime.Now.AddMonths(-1).Date;
                filter.EndDate = DateTime.Now.Date;
                break;
            case NodeKind.nodlog_result:
                filter.StartDate = sysLogFilter.StartDate.Date;
                filter.EndDate = sysLogFilter.EndDate.Date;
                SetSysLogDesc(filter, GetSysLogDesc(sysLogFilter));
                break;
        }
        LoadSysLogGrid(filter, page, size);
    }
}
