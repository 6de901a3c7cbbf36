using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using CLDBCommon;
using Ocx11;

internal partial class MainForm : BaseForm
{
    void InvokeRefreshView()
    {
        BeginInvokeControl(this, new Action(RefreshView2));
    }

    void RefreshView2()
    {
        RefreshSelection("");
    }

    private static bool ValidateAiModel(ESAiModelParam query)
    {
        return GetAiModelParamIsDefault(query);
    }

    internal static Ocx11.SearchBoxControl CreateSearchBox()
    {
        return new Ocx11.SearchBoxControl();
    }

    internal static CESType_FilterSysLog CreateSysLogFilter()
    {
        return new CESType_FilterSysLog();
    }

    internal static CESType_mailFilter CreateMailFilter()
    {
        return new CESType_mailFilter();
    }

    internal static CESType_ImFilter CreateImFilter()
    {
        return new CESType_ImFilter();
    }

    internal static CESType_FilterTaskSche CreateTaskScheFilter()
    {
        return new CESType_FilterTaskSche();
    }

    internal static ESSysSettingRepo CreateSysSettingRepo()
    {
        return new ESSysSettingRepo();
    }

    internal static void SetControlText(Control receiver, string value)
    {
        receiver.Text = value;
    }

    internal static void SetToolItemText(ToolStripItem receiver, string value)
    {
        receiver.Text = value;
    }

    internal static void SetToolItemVisible(ToolStripItem receiver, bool value)
    {
        receiver.Visible = value;
    }

    internal static TreeNode AddTreeNode(Ocx11.MyTree receiver, string Name, string Nodes, string ContextMenu, string imageUrl, string selectedImageUrl, bool expanded, bool hasCheckBox, bool isChecked, System.Drawing.Color foreColor, int img)
    {
        return receiver.AddNode(Name, Nodes, ContextMenu, imageUrl, selectedImageUrl, expanded, hasCheckBox, isChecked, foreColor, img);
    }

    internal static TreeNode GetTreeNode(Ocx11.MyTree receiver, string Name)
    {
        return receiver.GetNode(Name);
    }

    internal static void SetSelectedNode(TreeView receiver, TreeNode value)
    {
        receiver.SelectedNode = value;
    }

    internal static void SetControlVisible(Control receiver, bool value)
    {
        receiver.Visible = value;
    }

    internal static ToolStripControlHost CreateToolHost(Control control)
    {
        return new ToolStripControlHost(control);
    }

    internal static void SetToolItemAlignment(ToolStripItem receiver, System.Windows.Forms.ToolStripItemAlignment value)
    {
        receiver.Alignment = value;
    }

    internal static void SetToolItemMargin(ToolStripItem receiver, System.Windows.Forms.Padding value)
    {
        receiver.Margin = value;
    }

    internal static void SetToolItemBackColor(ToolStripItem receiver, System.Drawing.Color value)
    {
        receiver.BackColor = value;
    }

    internal static ToolStripItemCollection GetToolItems(ToolStrip receiver)
    {
        return receiver.Items;
    }

    internal static int AddToolItem(ToolStripItemCollection receiver, ToolStripItem value)
    {
        return receiver.Add(value);
    }

    internal static void ShowControl(Control receiver)
    {
        receiver.Show();
    }

    internal static void StartTimer(System.Windows.Forms.Timer receiver)
    {
        receiver.Start();
    }

    internal static string ToLowerText(string receiver)
    {
        return receiver.ToLower();
    }

    internal static bool IsStringEqual(string left, string right)
    {
        return left == right;
    }

    internal static MetroFramework.Controls.MetroLabel CreateMetroLabel()
    {
        return new MetroFramework.Controls.MetroLabel();
    }

    internal static void SetAutoSize(Control receiver, bool value)
    {
        receiver.AutoSize = value;
    }

    internal static void SetControlHeight(Control receiver, int value)
    {
        receiver.Height = value;
    }

    internal static void SetControlLocation(Control receiver, System.Drawing.Point value)
    {
        receiver.Location = value;
    }

    internal static void SetLabelFontSize(MetroFramework.Controls.MetroLabel receiver, MetroFramework.MetroLabelSize value)
    {
        receiver.FontSize = value;
    }

    internal static void SetControlName(Control receiver, string value)
    {
        receiver.Name = value;
    }

    internal static MetroFramework.Controls.MetroTextBox CreateMetroTextBox()
    {
        return new MetroFramework.Controls.MetroTextBox();
    }

    internal static void SetTextBoxFontSize(MetroFramework.Controls.MetroTextBox receiver, MetroFramework.MetroTextBoxSize value)
    {
        receiver.FontSize = value;
    }

    internal static void SetControlWidth(Control receiver, int value)
    {
        receiver.Width = value;
    }

