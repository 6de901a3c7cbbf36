/*
 * Loads, exports and clears several back-office data sets: system logs, automatic task logs, an IM
 * send queue, online sessions, SMS queues and mail queues. Most actions follow the same pattern. A
 * repository object is created and connected with AppContext.pgm, and one data method is called on
 * it. The code then checks for a null result or a nonzero error number on that same object, and
 * passes the number and description to ErrorReporter.pfs. Grid loaders fill the shared grid in one
 * of two ways: by binding a converted DataTable (system log, IM queue) or by defining columns and
 * writing rows cell by cell (sessions, SMS). The node kind stored in viewState decides which IM
 * filter and which SMS or mail export is used. Clear actions end by calling SelectDepartmentNode
 * with an empty string.
 */
using System;
using CLDBCommon;
using ESCore;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using NPOI.HPSF;
using NPOI.XSSF.UserModel;
using System.IO;
using System.Data;
using Newtonsoft.Json;

partial class AiConfigGridForm : BaseForm
{
    /// <summary>
    /// Fetches one page of system log rows that match paramSearch and binds them to grid. The page
    /// index always comes from GetCurrentPageIndex(detailPage), and pageSize together with the
    /// total row count feed the pager in ShowDetailPage.
    /// </summary>
    private void LoadSysLogGrid(CESType_FilterSysLog paramSearch, int curPage, int pageSize)
    {
        // Multi-select on the detail page is switched off before the new rows are loaded.
        SetPageMultiSelect(this.detailPage, false);
        int totalCount = 0;
        string logCaption = "";
        ESSysLogRepo log = CreateSysLogRepo();
        ConnectSysLogRepo(log, AppContext.pgm, "", "");
        // totalCount is filled by reference with the number of all matching rows, not just this
        // page. ShowDetailPage needs it to work out how many pages exist.
        CLDBCommon.IESRecordset data = GetAllSysLogs(log, paramSearch, ref totalCount, pageSize, GetCurrentPageIndex(detailPage), Module.fv<string>(1877632218u));
        // A null recordset means the query failed. The error number and text are read from the
        // same log repository object, and the grid keeps its previous contents.
        if (data == null)
        {
            ErrorReporter.pfs(this, GetErrNumber(log), GetErrDescription(log), GetControlText(this));
            return;
        }
        // The caption is chosen by comparing the name of the first field in the result with a
        // fixed string. The same comparison appears in LoadImRecords.
        if (AreStringsEqual(GetFieldName(data, 0), Module.fv<string>(4131130179u)))
        {
            logCaption = Module.ft<string>(4031984086u);
        }
        else
        {
            logCaption = Module.ft<string>(2394643376u);
        }

        // The recordset is converted to a DataTable, because that is what SetGridDataSource binds.
        DataTable ss = RecordsetConverter.pck(data, "", null);
        Dictionary<string, string> dictFieldEx = new Dictionary<string, string>();
        // The XML built by BuildFilterXml travels with the data source under a single key in this
        // dictionary. The IM loader passes null here instead.
        dictFieldEx.Add(Module.fx<string>(3047113173u), BuildFilterXml());

        DataView dataView = null;
        SetGridDataSource(grid, ss, logCaption, "", SortOrder.None, dictFieldEx, true, ref dataView, "", default(Color));
        // Header texts are replaced only after binding, when the named columns exist. Each text
        // comes from the resource table by number.
        SetGridHeaderText(grid, Module.ft<string>(2209276842u), ResourceText.pdq(52823, ""));
        SetGridHeaderText(grid, Module.fx<string>(1894777548u), ResourceText.pdq(52822, ""));
        SetGridHeaderText(grid, Module.fv<string>(2005173422u), ResourceText.pdq(52821, ""));
        // The pager is updated with the same page index that was used for the query, so the grid
        // and the page indicator stay in step.
        ShowDetailPage(pageSize, totalCount, GetCurrentPageIndex(detailPage));
    }
    /// <summary>
    /// Builds an XML document with a root element and four child elements, each carrying fixed
    /// attributes, and returns its outer XML text. Two of the children use the same looked-up value
    /// that LoadSysLogGrid can pick as its caption.
    /// </summary>
    public string BuildFilterXml()
    {
        System.Xml.XmlDocument xmlDoc = CreateXmlDocument();
        // The root must be appended first, because every later element is appended to
        // GetXmlDocumentElement(xmlDoc). Without a root, those appends would have no parent.
        AppendXmlNode(xmlDoc, CreateXmlElement(xmlDoc, Module.fw<string>(3042940921u)));
        {
            System.Xml.XmlElement xmlFormElem = CreateXmlElement(xmlDoc, Module.fw<string>(428514240u));
            SetXmlAttribute(xmlFormElem, Module.fx<string>(2446942329u), Module.fu<string>(2946172681u));
            SetXmlAttribute(xmlFormElem, Module.fv<string>(1196062345u), Module.fu<string>(1113064922u));
            SetXmlAttribute(xmlFormElem, Module.ft<string>(1127898454u), Module.fu<string>(942297782u));
            SetXmlAttribute(xmlFormElem, Module.fw<string>(784800708u), Module.fv<string>(3061386216u));
            SetXmlAttribute(xmlFormElem, Module.ft<string>(3627520108u), Module.fw<string>(3315693830u));
            SetXmlAttribute(xmlFormElem, Module.fw<string>(1296013340u), Module.fx<string>(1377534319u));
            // This attribute is written with an empty value rather than being left out.
            SetXmlAttribute(xmlFormElem, Module.fw<string>(2433656743u), "");
            AppendXmlNode(GetXmlDocumentElement(xmlDoc), xmlFormElem);
        }

        {
            System.Xml.XmlElement xmlTableElem = CreateXmlElement(xmlDoc, Module.fx<string>(2275464945u));
            SetXmlAttribute(xmlTableElem, Module.fx<string>(1237447576u), Module.ft<string>(4031984086u));
            AppendXmlNode(GetXmlDocumentElement(xmlDoc), xmlTableElem);
        }

        {
            System.Xml.XmlElement xmlGridElem = CreateXmlElement(xmlDoc, Module.fu<string>(1370796840u));
            // The element name and this attribute's name are produced from the same key.
            SetXmlAttribute(xmlGridElem, Module.fu<string>(1370796840u), Module.ft<string>(4031984086u));
            SetXmlAttribute(xmlGridElem, Module.fv<string>(466698283u), Module.fx<string>(2675578841u));
            AppendXmlNode(GetXmlDocumentElement(xmlDoc), xmlGridElem);
        }

        {
            System.Xml.XmlElement xmlOtherElem = CreateXmlElement(xmlDoc, Module.fv<string>(3322019102u));
            SetXmlAttribute(xmlOtherElem, Module.fx<string>(542384975u), Module.fw<string>(2829651236u));
            AppendXmlNode(GetXmlDocumentElement(xmlDoc), xmlOtherElem);
        }
        return GetXmlOuterText(xmlDoc);
    }
    /// <summary>
    /// Asks for a target file and writes the whole system log to it through SaveSysLog. A cancelled
    /// dialog or an empty file name ends the method without touching the repository.
    /// </summary>
    private void ExportSysLog()
    {
        string filePath = "";
        SaveFileDialog logFileSave = CreateSaveFileDialog();
        SetFileDialogFilter(logFileSave, Module.ft<string>(2343053669u));
        // Only a Cancel result stops here. Any other dialog result goes on to read the chosen file
        // name.
        if (ShowCommonDialog(logFileSave) == DialogResult.Cancel)
        {
            return;
        }
        filePath = GetSelectedFileName(logFileSave);
        // An empty or null file name is treated the same as a cancel.
        if (IsNullOrEmptyText(filePath))
        {
            return;
        }

        ESSysLogRepo log = CreateSysLogRepo();
        ConnectSysLogRepo(log, AppContext.pgm, "", "");
        // BusyCursor.pbn is called before the write. BusyCursor.pbp is called on both the failure
        // and success paths, and on failure it runs before the error report is shown.
        BusyCursor.pbn("", true);
        if (!SaveSysLog(log, filePath))
        {
            BusyCursor.pbp();
            ErrorReporter.pfs(this, GetErrNumber(log), GetErrDescription(log), GetControlText(this));
        }
        BusyCursor.pbp();
    }

