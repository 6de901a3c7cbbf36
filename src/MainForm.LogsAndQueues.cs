/*
 * Lists system logs, automatic task records, IM message queues, active sessions, SMS and mail
 * records in the shared dataGrid, and exports or clears them. Each operation follows the same
 * path: create a repository object, connect it with AppState.ConnectionState, make one call, then
 * read its error number and description. On failure it shows an error dialog and stops. The
 * selected tree node in state.Kind decides which filter, state or export routine applies. Paged
 * views take the page index from pageView and report totals through SetPageState. Long export and
 * clear calls sit between WorkerThreadHost.ShowProgress and CloseProgress, and successful clears
 * call RefreshSelection("") to reload the view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Ocx11;

using CLDBCommon;

/// <summary>
/// 系统日志，短信，邮件等统一显示
/// </summary>
internal partial class MainForm : BaseForm {
    /// <summary>
    /// 添加居中对齐的列
    /// </summary>
    /// <param name="headerText">列标题</param>
    /// <param name="width">列宽</param>
    private void AddTextColumn(string headerText, int width) {
        // Appends one centred, auto-sortable text column with default edit style and data type.
        // Columns are added in call order, so the position of each call sets the column index that
        // later row and cell writes rely on.
        AddGridColumn(this.dataGrid, headerText, width, default(MyGrid.CESEnum_GridColEditStyle), default(MyGrid.CESEnum_GridColDataType), DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
    }

    #region 系统日志

    /// <summary>
    /// 显示系统日志
    /// </summary>
    /// <param name="filter">系统日志过滤器</param>
    /// <param name="page">当前页码</param>
    /// <param name="pageSize">每页显示数</param>
    private void LoadSysLogGrid(CESType_FilterSysLog filter, int page, int pageSize) {
        // Turns off multi-select on the page view before the grid is refilled. The page index sent
        // to the repository comes from GetCurrentPageIndex(this.pageView), not from the page
        // argument.
        SetPageMultiSelect(this.pageView, false);

        //取数据
        int totalCount = 0;
        // Holds the field name passed to SetGridDataSource as the bold field. Which value it takes
        // depends on the first column of the returned recordset.
        String boldField = "";
        ESSysLogRepo oReSob = CreateSysLogRepo();
        ConnectSysLogRepo(oReSob, AppState.ConnectionState, "", "");
        // totalCount is filled by reference and later sent to SetPageState, so the pager reflects
        // the full result, not just this page of pageSize rows.
        IESRecordset rsdSysLog = GetSysLogs(oReSob, filter, ref totalCount, pageSize, GetCurrentPageIndex(this.pageView), Module.fy<string>(1273412978u));
        // A null recordset is the failure signal here. The error number and text are then read
        // from the repository object, and the grid keeps its previous contents.
        if (rsdSysLog == null) {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oReSob), GetErrDescription(oReSob), GetControlText(this));
            return;
        }

        // Compares the first field's name to pick one of two bold-field values. This lets one grid
        // setup serve both recordset layouts the repository can return.
        if (IsStringEqual(GetFieldName(rsdSysLog, 0), Module.fz<string>(728520935u))) {
            boldField = Module.fz<string>(1074815055u);
        } else {
            boldField = Module.fv<string>(1239125396u);
        }
        // Copies the recordset into a DataTable for binding. The link dictionary carries one entry
        // whose value is the XML built by BuildSysLogFilterXml, and it is handed to the grid
        // together with the table.
        System.Data.DataTable dtblDetail = DataTableBuilder.BuildDataTable(rsdSysLog, "", null);
        System.Collections.Generic.Dictionary<string, string> dicLink = new System.Collections.Generic.Dictionary<string, string>();
        dicLink.Add(Module.fx<string>(2266588581u), BuildSysLogFilterXml());
        System.Data.DataView dvDataView = null;
        // Binds the table to dataGrid with no initial sort and the chosen bold field. This must
        // run before the header texts below are set, because those calls look up columns that the
        // binding creates.
        SetGridDataSource(this.dataGrid, dtblDetail, boldField, "", SortOrder.None, dicLink, true, ref dvDataView, "", Color.Empty);

        // Replaces three column headers with translated text from keys 52821 to 52823. The headers
        // are set after binding so the localized captions overwrite whatever the data source
        // supplied.
        SetGridHeaderText(this.dataGrid, Module.fw<string>(2163681433u), LocalizationHelper.TranslateKey(52821, ""));

        SetGridHeaderText(this.dataGrid, Module.fz<string>(983053049u), LocalizationHelper.TranslateKey(52822, ""));
        SetGridHeaderText(this.dataGrid, Module.fy<string>(867830840u), LocalizationHelper.TranslateKey(52823, ""));
        // Updates paging controls from page size, total row count and the current page index, in
        // that order.
        SetPageState(pageSize, totalCount, GetCurrentPageIndex(this.pageView));
    }
    /// <summary>
    /// 生成系统日志表格使用的XML描述
    /// </summary>
    /// <returns>返回XML字符串</returns>
    public String BuildSysLogFilterXml() {
        // Builds an XML description for the system log grid: a root element plus four child
        // elements, each with fixed attributes, returned as one outer-XML string. The root must be
        // appended first, because every later element is attached through GetDocumentElement.
        System.Xml.XmlDocument xmlDoc = CreateXmlDocument();
        //根节点
        AppendXmlChild(xmlDoc, CreateXmlElement(xmlDoc, Module.fw<string>(3683159713u)));
        // The first child element carries seven attributes. The last of these is given an empty
        // value.
        XmlElement xmlTable = CreateXmlElement(xmlDoc, Module.fx<string>(1881842362u));
        SetXmlAttribute(xmlTable, Module.fw<string>(1525328245u), Module.fw<string>(3006604180u));
        SetXmlAttribute(xmlTable, Module.fz<string>(1072624741u), Module.fw<string>(696280063u));
        SetXmlAttribute(xmlTable, Module.fv<string>(1361022632u), Module.fx<string>(2954735231u));
        SetXmlAttribute(xmlTable, Module.fv<string>(1371757455u), Module.fx<string>(298525530u));
        SetXmlAttribute(xmlTable, Module.fz<string>(4137099752u), Module.fw<string>(1742948650u));
        SetXmlAttribute(xmlTable, Module.fv<string>(4206442791u), Module.fw<string>(3815505868u));
        SetXmlAttribute(xmlTable, Module.fy<string>(642507430u), "");
        AppendXmlChild(GetDocumentElement(xmlDoc), xmlTable);

        // The xmlTable variable is reused for each new element; each element is attached to the
        // root before the variable is reassigned.
        xmlTable = CreateXmlElement(xmlDoc, Module.fz<string>(2557649140u));
        SetXmlAttribute(xmlTable, Module.fx<string>(2814449588u), Module.fx<string>(298525530u));
        AppendXmlChild(GetDocumentElement(xmlDoc), xmlTable);

        xmlTable = CreateXmlElement(xmlDoc, Module.fz<string>(454951338u));
        SetXmlAttribute(xmlTable, Module.fy<string>(299409644u), Module.fx<string>(298525530u));
        SetXmlAttribute(xmlTable, Module.fw<string>(1175044954u), Module.fx<string>(2429703369u));
        AppendXmlChild(GetDocumentElement(xmlDoc), xmlTable);

        xmlTable = CreateXmlElement(xmlDoc, Module.fz<string>(2647220832u));
        SetXmlAttribute(xmlTable, Module.fw<string>(3586059383u), Module.fw<string>(3629583464u));
        AppendXmlChild(GetDocumentElement(xmlDoc), xmlTable);
        // Serializes the whole document, so the caller receives the root and all four children as
        // a single string.
        return GetOuterXml(xmlDoc);
    }

    /// <summary>
    /// 导出数据
    /// </summary>
    private void ExportSysLog() {
        // Exports the system log to a user-chosen file. Cancelling the dialog or getting an empty
        // path returns before any repository is created, so nothing is written.
        string filePath = "";
        SaveFileDialog dlg = CreateSaveFileDialog();
        // The file-type filter comes from an encoded resource value and decides which extensions
        // the save dialog offers.
        SetFileFilter(dlg, Module.fy<string>(4121197779u));
        if (ShowDialogBox(dlg) == DialogResult.Cancel) {
            return;
        }
        filePath = GetFileName(dlg);
        if (IsNullOrEmptyText(filePath)) {
            return;
        }

        // The repository is connected only after a valid path exists, which avoids opening a
        // connection for a cancelled export.
        ESSysLogRepo oSysLogRepo = CreateSysLogRepo();
        ConnectSysLogRepo(oSysLogRepo, AppState.ConnectionState, "", "");

        // Shows the progress display before the save. On failure it is closed before the modal
        // error dialog opens, and the CloseProgress after the if runs on both paths.
        WorkerThreadHost.ShowProgress(Module.fx<string>(860918748u), true);
        if (!SaveSysLog(oSysLogRepo, filePath)) {
            WorkerThreadHost.CloseProgress();
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oSysLogRepo), GetErrDescription(oSysLogRepo), GetControlText(this));
        }
        WorkerThreadHost.CloseProgress();
    }

    /// <summary>
    /// 清除系统日志
    /// </summary>
    private void ClearSysLog() {
        // Clears the system log after a Yes/No confirmation. The repository is connected before
        // the question is asked, and only a No answer returns.
        ESSysLogRepo oSysLogRepo = CreateSysLogRepo();
        ConnectSysLogRepo(oSysLogRepo, AppState.ConnectionState, "", "");

        if (ShowMessageWithButtons(LocalizationHelper.TranslateKey(52852, ""), "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) {
            return;
        }

        WorkerThreadHost.ShowProgress(Module.fx<string>(860918748u), true);
        // This three-argument call resolves to a different ClearSysLog overload, not to this
        // parameterless method. A false return triggers the error dialog and skips the refresh.
        if (!ClearSysLog(oSysLogRepo, false, "")) {
            WorkerThreadHost.CloseProgress();
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oSysLogRepo), GetErrDescription(oSysLogRepo), GetControlText(this));
            return;
        }

        WorkerThreadHost.CloseProgress();
        // Reloads the current selection after a successful clear so the grid no longer shows the
        // removed entries.
        RefreshSelection("");
    }

    /// <summary>
    /// 导出自动任务数据
    /// </summary>
    private void ExportAutoTasks() {
        // Exports automatic task records. The dialog handling matches ExportSysLog, and the file
        // filter uses the same resource value as ExportImQueue.
        string filePath = "";
        SaveFileDialog dlg = CreateSaveFileDialog();
        SetFileFilter(dlg, Module.fv<string>(3669701641u));
        if (ShowDialogBox(dlg) == DialogResult.Cancel) {
            return;
        }
        filePath = GetFileName(dlg);
        if (IsNullOrEmptyText(filePath)) {
            return;
        }

        ESAutoTaskRepo oAutoTask = CreateAutoTaskRepo();
        // Automatic task repositories connect through ConnectBoSet instead of a
        // repository-specific connect call.
        ConnectBoSet(oAutoTask, AppState.ConnectionState, "", "");

        WorkerThreadHost.ShowProgress(Module.fx<string>(860918748u), true);
        // SaveTaskLog returns false on failure. The error details are then read from the task
        // repository.
        if (!SaveTaskLog(oAutoTask, filePath)) {
            WorkerThreadHost.CloseProgress();
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oAutoTask), GetErrDescription(oAutoTask), GetControlText(this));
        }
        WorkerThreadHost.CloseProgress();
    }

    /// <summary>
    /// 清除自动任务
    /// </summary>
    private void ClearAutoTasks() {
        // Clears automatic task records. Two prompts come first: a confirmation, where No aborts,
        // and then an offer to export.
        ESAutoTaskRepo oAutoTask = CreateAutoTaskRepo();
        ConnectBoSet(oAutoTask, AppState.ConnectionState, "", "");

        if (ShowMessageWithButtons(LocalizationHelper.TranslateKey(52852, ""), "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) {
            return;
        }
        // When the user chooses Yes, ExportAutoTasks runs before the clear and opens its own save
        // dialog. It returns nothing, so cancelling that dialog or a failed export does not stop
        // the clear that follows.
        if (ShowMessageWithButtons(LocalizationHelper.TranslateKey(52886, Module.fv<string>(3637497172u)), "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
            //先导出
            ExportAutoTasks();
        }

        WorkerThreadHost.ShowProgress(Module.fx<string>(860918748u), true);
        // ClearTaskLog runs only after both prompts. Failure closes progress, shows the error and
        // skips the refresh.
        if (!ClearTaskLog(oAutoTask)) {
            WorkerThreadHost.CloseProgress();
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oAutoTask), GetErrDescription(oAutoTask), GetControlText(this));
            return;
        }

        WorkerThreadHost.CloseProgress();
        RefreshSelection("");
    }

    #endregion

    #region 消息记录

    /// <summary>
    /// 显示IM消息队列
    /// </summary>
    /// <param name="page">当前页码</param>
    /// <param name="pageSize">每页显示数</param>
    private void LoadImQueue(int page = 1, int pageSize = 50) {
        // Rebuilds the IM filter from the selected node on every load. The defaults are page 1 and
        // 50 rows per page.
        CESType_ImFilter filter = BuildImFilter();
        FillImQueueGrid(filter, page, pageSize);
    }

    /// <summary>
    /// 取得过滤器
    /// </summary>
    /// <returns></returns>
    private CESType_ImFilter BuildImFilter() {
        // today is midnight of the current local date, so every range below ends at the start of
        // today. Each node kind sets the start date, end date, send state and target channel.
        // Plain Wait/Succ/Fail nodes start at DateTime.MinValue, which means no lower bound.
        // Today, Week and Month nodes start at today, today minus 7 days, or today minus one
        // month. AddMonths clamps to the last valid day, so the 31st becomes the 30th when the
        // previous month has 30 days.
        DateTime today = DateTime.Now.Date;
        // A node kind that matches no case keeps whatever values CreateImFilter produced.
        CESType_ImFilter filter = CreateImFilter();
        switch (state.Kind) {
            case NodeKind.nodImWait:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsWait;
                filter.Target = CESEnum_ImQTarget.qtAll;
                break;
            case NodeKind.nodImWaitNormal:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsWait;
                filter.Target = CESEnum_ImQTarget.qtNormal;
                break;
            case NodeKind.nodImWaitWx:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsWait;
                filter.Target = CESEnum_ImQTarget.qtWeixin;
                break;
            case NodeKind.nodImSucc:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsSucc;
                filter.Target = CESEnum_ImQTarget.qtAll;
                break;
            case NodeKind.nodImSuccNormal:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsSucc;
                filter.Target = CESEnum_ImQTarget.qtNormal;
                break;
            case NodeKind.nodImSuccNormalToday:
                filter.StartDate = today;
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsSucc;
                filter.Target = CESEnum_ImQTarget.qtNormal;
                break;
            case NodeKind.nodImSuccNormalWeek:
                filter.StartDate = today.AddDays(-7);
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsSucc;
                filter.Target = CESEnum_ImQTarget.qtNormal;
                break;
            case NodeKind.nodImSuccNormalMonth:
                filter.StartDate = today.AddMonths(-1);
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsSucc;
                filter.Target = CESEnum_ImQTarget.qtNormal;
                break;
            case NodeKind.nodImSuccWx:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsSucc;
                filter.Target = CESEnum_ImQTarget.qtWeixin;
                break;
            case NodeKind.nodImSuccWxToday:
                filter.StartDate = today;
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsSucc;
                filter.Target = CESEnum_ImQTarget.qtWeixin;
                break;
            case NodeKind.nodImSuccWxWeek:
                filter.StartDate = today.AddDays(-7);
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsSucc;
                filter.Target = CESEnum_ImQTarget.qtWeixin;
                break;
            case NodeKind.nodImSuccWxMonth:
                filter.StartDate = today.AddMonths(-1);
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsSucc;
                filter.Target = CESEnum_ImQTarget.qtWeixin;
                break;
            case NodeKind.nodImFail:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsFail;
                filter.Target = CESEnum_ImQTarget.qtAll;
                break;
            case NodeKind.nodImFailNormal:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsFail;
                filter.Target = CESEnum_ImQTarget.qtNormal;
                break;
            case NodeKind.nodImFailWx:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = today;
                filter.State = CESEnum_ImQSendState.qsFail;
                filter.Target = CESEnum_ImQTarget.qtWeixin;
                break;
            // Result nodes reuse the filter stored in this.imFilter instead of building one from
            // dates and states.
            case NodeKind.nodImResult:
                filter = this.imFilter;
                break;
        }
        //如果是标准版，只查询常规渠道
        if (AppState.ConnectionState.loginInfo.feature < 3) {
            filter.Target = CESEnum_ImQTarget.qtNormal;
        }
        return filter;
    }

    /// <summary>
    /// 显示IM消息
    /// </summary>
    /// <param name="filter">IM消息过滤器</param>
    /// <param name="page">当前页码</param>
    /// <param name="pageSize">每页显示数</param>
    private void FillImQueueGrid(CESType_ImFilter filter, int page, int pageSize) {
        //取数据
        int totalCount = 0;
        // Starts empty and is set to one of two values depending on the first field name. A
        // separator and a column number are then appended to it.
        String boldField = "";
        ImQuery oimq = CreateImQ();
        ConnectImQ(oimq, AppState.ConnectionState, "", "");
        // Loads one page of IM messages. totalCount is filled by reference for the pager, and the
        // page index again comes from pageView. A null result means failure.
        IESRecordset rsdIm = GetAllIm(oimq, filter, ref totalCount, 0, pageSize, GetCurrentPageIndex(this.pageView), "", 0, 0);
        if (rsdIm == null) {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oimq), GetErrDescription(oimq), GetControlText(this));
            return;
        }

        if (IsStringEqual(GetFieldName(rsdIm, 0), Module.fx<string>(1555612786u))) {
            boldField = Module.fx<string>(298525530u);
        } else {
            boldField = Module.fv<string>(1239125396u);
        }
        // Appends a separator and a 1-based column number to the bold field. GetFieldIndex is
        // 0-based, so a named field at index 4 adds 5.
        boldField = ConcatThree(boldField, Module.fz<string>(3762727017u), GetFieldIndex(rsdIm, Module.fw<string>(2846150006u)) + 1);
        System.Data.DataTable dtblDetail = DataTableBuilder.BuildDataTable(rsdIm, "", null);
        System.Data.DataView dvDataView = null;
        // Unlike the system log grid, no link dictionary is passed here, so these rows carry no
        // XML link description.
        SetGridDataSource(this.dataGrid, dtblDetail, boldField, "", SortOrder.None, null, true, ref dvDataView, "", Color.Empty);
        SetPageState(pageSize, totalCount, GetCurrentPageIndex(this.pageView));
    }

    /// <summary>
    /// 导出数据
    /// </summary>
    private void ExportImQueue() {
        // Exports IM messages to a text file. The dialog checks match the other exports, and a
        // failure returns right after closing progress and showing the error.
        string filePath = "";
        SaveFileDialog dlg = CreateSaveFileDialog();
        SetFileFilter(dlg, Module.fv<string>(3669701641u));
        if (ShowDialogBox(dlg) == DialogResult.Cancel) {
            return;
        }
        filePath = GetFileName(dlg);
        if (IsNullOrEmptyText(filePath)) {
            return;
        }

        ImQuery oimq = CreateImQ();
        ConnectImQ(oimq, AppState.ConnectionState, "", "");

        WorkerThreadHost.ShowProgress(Module.fx<string>(860918748u), true);
        if (!SaveImToText(oimq, filePath, 0)) {
            WorkerThreadHost.CloseProgress();
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oimq), GetErrDescription(oimq), GetControlText(this));
            return;
        }
        WorkerThreadHost.CloseProgress();
    }

    /// <summary>
    /// 清除IM消息
    /// </summary>
    private void ClearImQueue() {
        // Clears IM messages matching the filter for the currently selected node. A Wait node
        // clears waiting messages, and standard-edition logins are limited to the normal channel.
        ImQuery oimq = CreateImQ();
        ConnectImQ(oimq, AppState.ConnectionState, "", "");

        // Translation key 52869 supplies the confirmation text. Only No aborts.
        if (ShowMessageWithButtons(LocalizationHelper.TranslateKey(52869, ""), "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) {
            return;
        }

        WorkerThreadHost.ShowProgress(Module.fx<string>(860918748u), true);
        // The filter is rebuilt here rather than passed in, so what gets deleted always follows
        // state.Kind at the moment of the click.
        if (!ClearIm(oimq, BuildImFilter(), 0)) {
            WorkerThreadHost.CloseProgress();
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oimq), GetErrDescription(oimq), GetControlText(this));
            return;
        }

        WorkerThreadHost.CloseProgress();
        RefreshSelection("");
    }

    #endregion

    #region 会话

    /// <summary>
    /// 显示会话
    /// </summary>
    private void LoadSessionGrid() {
        // Rebuilds all ten session columns on each load. Column order must match the order of
        // values in the row array written below. The first two columns are given width 0, and the
        // rest get translated captions.
        ClearGridColumns(this.dataGrid);
        AddTextColumn(Module.fw<string>(2696930608u), 0);
        AddTextColumn(Module.fx<string>(440137507u), 0);
        AddTextColumn(LocalizationHelper.TranslateKey(52784, ""), 100);
        AddTextColumn(LocalizationHelper.TranslateKey(52785, ""), 100);
        AddTextColumn(LocalizationHelper.TranslateKey(52788, ""), 150);
        AddTextColumn(LocalizationHelper.TranslateKey(52897, Module.fz<string>(313502319u)), 150);
        AddTextColumn(LocalizationHelper.TranslateKey(52856, ""), 150);
        AddTextColumn(LocalizationHelper.TranslateKey(52786, ""), 100);
        AddTextColumn(LocalizationHelper.TranslateKey(52787, ""), 200);
        // This caption uses a string key with a fallback text instead of a numeric translation
        // key.
        AddTextColumn(LocalizationHelper.TranslateKey(Module.fx<string>(627247804u), Module.fy<string>(3332565844u)), 100);
        // Enables check-box multi-select, so several sessions can be marked at once.
        SetChkMultiSelect(this.dataGrid, true);

        ESSessionRepo oSEsessionRepo = CreateSessionRepo();
        ConnectSessionRepo(oSEsessionRepo, AppState.ConnectionState);
        // Sessions are read in one call. Failure is detected by a non-zero error number rather
        // than a null result.
        ESSessions aryData = GetSessions(oSEsessionRepo, 0);
        if (GetErrNumber(oSEsessionRepo) != 0) {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oSEsessionRepo), GetErrDescription(oSEsessionRepo), GetControlText(this));
            return;
        }

        // Row count is set before the empty check, so an empty result still sets the grid to zero
        // rows.
        SetRowCount(this.dataGrid, aryData.Count);

        if (aryData.Count == 0) {
            return;
        }

        for (int i = 0; i < aryData.Count; i++) {
            // Writes one row per session. The ten values follow the ten columns: Id, Db, AppName,
            // UserName, BeginTime, LastActTime, LoginTypeDesc, Computer, Ip, ServerName.
            SetGridRow(this.dataGrid, i, new object[] { aryData[i].Id, aryData[i].Db, aryData[i].AppName, aryData[i].UserName, aryData[i].BeginTime, aryData[i].LastActTime, aryData[i].LoginTypeDesc, aryData[i].Computer, aryData[i].Ip, aryData[i].ServerName });
        }
    }

    #endregion

    #region 短信与邮件

    /// <summary>
    /// 显示发送的数据
    /// </summary>
    /// <param name="state">短信消息状态（也就是队列的状态）</param>
    private void LoadSmsGrid(CESEnum_SmState state) {
        // Builds the sent-SMS grid for one queue state. The column set depends on that state: a
        // send-time column is added for every state except qsWait, and an error column only for
        // qsFault.
        SetChkMultiSelect(this.dataGrid, true);
        ClearGridColumns(this.dataGrid);
        AddTextColumn("", 0);
        AddTextColumn(LocalizationHelper.TranslateKey(Module.fz<string>(2326628429u)), 200);
        AddTextColumn(LocalizationHelper.TranslateKey(Module.fy<string>(3512824572u)), 200);
        AddTextColumn(LocalizationHelper.TranslateKey(Module.fy<string>(3445227549u)), 200);
        AddTextColumn(LocalizationHelper.TranslateKey(Module.fw<string>(3208850681u)), 200);

        // The same state tests are repeated in the row loop, so column creation and cell writes
        // must stay in step if either condition changes.
        if (state != CESEnum_SmState.qsWait) {
            AddTextColumn(LocalizationHelper.TranslateKey(Module.fw<string>(1985410u), Module.fz<string>(1379034182u)), 200);
        }

        if (state == CESEnum_SmState.qsFault) {
            AddTextColumn(LocalizationHelper.TranslateKey(Module.fy<string>(1741479468u), Module.fw<string>(976663008u)), 200);
        }
        ESSmsQ oSmsq = CreateSmsQ();
        ConnectSmsQ(oSmsq, AppState.ConnectionState, "", "");
        // Fetches every SMS in the given state. Errors are detected through the error number,
        // since the call does not return a success flag.
        CESType_Sms aryData = ExportSmsToGrid(oSmsq, state, 0);
        if (GetErrNumber(oSmsq) != 0) {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oSmsq), GetErrDescription(oSmsq), GetControlText(this));
            return;
        }

        SetRowCount(this.dataGrid, aryData.Count);

        CESType_SmSend cSendSms;
        for (int i = 0; i < aryData.Count; i++) {
            // Each item is cast to CESType_SmSend, so this method expects only send-queue entries
            // for the states it is given.
            cSendSms = (CESType_SmSend)aryData[i];
            SetGridText(this.dataGrid, i, 1, cSendSms.SmId.ToString());
            // The creation time comes from a helper on the item rather than a direct property, and
            // it is stored as a value, not text.
            SetGridValue(this.dataGrid, i, 2, GetItemCreateTime(cSendSms));
            SetGridText(this.dataGrid, i, 3, cSendSms.UserName);
            SetGridText(this.dataGrid, i, 4, cSendSms.MobilePhone);
            SetGridText(this.dataGrid, i, 5, cSendSms.SmText);

            if (state != CESEnum_SmState.qsWait) {
                SetGridValue(this.dataGrid, i, 6, cSendSms.SendTime);
            }
            if (state == CESEnum_SmState.qsFault) {
                SetGridText(this.dataGrid, i, 7, cSendSms.ErrDesc);
            }
        }
    }
    /// <summary>
    /// 显示接收到的短信
    /// </summary>
    /// <param name="state"></param>
    private void LoadReceivedSmsGrid(CESEnum_SmState state) {
        // Builds the received-SMS grid. It enables both check-box multi-select and the grid's own
        // multi-select before loading.
        SetChkMultiSelect(this.dataGrid, true);
        ClearGridColumns(this.dataGrid);
        AddTextColumn(Module.fz<string>(804670867u), 0);
        AddTextColumn(LocalizationHelper.TranslateKey(Module.fy<string>(1673882445u)), 200);
        AddTextColumn(LocalizationHelper.TranslateKey(Module.fy<string>(1786544150u)), 200);
        AddTextColumn(LocalizationHelper.TranslateKey(Module.fv<string>(3530148942u)), 200);
        AddTextColumn(LocalizationHelper.TranslateKey(Module.fz<string>(148541897u)), 200);
        SetDataGridMultiSelect(this.dataGrid, true);

        ESSmsQ oSmsq = CreateSmsQ();
        ConnectSmsQ(oSmsq, AppState.ConnectionState, "", "");
        // Uses the same query as the sent grid; here the result items are treated as received
        // messages.
        CESType_Sms aryData = ExportSmsToGrid(oSmsq, state, 0);
        if (GetErrNumber(oSmsq) != 0) {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oSmsq), GetErrDescription(oSmsq), GetControlText(this));
            return;
        }

        SetRowCount(this.dataGrid, aryData.Count);

        CESType_SmRecv cSendSms;
        for (int i = 0; i < aryData.Count; i++) {
            // Each item is cast to CESType_SmRecv, giving receive time instead of creation and
            // send times.
            cSendSms = (CESType_SmRecv)aryData[i];
            SetGridText(this.dataGrid, i, 1, cSendSms.SmId.ToString());
            SetGridValue(this.dataGrid, i, 2, cSendSms.RecvTime);
            SetGridText(this.dataGrid, i, 3, cSendSms.MobilePhone);
            SetGridText(this.dataGrid, i, 4, cSendSms.SmText);
            // The last column gets the same translated text on every row, not a value from the
            // message.
            SetGridText(this.dataGrid, i, 5, LocalizationHelper.TranslateKey(Module.fw<string>(161573707u)));
        }
    }
    /// <summary>
    /// 导出数据
    /// </summary>
    private void ExportData() {
        // Generic export for the SMS and mail nodes. After the dialog checks, DoExport picks the
        // routine from the selected node. No progress display is shown for these exports.
        SaveFileDialog dlg = CreateSaveFileDialog();
        SetFileFilter(dlg, Module.fw<string>(205097788u));
        if (ShowDialogBox(dlg) == DialogResult.Cancel) {
            return;
        }
        string filePath = GetFileName(dlg);
        if (IsNullOrEmptyText(filePath)) {
            return;
        }
        this.DoExport(filePath);
    }
    /// <summary>
    /// 执行导出
    /// </summary>
    /// <param name="filePath">文件路径</param>
    private void DoExport(String filePath) {
        // Maps the node kind to an export routine. The four SMS nodes go to ExportSmRecordData
        // with a fixed state, and every mail node goes to ExportMails, which branches on the kind
        // again. Other kinds do nothing.
        switch (state.Kind) {
            case NodeKind.nodsms: this.ExportAllSmData(filePath); break;
            case NodeKind.nodSms_wait: this.ExportSmRecordData(filePath, CESEnum_SmState.qsWait); break;
            case NodeKind.nodSms_succ: this.ExportSmRecordData(filePath, CESEnum_SmState.qsSuccec); break;
            case NodeKind.nodSms_fail: this.ExportSmRecordData(filePath, CESEnum_SmState.qsFault); break;
            // Received messages are exported by passing the qsError state.
            case NodeKind.nodSmRecv: this.ExportSmRecordData(filePath, CESEnum_SmState.qsError); break;
            case NodeKind.nodmail:       //邮件
            case NodeKind.nodmail_wait:
            case NodeKind.nodmail_succ:
            case NodeKind.nodmail_today:
            case NodeKind.nodmail_week:
            case NodeKind.nodmail_month:
            case NodeKind.nodmail_result:
            case NodeKind.nodmail_fail: this.ExportMails(filePath); break;
            default: break;
        }
    }
    /// <summary>
    /// 导出全部短信数据
    /// </summary>
    /// <param name="filePath">导出地址</param>
    private void ExportAllSmData(String filePath) {
        ESSmsQ oSmsq = CreateSmsQ();
        ConnectSmsQ(oSmsq, AppState.ConnectionState, "", "");

        // WriteAllSms writes every SMS straight to the file. The error number is checked
        // afterwards, and a non-zero value opens the error dialog.
        WriteAllSms(oSmsq, filePath, 0);
        if (GetErrNumber(oSmsq) != 0) {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oSmsq), GetErrDescription(oSmsq), GetControlText(this));
        }
    }
    /// <summary>
    /// 导出指定状态的短信数据
    /// </summary>
    /// <param name="filePath">导出地址</param>
    /// <param name="state">短信状态</param>
    private void ExportSmRecordData(String filePath, CESEnum_SmState state) {
        ESSmsQ oSmsq = CreateSmsQ();
        ConnectSmsQ(oSmsq, AppState.ConnectionState, "", "");

        // Writes only messages in the given state, checking the error number the same way as the
        // full export.
        WriteSms(oSmsq, filePath, state, 0);
        if (GetErrNumber(oSmsq) != 0) {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oSmsq), GetErrDescription(oSmsq), GetControlText(this));
        }
    }
    /// <summary>
    /// 导出邮件数据
    /// </summary>
    /// <param name="filePath">导出地址</param>
    private void ExportMails(String filePath) {
        // Turns the mail node into a mail state. nodmail exports sent mail, nodmail_fail exports
        // errors, the success/today/week/month/result nodes export successes, and nodmail_wait
        // exports waiting mail. Any exception from the query or from writing the file ends in an
        // error dialog with number -1.
        try {
            if (state.Kind == NodeKind.nodmail) {
                CLDBCommon.IESRecordset esrd = QueryMails(CESEnum_mailState.email_send);
                this.DoExportData(filePath, esrd);

            } else if (state.Kind == NodeKind.nodmail_fail) {
                CLDBCommon.IESRecordset esrd = QueryMails(CESEnum_mailState.email_error);
                this.DoExportData(filePath, esrd);

            } else if (state.Kind == NodeKind.nodmail_succ
                || state.Kind == NodeKind.nodmail_today
                || state.Kind == NodeKind.nodmail_week
                || state.Kind == NodeKind.nodmail_month
                || state.Kind == NodeKind.nodmail_result) {

                CLDBCommon.IESRecordset esrd = QueryMails(CESEnum_mailState.email_succu);
                this.DoExportData(filePath, esrd);

            } else if (state.Kind == NodeKind.nodmail_wait) {
                CLDBCommon.IESRecordset esrd = QueryMails(CESEnum_mailState.email_wait);
                this.DoExportData(filePath, esrd);
            }
        } catch (System.Exception err) {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(err), "");
        }
    }

    /// <summary>
    /// 导出数据
    /// </summary>
    /// <param name="filePath">文件路径</param>
    /// <param name="rsd">数据</param>
    private void DoExportData(String filePath, CLDBCommon.IESRecordset rsd) {
        // Writes the recordset as a delimited text file. The header line holds each field name
        // followed by a separator, and then one line per record. The writer is disposed in the
        // finally block even if writing throws, and the exception still reaches the caller.
        System.IO.StreamWriter sw = CreateStreamWriter(filePath);
        try {
            String strLine = "";
            //写表头
            for (int i = 0; i < GetFieldCount(rsd); i++) {
                // With three fields the header reads name1, separator, name2, separator, name3,
                // separator, ending with a trailing separator.
                strLine = ConcatThreeStrings(strLine, GetFieldName(rsd, i), Module.fv<string>(2445585787u));
            }
            WriteLine(sw, strLine);

            //写数据
            for (int i = 0; i < GetRecordCount(rsd); i++) {
                strLine = "";
                for (int j = 0; j < GetFieldCount(rsd); j++) {
                    // Builds the data line field by field, using a separator value separate from
                    // the header's.
                    strLine = ConcatThree(strLine, GetRecordsetFields(rsd, j, Type.Missing), Module.fz<string>(968870087u));
                }
                if (!IsNullOrEmptyText(strLine)) {
                    WriteLine(sw, strLine);
                }
                MoveNextRecord(rsd);
            }
        }
        finally {
            if (sw != null) {
                //关闭文件
                DisposeObject(sw);
            }
        }
        // The completion message is reached only when writing finished without an exception.
        MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fz<string>(506828665u)), false, "");
    }


    /// <summary>
    /// 取得邮件数据
    /// </summary>
    /// <param name="mailState">邮件状态</param>
    /// <returns>返回邮件数据</returns>
    private CLDBCommon.IESRecordset QueryMails(CESEnum_mailState mailState) {
        // Builds a mail filter from the selected node and queries mail in the given state. The
        // today node covers yesterday midnight to today midnight, week covers 7 days, month covers
        // one month, and result reuses the saved mailFilter. Other nodes keep the defaults from
        // CreateMailFilter.
        try {
            ESMailQ sob = CreateMailQ();
            ConnectMailQ(sob, AppState.ConnectionState, "", "");

            CESType_mailFilter filter = CreateMailFilter();
            if (state.Kind == NodeKind.nodmail_today) {
                filter.startDate = DateTime.Today.AddDays(-1);
                filter.endDate = DateTime.Today;
            } else if (state.Kind == NodeKind.nodmail_week) {
                filter.startDate = DateTime.Today.AddDays(-7);
                filter.endDate = DateTime.Today;
            } else if (state.Kind == NodeKind.nodmail_month) {
                filter.startDate = DateTime.Today.AddMonths(-1);
                filter.endDate = DateTime.Today;
            } else if (state.Kind == NodeKind.nodmail_result) {
                filter = mailFilter;
            }

            IESRecordset rsd = null;
            int pageCount = 0;
            // The send state uses a count-based query that ignores the filter. All other states go
            // through the filtered record query.
            if (mailState == CESEnum_mailState.email_send) {
                rsd = GetAllMailByCount(sob, 0);
            } else {    //其它状态的邮件要考虑时间，状态，接收人，发送人等条件，所以目前采用下面的查询方式
                // pageCount is filled by reference but not returned to the caller.
                rsd = GetAllMailRecords(sob, filter, ref pageCount, mailState, 0, 0, 0, "", 0);
            }
            return rsd;

        } catch (System.Exception err) {
            throw err;
        }
    }
    /// <summary>
    /// 清除数据
    /// </summary>
    private void DeleteSmsByFilter() {
        // Deletes SMS records after an exclamation prompt whose default button is No, so pressing
        // Enter cancels.
        if (ShowMessageWithDefault(LocalizationHelper.TranslateKey(52832, ""), LocalizationHelper.TranslateKey(52613, ""), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) {
            return;
        }

        // The filter is filled by SetSmsStateFilter from the current view before the delete, so
        // only records matching the selected node are removed.
        cCESType_FilterSmQ filter = CreateSmsFilter();
        ESSmsQ oSmsq = CreateSmsQ();
        ConnectSmsQ(oSmsq, AppState.ConnectionState, "", "");
        this.SetSmsStateFilter(filter);

        WorkerThreadHost.ShowProgress(Module.fx<string>(860918748u), true);
        // This two-argument call resolves to a separate DeleteSmsByFilter overload. Success is
        // judged by the error number afterwards.
        DeleteSmsByFilter(oSmsq, filter);
        if (GetErrNumber(oSmsq) != 0) {
            WorkerThreadHost.CloseProgress();
            MessageHelper.OpenErrorDialog(this, GetErrNumber(oSmsq), GetErrDescription(oSmsq), GetControlText(this));
            return;
        }
        WorkerThreadHost.CloseProgress();
        // Refreshes the selection so the grid drops the deleted messages; this runs only when no
        // error was reported.
        RefreshSelection("");

    }

    #endregion
}