    internal static void AddKeyPressHandler(Control receiver, System.Windows.Forms.KeyPressEventHandler value)
    {
        receiver.KeyPress += value;
    }

    internal static void AddLostFocusHandler(Control receiver, EventHandler value)
    {
        receiver.LostFocus += value;
    }

    internal static Control.ControlCollection GetControls(Control receiver)
    {
        return receiver.Controls;
    }

    internal static Control GetControlByName(Control.ControlCollection receiver, string key)
    {
        return receiver[key];
    }

    internal static void AddControl(Control.ControlCollection receiver, Control value)
    {
        receiver.Add(value);
    }

    internal static void ExpandNode(TreeNode receiver)
    {
        receiver.Expand();
    }

    internal static void ConnectSysSettings(ESSysSettingRepo receiver, CESTypeConnState State, string ConnStr, string s)
    {
        receiver.Connect(State, ConnStr, s);
    }

    internal static cESSysSetting GetSysOption(ESSysSettingRepo receiver, bool reLoad)
    {
        return receiver.GetOption(reLoad);
    }

    internal static int GetErrNumber(ESBaseObj source)
    {
        return source.ErrNumber;
    }

    internal static string GetErrDescription(ESBaseObj source)
    {
        return source.ErrDescription;
    }

    internal static string GetControlText(Control source)
    {
        return source.Text;
    }

    internal static string GetSysPassword(cESSysSetting source)
    {
        return source.SysPwd;
    }

    internal static bool IsNullOrEmptyText(string value)
    {
        return string.IsNullOrEmpty(value);
    }

    internal static bool GetMaintainUser(cESSysSetting source)
    {
        return source.MaintainUser;
    }

    internal static char ToChar(int value)
    {
        return Convert.ToChar(value);
    }

    internal static string ConcatThree(object first, object second, object third)
    {
        return string.Concat(first, second, third);
    }

    internal static CLDBCommon.cDBAccessorCreator CreateDbAccessorCreator()
    {
        return new CLDBCommon.cDBAccessorCreator();
    }

    internal static CLDBCommon.IDBAccessor CreateAccessor(CLDBCommon.cDBAccessorCreator receiver, string connStr, string DbType)
    {
        return receiver.CreateAccessor_Local(connStr, DbType);
    }

    internal static string ConcatTwo(object first, object second)
    {
        return string.Concat(first, second);
    }

    internal static CLDBCommon.IESRecordset SelectTable(CLDBCommon.IDBAccessor receiver, string s, string s0, CLDBCommon.cESParams Param, string Fields, string KeyFields, string OrderFields, bool? UseBuffAsync)
    {
        return receiver.SelectTable(s, s0, Param, Fields, KeyFields, OrderFields, UseBuffAsync);
    }

    internal static object GetRecordsetFields(CLDBCommon.IESRecordset receiver, object field, object beValue)
    {
        return receiver.get_fields(field, beValue);
    }

    internal static string ObjectToString(object source)
    {
        return source.ToString();
    }

    internal static string[] SplitText(string receiver, string[] separator, StringSplitOptions options)
    {
        return receiver.Split(separator, options);
    }

    internal static ESAiSetting GetAiSetting(ESSysSettingRepo receiver)
    {
        return receiver.GetAiSetting();
    }

    internal static void RemoveTreeNode(Ocx11.MyTree receiver, string nodeName)
    {
        receiver.Remove(nodeName);
    }

    internal static ESImSetting GetImSetting(ESSysSettingRepo receiver)
    {
        return receiver.GetIm();
    }

    internal static ESSmsSettingRepo CreateSmsSettingRepo()
    {
        return new ESSmsSettingRepo();
    }

    internal static void ConnectSmsSettings(ESSmsSettingRepo receiver, CESTypeConnState State, string ConnStr, string DbType)
    {
        receiver.Connect(State, ConnStr, DbType);
    }

    internal static cESSmsSetting GetSmsSetting(ESSmsSettingRepo receiver)
    {
        return receiver.GetOne();
    }

    internal static bool IsSmsUsed(cESSmsSetting source)
    {
        return source.IfUse;
    }

    internal static ESSmtpSetting GetSmtpSetting(ESSysSettingRepo receiver)
    {
        return receiver.GetSmtp();
    }

    internal static int GetRowCount(System.Windows.Forms.DataGridView source)
    {
        return source.RowCount;
    }

    internal static string ConcatStrings(string a, string b)
    {
        return a + b;
    }

    internal static int GetCurrentRowIndex(Ocx11.MyGrid source)
    {
        return source.CurrentRowIndex;
    }

    internal static string GetGridText(Ocx11.MyGrid receiver, int row, int col)
    {
        return receiver.get_Text(row, col);
    }

    internal static string ReadGridText(Ocx11.MyGrid receiver, int row, int col)
    {
        return receiver.GetText(row, col);
    }

