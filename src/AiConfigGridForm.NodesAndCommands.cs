/*
 * Drives the configuration form's tree-and-grid view. When a tree node is picked, it decodes the
 * node key into a NodeKind, resets and refills the shared viewState, chooses which page or panel
 * fills the form, and enables toolbar items by matching their names against a rights or hint text.
 * Filter methods build date-range filter objects from the current NodeKind, show a filter dialog
 * and, on OK, store the filter and select a result node. Service rows in the grid map to fixed
 * Windows service names that are started, stopped or restarted. viewState.Level and
 * viewState.Sequence are read throughout as grid column indexes for the current row's key and
 * name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal partial class AiConfigGridForm : BaseForm
{
    private void OnNodeSelected(object sender, TreeViewEventArgs e)
    {
        // Runs before ResetQueryState, so the search box is bound to the grid before the query
        // state for the new node is cleared.
        this.SetSearchBoxGrid(this.searchBox, this.grid);
        // Clears Caption along with the rest of the query state, so Caption must be set after this
        // call. Setting it first would lose the node name.
        this.ResetQueryState();
        this.ClearGridColumns(this.grid);
        int num = 0;
        string text = "";
        // Splits the node's Name key into a numeric part and a text part. Both locals start at 0
        // and empty so that a key with no text part leaves text empty.
        StatusCodes.ParseNodeKey(e.Node.Name, ref num, ref text);
        this.viewState.Caption = e.Node.Name;
        // Restores the default toolbar layout: the add, edit and remove buttons showing and the
        // other two items hidden. The branches below then override only what differs.
        this.toolbarAction.Visible = false;
        this.buttonAddAction.Visible = true;
        this.buttonEditAction.Visible = true;
        this.buttonRemoveAction.Visible = true;
        this.buttonCancel.Visible = false;
        // Keys whose numeric part is 58 to 63 take their kind from the number itself, not from the
        // text part.
        if (num > 57 && num <= 63)
        {
            if (num == 58)
            {
                // For 58 the text part is cleared, so the page load at the end of the method gets
                // an empty text argument.
                this.viewState.NodeKind = NodeKind.nodGlobal;
                text = "";
            }
            else
            {
                // Inside the 59–63 range the kind is the number, except that a text part of "61"
                // forces kind 59. For example, num 62 with text "61" gives kind 59, and num 62
                // with text "7" gives kind 62.
                this.viewState.NodeKind = (NodeKind)(text.Equals("61") ? 59 : num);
                this.toolbarAction.Visible = true;
            }
            this.toolbarAction.Visible = true;
        }
        else
        {
            // Outside that range the text part wins when it is present. int.Parse throws on text
            // that is not a whole number, and an empty text falls back to num. For example, num 3
            // with text "12" gives kind 12, and num 3 with empty text gives kind 3.
            this.viewState.NodeKind = (NodeKind)(this.IsNullOrEmptyText(text) ? num : int.Parse(text));
            // Application nodes show the action toolbar but hide the add, edit and remove buttons.
            if (this.viewState.NodeKind == NodeKind.nodApps)
            {
                this.toolbarAction.Visible = true;
                this.buttonAddAction.Visible = false;
                this.buttonEditAction.Visible = false;
                this.buttonRemoveAction.Visible = false;
            }
        }
        // Position is set only after ResetQueryState zeroed it, so each node selection starts from
        // position 1.
        this.viewState.Position = 1;
        // Exactly one of pageLogin, panelContent and pageLoginLog is made visible and docked to
        // fill the form. The other two are hidden so that they do not overlap.
        if (this.viewState.NodeKind == NodeKind.nodStatsLogin)
        {
            this.pageLogin.Visible = true;
            this.pageLogin.Dock = DockStyle.Fill;
            this.panelContent.Visible = false;
            this.pageLoginLog.Visible = false;
        }
        else if (this.viewState.NodeKind == NodeKind.nodAiCozeParam || this.viewState.NodeKind == NodeKind.nodAiModelParam || this.viewState.NodeKind == NodeKind.nodAiLog)
        {
            this.panelContent.Visible = true;
            this.panelContent.Dock = DockStyle.Fill;
            this.detailPage.Visible = false;
            this.pageLogin.Visible = false;
            this.pageLoginLog.Visible = false;
            // The AI log view is read-only from this toolbar: add, edit and remove are hidden and
            // only the cancel button appears.
            if (this.viewState.NodeKind == NodeKind.nodAiLog)
            {
                this.toolbarAction.Visible = true;
                this.buttonAddAction.Visible = false;
                this.buttonEditAction.Visible = false;
                this.buttonRemoveAction.Visible = false;
                this.buttonCancel.Visible = true;
            }
        }
        else if (this.viewState.NodeKind == NodeKind.nodLoginLog)
        {
            this.pageLoginLog.Visible = true;
            this.pageLoginLog.Dock = DockStyle.Fill;
            this.panelContent.Visible = false;
            this.pageLogin.Visible = false;
        }
        else
        {
            this.pageLogin.Visible = false;
            this.panelContent.Visible = true;
            this.panelContent.Dock = DockStyle.Fill;
            this.pageLoginLog.Visible = false;
            // In the general branch the detail page shows only for log, IM, task-schedule and
            // organisation kinds. Every other kind hides it.
            switch (this.viewState.NodeKind)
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
                    this.detailPage.Visible = true;
                    break;
                default:
                    this.detailPage.Visible = false;
                    break;
            }
        }
        // Loads the content for the chosen node with the arguments 1 and 50 and the possibly
        // cleared text part. The button updates below follow it, because UpdateSearchButtons reads
        // the grid's row count.
        this.OnNodeSelected(1, 50, text);
        this.UpdateSearchButtons();
        this.UpdateToolbarState();
    }

    private void OnTreeMouseUp(object sender, MouseEventArgs e)
    {
        // Only the right mouse button reaches the overload; left and middle releases are ignored.
        if (e.Button == MouseButtons.Right)
        {
            this.OnTreeMouseUp(e);
        }
    }

    private void ResetQueryState()
    {
        // Level and Sequence are also used as grid column indexes elsewhere. After a reset, both
        // point at column 0 until something else sets them.
        this.viewState.Level = 0;
        this.viewState.Sequence = 0;
        this.viewState.AppType = LogCategory.None;
        this.viewState.Caption = "";
        this.viewState.NodeKind = (NodeKind)0;
        this.viewState.Position = 0;
    }

    private void UpdateToolbarState()
    {
        // When IsEnabled is true only menuStart shows. Otherwise stop and restart show with the
        // first separator. The second separator is visible in both cases.
        if (this.viewState.IsEnabled)
        {
            this.menuStart.Visible = true;
            this.menuStop.Visible = false;
            this.separatorFirst.Visible = false;
            this.menuRestart.Visible = false;
            this.separatorSecond.Visible = true;
        }
        else
        {
            this.menuStart.Visible = false;
            this.menuStop.Visible = true;
            this.separatorFirst.Visible = true;
            this.menuRestart.Visible = true;
            this.separatorSecond.Visible = true;
        }
        // The rights text is built once and reused for every drop-down item in the loop.
        string rights = this.BuildRightsText();
        foreach (ToolStripItem toolStripItem in this.menuMore.DropDownItems)
        {
            // Each item name has its last seven characters removed before the lookup. A
            // 12-character name such as "abcdeXXXXXXX" is looked up as "abcde". A name shorter
            // than seven characters makes Substring throw.
            if (this.CheckItemExists(toolStripItem.Name.Substring(0, toolStripItem.Name.Length - 7), rights, "sm_pic"))
            {
                toolStripItem.Visible = true;
            }
            else
            {
                toolStripItem.Visible = false;
            }
        }
    }

    private void CheckServerVersion()
    {
        CoESDBWrapperLib_x64.cESDBWrapperReg cESDBWrapperReg = this.CreateDbWrapperRegClass();
        CESTypeConnState cESTypeConnState = AppContext.ConnState;
        // Clears db before the call, so the connection below is made with an empty database name
        // and the accessor command is built from the token alone.
        cESTypeConnState.db = "";
        try
        {
            // The accessor and query below run only when this wrapper call returns true. If it
            // returns false, the method ends without changes.
            if (this.CallDbWrapperMethod(cESDBWrapperReg, cESTypeConnState.server, cESTypeConnState.port, cESTypeConnState.db, cESTypeConnState.token, (int)cESTypeConnState.dbmsType, (int)cESTypeConnState.dbDriverType, 1, 0, "", cESTypeConnState.clientInfo.version))
            {
                // string.Concat over objects turns the two chars into one-character strings. A
                // token "abc" with the cleared db gives "abc_b".
                string cmd = string.Concat(new object[]
                {
                    cESTypeConnState.token,
                    cESTypeConnState.db,
                    '_',
                    'b'
                });
                CLDBCommon.IDBAccessor dBAccessor = this.CreateLocalAccessor(this.CreateDbAccessorCreator(), cmd, null);
                // Runs the named query against the table named 't' followed by "sm", and reads
                // field 0 of the result as text.
                CLDBCommon.IESRecordset rs = this.SelectTable(dBAccessor, this.ConcatTwoObjects('t', "sm"), "sm_qry_sm_user_head_footer", null, null, null, null, null);
                string s = this.ObjectToText(this.GetRecordsetField(rs, 0, ""));
                // The field is split on '|' with empty parts kept, so array[0] always exists, even
                // when the field has no separator.
                string[] array = this.SplitText(s, new string[]
                {
                    "|"
                }, StringSplitOptions.None);
                string text = array[0];
                // The window caption changes only when the first part is non-empty and differs
                // from "ES". Any exception in this method is caught and ignored, so the caption
                // then stays as it was.
                if (!this.IsNullOrEmptyText(text) && this.AreStringsNotEqual(text, "ES"))
                {
                    this.SetControlText(this, this.ConcatFourTexts(ResourceText.GetText(52757, ""), "网址：", text, ""));
                }
            }
        }
        catch (Exception)
        {
        }
    }

    private void UpdateSearchButtons()
    {
        string text = "";
        // Application nodes match toolbar names against the hint text. All other categories use
        // the rights text.
        if (this.viewState.AppType == LogCategory.App)
        {
            text = this.BuildHintText();
        }
        else
        {
            text = this.BuildRightsText();
        }
        for (int i = 0; i < this.toolbarMain.Items.Count; i++)
        {
            // Each toolbar item name loses its first three characters, and the rest is searched
            // for as a substring of the text. For example, an item "btnxyz" is enabled when "xyz"
            // appears anywhere in the text. Names shorter than three characters make Substring
            // throw.
            if (text.IndexOf(this.toolbarMain.Items[i].Name.Substring(3)) > -1)
            {
                this.toolbarMain.Items[i].Enabled = true;
            }
            else
            {
                this.toolbarMain.Items[i].Enabled = false;
            }
        }
        // Delete is enabled by the "sm_qry_self" right alone. Without that right, it is enabled
        // only on the four SMS nodes and only when the grid has at least one row.
        this.buttonDelete.Enabled = ((text.IndexOf("sm_qry_self") > -1 || ((this.viewState.NodeKind == NodeKind.nodSmRecv || this.viewState.NodeKind == NodeKind.nodSms_fail || this.viewState.NodeKind == NodeKind.nodSms_succ || this.viewState.NodeKind == NodeKind.nodSms_wait) && this.grid.Rows.Count > 0)) ? true : false);
        // Edit is enabled when any one of the three CheckItemExists lookups succeeds.
        this.buttonEdit.Enabled = ((this.CheckItemExists("test", text, "#") || this.CheckItemExists("smtp_client", text, ",") || this.CheckItemExists("smtp_client", text, "sm_pic")) ? true : false);
        this.buttonCopy.Enabled = true;
        this.buttonRefresh.Enabled = true;
        // Resend is shown only for the failed-SMS node with rows. Its Enabled value copies
        // Visible, so a hidden button is never left enabled.
        this.buttonSend.Visible = (this.viewState.NodeKind == NodeKind.nodSms_fail && this.grid.Rows.Count > 0);
        this.buttonSend.Enabled = this.buttonSend.Visible;
        this.separatorThird.Visible = (this.viewState.NodeKind == NodeKind.nodSms_fail && this.grid.Rows.Count > 0);
        // Export is disabled every time this method runs, whatever the node.
        this.buttonExport.Enabled = false;
    }

    private void OpenServerDialog()
    {
        ServerDialog serverDialog = new ServerDialog();
        serverDialog.Execute(this);
    }

    private void OpenCheckDialog()
    {
        CheckDialog checkDialog = new CheckDialog();
        checkDialog.Execute(this);
    }

    private void ShowLogFilter()
    {
        // Only the four system-log kinds and the four mail kinds open a filter here. Any other
        // kind does nothing.
        if (this.viewState.NodeKind == NodeKind.nodLog || this.viewState.NodeKind == NodeKind.nodlog_today || this.viewState.NodeKind == NodeKind.nodlog_week || this.viewState.NodeKind == NodeKind.nodlog_month)
        {
            this.ShowSysLogFilter();
            return;
        }
        if (this.viewState.NodeKind == NodeKind.nodmail_succ || this.viewState.NodeKind == NodeKind.nodmail_today || this.viewState.NodeKind == NodeKind.nodmail_week || this.viewState.NodeKind == NodeKind.nodmail_month)
        {
            this.ShowMailFilter();
        }
    }

    private void ShowSysLogFilter()
    {
        CESType_FilterSysLog cESType_FilterSysLog = this.CreateSysLogFilter();
        // The starting dates depend on the node. The full-log node runs from DateTime.MinValue to
        // today, and the day, week and month nodes end today. Any other kind keeps the defaults
        // from CreateSysLogFilter.
        switch (this.viewState.NodeKind)
        {
            case NodeKind.nodLog:
                cESType_FilterSysLog.StartDate = DateTime.MinValue;
                cESType_FilterSysLog.EndDate = DateTime.Now.Date;
                break;
            case NodeKind.nodlog_today:
                cESType_FilterSysLog.StartDate = DateTime.Now.Date;
                cESType_FilterSysLog.EndDate = DateTime.Now.Date;
                break;
            case NodeKind.nodlog_week:
                cESType_FilterSysLog.StartDate = DateTime.Now.Date.AddDays(-7.0);
                cESType_FilterSysLog.EndDate = DateTime.Now.Date;
                break;
            case NodeKind.nodlog_month:
                // AddMonths clamps to the end of a shorter month, so for 31 March the start is the
                // last day of February.
                cESType_FilterSysLog.StartDate = DateTime.Now.Date.AddMonths(-1);
                cESType_FilterSysLog.EndDate = DateTime.Now.Date;
                break;
        }
        SysLogFilterDialog filterDialog = new SysLogFilterDialog();
        if (filterDialog.Execute(this, cESType_FilterSysLog) == DialogResult.OK)
        {
            // The filter object passed to the dialog is kept only on OK. Cancel leaves
            // sysLogFilter unchanged.
            this.sysLogFilter = cESType_FilterSysLog;
            // The result node is created once under parent key (1, 8) and reused on later
            // searches. The null check stops duplicate result nodes from being added.
            if (this.GetTreeNode(this.departmentTree, StatusCodes.MakeNodeKey(8, 27)) == null)
            {
                this.AddTreeNode(this.departmentTree, StatusCodes.MakeNodeKey(8, 27), ResourceText.GetText(52805, "日志查询"), StatusCodes.MakeNodeKey(1, 8), "PmPic,dts:Indention=16|PmPic,dts:Res=52" + '\a', "", false, false, false, default(Color), -1);
            }
            this.SelectTreeNode(this.departmentTree, this.GetTreeNode(this.departmentTree, StatusCodes.MakeNodeKey(8, 27)));
            // NodeKind is set after the selection call, so once this method returns the view state
            // holds the result kind.
            this.viewState.NodeKind = NodeKind.nodlog_result;
        }
    }

    private void ShowTaskFilter()
    {
        CESType_FilterTaskSche cESType_FilterTaskSche = this.CreateTaskScheFilter();
        cESType_FilterTaskSche.StartDate = DateTime.MinValue;
        cESType_FilterTaskSche.EndDate = DateTime.Now.Date;
        // Task type 0 is applied to every kind. Only State varies by node.
        cESType_FilterTaskSche.TaskType = (CESEnum_AutoTaskType)0;
        switch (this.viewState.NodeKind)
        {
            case NodeKind.nodTask:
            case NodeKind.nodTaskSch:
                // State -1 is used for the general task nodes, 1 for the completed node and 0 for
                // the waiting node. Other kinds keep the State from CreateTaskScheFilter.
                cESType_FilterTaskSche.State = -1;
                break;
            case NodeKind.nodTaskSchCom:
                cESType_FilterTaskSche.State = 1;
                break;
            case NodeKind.nodTaskSchWait:
                cESType_FilterTaskSche.State = 0;
                break;
        }
        TaskFilterDialog taskFilterDialog = new TaskFilterDialog();
        if (taskFilterDialog.Execute(this, cESType_FilterTaskSche) == DialogResult.OK)
        {
            this.taskFilter = cESType_FilterTaskSche;
            // The task result node uses key (52, 55) under parent (1, 6). It is created only if
            // absent, then selected, and NodeKind becomes nodTaskSchResult.
            if (this.GetTreeNode(this.departmentTree, StatusCodes.MakeNodeKey(52, 55)) == null)
            {
                this.AddTreeNode(this.departmentTree, StatusCodes.MakeNodeKey(52, 55), ResourceText.GetText(52805, "日志查询"), StatusCodes.MakeNodeKey(1, 6), "PmPic,dts:Indention=16|PmPic,dts:Res=6" + '\a', "", false, false, false, default(Color), -1);
            }
            this.SelectTreeNode(this.departmentTree, this.GetTreeNode(this.departmentTree, StatusCodes.MakeNodeKey(52, 55)));
            this.viewState.NodeKind = NodeKind.nodTaskSchResult;
        }
    }

    private void ShowImFilter()
    {
        // Today's date is taken once, so every date in the switch uses the same day even if the
        // clock passes midnight during the call.
        DateTime now = DateTime.Now.Date;
        CESType_ImFilter cESType_ImFilter = this.CreateImFilter();
        // State takes 0 on the waiting nodes, 1 on the success nodes and 2 on the failed nodes.
        // Target takes 2 on the combined nodes, 0 on the Normal nodes and 1 on the Wx nodes. The
        // Today, Week and Month suffixes narrow the start date.
        switch (this.viewState.NodeKind)
        {
            case NodeKind.nodImWait:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)0;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)2;
                break;
            case NodeKind.nodImWaitNormal:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)0;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)0;
                break;
            case NodeKind.nodImWaitWx:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)0;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)1;
                break;
            case NodeKind.nodImSucc:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)1;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)2;
                break;
            case NodeKind.nodImSuccNormal:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)1;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)0;
                break;
            case NodeKind.nodImSuccNormalToday:
                cESType_ImFilter.StartDate = now;
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)1;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)0;
                break;
            case NodeKind.nodImSuccNormalWeek:
                cESType_ImFilter.StartDate = now.AddDays(-7.0);
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)1;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)0;
                break;
            case NodeKind.nodImSuccNormalMonth:
                cESType_ImFilter.StartDate = now.AddMonths(-1);
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)1;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)0;
                break;
            case NodeKind.nodImSuccWx:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)1;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)1;
                break;
            case NodeKind.nodImSuccWxToday:
                cESType_ImFilter.StartDate = now;
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)1;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)1;
                break;
            case NodeKind.nodImSuccWxWeek:
                cESType_ImFilter.StartDate = now.AddDays(-7.0);
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)1;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)1;
                break;
            case NodeKind.nodImSuccWxMonth:
                cESType_ImFilter.StartDate = now.AddMonths(-1);
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)1;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)1;
                break;
            case NodeKind.nodImFail:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)2;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)2;
                break;
            case NodeKind.nodImFailNormal:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)2;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)0;
                break;
            case NodeKind.nodImFailWx:
                cESType_ImFilter.StartDate = DateTime.MinValue;
                cESType_ImFilter.EndDate = now;
                cESType_ImFilter.State = (CESEnum_ImQSendState)2;
                cESType_ImFilter.Target = (CESEnum_ImQTarget)1;
                break;
            case NodeKind.nodImResult:
                // The result node reuses the stored filter instead of building from defaults, so
                // the dialog opens with the previous search.
                cESType_ImFilter = this.imFilter;
                break;
        }
        ImFilterDialog imFilterDialog = new ImFilterDialog();
        if (imFilterDialog.Execute(this, cESType_ImFilter) == DialogResult.OK)
        {
            this.imFilter = cESType_ImFilter;
            if (this.GetTreeNode(this.departmentTree, StatusCodes.MakeNodeKey(35, 51)) == null)
            {
                this.AddTreeNode(this.departmentTree, StatusCodes.MakeNodeKey(35, 51), ResourceText.GetText(52805, "日志查询"), StatusCodes.MakeNodeKey(1, 35), "PmPic,dts:Indention=16|PmPic,dts:Res=6" + '\a', "", false, false, false, default(Color), -1);
            }
            // Unlike the other filters, selection goes through SelectDepartmentNode by key instead
            // of SelectTreeNode with a node lookup.
            this.SelectDepartmentNode(StatusCodes.MakeNodeKey(35, 51));
            this.viewState.NodeKind = NodeKind.nodImResult;
        }
    }

    private void ShowMailFilter()
    {
        MailFilterDialog mailFilterDialog = new MailFilterDialog();
        CESType_mailFilter cESType_mailFilter = this.CreateMailFilter();
        switch (this.viewState.NodeKind)
        {
            case NodeKind.nodmail_succ:
                cESType_mailFilter.startDate = DateTime.MinValue;
                cESType_mailFilter.endDate = DateTime.Now.Date;
                break;
            case NodeKind.nodmail_today:
                cESType_mailFilter.startDate = DateTime.Now.Date;
                cESType_mailFilter.endDate = DateTime.Now.Date;
                break;
            case NodeKind.nodmail_week:
                // Computing from DateTime.Now and then truncating with .Date gives the same day as
                // DateTime.Now.Date.AddDays(-7).
                cESType_mailFilter.startDate = DateTime.Now.AddDays(-7.0).Date;
                cESType_mailFilter.endDate = DateTime.Now.Date;
                break;
            case NodeKind.nodmail_month:
                cESType_mailFilter.startDate = DateTime.Now.AddMonths(-1).Date;
                cESType_mailFilter.endDate = DateTime.Now.Date;
                break;
        }
        // On OK the mail filter is stored and node (21, 33) is created if missing and selected.
        // NodeKind is not changed here.
        if (mailFilterDialog.Execute(this, cESType_mailFilter) == DialogResult.OK)
        {
            this.mailFilter = cESType_mailFilter;
            if (this.GetTreeNode(this.departmentTree, StatusCodes.MakeNodeKey(21, 33)) == null)
            {
                this.AddTreeNode(this.departmentTree, StatusCodes.MakeNodeKey(21, 33), ResourceText.GetText(52805, "日志查询"), StatusCodes.MakeNodeKey(1, 21), "PmPic,dts:Indention=16|PmPic,dts:Res=68" + '\a', "", false, false, false, default(Color), -1);
            }
            this.SelectTreeNode(this.departmentTree, this.GetTreeNode(this.departmentTree, StatusCodes.MakeNodeKey(21, 33)));
        }
    }

    private void EditRecord()
    {
        RecordEditDialog recordEditDialog = new RecordEditDialog();
        // The record id comes from the current row's cell in column viewState.Level. int.Parse
        // throws if that cell is empty or not a whole number.
        int param_DB_ID = int.Parse(this.GetGridTextByIndex(this.grid, this.GetCurrentRowIndex(this.grid), this.viewState.Level));
        if (recordEditDialog.Execute(this, param_DB_ID) == DialogResult.OK)
        {
            // After OK, SelectDepartmentNode is called with an empty key. Cancel leaves the view
            // as it is.
            this.SelectDepartmentNode("");
        }
    }

    private void ViewRecord()
    {
        RecordViewDialog recordViewDialog = new RecordViewDialog();
        int param_RecordID = int.Parse(this.GetGridTextByIndex(this.grid, this.GetCurrentRowIndex(this.grid), this.viewState.Level));
        if (recordViewDialog.Execute(this, param_RecordID) == DialogResult.OK)
        {
            this.SelectDepartmentNode("");
        }
    }

    private bool CheckSysSetting(string password = "")
    {
        string text = "";
        // A non-empty password argument skips the prompt. Otherwise the user is asked for the
        // current password through InputDialog.
        if (this.IsNullOrEmptyText(password))
        {
            InputDialog inputDialog = new InputDialog();
            inputDialog.Execute(this, ResourceText.GetText(29001, "更改停止密码"), ResourceText.GetText(29002, "请输入目前密码"), ref text, true, false);
        }
        else
        {
            text = password;
        }
        // An empty entry, including a cancelled prompt, returns false before any repository
        // connection is made.
        if (this.IsNullOrEmptyText(text))
        {
            return false;
        }
        ESSysSettingRepo esSysSettingRepo = this.CreateSysSettingRepo();
        this.ConnectSysSettingRepo(esSysSettingRepo, AppContext.ConnState, "", "");
        // A wrong password shows a message and returns false. The caller sees only the bool.
        if (!this.CheckPassword(esSysSettingRepo, text, false))
        {
            this.ShowMessageBox(ResourceText.GetText(29003, "密码不正确！"), "", MessageBoxButtons.OK);
            return false;
        }
        return true;
    }

    private void UpdateApplicationRecord(int appId, string appName)
    {
        // If the permission check fails, the refusal is written to the system log with the
        // application name and nothing else happens.
        if (!this.PromptTmpSafeSetup())
        {
            this.WriteSysLog(ResourceText.GetText(52792, "提示:"),
                ResourceText.Format(52793, new string[]
                {
                    appName,
                    ResourceText.GetText(51740, "操作权限不足！")
                }));
            return;
        }
        ESApplicationRepo esApplicationRepo = this.CreateApplicationRepo();
        this.ConnectApplicationRepo(esApplicationRepo, AppContext.ConnState, "", "");
        // The application is loaded first. A non-zero error number shows the error and returns
        // before the log entry and the delete below.
        this.GetApplication(esApplicationRepo, appId);
        if (this.GetErrNumber(esApplicationRepo) != 0)
        {
            ErrorReporter.ShowError(this, this.GetErrNumber(esApplicationRepo), this.GetErrDescription(esApplicationRepo), this.Text);
            return;
        }
        this.WriteSysLog(ResourceText.GetText(52800, "更新提示:"),
            ResourceText.Format(52793, new string[]
            {
                appName,
                ResourceText.GetText(52796, "")
            }));
        // The call passes false as its second argument. The info message, which includes the name,
        // is shown only when the call returns true. Otherwise the repository's error number and
        // text are shown.
        if (this.DeleteApplication(esApplicationRepo, appId, false))
        {
            ErrorReporter.ShowInfo(ResourceText.Format(52751, new string[]
            {
                appName
            }), false, "");
            return;
        }
        ErrorReporter.ShowError(this, this.GetErrNumber(esApplicationRepo), this.GetErrDescription(esApplicationRepo), this.Text);
    }

    private void SaveBackupPlan(int taskId, string taskName)
    {
        ESBKPlanRepo eSBKPlanRepo = this.CreateBkPlanRepo();
        this.ConnectBkPlanRepo(eSBKPlanRepo, AppContext.ConnState, "", "");
        // The plan object carries only the id and name passed in, and these two fields are what
        // the repository call receives.
        cESBKPlan cESBKPlan = this.CreateBkPlan();
        cESBKPlan.TaskId = taskId;
        cESBKPlan.TaskName = taskName;
        if (this.DeleteBkPlan(eSBKPlanRepo, cESBKPlan))
        {
            ErrorReporter.ShowInfo(ResourceText.Format(52767, new string[]
            {
                taskName
            }), false, "");
            return;
        }
        ErrorReporter.ShowError(this, this.GetErrNumber(eSBKPlanRepo), this.GetErrDescription(eSBKPlanRepo), this.Text);
    }

    private void UpdateBackupPlanLog()
    {
        // The task id is read from column viewState.Level and the task name from column
        // viewState.Sequence of the same current row.
        int param_TaskId = int.Parse(this.GetGridTextByIndex(this.grid, this.GetCurrentRowIndex(this.grid), this.viewState.Level));
        string param_TaskName = this.GetGridTextByIndex(this.grid, this.GetCurrentRowIndex(this.grid), this.viewState.Sequence);
        ESLogBKPlanRepo eSLogBKPlanRepo = this.CreateLogBkPlanRepo();
        this.ConnectLogBkPlanRepo(eSLogBKPlanRepo, AppContext.ConnState);
        ESLogBKPlan esLogBKPlan = this.CreateLogBkPlan();
        esLogBKPlan.TaskId = param_TaskId;
        esLogBKPlan.TaskName = param_TaskName;
        // Only failure is reported. Success shows no message and does not refresh the grid.
        if (!this.DeleteLogBkPlan(eSLogBKPlanRepo, esLogBKPlan))
        {
            ErrorReporter.ShowError(this, this.GetErrNumber(eSLogBKPlanRepo), this.GetErrDescription(eSLogBKPlanRepo), this.Text);
        }
    }

    public void StartService()
    {
        string serviceName = "";
        // Column 1 of the current row holds the service number. The (int) cast unboxes the cell
        // value and throws if the cell does not hold a boxed int.
        int num = (int)this.GetGridValue(this.grid, this.GetCurrentRowIndex(this.grid), 1);
        // Service numbers with no case here, and share-doc when the feature is off, leave
        // serviceName empty. The start call then gets an empty name.
        switch ((ServiceNo)num)
        {
            case ServiceNo.sysService:
                serviceName = "lsassentry";
                break;
            case ServiceNo.smsService:
                serviceName = "MESSAGEENGINE";
                break;
            case ServiceNo.promptService:
                serviceName = "LSASSENTRYMP";
                break;
            case ServiceNo.NFSService:
                serviceName = "Lsnfssrv";
                break;
            case ServiceNo.ShareDocService:
                if (AppContext.IsShareDocEnabled())
                {
                    serviceName = "ESLanShareDocServ";
                }
                break;
            case ServiceNo.AiService:
                serviceName = "ESAiService";
                break;
        }
        LogWriter progress = new LogWriter();
        progress.ShowProgress(ResourceText.GetText(52798, "正在启动"));
        // Pending events are processed so the progress window can draw before the blocking service
        // calls start.
        this.ProcessPendingEvents();
        try
        {
            PermissionHelper.StartService(serviceName, true);
            // A raw row value of 1 also starts LSASSENTRYMP when the prompt feature is on, and
            // MESSAGEENGINE either way, with false as the second argument.
            if (num == 1 && AppContext.IsPromptEnabled())
            {
                PermissionHelper.StartService("LSASSENTRYMP", true);
            }
            if (num == 1)
            {
                PermissionHelper.StartService("MESSAGEENGINE", false);
            }
            // Starting "lsassentry" also starts two companion services, "Lsnfssrv" and
            // "ESlanshared".
            if (serviceName.Equals("lsassentry"))
            {
                PermissionHelper.StartService("Lsnfssrv", true);
                PermissionHelper.StartService("ESlanshared", true);
            }
        }
        catch (Exception ex)
        {
            // Any exception from the start calls is shown with error number -1. Because it is
            // caught, the progress window is still closed below.
            ErrorReporter.ShowError(this, -1, this.GetExceptionMessage(ex), this.Text);
        }
        this.CloseFormWindow(progress);
    }

    private void StopService()
    {
        string serviceName = "";
        int num = (int)this.GetGridValue(this.grid, this.GetCurrentRowIndex(this.grid), 1);
        switch ((ServiceNo)num)
        {
            case ServiceNo.sysService:
                serviceName = "lsassentry";
                break;
            case ServiceNo.smsService:
                serviceName = "MESSAGEENGINE";
                break;
            case ServiceNo.promptService:
                serviceName = "LSASSENTRYMP";
                break;
            case ServiceNo.NFSService:
                serviceName = "Lsnfssrv";
                break;
            case ServiceNo.ShareDocService:
                // Unlike start and restart, stopping maps the share-doc row to its service name
                // without checking whether the feature is enabled.
                serviceName = "ESLanShareDocServ";
                break;
            case ServiceNo.AiService:
                serviceName = "ESAiService";
                break;
        }
        LogWriter progress = new LogWriter();
        progress.ShowProgress(ResourceText.GetText(52797, "正在停止"));
        this.ProcessPendingEvents();
        PermissionHelper.StopService(serviceName);
        // A raw row value of 1 also stops MESSAGEENGINE and then LSASSENTRYMP. The prompt setting
        // is not checked when stopping.
        if (num == 1)
        {
            PermissionHelper.StopService("MESSAGEENGINE");
        }
        if (num == 1)
        {
            PermissionHelper.StopService("LSASSENTRYMP");
        }
        if (serviceName.Equals("lsassentry"))
        {
            PermissionHelper.StopService("Lsnfssrv");
            PermissionHelper.StopService("ESlanshared");
        }
        this.CloseFormWindow(progress);
    }

    private void ShowObjectInfo(object info)
    {
        LogWriter writer = new LogWriter();
        // Converts the object to text and shows it in the LogWriter's detail view.
        writer.ShowDetail(this.ObjectToText(info));
    }

    private void RestartService()
    {
        string serviceName = "";
        int num = (int)this.GetGridValue(this.grid, this.GetCurrentRowIndex(this.grid), 1);
        switch ((ServiceNo)num)
        {
            case ServiceNo.sysService:
                // The restart maps this row to the same service name as start and stop do.
                serviceName = "lsassentry";
                break;
            case ServiceNo.smsService:
                serviceName = "MESSAGEENGINE";
                break;
            case ServiceNo.promptService:
                serviceName = "LSASSENTRYMP";
                break;
            case ServiceNo.NFSService:
                serviceName = "Lsnfssrv";
                break;
            case ServiceNo.ShareDocService:
                if (AppContext.IsShareDocEnabled())
                {
                    serviceName = "ESLanShareDocServ";
                }
                break;
            case ServiceNo.AiService:
                serviceName = "ESAiService";
                break;
        }
        LogWriter progress = new LogWriter();
        progress.ShowProgress(ResourceText.GetText(52797, "正在停止"));
        this.ProcessPendingEvents();
        // The stop phase is not wrapped in the try block. Only the start phase below has its
        // exceptions caught and reported.
        PermissionHelper.StopService(serviceName);
        if (num == 1)
        {
            PermissionHelper.StopService("LSASSENTRYMP");
        }
        if (num == 1)
        {
            PermissionHelper.StopService("MESSAGEENGINE");
        }
        if (serviceName.Equals("lsassentry"))
        {
            PermissionHelper.StopService("Lsnfssrv");
            PermissionHelper.StopService("ESlanshared");
        }
        // The same progress window is hidden and then reused with the start text, instead of a
        // second window being created.
        this.HideControl(progress);
        progress.ShowProgress(ResourceText.GetText(52798, "正在启动"));
        this.ProcessPendingEvents();
        try
        {
            // The start phase repeats StartService's logic for the same name: companion services
            // for value 1, and the two extra services when the name is "lsassentry".
            PermissionHelper.StartService(serviceName, true);
            if (num == 1 && AppContext.IsPromptEnabled())
            {
                PermissionHelper.StartService("LSASSENTRYMP", true);
            }
            if (num == 1)
            {
                PermissionHelper.StartService("MESSAGEENGINE", false);
            }
            if (serviceName.Equals("lsassentry"))
            {
                PermissionHelper.StartService("Lsnfssrv", true);
                PermissionHelper.StartService("ESlanshared", true);
            }
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, -1, this.GetExceptionMessage(ex), this.Text);
        }
        this.CloseFormWindow(progress);
    }

    private void ClearSelectedLogins()
    {
        string text = "";
        try
        {
            ServiceSession serviceSession = this.CreateSessionManager();
            // loginCfg.db is overwritten for each terminated row. The connection settings come
            // from AppContext.ConnState.
            CESTypeConnState loginCfg = AppContext.ConnState;
            string text2 = "";
            bool flag = false;
            for (int i = 0; i < this.grid.Rows.Count; i++)
            {
                // A row is processed if it is either checked or selected, so a row that is both is
                // still handled once.
                if (this.IsGridRowChecked(this.grid, i) || this.grid.Rows[i].Selected)
                {
                    // The session id in column viewState.Level is compared with the current
                    // login's session id. The own session is never terminated; it only raises the
                    // flag for the message below.
                    if (this.GetGridTextByIndex(this.grid, i, this.viewState.Level).Equals(AppContext.ConnState.loginInfo.sesId))
                    {
                        flag = true;
                    }
                    else
                    {
                        text2 = this.GetGridTextByIndex(this.grid, i, this.viewState.Level);
                        // Each row connects with its own database name from column 2, so sessions
                        // in different databases can be ended in one pass.
                        loginCfg.db = this.GetGridTextByIndex(this.grid, i, 2);
                        this.ConnectSessionManager(serviceSession, loginCfg, "", "");
                        if (!this.TerminateSession(serviceSession, text2, ""))
                        {
                            ErrorReporter.ShowError(this, this.GetErrNumber(serviceSession), this.GetErrDescription(serviceSession), this.Text);
                            // The first failed termination shows its error and stops the loop. The
                            // finally block still announces the sessions already ended before that
                            // row.
                            return;
                        }
                        // Successfully ended session ids are gathered into text through
                        // AddAppItemToList. This list decides whether the finally block sends
                        // anything.
                        this.AddAppItemToList(text2, ref text, "会话", false);
                    }
                }
            }
            if (flag)
            {
                ErrorReporter.ShowInfo(ResourceText.GetText(52794, "当前会话已被踢出"), false, "");
            }
        }
        finally
        {
            if (!this.IsNullOrEmptyText(text))
            {
                // If at least one session was ended, a message with operation 6 and the gathered
                // id list is sent, then the view is refreshed. If none was ended, nothing is sent.
                this.messageSender.Send((CESEnum_IMesop)6, "", "", "", "", "", text);
                this.SelectDepartmentNode("");
            }
        }
    }

    private void OpenAppRecord()
    {
        // The numeric id is read from column viewState.Level and the display text from column
        // viewState.Sequence of the current row. Both are passed to the dialog, and its result is
        // ignored.
        int param_AlarmID = int.Parse(this.GetGridTextByIndex(this.grid, this.GetCurrentRowIndex(this.grid), this.viewState.Level));
        string param_Text = this.GetGridTextByIndex(this.grid, this.GetCurrentRowIndex(this.grid), this.viewState.Sequence);
        AppRecordDialog appRecordDialog = new AppRecordDialog();
        appRecordDialog.Execute(this, param_AlarmID, param_Text);
    }

    private void ApplySmsState(cCESType_FilterSmQ filter)
    {
        int num = 0;
        string text = "";
        // Reads the kind from the text part of the selected node's key. An empty or non-numeric
        // text part makes int.Parse throw.
        StatusCodes.ParseNodeKey(this.departmentTree.SelectedNode.Name, ref num, ref text);
        switch ((NodeKind)int.Parse(text))
        {
            case NodeKind.nodSms_wait:
                filter.State = (CESEnum_SmState)1;
                return;
            case NodeKind.nodSms_succ:
                filter.State = (CESEnum_SmState)2;
                return;
            case NodeKind.nodSms_fail:
                filter.State = (CESEnum_SmState)3;
                return;
        }
        // Any kind other than the three SMS nodes falls through to state 4. Each matched case
        // returns early.
        filter.State = (CESEnum_SmState)4;
    }

    private void DispatchServiceAction()
    {
        // Only the Service and Safe categories do anything. Both read the row's number from column
        // 1, and any other category returns without action.
        switch (this.viewState.AppType)
        {
            case LogCategory.Service:
            {
                int num = (int)this.GetGridValue(this.grid, this.GetCurrentRowIndex(this.grid), 1);
                switch ((ServiceNo)num)
                {
                    case ServiceNo.sysService:
                        this.ShowConfirmDialog();
                        return;
                    case ServiceNo.smsService:
                        // For the SMS, SMTP and prompt rows, the settings dialog runs and then the
                        // matching service refresh runs, whether the dialog was confirmed or
                        // cancelled.
                        this.ShowSysServiceSettings();
                        this.RefreshSmsService();
                        return;
                    case ServiceNo.smtpService:
                        this.ShowSmtpSettings();
                        this.RefreshSmtpService();
                        return;
                    case ServiceNo.promptService:
                        this.ShowPromptSettings();
                        this.RefreshPromptService();
                        return;
                    case ServiceNo.OpInterval:
                        this.ShowOpIntervalSettings();
                        return;
                    case ServiceNo.sysOption:
                        this.ShowSysOptionSettings();
                        return;
                    case ServiceNo.NFSService:
                        // The NFS row starts a process with the argument "设置" instead of opening a
                        // dialog.
                        this.StartProcess("设置");
                        return;
                    case ServiceNo.ShareDocService:
                        this.ShowShareDocSettings();
                        return;
                    case ServiceNo.AiService:
                        this.ShowAiSettings();
                        return;
                    default:
                        return;
                }
            }
            case LogCategory.Safe:
            {
                int num = (int)this.GetGridValue(this.grid, this.GetCurrentRowIndex(this.grid), 1);
                switch ((SafeItemKind)num)
                {
                    case SafeItemKind.safePwd:
                        this.OpenFirstDialog();
                        return;
                    case SafeItemKind.safeAcl:
                        this.OpenSecondDialog();
                        return;
                    case SafeItemKind.safeTmp:
                        this.OpenThirdDialog();
                        return;
                    case SafeItemKind.safeIp:
                        this.OpenFourthDialog();
                        return;
                    default:
                        return;
                }
            }
            default:
                return;
        }
    }

    private void ShowSysServiceSettings()
    {
        SysServiceDialog sysServiceDialog = new SysServiceDialog();
        if (sysServiceDialog.Execute(this) == DialogResult.OK)
        {
            this.SelectDepartmentNode("");
        }
    }

    private void ShowSmtpSettings()
    {
        SmtpDialog smtpDialog = new SmtpDialog();
        if (smtpDialog.Execute(this) == DialogResult.OK)
        {
            this.SelectDepartmentNode("");
        }
    }

    private void ShowPromptSettings()
    {
        PromptDialog promptDialog = new PromptDialog();
        if (promptDialog.Execute(this) == DialogResult.OK)
        {
            this.SelectDepartmentNode("");
        }
    }

    private void ShowShareDocSettings()
    {
        ShareDocDialog shareDocDialog = new ShareDocDialog();
        if (shareDocDialog.Execute() == DialogResult.OK)
        {
            this.SelectDepartmentNode("");
        }
    }

    private void ShowAiSettings()
    {
        AiDialog aiDialog = new AiDialog();
        // The dialog receives QueueStatusReset as a callback it can invoke while open. On OK, the
        // AI settings are reloaded before the view is refreshed.
        if (aiDialog.Execute(new System.Action(this.QueueStatusReset)) == DialogResult.OK)
        {
            this.ReloadAiSettings();
            this.SelectDepartmentNode("");
        }
    }

    private void OnGridDoubleClick(object sender, EventArgs e)
    {
        this.EditSelectedRow();
    }

    private void EditSelectedRow()
    {
        // The dialog gets the text in column 3 and the text in column viewState.Sequence of the
        // current row, not the id column.
        string ori_com_mod = this.GetGridTextByIndex(this.grid, this.GetCurrentRowIndex(this.grid), 3);
        string ori_com_num = this.GetGridTextByIndex(this.grid, this.GetCurrentRowIndex(this.grid), this.viewState.Sequence);
        EditRowDialog editRowDialog = new EditRowDialog();
        if (editRowDialog.Execute(this, ori_com_mod, ori_com_num) == DialogResult.OK)
        {
            this.SelectDepartmentNode("");
        }
    }

    private void ShowOpIntervalSettings()
    {
        OpIntervalDialog opIntervalDialog = new OpIntervalDialog();
        if (opIntervalDialog.Execute() == DialogResult.OK)
        {
            this.SelectDepartmentNode("");
        }
    }

    private void ShowSysOptionSettings()
    {
        SysOptionDialog sysOptionDialog = new SysOptionDialog();
        if (sysOptionDialog.Execute(this) == DialogResult.OK)
        {
            this.SelectDepartmentNode("");
        }
    }

    private void ShowApplicationRecord()
    {
        ApplicationDialog applicationDialog = new ApplicationDialog();
        // The cell is checked with IsNumeric before parsing, so a non-numeric id just returns
        // instead of making int.Parse throw.
        if (!AppContext.IsNumeric(this.GetGridTextByIndex(this.grid, this.GetCurrentRowIndex(this.grid), this.viewState.Level)))
        {
            return;
        }
        int param_ID = int.Parse(this.GetGridTextByIndex(this.grid, this.GetCurrentRowIndex(this.grid), this.viewState.Level));
        if (applicationDialog.Execute(this, param_ID) == DialogResult.OK)
        {
            this.ShowMessage(ResourceText.GetText(52802, "保存成功！"));
        }
    }

    private void DeleteBackupRecord()
    {
        BackupForm backupForm = new BackupForm();
        // The rule id comes from column viewState.Level and the display name from column 3. The
        // name fills both placeholders of the confirmation text.
        int ruleId = int.Parse(this.GetGridTextByIndex(this.grid, this.GetCurrentRowIndex(this.grid), this.viewState.Level));
        string text = this.GetGridTextByIndex(this.grid, this.GetCurrentRowIndex(this.grid), 3);
        if (this.ShowMessageWithIcon(ResourceText.Format(44487, new string[]
        {
            text,
            text
        }), "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
        {
            // Answering No ends the method. Only Yes opens the backup form.
            return;
        }
        // On OK, a message with operation 5 is sent with empty fields, and a deletion-success
        // message is shown.
        if (backupForm.ShowForTarget(this, ruleId, text) == DialogResult.OK)
        {
            this.messageSender.Send((CESEnum_IMesop)5, "", "", "", "", "", "");
            this.ShowMessage(ResourceText.GetText(52908, "删除成功！"));
        }
    }

    private void ShowLogFilterForNode(NodeKind nodeKind, int pageIndex = 1, int pageSize = 50)
    {
        CESType_FilterSysLog cESType_FilterSysLog = this.CreateSysLogFilter();
        // Unlike ShowSysLogFilter, this switch takes the kind as a parameter and never opens a
        // dialog. The filter goes straight to the grid load.
        NodeKind kind = nodeKind;
        switch (kind)
        {
            case NodeKind.nodlog_today:
                cESType_FilterSysLog.StartDate = DateTime.Now.Date;
                cESType_FilterSysLog.EndDate = DateTime.Now.Date;
                break;
            case NodeKind.nodlog_week:
                cESType_FilterSysLog.StartDate = DateTime.Now.AddDays(-7.0).Date;
                cESType_FilterSysLog.EndDate = DateTime.Now.Date;
                break;
            case NodeKind.nodlog_month:
                cESType_FilterSysLog.StartDate = DateTime.Now.AddMonths(-1).Date;
                cESType_FilterSysLog.EndDate = DateTime.Now.Date;
                break;
            // The result kind copies the stored filter's start and end dates, truncated to whole
            // days, along with its description. Any kind not listed keeps the defaults from
            // CreateSysLogFilter.
            case NodeKind.nodlog_result:
                cESType_FilterSysLog.StartDate = this.sysLogFilter.StartDate.Date;
                cESType_FilterSysLog.EndDate = this.sysLogFilter.EndDate.Date;
                this.SetFilterDescription(cESType_FilterSysLog, this.GetFilterDescription(this.sysLogFilter));
                break;
        }
        // pageIndex and pageSize default to 1 and 50 and are passed unchanged to the grid load.
        this.LoadSysLogGrid(cESType_FilterSysLog, pageIndex, pageSize);
    }
}
