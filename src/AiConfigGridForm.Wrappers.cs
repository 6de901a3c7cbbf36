/*
 * Gives the AiConfigGridForm partial class a set of thin forwarding helpers that keep no state of
 * their own and declare no fields. Two instance methods hand a call to this form through
 * BeginInvokeControl. The static helpers each make a single member access, constructor call or
 * method call on a WinForms control, a string, an XML object, a file dialog or a type from the
 * database wrapper library, and return its result unchanged. Exceptions and null results therefore
 * reach the caller exactly as the underlying member produces them. The repository and queue
 * helpers come in groups: create an instance, connect it, then query, page, export or delete
 * through it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Xml;
using CLDBCommon;
using CoESDBWrapperLib_x64;
using MetroFramework;
using MetroFramework.Controls;
using Ocx11;

internal partial class AiConfigGridForm : BaseForm
{
    /// <summary>
    /// Wraps ClearStatusText in an Action delegate and passes that delegate, along with this form,
    /// to BeginInvokeControl. No arguments or state travel with it, so each call hands over one
    /// more independent delegate.
    /// </summary>
    private void QueueStatusReset()
    {
        BeginInvokeControl(this, new Action(ClearStatusText));
    }

    /// <summary>
    /// Passes an empty key to SelectDepartmentNode and does nothing else. It is the delegate that
    /// QueueStatusReset hands to BeginInvokeControl, so this is the code that runs when that call
    /// takes effect.
    /// </summary>
    private void ClearStatusText()
    {
        SelectDepartmentNode("");
    }

    /// <summary>
    /// Returns exactly what IsDefaultModel returns for the same parameter object, so the two can
    /// never disagree.
    /// </summary>
    private static bool CheckAiModelParam(ESAiModelParam param)
    {
        return IsDefaultModel(param);
    }

    /// <summary>
    /// Each factory here returns a new instance on every call and caches nothing. Two calls
    /// therefore give two independent objects.
    /// </summary>
    internal static SearchBoxControl CreateSearchBox()
    {
        return new SearchBoxControl();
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

    /// <summary>
    /// Returns a fresh repository that has not been connected yet. Its Connect is reached through
    /// ConnectSysSettingRepo, and its getters through GetSysSetting, GetAiSetting, GetImSetting,
    /// GetSmtpSetting, GetShareDocSetting and CheckPassword.
    /// </summary>
    internal static ESSysSettingRepo CreateSysSettingRepo()
    {
        return new ESSysSettingRepo();
    }

    internal static void SetControlText(Control control, string text)
    {
        control.Text = text;
    }

    internal static void SetToolStripItemText(ToolStripItem item, string text)
    {
        item.Text = text;
    }

    internal static void SetToolStripItemVisible(ToolStripItem item, bool visible)
    {
        item.Visible = visible;
    }

    /// <summary>
    /// Forwards eleven arguments to MyTree.AddNode in the same order and returns the node it gives
    /// back. Five adjacent strings and three adjacent bools share a type, so swapping two of them
    /// still compiles and silently changes the tree.
    /// </summary>
    internal static TreeNode AddTreeNode(MyTree tree, string key, string text, string parentKey, string tag, string imageKey, bool showCheck, bool isChecked, bool bold, Color foreColor, int level)
    {
        return tree.AddNode(key, text, parentKey, tag, imageKey, showCheck, isChecked, bold, foreColor, level);
    }

    internal static TreeNode GetTreeNode(MyTree tree, string key)
    {
        return tree.GetNode(key);
    }

    /// <summary>
    /// Assigning SelectedNode makes the TreeView raise BeforeSelect and AfterSelect, so selection
    /// handlers run inside this call. Assigning null clears the selection.
    /// </summary>
    internal static void SelectTreeNode(TreeView tree, TreeNode node)
    {
        tree.SelectedNode = node;
    }

    internal static void SetControlVisible(Control control, bool visible)
    {
        control.Visible = visible;
    }

    /// <summary>
    /// A ToolStripControlHost lets any Control sit among ToolStrip items. The host appears only
    /// after it is added to a strip's Items, for example through AddToolStripItem.
    /// </summary>
    internal static ToolStripControlHost CreateToolStripHost(Control control)
    {
        return new ToolStripControlHost(control);
    }

    internal static void SetToolStripItemAlignment(ToolStripItem item, ToolStripItemAlignment alignment)
    {
        item.Alignment = alignment;
    }

    internal static void SetToolStripItemMargin(ToolStripItem item, Padding margin)
    {
        item.Margin = margin;
    }

    internal static void SetToolStripItemBackColor(ToolStripItem item, Color color)
    {
        item.BackColor = color;
    }

    internal static ToolStripItemCollection GetToolStripItems(ToolStrip strip)
    {
        return strip.Items;
    }

    /// <summary>
    /// Returns the index at which the item was placed, which equals the collection's count before
    /// the call. An item already owned by another strip is moved here rather than shared.
    /// </summary>
    internal static int AddToolStripItem(ToolStripItemCollection items, ToolStripItem item)
    {
        return items.Add(item);
    }

    internal static void ShowControl(Control control)
    {
        control.Show();
    }

    internal static void StartTimer(Timer timer)
    {
        timer.Start();
    }

    /// <summary>
    /// ToLower uses the current culture, so the result can differ by locale: under a Turkish
    /// culture "I" does not become "i". A null text throws NullReferenceException.
    /// </summary>
    internal static string ToLowerText(string text)
    {
        return text.ToLower();
    }

    /// <summary>
    /// The == operator compares ordinally and case-sensitively. "Abc" against "abc" is false, and
    /// null equals null but not "".
    /// </summary>
    internal static bool AreStringsEqual(string left, string right)
    {
        return left == right;
    }

    internal static MetroLabel CreateMetroLabel()
    {
        return new MetroLabel();
    }

    internal static void SetControlAutoSize(Control control, bool autoSize)
    {
        control.AutoSize = autoSize;
    }

    internal static void SetControlHeight(Control control, int height)
    {
        control.Height = height;
    }

    internal static void SetControlLocation(Control control, Point location)
    {
        control.Location = location;
    }

    internal static void SetMetroLabelFontSize(MetroLabel label, MetroLabelSize size)
    {
        label.FontSize = size;
    }

    internal static void SetControlName(Control control, string name)
    {
        control.Name = name;
    }

    internal static MetroTextBox CreateMetroTextBox()
    {
        return new MetroTextBox();
    }

    internal static void SetMetroTextBoxFontSize(MetroTextBox textBox, MetroTextBoxSize size)
    {
        textBox.FontSize = size;
    }

    internal static void SetControlWidth(Control control, int width)
    {
        control.Width = width;
    }

    /// <summary>
    /// Each call adds one more subscription, and nothing here removes it. Calling it twice with the
    /// same handler makes that handler run twice per key press. AddLostFocusHandler follows the
    /// same rule.
    /// </summary>
    internal static void AddKeyPressHandler(Control control, KeyPressEventHandler handler)
    {
        control.KeyPress += handler;
    }

    internal static void AddLostFocusHandler(Control control, EventHandler handler)
    {
        control.LostFocus += handler;
    }

    internal static Control.ControlCollection GetControlCollection(Control control)
    {
        return control.Controls;
    }

    /// <summary>
    /// The string indexer returns the first control whose Name matches, ignoring case. It returns
    /// null rather than throwing when nothing matches, so callers must check the result.
    /// </summary>
    internal static Control GetControlByName(Control.ControlCollection controls, string name)
    {
        return controls[name];
    }

    /// <summary>
    /// A control has only one parent. Adding a control that already sits in another collection
    /// removes it from that collection first.
    /// </summary>
    internal static void AddControlToCollection(Control.ControlCollection controls, Control control)
    {
        controls.Add(control);
    }

    /// <summary>
    /// Opens only this node's next level. Child nodes keep their own expanded or collapsed state.
    /// </summary>
    internal static void ExpandTreeNode(TreeNode node)
    {
        node.Expand();
    }

    /// <summary>
    /// Forwards state, server and database to Connect in that order. The same three-argument form
    /// is used for the SMS setting, BOSet, application, backup-plan, mail-queue, session-service,
    /// system-log, import and SMS-queue objects. ConnectLogBkPlanRepo and ConnectSessionRepo pass
    /// only the state.
    /// </summary>
    internal static void ConnectSysSettingRepo(ESSysSettingRepo repo, CESTypeConnState state, string server, string database)
    {
        repo.Connect(state, server, database);
    }

    /// <summary>
    /// The reload flag is passed straight to GetOption; this wrapper adds no caching of its own.
    /// </summary>
    internal static cESSysSetting GetSysSetting(ESSysSettingRepo repo, bool reload)
    {
        return repo.GetOption(reload);
    }

    /// <summary>
    /// ErrNumber, like ErrDescription below, is read through the ESBaseObj type. One pair of
    /// helpers therefore serves any object of that base type.
    /// </summary>
    internal static int GetErrNumber(ESBaseObj obj)
    {
        return obj.ErrNumber;
    }

    internal static string GetErrDescription(ESBaseObj obj)
    {
        return obj.ErrDescription;
    }

    internal static string GetControlText(Control control)
    {
        return control.Text;
    }

    internal static string GetSysPassword(cESSysSetting setting)
    {
        return setting.SysPwd;
    }

    internal static bool IsNullOrEmptyText(string text)
    {
        return string.IsNullOrEmpty(text);
    }

    internal static bool GetMaintainUserFlag(cESSysSetting setting)
    {
        return setting.MaintainUser;
    }

    /// <summary>
    /// Convert.ToChar(int) accepts 0 through 65535 and throws OverflowException outside that range.
    /// For example, 65 gives 'A' and -1 throws.
    /// </summary>
    internal static char ToCharFromInt(int value)
    {
        return Convert.ToChar(value);
    }

    /// <summary>
    /// string.Concat on objects calls ToString on each argument and treats null as empty.
    /// ConcatThreeObjects("id=", 7, null) returns "id=7" instead of throwing.
    /// </summary>
    internal static string ConcatThreeObjects(object first, object second, object third)
    {
        return string.Concat(first, second, third);
    }

    internal static cDBAccessorCreator CreateDbAccessorCreator()
    {
        return new cDBAccessorCreator();
    }

    internal static IDBAccessor CreateLocalAccessor(cDBAccessorCreator creator, string server, string database)
    {
        return creator.CreateAccessor_Local(server, database);
    }

    /// <summary>
    /// Follows the same null-as-empty rule: ConcatTwoObjects(5, null) gives "5".
    /// </summary>
    internal static string ConcatTwoObjects(object first, object second)
    {
        return string.Concat(first, second);
    }

    /// <summary>
    /// Forwards all seven arguments in order. The flag is a nullable bool, so null reaches
    /// SelectTable as a third value, distinct from false.
    /// </summary>
    internal static IESRecordset SelectTable(IDBAccessor accessor, string tableName, string fields, cESParams parameters, string filter, string order, string extra, bool? flag)
    {
        return accessor.SelectTable(tableName, fields, parameters, filter, order, extra, flag);
    }

    internal static object GetRecordsetField(IESRecordset recordset, object field, object defaultValue)
    {
        return recordset.get_fields(field, defaultValue);
    }

    /// <summary>
    /// Unlike the Concat helpers, this throws NullReferenceException for a null value.
    /// DBNull.Value, by contrast, converts to "".
    /// </summary>
    internal static string ObjectToText(object value)
    {
        return value.ToString();
    }

    /// <summary>
    /// With StringSplitOptions.None, splitting "a;;b" on ";" gives "a", "", "b"; RemoveEmptyEntries
    /// gives "a", "b". A null separator array splits on white space instead.
    /// </summary>
    internal static string[] SplitText(string text, string[] separators, StringSplitOptions options)
    {
        return text.Split(separators, options);
    }

    internal static ESAiSetting GetAiSetting(ESSysSettingRepo repo)
    {
        return repo.GetAiSetting();
    }

    internal static void RemoveTreeNode(MyTree tree, string key)
    {
        tree.Remove(key);
    }

    internal static ESImSetting GetImSetting(ESSysSettingRepo repo)
    {
        return repo.GetIm();
    }

    internal static ESSmsSettingRepo CreateSmsSettingRepo()
    {
        return new ESSmsSettingRepo();
    }

    internal static void ConnectSmsSettingRepo(ESSmsSettingRepo repo, CESTypeConnState state, string server, string database)
    {
        repo.Connect(state, server, database);
    }

    internal static cESSmsSetting GetSmsSetting(ESSmsSettingRepo repo)
    {
        return repo.GetOne();
    }

    internal static bool IsSmsInUse(cESSmsSetting setting)
    {
        return setting.IfUse;
    }

    internal static ESSmtpSetting GetSmtpSetting(ESSysSettingRepo repo)
    {
        return repo.GetSmtp();
    }

    /// <summary>
    /// RowCount includes the new-row placeholder when AllowUserToAddRows is true, so an editable
    /// grid with no data reports 1.
    /// </summary>
    internal static int GetRowCount(DataGridView grid)
    {
        return grid.RowCount;
    }

    /// <summary>
    /// The + operator treats null as empty, so ConcatTexts(null, "x") yields "x". ConcatThreeTexts
    /// and ConcatFourTexts behave the same way.
    /// </summary>
    internal static string ConcatTexts(string first, string second)
    {
        return first + second;
    }

    internal static int GetCurrentRowIndex(MyGrid grid)
    {
        return grid.CurrentRowIndex;
    }

    internal static string GetGridTextByIndex(MyGrid grid, int row, int column)
    {
        return grid.get_Text(row, column);
    }

    internal static string GetGridText(MyGrid grid, int row, int column)
    {
        return grid.GetText(row, column);
    }

    internal static bool AreStringsNotEqual(string left, string right)
    {
        return left != right;
    }

    internal static void ClearTree(MyTree tree)
    {
        tree.Clear();
    }

    internal static void ClearGridColumns(MyGrid grid)
    {
        grid.ClearCols();
    }

    internal static void CloseForm(Form form)
    {
        form.Close();
    }

    internal static DataGridViewColumnCollection GetGridColumns(DataGridView grid)
    {
        return grid.Columns;
    }

    /// <summary>
    /// DataGridViewColumnCollection and DataGridViewSelectedRowCollection both derive from
    /// BaseCollection, so this one helper counts either kind.
    /// </summary>
    internal static int GetCollectionCount(BaseCollection collection)
    {
        return collection.Count;
    }

    /// <summary>
    /// Convert.ToInt32 returns 0 for null and gives -7 for "-7". It throws FormatException for ""
    /// or "12a" and OverflowException for "3000000000".
    /// </summary>
    internal static int ToIntFromText(string text)
    {
        return Convert.ToInt32(text);
    }

    /// <summary>
    /// SelectedRows is not guaranteed to be sorted by row index. An index into it is a position in
    /// the selection; read a row's place in the grid through GetBandIndex.
    /// </summary>
    internal static DataGridViewSelectedRowCollection GetSelectedRows(DataGridView grid)
    {
        return grid.SelectedRows;
    }

    internal static DataGridViewRow GetSelectedRowAt(DataGridViewSelectedRowCollection rows, int index)
    {
        return rows[index];
    }

    /// <summary>
    /// Index is the band's position in its grid, or -1 when the band does not belong to a grid.
    /// </summary>
    internal static int GetBandIndex(DataGridViewBand band)
    {
        return band.Index;
    }

    internal static string ConcatThreeTexts(string first, string second, string third)
    {
        return first + second + third;
    }

    /// <summary>
    /// TrimEnd strips any trailing run of the listed characters: "1,2,3,," with {','} gives
    /// "1,2,3". A null or empty array trims white space instead.
    /// </summary>
    internal static string TrimEndText(string text, char[] trimChars)
    {
        return text.TrimEnd(trimChars);
    }

    /// <summary>
    /// Blocks until the user answers and returns the button clicked, for example DialogResult.Yes
    /// for a YesNo box. defaultButton picks which button has focus when the box opens.
    /// </summary>
    internal static DialogResult ShowMessageBoxFull(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
        return MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }

    internal static ESUserRepo CreateUserRepo()
    {
        return new ESUserRepo();
    }

    internal static void ConnectBoSet(BOSet set, CESTypeConnState state, string server, string database)
    {
        set.Connect(state, server, database);
    }

    /// <summary>
    /// Forwards the id, the accessor, four adjacent bools and addProps in order. A swap among the
    /// bools compiles silently but loads different related data.
    /// </summary>
    internal static ESUser GetUserById(ESUserRepo repo, int id, IDBAccessor accessor, bool loadDept, bool loadRole, bool loadGroup, bool loadApp, ESAddPropSettings addProps)
    {
        return repo.GetOne(id, accessor, loadDept, loadRole, loadGroup, loadApp, addProps);
    }

    internal static bool DeleteGlobalUser(ESUserRepo repo, int id)
    {
        return repo.DeleteGlobalUser(id);
    }

    internal static void SyncGlobalUserDelete(ESUserRepo repo, ESUser user)
    {
        repo.SyncGlobalUserDel(user);
    }

    /// <summary>
    /// Forwards fourteen column settings to AddCol in order and returns its int. readOnly, visible
    /// and frozen sit side by side, so their order must match AddCol exactly.
    /// </summary>
    internal static int AddGridColumn(MyGrid grid, string header, int width, MyGrid.CESEnum_GridColEditStyle editStyle, MyGrid.CESEnum_GridColDataType dataType, DataGridViewContentAlignment alignment, int decimals, DataGridViewColumnSortMode sortMode, bool readOnly, bool visible, bool frozen, string format, DataGridViewImageCellLayout imageLayout, bool wrap, int maxLength)
    {
        return grid.AddCol(header, width, editStyle, dataType, alignment, decimals, sortMode, readOnly, visible, frozen, format, imageLayout, wrap, maxLength);
    }

    internal static ESApplicationRepo CreateApplicationRepo()
    {
        return new ESApplicationRepo();
    }

    internal static void ConnectApplicationRepo(ESApplicationRepo repo, CESTypeConnState state, string server, string database)
    {
        repo.Connect(state, server, database);
    }

    internal static cESApplications GetApplicationList(ESApplicationRepo repo, string filter)
    {
        return repo.GetList(filter);
    }

    /// <summary>
    /// Lowering RowCount removes rows from the end of the grid. The setter throws
    /// InvalidOperationException when the grid has a DataSource. A value below 1 throws
    /// ArgumentOutOfRangeException while AllowUserToAddRows is true.
    /// </summary>
    internal static void SetGridRowCount(DataGridView grid, int count)
    {
        grid.RowCount = count;
    }

    internal static DateTime GetCreateTime(BOItem item)
    {
        return item.CreTime;
    }

    internal static void SetGridRow(MyGrid grid, int row, object[] values)
    {
        grid.SetRow(row, values);
    }

    internal static string GetExceptionMessage(Exception exception)
    {
        return exception.Message;
    }

    internal static void SetGridMultiSelect(MyGrid grid, bool multiSelect)
    {
        grid.ChkMultiSelect = multiSelect;
    }

    internal static void SetPageMultiSelect(MyPage page, bool multiSelect)
    {
        page.MultiSelect = multiSelect;
    }

    /// <summary>
    /// IsNullOrWhiteSpace also treats "  " and "\t" as blank, while IsNullOrEmptyText returns false
    /// for them.
    /// </summary>
    internal static bool IsNullOrWhiteSpaceText(string text)
    {
        return string.IsNullOrWhiteSpace(text);
    }

    internal static ESAutoTaskRepo CreateAutoTaskRepo()
    {
        return new ESAutoTaskRepo();
    }

    /// <summary>
    /// total is passed by ref, so GetTaskScheLog may overwrite the caller's variable. Read it after
    /// the call, not before.
    /// </summary>
    internal static List<ESTaskSche> GetTaskScheLogs(ESAutoTaskRepo repo, int pageSize, int pageIndex, ref int total, CESType_FilterTaskSche filter)
    {
        return repo.GetTaskScheLog(pageSize, pageIndex, ref total, filter);
    }

    internal static CESEnum_AutoTaskType GetTaskType(ESTaskSche task)
    {
        return task.TaskType;
    }

    internal static string GetTaskName(ESTaskSche task)
    {
        return task.TaskName;
    }

    internal static string GetTaskMessage(ESTaskSche task)
    {
        return task.Msg;
    }

    internal static int GetTaskState(ESTaskSche task)
    {
        return task.State;
    }

    /// <summary>
    /// Replace swaps every occurrence, comparing ordinally and case-sensitively: "a-b-c" with "-"
    /// replaced by "/" gives "a/b/c". An empty oldValue throws ArgumentException, and a null
    /// newValue removes the matches.
    /// </summary>
    internal static string ReplaceText(string text, string oldValue, string newValue)
    {
        return text.Replace(oldValue, newValue);
    }

    internal static void SetTaskName(ESTaskSche task, string name)
    {
        task.TaskName = name;
    }

    internal static int GetSchNo(ESTaskSche task)
    {
        return task.SchNo;
    }

    internal static string GetAppName(ESTaskSche task)
    {
        return task.AppName;
    }

    internal static DateTime GetPTime(ESTaskSche task)
    {
        return task.PTime;
    }

    internal static int GetCurrentPageIndex(MyPage page)
    {
        return page.CurrentPageIndex;
    }

    internal static ESShareDocSetting GetShareDocSetting(ESSysSettingRepo repo)
    {
        return repo.GetShareDocSetting();
    }

    internal static ESSmtpSetting CreateSmtpSetting()
    {
        return new ESSmtpSetting();
    }

    internal static cESSmsSetting CreateSmsSetting()
    {
        return new cESSmsSetting();
    }

    internal static DataGridViewRowCollection GetRows(DataGridView grid)
    {
        return grid.Rows;
    }

    /// <summary>
    /// Indexing Rows returns an unshared row, so the row's Index is its real position in the grid.
    /// </summary>
    internal static DataGridViewRow GetRowAt(DataGridViewRowCollection rows, int index)
    {
        return rows[index];
    }

    internal static DataGridViewCellCollection GetCells(DataGridViewRow row)
    {
        return row.Cells;
    }

    internal static DataGridViewCell GetCellAt(DataGridViewCellCollection cells, int index)
    {
        return cells[index];
    }

    /// <summary>
    /// Setting CurrentCell moves the current cell there and scrolls it into view. A cell in a
    /// hidden row or column throws InvalidOperationException, which IsCellVisible can test
    /// beforehand.
    /// </summary>
    internal static void SetCurrentCell(DataGridView grid, DataGridViewCell cell)
    {
        grid.CurrentCell = cell;
    }

    internal static ESBKPlanRepo CreateBkPlanRepo()
    {
        return new ESBKPlanRepo();
    }

    internal static void ConnectBkPlanRepo(ESBKPlanRepo repo, CESTypeConnState state, string server, string database)
    {
        repo.Connect(state, server, database);
    }

    internal static cESBKPlans GetAllBkPlans(ESBKPlanRepo repo)
    {
        return repo.GetAll();
    }

    internal static string GetScheduleDescription(ESSchedule schedule)
    {
        return schedule.Description();
    }

    internal static ESLogBKPlanRepo CreateLogBkPlanRepo()
    {
        return new ESLogBKPlanRepo();
    }

    internal static void ConnectLogBkPlanRepo(ESLogBKPlanRepo repo, CESTypeConnState state)
    {
        repo.Connect(state);
    }

    internal static ESLogBKPlans GetAllLogBkPlans(ESLogBKPlanRepo repo)
    {
        return repo.GetAll();
    }

    internal static ESMailQ CreateMailQueue()
    {
        return new ESMailQ();
    }

    internal static void ConnectMailQueue(ESMailQ queue, CESTypeConnState state, string server, string database)
    {
        queue.Connect(state, server, database);
    }

    /// <summary>
    /// Forwards the filter, the ref total, the mail state, the page size and index, appId, keyword
    /// and userId in order. total may come back changed.
    /// </summary>
    internal static IESRecordset GetAllMailQueue(ESMailQ queue, CESType_mailFilter filter, ref int total, CESEnum_mailState state, int pageSize, int pageIndex, int appId, string keyword, int userId)
    {
        return queue.GetAll(filter, ref total, state, pageSize, pageIndex, appId, keyword, userId);
    }

    internal static string GetFieldName(IESRecordset recordset, int index)
    {
        return recordset.get_fieldName(index);
    }

    /// <summary>
    /// view is passed by ref, so SetDataSource can place a different DataView in the caller's
    /// variable. Read it after the call.
    /// </summary>
    internal static void SetGridDataSource(MyGrid grid, DataTable table, string keyField, string sortField, SortOrder sortOrder, Dictionary<string, string> headers, bool autoSize, ref DataView view, string colorField, Color color)
    {
        grid.SetDataSource(table, keyField, sortField, sortOrder, headers, autoSize, ref view, colorField, color);
    }

    internal static void SetPageShowTitle(MyPage page, bool showTitle)
    {
        page.ShowTitle = showTitle;
    }

    internal static void SetPageInfo(MyPage page, bool visible, int pageSize)
    {
        page.SetPageInfo(visible, pageSize);
    }

    internal static void SetPageCurrentIndex(MyPage page, int index)
    {
        page.CurrentPageIndex = index;
    }

    internal static void SetControlEnabled(Control control, bool enabled)
    {
        control.Enabled = enabled;
    }

    internal static void ShowPageInfo(MyPage page, string text, int total, int pageSize, int pageIndex)
    {
        page.ShowPageInfo(text, total, pageSize, pageIndex);
    }

    /// <summary>
    /// KeyChar is the character typed. SetKeyChar below can replace it, which changes the character
    /// the control receives.
    /// </summary>
    internal static char GetKeyChar(KeyPressEventArgs e)
    {
        return e.KeyChar;
    }

    internal static bool FocusControl(Control control)
    {
        return control.Focus();
    }

    internal static void SetKeyChar(KeyPressEventArgs e, char keyChar)
    {
        e.KeyChar = keyChar;
    }

    internal static bool IsCheckBoxChecked(CheckBox checkBox)
    {
        return checkBox.Checked;
    }

    internal static MouseButtons GetMouseButton(MouseEventArgs e)
    {
        return e.Button;
    }

    internal static string[] SplitTextByChars(string text, char[] separators)
    {
        return text.Split(separators);
    }

    /// <summary>
    /// Call MoveEnumeratorNext before each GetEnumeratorCurrent. Current is undefined before the
    /// first MoveNext and after MoveNext has returned false.
    /// </summary>
    internal static IEnumerator GetElementEnumerator(ArrangedElementCollection elements)
    {
        return elements.GetEnumerator();
    }

    internal static object GetEnumeratorCurrent(IEnumerator enumerator)
    {
        return enumerator.Current;
    }

    internal static bool MoveEnumeratorNext(IEnumerator enumerator)
    {
        return enumerator.MoveNext();
    }

    /// <summary>
    /// Throws NullReferenceException on null. The object is not meant to be used after disposal.
    /// </summary>
    internal static void DisposeObject(IDisposable disposable)
    {
        disposable.Dispose();
    }

    /// <summary>
    /// Returns null when no item has that name; the lookup ignores case.
    /// </summary>
    internal static ToolStripItem GetToolStripItemByName(ToolStripItemCollection items, string name)
    {
        return items[name];
    }

    /// <summary>
    /// Location is in client coordinates of the control that raised the mouse event. ShowDropDown
    /// positions the menu relative to the control it is given, so pass that same control.
    /// </summary>
    internal static Point GetMouseLocation(MouseEventArgs e)
    {
        return e.Location;
    }

    internal static void ShowDropDown(ToolStripDropDown dropDown, Control control, Point position)
    {
        dropDown.Show(control, position);
    }

    internal static void SetSearchBoxGrid(SearchBoxControl searchBox, MyGrid grid)
    {
        searchBox.Grid = grid;
    }

    internal static TreeNode GetEventNode(TreeViewEventArgs e)
    {
        return e.Node;
    }

    internal static string GetTreeNodeName(TreeNode node)
    {
        return node.Name;
    }

    internal static void SetControlDock(Control control, DockStyle dock)
    {
        control.Dock = dock;
    }

    internal static ToolStripItemCollection GetDropDownItems(ToolStripDropDownItem item)
    {
        return item.DropDownItems;
    }

    internal static string GetToolStripItemName(ToolStripItem item)
    {
        return item.Name;
    }

    /// <summary>
    /// Length counts UTF-16 code units, and a null text throws.
    /// </summary>
    internal static int GetTextLength(string text)
    {
        return text.Length;
    }

    /// <summary>
    /// Substring("abcdef", 1, 3) gives "bcd". A start plus length that runs past the end throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    internal static string SubstringWithLength(string text, int startIndex, int length)
    {
        return text.Substring(startIndex, length);
    }

    internal static bool CheckItemExists(string list, string item, string separator)
    {
        return Pubfunc.f_itemExists(list, item, separator);
    }

    internal static cESDBWrapperRegClass CreateDbWrapperRegClass()
    {
        return new cESDBWrapperRegClass();
    }

    internal static bool CallDbWrapperMethod(IcESDBWrapperReg wrapper, string key, int mode, string server, string database, int port, int timeout, int flags, int options, string user, string password)
    {
        return wrapper.B2F8176(key, mode, server, database, port, timeout, flags, options, user, password);
    }

    internal static string ConcatObjects(object[] values)
    {
        return string.Concat(values);
    }

    internal static string ConcatFourTexts(string first, string second, string third, string fourth)
    {
        return first + second + third + fourth;
    }

    internal static ToolStripItem GetToolStripItemAt(ToolStripItemCollection items, int index)
    {
        return items[index];
    }

    internal static string SubstringFrom(string text, int startIndex)
    {
        return text.Substring(startIndex);
    }

    /// <summary>
    /// IndexOf(string) is culture-sensitive, returns -1 on a miss and 0 for an empty value.
    /// IndexOfText("key=val", "=") is 3, and SubstringFrom at 3 + 1 gives "val"; a miss would make
    /// that 0 and return the whole text.
    /// </summary>
    internal static int IndexOfText(string text, string value)
    {
        return text.IndexOf(value);
    }

    internal static void SetToolStripItemEnabled(ToolStripItem item, bool enabled)
    {
        item.Enabled = enabled;
    }

    internal static int GetElementCount(ArrangedElementCollection elements)
    {
        return elements.Count;
    }

    internal static bool IsToolStripItemVisible(ToolStripItem item)
    {
        return item.Visible;
    }

    internal static bool CheckPassword(ESSysSettingRepo repo, string password, bool isSystem)
    {
        return repo.CheckPwd(password, isSystem);
    }

    internal static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons)
    {
        return MessageBox.Show(text, caption, buttons);
    }

    internal static cESApplication GetApplication(ESApplicationRepo repo, int id)
    {
        return repo.GetOne(id);
    }

    internal static bool DeleteApplication(ESApplicationRepo repo, int id, bool deleteData)
    {
        return repo.Delete(id, deleteData);
    }

    internal static cESBKPlan CreateBkPlan()
    {
        return new cESBKPlan();
    }

    internal static bool DeleteBkPlan(ESBKPlanRepo repo, cESBKPlan plan)
    {
        return repo.Delete(plan);
    }

    internal static ESLogBKPlan CreateLogBkPlan()
    {
        return new ESLogBKPlan();
    }

    internal static bool DeleteLogBkPlan(ESLogBKPlanRepo repo, ESLogBKPlan plan)
    {
        return repo.Delete(plan);
    }

    internal static object GetGridValue(MyGrid grid, int row, int column)
    {
        return grid.get_Value(row, column);
    }

    /// <summary>
    /// DoEvents runs queued messages inside the current call, so clicks, timer ticks and paints can
    /// be handled before it returns, including ones that close this form. Code after it has to cope
    /// with that re-entry.
    /// </summary>
    internal static void ProcessPendingEvents()
    {
        Application.DoEvents();
    }

    /// <summary>
    /// Close raises FormClosing, where a handler can cancel the close. A form shown modelessly is
    /// disposed once closed and cannot be shown again.
    /// </summary>
    internal static void CloseFormWindow(Form form)
    {
        form.Close();
    }

    internal static void HideControl(Control control)
    {
        control.Hide();
    }

    internal static ServiceSession CreateSessionManager()
    {
        return new ServiceSession();
    }

    internal static bool IsGridRowChecked(MyGrid grid, int row)
    {
        return grid.get_Checked(row);
    }

    internal static bool IsBandSelected(DataGridViewBand band)
    {
        return band.Selected;
    }

    internal static void ConnectSessionManager(ServiceSession session, CESTypeConnState state, string server, string database)
    {
        session.Connect(state, server, database);
    }

    internal static bool TerminateSession(ServiceSession session, string sessionId, string user)
    {
        return session.TerminateSession(sessionId, user);
    }

    /// <summary>
    /// list is passed by ref, so f_appItemToList can replace the caller's string. The updated list
    /// must be read from the variable after the call.
    /// </summary>
    internal static void AddAppItemToList(string item, ref string list, string separator, bool unique)
    {
        Pubfunc.f_appItemToList(item, ref list, separator, unique);
    }

    internal static TreeNode GetSelectedTreeNode(TreeView tree)
    {
        return tree.SelectedNode;
    }

    /// <summary>
    /// Process.Start can return null when no new process is started. It throws Win32Exception when
    /// the file cannot be found.
    /// </summary>
    internal static Process StartProcess(string fileName)
    {
        return Process.Start(fileName);
    }

    internal static DialogResult ShowMessage(string text)
    {
        return MessageBox.Show(text);
    }

    internal static DialogResult ShowMessageWithIcon(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(text, caption, buttons, icon);
    }

    internal static string GetFilterDescription(CESType_FilterSysLog filter)
    {
        return filter.Desc;
    }

    internal static void SetFilterDescription(CESType_FilterSysLog filter, string description)
    {
        filter.Desc = description;
    }

    internal static ESSysLogRepo CreateSysLogRepo()
    {
        return new ESSysLogRepo();
    }

    internal static void ConnectSysLogRepo(ESSysLogRepo repo, CESTypeConnState state, string server, string database)
    {
        repo.Connect(state, server, database);
    }

    internal static IESRecordset GetAllSysLogs(ESSysLogRepo repo, CESType_FilterSysLog filter, ref int total, int pageSize, int pageIndex, string order)
    {
        return repo.GetAll(filter, ref total, pageSize, pageIndex, order);
    }

    internal static void SetGridHeaderText(MyGrid grid, string column, string text)
    {
        grid.set_HeaderText(column, text);
    }

    internal static XmlDocument CreateXmlDocument()
    {
        return new XmlDocument();
    }

    /// <summary>
    /// The new element belongs to the document but stays outside its tree until AppendXmlNode
    /// attaches it.
    /// </summary>
    internal static XmlElement CreateXmlElement(XmlDocument document, string name)
    {
        return document.CreateElement(name);
    }

    /// <summary>
    /// A document accepts one root element, so appending a second element directly to the
    /// XmlDocument throws InvalidOperationException.
    /// </summary>
    internal static XmlNode AppendXmlNode(XmlNode parent, XmlNode child)
    {
        return parent.AppendChild(child);
    }

    /// <summary>
    /// SetAttribute overwrites an existing attribute of the same name instead of adding a
    /// duplicate.
    /// </summary>
    internal static void SetXmlAttribute(XmlElement element, string name, string value)
    {
        element.SetAttribute(name, value);
    }

    /// <summary>
    /// DocumentElement stays null until a root element has been appended.
    /// </summary>
    internal static XmlElement GetXmlDocumentElement(XmlDocument document)
    {
        return document.DocumentElement;
    }

    /// <summary>
    /// OuterXml includes the node's own start and end tags, not just its children.
    /// </summary>
    internal static string GetXmlOuterText(XmlNode node)
    {
        return node.OuterXml;
    }

    internal static SaveFileDialog CreateSaveFileDialog()
    {
        return new SaveFileDialog();
    }

    /// <summary>
    /// The filter is a series of description and pattern pairs joined by "|", such as "Text
    /// files|*.txt". A string that does not form such pairs throws ArgumentException.
    /// </summary>
    internal static void SetFileDialogFilter(FileDialog dialog, string filter)
    {
        dialog.Filter = filter;
    }

    /// <summary>
    /// Blocks until the dialog closes. Only a DialogResult.OK result means FileName holds the path
    /// the user chose.
    /// </summary>
    internal static DialogResult ShowCommonDialog(CommonDialog dialog)
    {
        return dialog.ShowDialog();
    }

    internal static string GetSelectedFileName(FileDialog dialog)
    {
        return dialog.FileName;
    }

    internal static bool SaveSysLog(ESSysLogRepo repo, string fileName)
    {
        return repo.SaveSysLog(fileName);
    }

    internal static bool ClearSysLog(ESSysLogRepo repo, bool all, string filter)
    {
        return repo.ClearSysLog(all, filter);
    }

    internal static bool SaveTaskLog(ESAutoTaskRepo repo, string fileName)
    {
        return repo.SaveLog(fileName);
    }

    internal static bool ClearTaskLog(ESAutoTaskRepo repo)
    {
        return repo.ClearSLog();
    }

    internal static ImportRequest CreateImQueue()
    {
        return new ImportRequest();
    }

    internal static void ConnectImQueue(ImportRequest queue, CESTypeConnState state, string server, string database)
    {
        queue.Connect(state, server, database);
    }

    internal static IESRecordset GetAllIm(ImportRequest queue, CESType_ImFilter filter, ref int total, int pageSize, int pageIndex, int appId, string keyword, int senderId, int receiverId)
    {
        return queue.GetAll(filter, ref total, pageSize, pageIndex, appId, keyword, senderId, receiverId);
    }

    internal static int GetFieldIndex(IESRecordset recordset, string fieldName)
    {
        return recordset.get_fieldIndex(fieldName);
    }

    internal static bool SaveImToText(ImportRequest queue, string fileName, int appId)
    {
        return queue.SaveIm2Txt(fileName, appId);
    }

    internal static bool ClearIm(ImportRequest queue, CESType_ImFilter filter, int appId)
    {
        return queue.ClearIm(filter, appId);
    }

    internal static ESSessionRepo CreateSessionRepo()
    {
        return new ESSessionRepo();
    }

    internal static void ConnectSessionRepo(ESSessionRepo repo, CESTypeConnState state)
    {
        repo.Connect(state);
    }

    internal static ESSessions GetSessionList(ESSessionRepo repo, int appId)
    {
        return repo.GetList(appId);
    }

    internal static ESSmsQ CreateSmsQueue()
    {
        return new ESSmsQ();
    }

    internal static void ConnectSmsQueue(ESSmsQ queue, CESTypeConnState state, string server, string database)
    {
        queue.Connect(state, server, database);
    }

    internal static CESType_Sms ExportSmsToGrid(ESSmsQ queue, CESEnum_SmState state, int appId)
    {
        return queue.ExportToGrid(state, appId);
    }

    internal static void SetGridText(MyGrid grid, int row, int column, string text)
    {
        grid.set_Text(row, column, text);
    }

    internal static void SetGridValue(MyGrid grid, int row, int column, object value)
    {
        grid.set_Value(row, column, value);
    }

    internal static void SetDataGridViewMultiSelect(DataGridView grid, bool multiSelect)
    {
        grid.MultiSelect = multiSelect;
    }

    internal static void WriteSms(ESSmsQ queue, string fileName, CESEnum_SmState state, int appId)
    {
        queue.WriteSms(fileName, state, appId);
    }

    internal static void WriteAllSms(ESSmsQ queue, string fileName, int appId)
    {
        queue.WriteAllSmQ(fileName, appId);
    }

    /// <summary>
    /// Creates or overwrites the file at path and writes UTF-8 without a byte-order mark. Text is
    /// buffered until Flush or Dispose, so the writer must be disposed, for example through
    /// DisposeObject, or lines can be lost.
    /// </summary>
    internal static StreamWriter CreateStreamWriter(string path)
    {
        return new StreamWriter(path);
    }

    internal static int GetFieldCount(IESRecordset recordset)
    {
        return recordset.fieldCount;
    }

    /// <summary>
    /// Appends the writer's NewLine after the text, which by default is Environment.NewLine.
    /// </summary>
    internal static void WriteLine(TextWriter writer, string text)
    {
        writer.WriteLine(text);
    }

    internal static void MoveRecordsetNext(IESRecordset recordset)
    {
        recordset.MoveNext();
    }

    internal static int GetRecordsetRowCount(IESRecordset recordset)
    {
        return recordset.rowCount;
    }

    internal static IESRecordset GetAllMailRecords(ESMailQ queue, int appId)
    {
        return queue.GetAllMail(appId);
    }

    internal static cCESType_FilterSmQ CreateSmsFilter()
    {
        return new cCESType_FilterSmQ();
    }

    internal static bool DeleteSmsByFilter(ESSmsQ queue, cCESType_FilterSmQ filter)
    {
        return queue.Delete(filter);
    }

    internal static bool DeleteMailWait(ESMailQ queue, string ids)
    {
        return queue.DeleteMailWait(ids);
    }

    internal static bool DeleteMailSend(ESMailQ queue, string ids)
    {
        return queue.DeleteMailSend(ids);
    }

    internal static bool ClearMailWait(ESMailQ queue)
    {
        return queue.ClearMailWait();
    }

    internal static bool ClearSentMail(ESMailQ queue, int appId, int days)
    {
        return queue.ClearSent(appId, days);
    }

    internal static bool DeleteMailByFilter(ESMailQ queue, CESType_mailFilter filter)
    {
        return queue.DeleteByFilter(filter);
    }

    internal static bool ResendSms(ESSmsQ queue, string ids)
    {
        return queue.SendAgain(ids);
    }

    internal static TreeNode GetCurrentTreeNode(MyTree tree)
    {
        return tree.CurrentNode();
    }

    /// <summary>
    /// The new arguments carry Action Unknown and change no selection. Passing them to a selection
    /// handler runs that handler as if a node were chosen while the tree stays as it is.
    /// </summary>
    internal static TreeViewEventArgs CreateTreeViewEventArgs(TreeNode node)
    {
        return new TreeViewEventArgs(node);
    }

    /// <summary>
    /// ColumnCount includes hidden columns; IsCellVisible tells which cells are shown.
    /// </summary>
    internal static int GetColumnCount(DataGridView grid)
    {
        return grid.ColumnCount;
    }

    /// <summary>
    /// A cell is not visible when its row or its column is hidden.
    /// </summary>
    internal static bool IsCellVisible(DataGridViewCell cell)
    {
        return cell.Visible;
    }

    internal static bool SaveImSearchResult(ImportRequest queue, CESType_ImFilter filter, string fileName, int appId)
    {
        return queue.SaveSearchImResult(filter, fileName, appId);
    }

    internal static void RemoveTreeChild(MyTree tree, string key)
    {
        tree.RemoveChild(key);
    }

    internal static ESDeptRepo CreateDeptRepo()
    {
        return new ESDeptRepo();
    }

    internal static ESDepts GetDeptList(ESDeptRepo repo, int superId, string filter)
    {
        return repo.GetList(superId, filter);
    }

    /// <summary>
    /// Only builds the exception; the caller must throw it.
    /// </summary>
    internal static Exception CreateException(string message)
    {
        return new Exception(message);
    }

    internal static string GetDeptNo(ESDept dept)
    {
        return dept.No;
    }

    internal static string GetDeptName(ESDept dept)
    {
        return dept.Name;
    }

    internal static int GetSuperId(ESDept dept)
    {
        return dept.SuperId;
    }

    internal static int GetDeptId(ESDept dept)
    {
        return dept.Id;
    }

    internal static DataGridViewColumn GetGridColumnAt(DataGridViewColumnCollection columns, int index)
    {
        return columns[index];
    }

    /// <summary>
    /// Freezing a column also freezes every column to its left in display order. Freezing a row
    /// freezes every row above it.
    /// </summary>
    internal static void SetBandFrozen(DataGridViewBand band, bool frozen)
    {
        band.Frozen = frozen;
    }

    /// <summary>
    /// total, fields and headers are all passed by ref, so GetRs can rewrite any of them. Read them
    /// after the call.
    /// </summary>
    internal static IESRecordset GetUserRecordset(ESUserRepo repo, string filter, string order, ref int total, ref string fields, ref string headers, int pageSize, int pageIndex, string keyword, int deptId, bool includeSub, bool includeDisabled)
    {
        return repo.GetRs(filter, order, ref total, ref fields, ref headers, pageSize, pageIndex, keyword, deptId, includeSub, includeDisabled);
    }

    internal static cESApplications GetAllApplications(ESApplicationRepo repo)
    {
        return repo.GetAll();
    }

    internal static List<int> GetDeptAppIds(ESDeptRepo repo, int deptId)
    {
        return repo.GetDeptAppList(deptId);
    }

    /// <summary>
    /// defaultValue is handed to get_fieldsInt unchanged; this wrapper adds no fallback of its own.
    /// GetRecordsetText does the same with text.
    /// </summary>
    internal static int GetRecordsetInt(IESRecordset recordset, object field, int defaultValue)
    {
        return recordset.get_fieldsInt(field, defaultValue);
    }

    internal static string GetRecordsetText(IESRecordset recordset, object field, string defaultValue)
    {
        return recordset.get_fieldsText(field, defaultValue);
    }

    internal static bool IsRecordsetEof(IESRecordset recordset)
    {
        return recordset.eof;
    }

    /// <summary>
    /// After disposal, the recordset is not meant to be read again through the other recordset
    /// helpers.
    /// </summary>
    internal static void DisposeRecordset(IESRecordset recordset)
    {
        recordset.Dispose();
    }

    /// <summary>
    /// A new DataTable has no columns, no rows and an empty TableName.
    /// </summary>
    internal static DataTable CreateDataTable()
    {
        return new DataTable();
    }

    internal static void SetTableName(DataTable table, string name)
    {
        table.TableName = name;
    }

    /// <summary>
    /// Returns the table's live column collection, so adding a DataColumn through it changes the
    /// schema at once. A column name already in use throws DuplicateNameException.
    /// </summary>
    internal static DataColumnCollection GetTableColumns(DataTable table)
    {
        return table.Columns;
    }
}