    internal static bool IsStringDifferent(string left, string right)
    {
        return left != right;
    }

    internal static void ClearTree(Ocx11.MyTree receiver)
    {
        receiver.Clear();
    }

    internal static void ClearGridColumns(Ocx11.MyGrid receiver)
    {
        receiver.ClearCols();
    }

    internal static void CloseForm(Form receiver)
    {
        receiver.Close();
    }

    internal static System.Windows.Forms.DataGridViewColumnCollection GetDataGridColumns(System.Windows.Forms.DataGridView receiver)
    {
        return receiver.Columns;
    }

    internal static int GetCollectionCount(System.Windows.Forms.BaseCollection receiver)
    {
        return receiver.Count;
    }

    internal static int ParseInt(string value)
    {
        return Convert.ToInt32(value);
    }

    internal static System.Windows.Forms.DataGridViewSelectedRowCollection GetSelectedRows(System.Windows.Forms.DataGridView receiver)
    {
        return receiver.SelectedRows;
    }

    internal static System.Windows.Forms.DataGridViewRow GetSelectedRow(System.Windows.Forms.DataGridViewSelectedRowCollection receiver, int index)
    {
        return receiver[index];
    }

    internal static int GetBandIndex(System.Windows.Forms.DataGridViewBand receiver)
    {
        return receiver.Index;
    }

    internal static string ConcatThreeStrings(string a, string b, string c)
    {
        return a + b + c;
    }

    internal static string TrimEndChars(string receiver, char[] trimChars)
    {
        return receiver.TrimEnd(trimChars);
    }

    internal static DialogResult ShowMessageWithDefault(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
        return MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }

    internal static ESUserRepo CreateUserRepo()
    {
        return new ESUserRepo();
    }

    internal static void ConnectBoSet(BOSet receiver, CESTypeConnState connState, string connStr, string DbType)
    {
        receiver.Connect(connState, connStr, DbType);
    }

    internal static ESUser GetUserOne(ESUserRepo receiver, int Id, CLDBCommon.IDBAccessor dbAccessor, bool setPri, bool setAuth, bool setDept, bool app, ESAddPropSettings addPropSettings)
    {
        return receiver.GetOne(Id, dbAccessor, setPri, setAuth, setDept, app, addPropSettings);
    }

    internal static bool DeleteGlobalUser(ESUserRepo receiver, int id)
    {
        return receiver.DeleteGlobalUser(id);
    }

    internal static void SyncGlobalUserDelete(ESUserRepo receiver, ESUser user)
    {
        receiver.SyncGlobalUserDel(user);
    }

    internal static int AddGridColumn(Ocx11.MyGrid receiver, string ColName, int Width, Ocx11.MyGrid.CESEnum_GridColEditStyle EditStyle, Ocx11.MyGrid.CESEnum_GridColDataType dataType, System.Windows.Forms.DataGridViewContentAlignment Align, int decimals, System.Windows.Forms.DataGridViewColumnSortMode sortMode, bool Frozen, bool allowEmpty, bool ReadOnly, string ItemText, System.Windows.Forms.DataGridViewImageCellLayout cellImgLayOut, bool Visible, int addPos)
    {
        return receiver.AddCol(ColName, Width, EditStyle, dataType, Align, decimals, sortMode, Frozen, allowEmpty, ReadOnly, ItemText, cellImgLayOut, Visible, addPos);
    }

    internal static ESApplicationRepo CreateAppRepo()
    {
        return new ESApplicationRepo();
    }

    internal static void ConnectAppRepo(ESApplicationRepo receiver, CESTypeConnState State, string ConnStr, string DbType)
    {
        receiver.Connect(State, ConnStr, DbType);
    }

    internal static cESApplications GetAppList(ESApplicationRepo receiver, string appNos)
    {
        return receiver.GetList(appNos);
    }

    internal static void SetRowCount(System.Windows.Forms.DataGridView receiver, int value)
    {
        receiver.RowCount = value;
    }

    internal static DateTime GetItemCreateTime(BOItem source)
    {
        return source.CreTime;
    }

    internal static void SetGridRow(Ocx11.MyGrid receiver, int row, object[] value)
    {
        receiver.SetRow(row, value);
    }

    internal static string GetExceptionMessage(Exception source)
    {
        return source.Message;
    }

    internal static void SetChkMultiSelect(Ocx11.MyGrid receiver, bool value)
    {
        receiver.ChkMultiSelect = value;
    }

    internal static void SetPageMultiSelect(Ocx11.MyPage receiver, bool value)
    {
        receiver.MultiSelect = value;
    }

    internal static bool IsNullOrWhiteSpaceText(string value)
    {
        return string.IsNullOrWhiteSpace(value);
    }