    /// <summary>
    /// Deletes the system log after a Yes/No confirmation, then calls SelectDepartmentNode with an
    /// empty string. The repository is connected before the question is asked.
    /// </summary>
    private void ClearSysLog()
    {
        ESSysLogRepo log = CreateSysLogRepo();
        ConnectSysLogRepo(log, AppContext.pgm, "", "");
        // Only an explicit No cancels. The prompt text is resource 52852, which ClearAutoTasks
        // also uses.
        if (ShowMessageBox(ResourceText.pdq(52852, ""), ""
            , System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
        {
            return;
        }
        BusyCursor.pbn("", true);
        // Arguments false and "" are passed on unchanged. On failure the method reports the error
        // and returns without reselecting the node.
        if (!ClearSysLog(log, false, ""))
        {
            BusyCursor.pbp();
            ErrorReporter.pfs(this, GetErrNumber(log), GetErrDescription(log), GetControlText(this));
            return;
        }
        else
        {
            BusyCursor.pbp();
            SelectDepartmentNode("");
        }
    }
    /// <summary>
    /// Works the same way as ExportSysLog, but for the automatic task log. The repository is
    /// connected through ConnectBoSet and written with SaveTaskLog.
    /// </summary>
    private void ExportAutoTasks()
    {
        string filePath = "";
        SaveFileDialog logFileSave = CreateSaveFileDialog();
        SetFileDialogFilter(logFileSave, Module.fw<string>(809970746u));
        if (ShowCommonDialog(logFileSave) == DialogResult.Cancel)
        {
            return;
        }
        filePath = GetSelectedFileName(logFileSave);
        if (IsNullOrEmptyText(filePath))
        {
            return;
        }

        ESAutoTaskRepo autoTask = CreateAutoTaskRepo();
        ConnectBoSet(autoTask, AppContext.pgm, "", "");
        BusyCursor.pbn("", true);
        if (!SaveTaskLog(autoTask, filePath))
        {
            BusyCursor.pbp();
            ErrorReporter.pfs(this, GetErrNumber(autoTask), GetErrDescription(autoTask), GetControlText(this));
        }
        BusyCursor.pbp();
    }

    /// <summary>
    /// Clears the automatic task log in three steps. First the user confirms the clear. Then the
    /// user is offered an export. Finally the log is cleared. Answering No to the first question
    /// ends everything; answering No to the second only skips the export.
    /// </summary>
    private void ClearAutoTasks()
    {
        ESAutoTaskRepo autoTask = CreateAutoTaskRepo();
        ConnectBoSet(autoTask, AppContext.pgm, "", "");
        if (ShowMessageBox(ResourceText.pdq(52852, ""), ""
            , System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
        {
            return;
        }
        // A Yes here runs ExportAutoTasks, which shows its own save dialog. Cancelling that dialog
        // or failing the export does not stop the clear that follows.
        if (ShowMessageBox(ResourceText.pdq(52886, Module.fu<string>(3849459172u)), ""
            , System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            ExportAutoTasks();
        }
        BusyCursor.pbn("", true);
        // The clear always runs after the export step, so anything not exported by then is gone
        // once this succeeds.
        if (!ClearTaskLog(autoTask))
        {
            BusyCursor.pbp();
            ErrorReporter.pfs(this, GetErrNumber(autoTask), GetErrDescription(autoTask), GetControlText(this));
            return;
        }
        else
        {
            BusyCursor.pbp();
            SelectDepartmentNode("");
        }
    }
    /// <summary>
    /// Entry point for the IM queue view. With the defaults it loads page 1 with 50 rows, because
    /// skipRow is passed on as the page size.
    /// </summary>
    private void LoadImQueuePage(int curPage = 1, int skipRow = 50)
    {
        CESType_ImFilter filter = BuildImFilter();
        LoadImRecords(filter, curPage, skipRow);
    }
    /// <summary>
    /// Turns the selected tree node kind into a filter with a date range, a send state and a
    /// target. now is today's date at midnight. Open-ended nodes use DateTime.MinValue as the
    /// start. The today, week and month nodes start at now, now minus 7 days, and now minus one
    /// month.
    /// </summary>
    private CESType_ImFilter BuildImFilter()
    {
        DateTime now = DateTime.Now.Date;
        CESType_ImFilter filter = CreateImFilter();
        // Node kinds not listed here leave the filter exactly as CreateImFilter returned it, apart
        // from the feature override below.
        switch (this.viewState.NodeKind)
        {
            case NodeKind.nodImWait:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateWait;
                filter.Target = CESEnum_ImQTarget.targetAll;
                break;
            case NodeKind.nodImWaitNormal:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateWait;
                filter.Target = CESEnum_ImQTarget.targetNormal;
                break;
            case NodeKind.nodImWaitWx:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateWait;
                filter.Target = CESEnum_ImQTarget.targetWx;
                break;
            case NodeKind.nodImSucc:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateSucc;
                filter.Target = CESEnum_ImQTarget.targetAll;
                break;
            case NodeKind.nodImSuccNormal:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateSucc;
                filter.Target = CESEnum_ImQTarget.targetNormal;
                break;
            case NodeKind.nodImSuccNormalToday:
                filter.StartDate = now;
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateSucc;
                filter.Target = CESEnum_ImQTarget.targetNormal;
                break;
            case NodeKind.nodImSuccNormalWeek:
                // Worked example: if now is the 10th, the start becomes the 3rd, and both bounds
                // fall at midnight.
                filter.StartDate = now.AddDays(-7);
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateSucc;
                filter.Target = CESEnum_ImQTarget.targetNormal;
                break;
            case NodeKind.nodImSuccNormalMonth:
                // AddMonths clamps the day to the length of the target month. For example, the
                // 31st of a month that follows a 30-day month gives the 30th.
                filter.StartDate = now.AddMonths(-1);
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateSucc;
                filter.Target = CESEnum_ImQTarget.targetNormal;
                break;
            case NodeKind.nodImSuccWx:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateSucc;
                filter.Target = CESEnum_ImQTarget.targetWx;
                break;
            case NodeKind.nodImSuccWxToday:
                filter.StartDate = now;
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateSucc;
                filter.Target = CESEnum_ImQTarget.targetWx;
                break;
            case NodeKind.nodImSuccWxWeek:
                filter.StartDate = now.AddDays(-7);
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateSucc;
                filter.Target = CESEnum_ImQTarget.targetWx;
                break;
            case NodeKind.nodImSuccWxMonth:
                filter.StartDate = now.AddMonths(-1);
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateSucc;
                filter.Target = CESEnum_ImQTarget.targetWx;
                break;
            case NodeKind.nodImFail:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateFail;
                filter.Target = CESEnum_ImQTarget.targetAll;
                break;
            case NodeKind.nodImFailNormal:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateFail;
                filter.Target = CESEnum_ImQTarget.targetNormal;
                break;
            case NodeKind.nodImFailWx:
                filter.StartDate = DateTime.MinValue;
                filter.EndDate = now;
                filter.State = CESEnum_ImQSendState.stateFail;
                filter.Target = CESEnum_ImQTarget.targetWx;
                break;
            case NodeKind.nodImResult:
                // The result node does not build a filter. It uses the one saved in imFilter, so
                // its dates, state and target are whatever was stored there.
                filter = this.imFilter;
                break;
        }
        // When loginInfo.feature is below 3, the target is forced to normal after the switch has
        // run. For example, nodImWaitWx with feature 2 queries waiting normal items, and the same
        // applies to the saved result filter.
        if (AppContext.pgm.loginInfo.feature < 3)
        {
            filter.Target = CESEnum_ImQTarget.targetNormal;
        }
        return filter;
    }
    /// <summary>
    /// Fetches one page of IM queue records and binds them to grid. This follows LoadSysLogGrid,
    /// except that no filter XML is attached and the caption gets a numeric suffix.
    /// </summary>
    private void LoadImRecords(CESType_ImFilter paramSearch, int curPage, int pageSize)
    {
        int totalCount = 0;
        string logCaption = "";
        ImportRequest im = CreateImQueue();
        ConnectImQueue(im, AppContext.pgm, "", "");
        // The fixed arguments 0, "", 0, 0 are passed as they are. The page index again comes from
        // detailPage, and totalCount is filled by reference for the pager.
        CLDBCommon.IESRecordset data = GetAllIm(im, paramSearch, ref totalCount, 0
                                    , pageSize, GetCurrentPageIndex(detailPage), "", 0, 0);
        if (data == null)
        {
            ErrorReporter.pfs(this, GetErrNumber(im), GetErrDescription(im), GetControlText(this));
            return;
        }
        if (AreStringsEqual(GetFieldName(data, 0), Module.fv<string>(4131130179u)))
        {
            logCaption = Module.fw<string>(1571360909u);
        }
        else
        {
            logCaption = Module.fw<string>(1081412379u);
        }
        // The caption becomes caption + separator + (index of a named field + 1). For example, if
        // that field is at index 4, the suffix is 5.
        logCaption = ConcatThreeObjects(logCaption
                    , Module.fu<string>(2076836985u), (object)(GetFieldIndex(data, Module.fw<string>(1832396010u)) + 1));

        DataTable ss = RecordsetConverter.pck(data, "", null);
        DataView dt = null;
        SetGridDataSource(grid, ss, logCaption, "", SortOrder.None, null, true, ref dt, "", default(Color));

        ShowDetailPage(pageSize, totalCount, GetCurrentPageIndex(detailPage));
    }

    /// <summary>
    /// Writes the IM queue to a text file through SaveImToText, with the same dialog, guards and
    /// busy-cursor handling as the other export methods.
    /// </summary>
    private void ExportImQueue()
    {
        string filePath = "";
        SaveFileDialog logFileSave = CreateSaveFileDialog();
        SetFileDialogFilter(logFileSave, Module.fx<string>(1580402344u));
        if (ShowCommonDialog(logFileSave) == DialogResult.Cancel)
        {
            return;
        }
        filePath = GetSelectedFileName(logFileSave);
        if (IsNullOrEmptyText(filePath))
        {
            return;
        }

        ImportRequest im = CreateImQueue();
        ConnectImQueue(im, AppContext.pgm, "", "");
        BusyCursor.pbn("", true);
        if (!SaveImToText(im, filePath, 0))
        {
            BusyCursor.pbp();
            ErrorReporter.pfs(this, GetErrNumber(im), GetErrDescription(im), GetControlText(this));
            return;
        }
        BusyCursor.pbp();
    }

    /// <summary>
    /// Deletes the IM records that match the current node's filter, after confirmation with
    /// resource 52869.
    /// </summary>
    private void ClearImQueue()
    {
        ImportRequest im = CreateImQueue();
        ConnectImQueue(im, AppContext.pgm, "", "");
        if (ShowMessageBox(ResourceText.pdq(52869, ""), ""
            , System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
        {
            return;
        }
        BusyCursor.pbn("", true);
        // The filter is rebuilt by BuildImFilter rather than taken from the grid. That means the
        // feature-below-3 override also limits what is deleted to normal-target records.
        if (!ClearIm(im, BuildImFilter(), 0))
        {
            BusyCursor.pbp();
            ErrorReporter.pfs(this, GetErrNumber(im), GetErrDescription(im), GetControlText(this));
            return;
        }
        BusyCursor.pbp();
        SelectDepartmentNode("");
    }
    /// <summary>
    /// Rebuilds grid with ten columns, then lists the sessions currently registered on the server
    /// and writes one row per session. The first two columns are added with width 0. The row arrays
    /// must keep the same order as the column definitions.
    /// </summary>
    private void LoadSessions()
    {
        ClearGridColumns(grid);
        AddGridColumn(grid, Module.fw<string>(2125975929u), 0
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, Module.fw<string>(3896550699u), 0
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(52784, ""), 100
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(52785, ""), 100
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(52788, ""), 150
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(52897, Module.fv<string>(897926155u)), 150
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(52856, ""), 150
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(52786, ""), 100
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(52787, ""), 200
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(Module.fx<string>(951651936u), Module.fw<string>(3891784525u)), 100
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        // Multi-select is turned on only for this session grid. It is set after the columns are
        // rebuilt.
        SetGridMultiSelect(grid, true);

        ESSessionRepo sess = CreateSessionRepo();
        ConnectSessionRepo(sess, AppContext.pgm);

        //查询当前在线人数，取得数据
        ESSessions sessions = GetSessionList(sess, 0);
        // Failure is detected through a nonzero error number on the repository object, not through
        // a null list.
        if (GetErrNumber(sess) != 0)
        {
            ErrorReporter.pfs(this, GetErrNumber(sess), GetErrDescription(sess), GetControlText(this));
            return;
        }
        //插入空行
        SetGridRowCount(grid, sessions.Count);
        //如果当前并无人在线，则退出
        if (sessions.Count == 0)
        {
            return;
        }
        //将查到数据，显示在表格中
        for (int i = 0; i < sessions.Count; i++)
        {
            // Values are given in column order, from Id to ServerName. Adding, removing or
            // reordering a column means changing this array in the same way.
            SetGridRow(grid, i, new object[]
            {
                sessions[i].Id
                , sessions[i].Db
                , sessions[i].AppName
                , sessions[i].UserName
                , sessions[i].BeginTime
                , sessions[i].LastActTime
                , sessions[i].LoginTypeDesc
                , sessions[i].Computer
                , sessions[i].Ip
                , sessions[i].ServerName
            });
        }
    }
    /// <summary>
    /// Rebuilds grid for sent or pending SMS items in the given state and fills the cells by index.
    /// A send-time column is added for every state except waiting, and an error column is added
    /// only for failed items.
    /// </summary>
    private void LoadSmsSent(CESEnum_SmState state)
    {
        SetGridMultiSelect(grid, true);
        ClearGridColumns(grid);
        //添加操作列
        AddGridColumn(grid, "", 0
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(Module.fw<string>(3265353754u)), 200
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(Module.fw<string>(108029861u)), 200
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(Module.fw<string>(1501279580u)), 200
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(Module.fu<string>(702404274u)), 200
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);

        // Both conditions are tested again when cells are written below, so the column set and the
        // cell writes follow the same rules. A failed state gets both extra columns, because
        // failed is not waiting.
        if(state != CESEnum_SmState.stateWait)
        {
            AddGridColumn(grid, ResourceText.pdq(Module.fv<string>(4088076397u), Module.fx<string>(3951385787u)), 200
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        }
        if (state == CESEnum_SmState.stateFail)
        {
            AddGridColumn(grid, ResourceText.pdq(Module.fv<string>(3237531680u), Module.fw<string>(2830511474u)), 200
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        }
        ESSmsQ sms = CreateSmsQueue();
        ConnectSmsQueue(sms, AppContext.pgm, "", "");
        // The queue is read for the requested state. Errors are detected from the repository's
        // error number, as in LoadSessions.
        CESType_Sms smss = ExportSmsToGrid(sms, state, 0);
        if (GetErrNumber(sms) != 0)
        {
            ErrorReporter.pfs(this, GetErrNumber(sms), GetErrDescription(sms), GetControlText(this));
            return;
        }
        SetGridRowCount(grid, smss.Count);
        {
            CESType_SmSend sendMsg;
            for (int cnt = 0; cnt < smss.Count; cnt++)
            {
                // Every item is cast to CESType_SmSend, so the collection returned for these
                // states must hold only that type. Any other type would make the cast throw.
                sendMsg = (CESType_SmSend)smss[cnt];
                SetGridText(grid, cnt, 1, sendMsg.SmId.ToString());
                // The creation time is read through GetCreateTime instead of a property on
                // sendMsg.
                SetGridValue(grid, cnt, 2, GetCreateTime(sendMsg));
                SetGridText(grid, cnt, 3, sendMsg.UserName);
                SetGridText(grid, cnt, 4, sendMsg.MobilePhone);
                SetGridText(grid, cnt, 5, sendMsg.SmText);
                if (state != CESEnum_SmState.stateWait)
                {
                    SetGridValue(grid, cnt, 6, sendMsg.SendTime);
                }
                if (state == CESEnum_SmState.stateFail)
                {
                    SetGridText(grid, cnt, 7, sendMsg.ErrDesc);
                }
            }
        }
    }
    /// <summary>
    /// Rebuilds grid for received SMS items in the given state. Each item is cast to
    /// CESType_SmRecv, and its id, receive time, phone number and text are written by column index.
    /// </summary>
    private void LoadSmsReceived(CESEnum_SmState state)
    {
        SetGridMultiSelect(grid, true);
        ClearGridColumns(grid);
        //添加操作列
        AddGridColumn(grid, Module.fx<string>(1518571627u), 0
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(Module.ft<string>(1579157675u)), 200
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(Module.ft<string>(4143244932u)), 200
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(Module.ft<string>(1772554484u)), 200
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, ResourceText.pdq(Module.fv<string>(303273917u)), 200
            , Ocx11.MyGrid.CESEnum_GridColEditStyle.colEditNone
            , Ocx11.MyGrid.CESEnum_GridColDataType.colString
            , DataGridViewContentAlignment.MiddleCenter, -1
            , DataGridViewColumnSortMode.Automatic, false, true
            , false, "", DataGridViewImageCellLayout.Normal, false, 0);
        // Besides SetGridMultiSelect above, this second multi-select call is made after the
        // columns are added.
        SetDataGridViewMultiSelect(grid, true);
        ESSmsQ sms = CreateSmsQueue();
        ConnectSmsQueue(sms, AppContext.pgm, "", "");
        CESType_Sms smss = ExportSmsToGrid(sms, state, 0);
        if (GetErrNumber(sms) != 0)
        {
            ErrorReporter.pfs(this, GetErrNumber(sms), GetErrDescription(sms), GetControlText(this));
            return;
        }
        SetGridRowCount(grid, smss.Count);
        {
            CESType_SmRecv sendMsg;
            for (int cnt = 0; cnt < smss.Count; cnt++)
            {
                sendMsg = (CESType_SmRecv)smss[cnt];
                SetGridText(grid, cnt, 1, sendMsg.SmId.ToString());
                SetGridValue(grid, cnt, 2, sendMsg.RecvTime);
                SetGridText(grid, cnt, 3, sendMsg.MobilePhone);
                SetGridText(grid, cnt, 4, sendMsg.SmText);
                // The last cell of every row gets the same fixed resource text, whatever the
                // message contents are.
                SetGridText(grid, cnt, 5, ResourceText.pdq(Module.fw<string>(1897274073u)));
            }
        }
    }
    /// <summary>
    /// Asks for a file, then dispatches on the selected node kind. SMS nodes export either all
    /// messages or one state. Every mail node goes to ExportMailByNode. Any other node kind does
    /// nothing after the dialog closes.
    /// </summary>
    private void ExportSelectedNode()
    {
        string filePath = "";
        SaveFileDialog logFileSave = CreateSaveFileDialog();
        SetFileDialogFilter(logFileSave, Module.fw<string>(3290523792u));
        if (ShowCommonDialog(logFileSave) == DialogResult.Cancel)
        {
            return;
        }
        filePath = GetSelectedFileName(logFileSave);
        if (IsNullOrEmptyText(filePath))
        {
            return;
        }
        switch (viewState.NodeKind)
        {
            case NodeKind.nodsms:
                ExportAllSms(filePath);
                break;
            case NodeKind.nodSms_wait:
                ExportSmsByState(filePath, CESEnum_SmState.stateWait);
                break;
            case NodeKind.nodSms_succ:
                ExportSmsByState(filePath, CESEnum_SmState.stateSucc);
                break;
            case NodeKind.nodSms_fail:
                ExportSmsByState(filePath, CESEnum_SmState.stateFail);
                break;
            case NodeKind.nodSmRecv:
                ExportSmsByState(filePath, CESEnum_SmState.stateRecv);
                break;
            case NodeKind.nodmail:
            case NodeKind.nodmail_wait:
            case NodeKind.nodmail_succ:
            case NodeKind.nodmail_today:
            case NodeKind.nodmail_week:
            case NodeKind.nodmail_month:
            case NodeKind.nodmail_fail:
                ExportMailByNode(filePath);
                break;
        }
    }
    /// <summary>
    /// Writes SMS items of one state to filePath. WriteSms returns nothing that is checked; errors
    /// are read afterwards from the repository's error number.
    /// </summary>
    private void ExportSmsByState(string filePath, CESEnum_SmState state)
    {
        ESSmsQ sms = CreateSmsQueue();
        ConnectSmsQueue(sms, AppContext.pgm, "", "");
        WriteSms(sms, filePath, state, 0);
        if (GetErrNumber(sms) != 0)
        {
            ErrorReporter.pfs(this, GetErrNumber(sms), GetErrDescription(sms), GetControlText(this));
        }
    }
    /// <summary>
    /// Writes every SMS item to filePath, with the same error check as ExportSmsByState.
    /// </summary>
    private void ExportAllSms(string filePath)
    {
        ESSmsQ sms = CreateSmsQueue();
        ConnectSmsQueue(sms, AppContext.pgm, "", "");
        WriteAllSms(sms, filePath, 0);
        if (GetErrNumber(sms) != 0)
        {
            ErrorReporter.pfs(this, GetErrNumber(sms), GetErrDescription(sms), GetControlText(this));
        }
    }
    /// <summary>
    /// Maps the mail node kind to a mail state and writes the matching records to filePath. Any
    /// exception from the query or the write is reported with number -1 and the exception message.
    /// </summary>
    private void ExportMailByNode(string filePath)
    {
        try
        {
            if (viewState.NodeKind == NodeKind.nodmail)
            {
                CLDBCommon.IESRecordset data = QueryMailRecords(CESEnum_mailState.stateAll);
                WriteRecordsetToFile(filePath, data);
            }
            else if (viewState.NodeKind == NodeKind.nodmail_fail)
            {
                CLDBCommon.IESRecordset data = QueryMailRecords(CESEnum_mailState.stateFail);
                WriteRecordsetToFile(filePath, data);
            }
            else if (viewState.NodeKind == NodeKind.nodmail_succ || viewState.NodeKind == NodeKind.nodmail_today
                    || viewState.NodeKind == NodeKind.nodmail_week || viewState.NodeKind == NodeKind.nodmail_month)
            {
                CLDBCommon.IESRecordset data = QueryMailRecords(CESEnum_mailState.stateSucc);
                WriteRecordsetToFile(filePath, data);
            }
            else if (viewState.NodeKind == NodeKind.nodmail_wait)
            {
                CLDBCommon.IESRecordset data = QueryMailRecords(CESEnum_mailState.stateWait);
                WriteRecordsetToFile(filePath, data);
            }
        }
        catch (Exception e)
        {
            ErrorReporter.pfs(this, -1, GetExceptionMessage(e), "");
        }

    }
    /// <summary>
    /// Writes the recordset as delimited text. The first line holds the field names, each followed
    /// by a separator, and after that there is one line per row. The recordset must already be on
    /// its first row, because the loop only moves forward with MoveRecordsetNext.
    /// </summary>
    private void WriteRecordsetToFile(string filePath, CLDBCommon.IESRecordset data)
    {
        StreamWriter csv = CreateStreamWriter(filePath);
        try
        {
            string tmpText = "";
            for (int i = 0; (i < GetFieldCount(data)); ++i)
            {
                // Worked example: with fields A and B, the header becomes "A" + sep + "B" + sep,
                // so every line ends with a separator.
                tmpText = ConcatThreeTexts(tmpText, GetFieldName(data, i), Module.ft<string>(1321295263u));
            }
            WriteLine(csv, tmpText);
            for (int j = 0; (j < GetRecordsetRowCount(data)); ++j)
            {
                tmpText = "";
                for (int k = 0; (k < GetFieldCount(data)); ++k)
                {
                    tmpText = ConcatThreeObjects(tmpText, GetRecordsetField(data, (object)k, System.Reflection.Missing.Value), Module.fu<string>(3332425353u));
                }
                // A row whose built text is empty is skipped. The cursor still moves on, so later
                // rows are not affected.
                if (!IsNullOrEmptyText(tmpText))
                {
                    WriteLine(csv, tmpText);
                }
                // Moving to the next record is the only thing that advances the loop over rows.
                // The counter j only limits how many moves are made.
                MoveRecordsetNext(data);
            }
        }
        finally
        {
            // The writer is disposed in finally, so the file is closed even when reading a field
            // throws.
            if (csv != null)
            {
                DisposeObject(csv);
            }
        }
        // The completion message is shown only when no exception escaped. An exception leaves the
        // method before this line and is reported by ExportMailByNode.
        ErrorReporter.pfu(ResourceText.pdq(Module.fu<string>(2607110407u)), false, "");
    }
    /// <summary>
    /// Connects a mail queue and returns the records for the given state. The today, week and month
    /// nodes limit the date range. The all state skips the filter and uses GetAllMailRecords.
    /// Exceptions are thrown again to the caller.
    /// </summary>
    private CLDBCommon.IESRecordset QueryMailRecords(CESEnum_mailState state)
    {
        ESMailQ mail;
        CESType_mailFilter mailFilter;
        try
        {
            mail = CreateMailQueue();
            ConnectMailQueue(mail, AppContext.pgm, "", "");
            mailFilter = CreateMailFilter();
            if (viewState.NodeKind == NodeKind.nodmail_today)
            {
                // Here "today" covers the span from midnight of the previous day up to midnight of
                // the current day.
                mailFilter.startDate = DateTime.Today.AddDays(-1);
                mailFilter.endDate = DateTime.Today;
            }
            else if (viewState.NodeKind == NodeKind.nodmail_week)
            {
                mailFilter.startDate = DateTime.Today.AddDays(-7);
                mailFilter.endDate = DateTime.Today;
            }
            else if (viewState.NodeKind == NodeKind.nodmail_month)
            {
                mailFilter.startDate = DateTime.Today.AddMonths(-1);
                mailFilter.endDate = DateTime.Today;
            }
            CLDBCommon.IESRecordset data = null;
            int totalCount = 0;
            if (state == CESEnum_mailState.stateAll)
            {
                data = GetAllMailRecords(mail, 0);
            }
            else
            {
                // The filter holds dates only for the today, week and month nodes. Other nodes
                // pass it as CreateMailFilter left it. totalCount is filled by reference but is
                // not used afterwards.
                data = GetAllMailQueue(mail, mailFilter, ref totalCount, state, 0, 0, 0, "", 0);
            }
            return data;
        }
        catch (System.Exception exc)
        {
            throw exc;
        }
    }
}