    internal static ESAutoTaskRepo CreateAutoTaskRepo()
    {
        return new ESAutoTaskRepo();
    }

    internal static System.Collections.Generic.List<ESTaskSche> GetTaskScheLogs(ESAutoTaskRepo receiver, int Page, int PageSize, ref int recordCount, CESType_FilterTaskSche filter)
    {
        return receiver.GetTaskScheLog(Page, PageSize, ref recordCount, filter);
    }

    internal static CESEnum_AutoTaskType GetTaskType(ESTaskSche source)
    {
        return source.TaskType;
    }

    internal static string GetTaskName(ESTaskSche source)
    {
        return source.TaskName;
    }

    internal static string GetTaskMsg(ESTaskSche source)
    {
        return source.Msg;
    }

    internal static int GetTaskState(ESTaskSche source)
    {
        return source.State;
    }

    internal static string ReplaceText(string receiver, string oldValue, string newValue)
    {
        return receiver.Replace(oldValue, newValue);
    }

    internal static void SetTaskName(ESTaskSche receiver, string value)
    {
        receiver.TaskName = value;
    }

    internal static int GetSchNo(ESTaskSche source)
    {
        return source.SchNo;
    }

    internal static string GetAppName(ESTaskSche source)
    {
        return source.AppName;
    }

    internal static DateTime GetPTime(ESTaskSche source)
    {
        return source.PTime;
    }

    internal static int GetCurrentPageIndex(Ocx11.MyPage source)
    {
        return source.CurrentPageIndex;
    }

    internal static ESShareDocSetting GetShareDocSetting(ESSysSettingRepo receiver)
    {
        return receiver.GetShareDocSetting();
    }

    internal static ESSmtpSetting CreateSmtpSetting()
    {
        return new ESSmtpSetting();
    }

    internal static cESSmsSetting CreateSmsSetting()
    {
        return new cESSmsSetting();
    }

    internal static System.Windows.Forms.DataGridViewRowCollection GetDataGridRows(System.Windows.Forms.DataGridView source)
    {
        return source.Rows;
    }

    internal static System.Windows.Forms.DataGridViewRow GetRowAt(System.Windows.Forms.DataGridViewRowCollection receiver, int index)
    {
        return receiver[index];
    }

    internal static System.Windows.Forms.DataGridViewCellCollection GetRowCells(DataGridViewRow source)
    {
        return source.Cells;
    }

    internal static System.Windows.Forms.DataGridViewCell GetCellAt(DataGridViewCellCollection receiver, int index)
    {
        return receiver[index];
    }

    internal static void SetCurrentCell(System.Windows.Forms.DataGridView receiver, DataGridViewCell value)
    {
        receiver.CurrentCell = value;
    }

    internal static ESBKPlanRepo CreateBkPlanRepo()
    {
        return new ESBKPlanRepo();
    }

    internal static void ConnectBkPlanRepo(ESBKPlanRepo receiver, CESTypeConnState State, string ConnStr, string DbType)
    {
        receiver.Connect(State, ConnStr, DbType);
    }

    internal static cESBKPlans GetAllBkPlans(ESBKPlanRepo receiver)
    {
        return receiver.GetAll();
    }

    internal static string GetScheduleDescription(ESSchedule receiver)
    {
        return receiver.Description();
    }

    internal static ESLogBKPlanRepo CreateLogBkPlanRepo()
    {
        return new ESLogBKPlanRepo();
    }

    internal static void ConnectLogBkPlanRepo(ESLogBKPlanRepo receiver, CESTypeConnState State)
    {
        receiver.Connect(State);
    }

    internal static ESLogBKPlans GetAllLogBkPlans(ESLogBKPlanRepo receiver)
    {
        return receiver.GetAll();
    }

    internal static ESMailQ CreateMailQ()
    {
        return new ESMailQ();
    }

    internal static void ConnectMailQ(ESMailQ receiver, CESTypeConnState state, string ConnStr, string DBType)
    {
        receiver.Connect(state, ConnStr, DBType);
    }

    internal static CLDBCommon.IESRecordset GetAllMailRecords(ESMailQ receiver, CESType_mailFilter filter, ref int recordCount, CESEnum_mailState CESEnumMailState, int enterpriseId, int depId, int index, string search, int exportType)
    {
        return receiver.GetAll(filter, ref recordCount, CESEnumMailState, enterpriseId, depId, index, search, exportType);
    }

    internal static string GetFieldName(IESRecordset receiver, int position)
    {
        return receiver.get_fieldName(position);
    }

    internal static void SetGridDataSource(Ocx11.MyGrid receiver, System.Data.DataTable dt, string chkFormat, string chkFormatStr, System.Windows.Forms.SortOrder SortOrder, Dictionary<string, string> hideTableItems, bool autoAutoCol, ref System.Data.DataView Source, string sortField, System.Drawing.Color linkTextColor)
    {
        receiver.SetDataSource(dt, chkFormat, chkFormatStr, SortOrder, hideTableItems, autoAutoCol, ref Source, sortField, linkTextColor);
    }

    internal static void SetPageShowTitle(Ocx11.MyPage receiver, bool value)
    {
        receiver.ShowTitle = value;
    }

    internal static void SetPageInfo(Ocx11.MyPage receiver, bool v_buttonsVisible, int v_buttonsCount)
    {
        receiver.SetPageInfo(v_buttonsVisible, v_buttonsCount);
    }

    internal static void SetPageIndex(Ocx11.MyPage receiver, int value)
    {
        receiver.CurrentPageIndex = value;
    }

    internal static void SetControlEnabled(Control receiver, bool value)
    {
        receiver.Enabled = value;
    }

    internal static void ShowPageInfo(Ocx11.MyPage receiver, string strTotalStatement, int index, int pages, int AllRecord)
    {
        receiver.ShowPageInfo(strTotalStatement, index, pages, AllRecord);
    }

    internal static char GetKeyChar(System.Windows.Forms.KeyPressEventArgs source)
    {
        return source.KeyChar;
    }

    internal static bool FocusControl(Control value)
    {
        return value.Focus();
    }

    internal static void SetKeyChar(System.Windows.Forms.KeyPressEventArgs receiver, char value)
    {
        receiver.KeyChar = value;
    }

    internal static bool IsChecked(System.Windows.Forms.CheckBox source)
    {
        return source.Checked;
    }

    internal static System.Windows.Forms.MouseButtons GetMouseButton(System.Windows.Forms.MouseEventArgs source)
    {
        return source.Button;
    }

    internal static string[] SplitByChars(string receiver, char[] separator)
    {
        return receiver.Split(separator);
    }

    internal static System.Collections.IEnumerator GetEnumerator(System.Windows.Forms.Layout.ArrangedElementCollection receiver)
    {
        return receiver.GetEnumerator();
    }

    internal static object GetCurrent(System.Collections.IEnumerator receiver)
    {
        return receiver.Current;
    }

    internal static bool MoveNext(System.Collections.IEnumerator receiver)
    {
        return receiver.MoveNext();
    }

    internal static void DisposeObject(IDisposable receiver)
    {
        receiver.Dispose();
    }

    internal static ToolStripItem GetToolItemByName(ToolStripItemCollection receiver, string key)
    {
        return receiver[key];
    }

    internal static System.Drawing.Point GetMouseLocation(System.Windows.Forms.MouseEventArgs source)
    {
        return source.Location;
    }

    internal static void ShowDropDown(System.Windows.Forms.ToolStripDropDown receiver, Control control, System.Drawing.Point position)
    {
        receiver.Show(control, position);
    }

    internal static void SetSearchGrid(Ocx11.SearchBoxControl receiver, Ocx11.MyGrid value)
    {
        receiver.Grid = value;
    }

    internal static TreeNode GetTreeEventNode(TreeViewEventArgs source)
    {
        return source.Node;
    }

    internal static string GetTreeNodeName(TreeNode source)
    {
        return source.Name;
    }

    internal static void SetDock(Control receiver, DockStyle value)
    {
        receiver.Dock = value;
    }

    internal static ToolStripItemCollection GetDropDownItems(ToolStripDropDownItem source)
    {
        return source.DropDownItems;
    }

    internal static string GetToolItemName(ToolStripItem source)
    {
        return source.Name;
    }

    internal static int GetStringLength(string value)
    {
        return value.Length;
    }

    internal static string SubstringRange(string receiver, int startIndex, int length)
    {
        return receiver.Substring(startIndex, length);
    }

    internal static bool ItemExists(string searchItem, string searchedItems, string splitStr)
    {
        return Pubfunc.f_itemExists(searchItem, searchedItems, splitStr);
    }

    internal static CoESDBWrapperLib.cESDBWrapperRegClass CreateESDBWrapper()
    {
        return new CoESDBWrapperLib.cESDBWrapperRegClass();
    }

    internal static bool CheckWrapperRegistration(CoESDBWrapperLib.IcESDBWrapperReg receiver, string connStr, int dbType, string DBGUID, string DBID, int DBUsage, int enterpriseID, int nextVersion, int openAction, string standardFinalModelDB, string standardFirstModelDB)
    {
        return receiver.B2F8176(connStr, dbType, DBGUID, DBID, DBUsage, enterpriseID, nextVersion, openAction, standardFinalModelDB, standardFirstModelDB);
    }

    internal static string ConcatObjects(object[] values)
    {
        return string.Concat(values);
    }

    internal static string ConcatFour(string a, string b, string c, string d)
    {
        return a + b + c + d;
    }

    internal static ToolStripItem GetToolItemAt(ToolStripItemCollection receiver, int index)
    {
        return receiver[index];
    }

    internal static string SubstringFrom(string receiver, int startIndex)
    {
        return receiver.Substring(startIndex);
    }

    internal static int IndexOfText(string receiver, string value)
    {
        return receiver.IndexOf(value);
    }

    internal static void SetToolItemEnabled(ToolStripItem receiver, bool value)
    {
        receiver.Enabled = value;
    }

    internal static int GetArrangedCount(System.Windows.Forms.Layout.ArrangedElementCollection source)
    {
        return source.Count;
    }

    internal static bool IsToolItemVisible(ToolStripItem source)
    {
        return source.Visible;
    }

    internal static bool CheckPassword(ESSysSettingRepo receiver, string pwd, bool saveSys)
    {
        return receiver.CheckPwd(pwd, saveSys);
    }

    internal static DialogResult ShowMessageWithButtons(string text, string caption, MessageBoxButtons buttons)
    {
        return MessageBox.Show(text, caption, buttons);
    }

    internal static cESApplication GetAppOne(ESApplicationRepo receiver, int appId)
    {
        return receiver.GetOne(appId);
    }

    internal static bool DeleteApp(ESApplicationRepo receiver, int appId, bool IsWriteLog)
    {
        return receiver.Delete(appId, IsWriteLog);
    }

    internal static cESBKPlan CreateBkPlan()
    {
        return new cESBKPlan();
    }

    internal static bool DeleteBkPlan(ESBKPlanRepo receiver, cESBKPlan source)
    {
        return receiver.Delete(source);
    }

    internal static ESLogBKPlan CreateLogBkPlan()
    {
        return new ESLogBKPlan();
    }

    internal static bool DeleteLogBkPlan(ESLogBKPlanRepo receiver, ESLogBKPlan log)
    {
        return receiver.Delete(log);
    }

    internal static object GetGridValue(Ocx11.MyGrid receiver, int row, int col)
    {
        return receiver.get_Value(row, col);
    }

    internal static void ProcessEvents()
    {
        System.Windows.Forms.Application.DoEvents();
    }

    internal static void CloseWindow(Form receiver)
    {
        receiver.Close();
    }

    internal static void HideControl(Control receiver)
    {
        receiver.Hide();
    }

    internal static LoginSession CreateSessionManager()
    {
        return new LoginSession();
    }

    internal static bool IsGridChecked(Ocx11.MyGrid receiver, int row)
    {
        return receiver.get_Checked(row);
    }

    internal static bool IsBandSelected(System.Windows.Forms.DataGridViewBand source)
    {
        return source.Selected;
    }

    internal static void ConnectSessionManager(LoginSession receiver, CESTypeConnState dbState, string connStr, string DBType)
    {
        receiver.Connect(dbState, connStr, DBType);
    }

    internal static bool TerminateSession(LoginSession receiver, string dbUser, string sid)
    {
        return receiver.TerminateSession(dbUser, sid);
    }

    internal static void AppItemToList(string receiver, ref string rs, string splitStr, bool IsDomain)
    {
        Pubfunc.f_appItemToList(receiver, ref rs, splitStr, IsDomain);
    }

    internal static TreeNode GetSelectedTreeNode(TreeView receiver)
    {
        return receiver.SelectedNode;
    }

    internal static System.Diagnostics.Process StartProcess(string fileName)
    {
        return System.Diagnostics.Process.Start(fileName);
    }

    internal static DialogResult ShowMessage(string value)
    {
        return MessageBox.Show(value);
    }

    internal static DialogResult ShowMessageWithIcon(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(text, caption, buttons, icon);
    }

    internal static string GetSysLogDesc(CESType_FilterSysLog source)
    {
        return source.Desc;
    }

    internal static void SetSysLogDesc(CESType_FilterSysLog receiver, string value)
    {
        receiver.Desc = value;
    }

    internal static ESSysLogRepo CreateSysLogRepo()
    {
        return new ESSysLogRepo();
    }

    internal static void ConnectSysLogRepo(ESSysLogRepo receiver, CESTypeConnState State, string ConnStr, string DBType)
    {
        receiver.Connect(State, ConnStr, DBType);
    }

    internal static CLDBCommon.IESRecordset GetSysLogs(ESSysLogRepo receiver, CESType_FilterSysLog filter, ref int recordCount, int pageIndex, int pageSize, string exportFlag)
    {
        return receiver.GetAll(filter, ref recordCount, pageIndex, pageSize, exportFlag);
    }

    internal static void SetGridHeaderText(Ocx11.MyGrid receiver, string ColIndex, string value)
    {
        receiver.set_HeaderText(ColIndex, value);
    }

    internal static System.Xml.XmlDocument CreateXmlDocument()
    {
        return new System.Xml.XmlDocument();
    }

    internal static System.Xml.XmlElement CreateXmlElement(System.Xml.XmlDocument receiver, string name)
    {
        return receiver.CreateElement(name);
    }

    internal static System.Xml.XmlNode AppendXmlChild(System.Xml.XmlNode receiver, System.Xml.XmlNode newChild)
    {
        return receiver.AppendChild(newChild);
    }

    internal static void SetXmlAttribute(System.Xml.XmlElement receiver, string name, string value)
    {
        receiver.SetAttribute(name, value);
    }

    internal static System.Xml.XmlElement GetDocumentElement(System.Xml.XmlDocument receiver)
    {
        return receiver.DocumentElement;
    }

    internal static string GetOuterXml(System.Xml.XmlNode source)
    {
        return source.OuterXml;
    }

    internal static System.Windows.Forms.SaveFileDialog CreateSaveFileDialog()
    {
        return new System.Windows.Forms.SaveFileDialog();
    }

    internal static void SetFileFilter(System.Windows.Forms.FileDialog receiver, string value)
    {
        receiver.Filter = value;
    }

    internal static System.Windows.Forms.DialogResult ShowDialogBox(CommonDialog receiver)
    {
        return receiver.ShowDialog();
    }

    internal static string GetFileName(System.Windows.Forms.FileDialog source)
    {
        return source.FileName;
    }

    internal static bool SaveSysLog(ESSysLogRepo receiver, string fileName)
    {
        return receiver.SaveSysLog(fileName);
    }

    internal static bool ClearSysLog(ESSysLogRepo receiver, bool clearAll, string dateTime)
    {
        return receiver.ClearSysLog(clearAll, dateTime);
    }

    internal static bool SaveTaskLog(ESAutoTaskRepo receiver, string fileName)
    {
        return receiver.SaveLog(fileName);
    }

    internal static bool ClearTaskLog(ESAutoTaskRepo receiver)
    {
        return receiver.ClearSLog();
    }

    internal static ImQuery CreateImQ()
    {
        return new ImQuery();
    }

    internal static void ConnectImQ(ImQuery receiver, CESTypeConnState state, string connStr, string DBType)
    {
        receiver.Connect(state, connStr, DBType);
    }

    internal static CLDBCommon.IESRecordset GetAllIm(ImQuery receiver, CESType_ImFilter filter, ref int recordCount, int index, int pageSize, int exportType, string search, int enterpriseId, int depId)
    {
        return receiver.GetAll(filter, ref recordCount, index, pageSize, exportType, search, enterpriseId, depId);
    }

    internal static int GetFieldIndex(IESRecordset receiver, string value)
    {
        return receiver.get_fieldIndex(value);
    }

    internal static bool SaveImToText(ImQuery receiver, string fileName, int exportType)
    {
        return receiver.SaveIm2Txt(fileName, exportType);
    }

    internal static bool ClearIm(ImQuery receiver, CESType_ImFilter filter, int exportType)
    {
        return receiver.ClearIm(filter, exportType);
    }

    internal static ESSessionRepo CreateSessionRepo()
    {
        return new ESSessionRepo();
    }

    internal static void ConnectSessionRepo(ESSessionRepo receiver, CESTypeConnState DbState)
    {
        receiver.Connect(DbState);
    }

    internal static ESSessions GetSessions(ESSessionRepo receiver, int maxCount)
    {
        return receiver.GetList(maxCount);
    }

    internal static ESSmsQ CreateSmsQ()
    {
        return new ESSmsQ();
    }

    internal static void ConnectSmsQ(ESSmsQ receiver, CESTypeConnState State, string ConnStr, string DbType)
    {
        receiver.Connect(State, ConnStr, DbType);
    }

    internal static CESType_Sms ExportSmsToGrid(ESSmsQ receiver, CESEnum_SmState state, int mobileNo)
    {
        return receiver.ExportToGrid(state, mobileNo);
    }

    internal static void SetGridText(Ocx11.MyGrid receiver, int row, int column, string value)
    {
        receiver.set_Text(row, column, value);
    }

    internal static void SetGridValue(Ocx11.MyGrid receiver, int row, int column, object value)
    {
        receiver.set_Value(row, column, value);
    }

    internal static void SetDataGridMultiSelect(System.Windows.Forms.DataGridView receiver, bool value)
    {
        receiver.MultiSelect = value;
    }

    internal static void WriteSms(ESSmsQ receiver, string TelNo, CESEnum_SmState state, int mobileNo)
    {
        receiver.WriteSms(TelNo, state, mobileNo);
    }

    internal static void WriteAllSms(ESSmsQ receiver, string telNo, int mobileNo)
    {
        receiver.WriteAllSmQ(telNo, mobileNo);
    }

    internal static System.IO.StreamWriter CreateStreamWriter(string path)
    {
        return new System.IO.StreamWriter(path);
    }

    internal static int GetFieldCount(IESRecordset source)
    {
        return source.fieldCount;
    }

    internal static void WriteLine(System.IO.TextWriter receiver, string value)
    {
        receiver.WriteLine(value);
    }

    internal static void MoveNextRecord(IESRecordset receiver)
    {
        receiver.MoveNext();
    }

    internal static int GetRecordCount(IESRecordset source)
    {
        return source.rowCount;
    }

    internal static CLDBCommon.IESRecordset GetAllMailByCount(ESMailQ receiver, int mailStyle)
    {
        return receiver.GetAllMail(mailStyle);
    }

    internal static cCESType_FilterSmQ CreateSmsFilter()
    {
        return new cCESType_FilterSmQ();
    }

    internal static bool DeleteSmsByFilter(ESSmsQ receiver, cCESType_FilterSmQ filter)
    {
        return receiver.Delete(filter);
    }

    internal static bool DeleteMailWait(ESMailQ receiver, string ids)
    {
        return receiver.DeleteMailWait(ids);
    }

    internal static bool DeleteMailSend(ESMailQ receiver, string ids)
    {
        return receiver.DeleteMailSend(ids);
    }

    internal static bool ClearMailWait(ESMailQ receiver)
    {
        return receiver.ClearMailWait();
    }

    internal static bool ClearSentMail(ESMailQ receiver, int recordNum, int mailType)
    {
        return receiver.ClearSent(recordNum, mailType);
    }

    internal static bool DeleteMailByFilter(ESMailQ receiver, CESType_mailFilter filter)
    {
        return receiver.DeleteByFilter(filter);
    }

    internal static bool ResendSms(ESSmsQ receiver, string ids)
    {
        return receiver.SendAgain(ids);
    }

    internal static TreeNode GetCurrentNode(Ocx11.MyTree receiver)
    {
        return receiver.CurrentNode();
    }

    internal static System.Windows.Forms.TreeViewEventArgs CreateTreeEventArgs(TreeNode node)
    {
        return new System.Windows.Forms.TreeViewEventArgs(node);
    }

    internal static int GetColumnCount(System.Windows.Forms.DataGridView source)
    {
        return source.ColumnCount;
    }

    internal static bool IsCellVisible(DataGridViewCell source)
    {
        return source.Visible;
    }

    internal static bool SaveSearchImResult(ImQuery receiver, CESType_ImFilter filter, string fileName, int exportType)
    {
        return receiver.SaveSearchImResult(filter, fileName, exportType);
    }

    internal static void RemoveTreeChild(Ocx11.MyTree receiver, string childNode)
    {
        receiver.RemoveChild(childNode);
    }

    internal static ESDeptRepo CreateDeptRepo()
    {
        return new ESDeptRepo();
    }

    internal static ESDepts GetDepts(ESDeptRepo receiver, int id, string appIDs)
    {
        return receiver.GetList(id, appIDs);
    }

    internal static Exception CreateException(string message)
    {
        return new Exception(message);
    }

    internal static string GetDeptNo(ESDept source)
    {
        return source.No;
    }

    internal static string GetDeptName(ESDept source)
    {
        return source.Name;
    }

    internal static int GetSuperId(ESDept source)
    {
        return source.SuperId;
    }

    internal static int GetDeptId(ESDept source)
    {
        return source.Id;
    }

    internal static System.Windows.Forms.DataGridViewColumn GetColumnAt(System.Windows.Forms.DataGridViewColumnCollection receiver, int index)
    {
        return receiver[index];
    }

    internal static void SetBandFrozen(System.Windows.Forms.DataGridViewBand receiver, bool value)
    {
        receiver.Frozen = value;
    }

    internal static CLDBCommon.IESRecordset GetRsUser(ESUserRepo receiver, string depNos, string depIDs, ref int recordCount, ref string maxLoginDate, ref string maxCreateDate, int pageIndex, int pageSize, string search, int exportType, bool IfPage, bool ifOrganiStruc)
    {
        return receiver.GetRs(depNos, depIDs, ref recordCount, ref maxLoginDate, ref maxCreateDate, pageIndex, pageSize, search, exportType, IfPage, ifOrganiStruc);
    }

    internal static cESApplications GetAllApps(ESApplicationRepo receiver)
    {
        return receiver.GetAll();
    }

    internal static System.Collections.Generic.List<int> GetDeptAppList(ESDeptRepo receiver, int shareId)
    {
        return receiver.GetDeptAppList(shareId);
    }

    internal static int GetFieldsInt(IESRecordset receiver, object fieldName, int db)
    {
        return receiver.get_fieldsInt(fieldName, db);
    }
}
