/*
 * Gives MainForm a set of static one-line helpers that forward to recordsets, ADO.NET tables,
 * repository objects, file and path APIs, and the members of WinForms, MetroFramework and Ocx11
 * controls, so callers reach each operation through a method call rather than a member access. The
 * helpers keep no state of their own: most take the object they act on as their first parameter
 * and return exactly what the wrapped member returns. The designer-style helpers carry the pairing
 * rules of what they wrap, so components are created, layout is suspended and init begun,
 * properties and events are set, and then init is ended and layout resumed. Private enums supply
 * integer codes for grid columns, menu commands, safety checks, tree node categories and services,
 * and ViewState holds per-view settings such as title, category, page and size.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CLDBCommon;
using MetroFramework.Controls;
using Ocx11;
using System.ComponentModel;
using System.Resources;

internal partial class MainForm : BaseForm
{
    /// <summary>
    /// Reads a field's text through the recordset's get_fieldsText accessor, passing field and text
    /// through unchanged. The field may be a name or an index because it is typed as object. Any
    /// conversion or lookup failure comes from the recordset itself, since nothing is checked here.
    /// </summary>
    internal static string GetRecordFieldText(IESRecordset recordset, object field, string text)
    {
        return recordset.get_fieldsText(field, text);
    }

    /// <summary>
    /// Returns the recordset's eof flag as it is. A read loop checks this before each record, so an
    /// empty recordset gives true on the first check and the loop body never runs.
    /// </summary>
    internal static bool IsRecordsetAtEnd(IESRecordset recordset)
    {
        return recordset.eof;
    }

    /// <summary>
    /// Integer codes for two grid columns. Both are explicit, starting at 1, so code that casts a
    /// stored int back to ColumnKind will never get 0 as a valid member.
    /// </summary>
    private enum ColumnKind : int
    {
        ID = 1,
        Name = 2
    }
    /// <summary>
    /// Integer command codes for menu items. Each member has its own explicit value, and the
    /// underlying type is int, so a number held by a menu item can be cast to MenuCommand and
    /// compared directly. Adding a member needs a value not already used here, or two commands
    /// would compare as equal.
    /// </summary>
    private enum MenuCommand : int
    {
        //帮助菜单
        mnHelp = 0x3,
        //配置菜单
        mnSysSetting = 0xCE16,
        //应用系统注册
        mnReg = 0xCDE0,
        //新建应用
        mnNewApp = 0xCDE6,
        //将应用粘到树
        mnAttachApp = 0xCDE7,
        //注册目录
        mnRegDs = 0xCDE8,
        //新建资料分类
        mnNew = 0xCDF4,
        //文件(施用)安全性验证
        mnProp = 0xCDE9,
        //立即文件和资料备份
        mnBackup = 0xCDEA,
        //恢复文件「资料备份介质
        mnRestore = 0xCDEB,
        //备份历史
        mnBackupHis = 0xCDEC,
        //删除文件应用
        mndel = 0xCDED,
        //计划任务
        mnSet = 0xCDF0,
        //应用服务启动
        mnStart = 0xCDF1,
        //应用服务停止
        mnStop = 0xCDF2,
        //应用服务重启
        mnRestart = 0xCDF3,
        //退出登陆
        mnLogout = 0xCDDF,
        //管理授权管理
        mnSQ = 0xCDEE,
        //为特定用户层级授权
        mnAssignApp = 0xCDEF,
        //文件备份
        mnBackupAll = 0xCE3B,
        //文件备份还原
        mnRestoreAll = 0xCE3C,

        /// <summary>
        /// 系统参数
        /// </summary>
        mnSysOption = 0xCE43,

        /// <summary>
        /// 查询
        /// </summary>
        mnSearch = 0xCE44,

        /// <summary>
        /// 历史数据
        /// </summary>
        mnHistroy = 0xCE46,

        /// <summary>
        /// 取消任务
        /// </summary>
        mnTerminated = 0xCE39,



        // NFS相关
        /// <summary>
        /// 本机NFS服务
        /// </summary>
        mnNFSServer = 0xCE4A,
        /// <summary>
        /// NFS文件夹
        /// </summary>
        mnNFSFolder = 0xCE4B,
        /// <summary>
        /// NFS连接情况
        /// </summary>
        mnNFSUsed = 0xCE4C,
        /// <summary>
        /// 授权给特定用户
        /// </summary>
        mnNFSAssign = 0xCE4D,

        /// <summary>
        /// 文件单次操作间隔
        /// </summary>
        mnOpInterval = 0xCE53,
        /// <summary>
        /// 删除选定项
        /// </summary>
        mnDeleteSelItem = 0xCE5D,
        /// <summary>
        /// 删除查询结果
        /// </summary>
        mnDeleteByFilter = 0xCE5E,
        /// <summary>
        /// 删除全部
        /// </summary>
        mndeleteAll = 0xCE5F,

        /// <summary>
        /// 重新发送失败所有邮件
        /// </summary>
        mnMailresend = 0xCE6D,
        /// <summary>
        /// 清理
        /// </summary>
        mnMailCls = 0xCE66,

        /// <summary>
        /// 最大化还原
        /// </summary>
        mnMaxUn = 0xCE62,

        mnSaveLog = 0xCE72,
        mnClearLog = 0xCE73,
        mnExportToTxt = 0xCE75,
        mnSaveIm = 0xCE83,
        mnClearIm = 0xCE84,

        /// <summary>
        /// This is the last member. Entries are not in numeric order, so a new value must be
        /// checked against the whole list rather than only against this one.
        /// </summary>
        mnSearchSaveAs = 0xCE86
    }

    /// <summary>
    /// Codes for the four safety policies, numbered 1 to 4 with no zero member. A
    /// default-initialised SafeCheck variable therefore matches none of the named policies.
    /// </summary>
    private enum SafeCheck : int
    {
        /// <summary>
        /// 密码安全策略
        /// </summary>
        safePwd = 1,
        /// <summary>
        /// 访问安全策略
        /// </summary>
        safeAcl = 2,
        /// <summary>
        /// 临时删除保护
        /// </summary>
        safeTmp = 3,
        /// <summary>
        /// IP保护
        /// </summary>
        safeIp = 4
    }

    /// <summary>
    /// Disposes the recordset passed in. The recordset must not be read through GetRecordFieldText
    /// or IsRecordsetAtEnd after this call.
    /// </summary>
    internal static void DisposeRecordset(CLDBCommon.IESRecordset recordset)
    {
        recordset.Dispose();
    }

    /// <summary>
    /// The DataTable helpers below build a table in a fixed order: create it, name it, add columns
    /// through the column collection, then for each record create a row, fill it by column index
    /// and add it to the row collection.
    /// </summary>
    internal static DataTable CreateDataTable() { return new System.Data.DataTable(); }
    /// <summary>
    /// TableName is plain metadata on the table; setting it changes neither the columns nor the
    /// rows.
    /// </summary>
    internal static void SetDataTableName(DataTable table, string name) { table.TableName = name; }
    internal static DataColumnCollection GetDataTableColumns(DataTable table) { return table.Columns; }

    /// <summary>
    /// Type.GetType returns null when the name cannot be resolved, so the result should be checked
    /// before it is passed to AddDataColumn. Types outside this assembly and the core library need
    /// an assembly-qualified name, while for example "System.String" resolves directly.
    /// </summary>
    internal static Type GetTypeByName(string typeName) { return Type.GetType(typeName); }
    /// <summary>
    /// Adds a column with the given name and data type and returns it. The column's ordinal is its
    /// position in the collection, so the first column added is index 0 for SetDataRowValue. A name
    /// already present in the collection makes Add throw.
    /// </summary>
    internal static DataColumn AddDataColumn(DataColumnCollection columns, string name, Type type) { return columns.Add(name, type); }

    /// <summary>
    /// NewRow builds a row with the table's current schema but does not attach it. The row is not
    /// part of the table until AddDataRow adds it, so all columns should exist before the first row
    /// is made.
    /// </summary>
    internal static DataRow NewDataRow(DataTable table) { return table.NewRow(); }
    /// <summary>
    /// Sets a cell by column ordinal. With columns added as name then age, index 1 targets the age
    /// column, and the value must convert to that column's DataType or the assignment throws.
    /// </summary>
    internal static void SetDataRowValue(DataRow row, int index, object value) { row[index] = value; }

    internal static string GetDeptSuperNo(ESDept dept) { return dept.SuperNo; }
    internal static string GetDeptFullName(ESDept dept) { return dept.FullName; }


    /// <summary>
    /// Returns the live row collection, so rows added through AddDataRow show up in the table at
    /// once.
    /// </summary>
    internal static DataRowCollection GetDataTableRows(DataTable table) { return table.Rows; }
    /// <summary>
    /// Attaches a row created by NewDataRow. Adding the same row a second time throws, because a
    /// row can belong to one table only once.
    /// </summary>
    internal static void AddDataRow(DataRowCollection rows, DataRow row) { rows.Add(row); }

    /// <summary>
    /// Creates a fresh ExcelOperator for each export; the object is used only through
    /// ExportTableToExcel.
    /// </summary>
    internal static ExcelOperator CreateExcelOperator() { return new ExcelOperator(); }
    /// <summary>
    /// Hands the whole table and the target file name to ExcelOperator.Export in one call, so the
    /// table should be fully filled before this runs.
    /// </summary>
    internal static void ExportTableToExcel(ExcelOperator excel, DataTable table, string fileName) { excel.Export(table, fileName); }

    /// <summary>
    /// FilterIndex counts from 1, so index 1 selects the first filter pair in the dialog's Filter
    /// string.
    /// </summary>
    internal static void SetDialogFilterIndex(System.Windows.Forms.FileDialog dialog, int index) { dialog.FilterIndex = index; }
    /// <summary>
    /// Shows the dialog modally over the owner window and returns the button the user chose.
    /// Callers test for DialogResult.OK before reading the chosen file name.
    /// </summary>
    internal static DialogResult ShowCommonDialog(System.Windows.Forms.CommonDialog dialog, IWin32Window owner) { return dialog.ShowDialog(owner); }

    /// <summary>
    /// Passes all twelve arguments to ESUserRepo.GetList in the same order. Because several
    /// parameters share a type, swapping two bool or int arguments compiles without error and
    /// silently changes the query.
    /// </summary>
    internal static ESUsers QueryUserList(ESUserRepo repo, string whereClause, int deptId, int linkId, string deptIds, bool withSubDepts, string userIds, bool flag2, int number3, bool flag3, bool flag4, bool flag5) { return repo.GetList(whereClause, deptId, linkId, deptIds, withSubDepts, userIds, flag2, number3, flag3, flag4, flag5); }
    /// <summary>
    /// The user getters below each return one ESUser member with no conversion or null handling, so
    /// a missing value reaches the caller exactly as the object holds it.
    /// </summary>
    internal static string GetUserName(ESUser user) { return user.Name; }
    internal static string GetUserDispName(ESUser user) { return user.DispName; }
    internal static string GetUserLogin(ESUser user) { return user.Login; }
    internal static string GetUserDeptName(ESUser user) { return user.DeptName; }
    internal static string GetUserDeptNo(ESUser user) { return user.DeptNo; }
    internal static string GetUserMobilePhone(ESUser user) { return user.MobilePhone; }
    internal static string GetUserEmail(ESUser user) { return user.Email; }
    internal static string GetUserWxAccount(ESUser user) { return user.WxAccount; }
    internal static string GetUserDeptFullName(ESUser user) { return user.DeptFullName; }
    internal static string GetUserIpList(ESUser user) { return user.IpList; }
    /// <summary>
    /// The bool getters from here down return the user's flags directly; a false result cannot be
    /// told apart from an unset flag at this level.
    /// </summary>
    internal static bool GetUserSynLogin(ESUser user) { return user.SynLogin; }
    internal static bool GetUserExitOnNewLogin(ESUser user) { return user.ExitOnNewLogin; }
    internal static bool GetUserPwdNoChange(ESUser user) { return user.PwdNoChange; }
    internal static bool GetUserNoAgent(ESUser user) { return user.NoAgent; }
    internal static bool GetUserSmsVerify(ESUser user) { return user.SmsVerify; }

    /// <summary>
    /// The account-id getters below return strings as stored on the user, with the same behaviour
    /// on missing values as the getters above.
    /// </summary>
    internal static string GetUserWxUserId(ESUser user) { return user.WxUserId; }
    internal static string GetUserDingUserId(ESUser user) { return user.DingUserId; }
    internal static string GetUserFsUserId(ESUser user) { return user.FsUserId; }
    internal static bool GetUserEmailVerify(ESUser user) { return user.EmailVerify; }

    /// <summary>
    /// Forwards the id and the reload flag to ESDeptRepo.GetOne and returns its result unchanged.
    /// </summary>
    internal static ESDept GetDeptOne(ESDeptRepo repo, int id, bool reload) { return repo.GetOne(id, reload); }
    /// <summary>
    /// Runs the delete against the accessor supplied by the caller, so the deletion happens on that
    /// accessor's connection, and returns the repository's success flag.
    /// </summary>
    internal static bool DeleteGlobalDept(ESDeptRepo repo, string deptNo, IDBAccessor accessor) { return repo.DeleteGlobalDept(deptNo, accessor); }
    /// <summary>
    /// Forwards a department object to SyncGlobalDeptDel. Nothing here checks that DeleteGlobalDept
    /// ran or succeeded first.
    /// </summary>
    internal static void SyncGlobalDeptDelete(ESDeptRepo repo, ESDept dept) { repo.SyncGlobalDeptDel(dept); }


    /// <summary>
    /// Returns the bool result of SetEnable for the task id. A false result is passed back to the
    /// caller and is not raised as an error.
    /// </summary>
    internal static bool SetAutoTaskEnable(ESAutoTaskRepo repo, int id, bool enabled) { return repo.SetEnable(id, enabled); }

    /// <summary>
    /// Builds a log entry from the five values in constructor order; the AddSysLog wrapper then
    /// writes it through the repository.
    /// </summary>
    internal static ESLogItem CreateLogItem(string source, string detail, CESEnum_AppNo appNo, CESEnum_LogType logType, string extra) { return new ESLogItem(source, detail, appNo, logType, extra); }
    /// <summary>
    /// Returns the repository's Add result, so a log write that fails shows up as false instead of
    /// an exception from this helper.
    /// </summary>
    internal static bool AddSysLog(ESSysLogRepo repo, ESLogItem item) { return repo.Add(item); }

    /// <summary>
    /// Each call makes a new ESTmpSafeRepo; GetTmpSafe then reads the single settings object
    /// through GetOne.
    /// </summary>
    internal static ESTmpSafeRepo CreateTmpSafeRepo() { return new ESTmpSafeRepo(); }
    internal static ESTmpSafe GetTmpSafe(ESTmpSafeRepo repo) { return repo.GetOne(); }

    /// <summary>
    /// The two getters below expose whether deleting an application asks for a password, and the
    /// stored password value, straight from the settings object.
    /// </summary>
    internal static bool GetTmpSafeDelAppNeedPwd(ESTmpSafe safe) { return safe.DelAppNeedPwd; }
    internal static string GetTmpSafeDelPwd(ESTmpSafe safe) { return safe.DelPwd; }

    /// <summary>
    /// Returns DBHelper's SM3 digest string for the text. The same input always gives the same
    /// digest, so two digests can be compared as strings to see if their inputs matched.
    /// </summary>
    internal static string ComputeSm3Hash(string text) { return DBHelper.SM3_Str(text); }
    #region AI模型参数
    /// <summary>
    /// The AI parameter helpers follow one pattern: create a repository, connect it with the state
    /// and database arguments, then list, delete or save. Create and Connect are separate calls, so
    /// the caller decides when the connection is made.
    /// </summary>
    internal static ESAiModelParamRepo CreateAiModelParamRepo() { return new ESAiModelParamRepo(); }
    /// <summary>
    /// Passes state, db and extra to Connect unchanged; the helper returns nothing, so any
    /// connection failure appears only as whatever Connect itself raises.
    /// </summary>
    internal static void ConnectAiModelParamRepo(ESAiModelParamRepo repo, CESTypeConnState state, string db, string extra) { repo.Connect(state, db, extra); }
    /// <summary>
    /// The includeBuiltin flag is forwarded to GetList as it is, and the resulting list comes back
    /// unchanged.
    /// </summary>
    internal static ESAiModelParams GetAiModelParamList(ESAiModelParamRepo repo, bool includeBuiltin) { return repo.GetList(includeBuiltin); }
    internal static string GetAiModelParamId(ESAiModelParam param) { return param.id; }
    internal static string GetAiModelParamName(ESAiModelParam param) { return param.name; }
    internal static string GetAiModelParamModelName(ESAiModelParam param) { return param.model_name; }
    /// <summary>
    /// Reports the is_default flag of one model parameter set; SetAiModelParamIsDefault changes the
    /// same member.
    /// </summary>
    internal static bool GetAiModelParamIsDefault(ESAiModelParam param) { return param.is_default; }

    /// <summary>
    /// The Coze repository is created and connected the same way as the model repository above, but
    /// its GetList takes no filter argument.
    /// </summary>
    internal static ESAiCozeParamRepo CreateAiCozeParamRepo() { return new ESAiCozeParamRepo(); }
    internal static void ConnectAiCozeParamRepo(ESAiCozeParamRepo repo, CESTypeConnState state, string db, string extra) { repo.Connect(state, db, extra); }
    internal static ESAiCozeParams GetAiCozeParamList(ESAiCozeParamRepo repo) { return repo.GetList(); }
    internal static string GetAiCozeParamBotId(ESAiCozeParam param) { return param.bot_id; }
    internal static string GetAiCozeParamName(ESAiCozeParam param) { return param.name; }

    /// <summary>
    /// Both delete helpers take a string id and return the repository's bool result, so a false
    /// result means Delete reported failure.
    /// </summary>
    internal static bool DeleteAiModelParam(ESAiModelParamRepo repo, string id) { return repo.Delete(id); }
    internal static bool DeleteAiCozeParam(ESAiCozeParamRepo repo, string id) { return repo.Delete(id); }

    /// <summary>
    /// Changes only the is_default value on the object passed in; SaveAiModelParam is what hands
    /// that object to the repository's Save.
    /// </summary>
    internal static void SetAiModelParamIsDefault(ESAiModelParam param, bool isDefault) { param.is_default = isDefault; }
    internal static bool SaveAiModelParam(ESAiModelParamRepo repo, ESAiModelParam param) { return repo.Save(param); }

    internal static AppDomain GetCurrentAppDomain() { return AppDomain.CurrentDomain; }
    /// <summary>
    /// BaseDirectory is the folder the application domain loads assemblies from, usually the folder
    /// of the running program, which makes it a fixed root for relative file paths.
    /// </summary>
    internal static string GetAppBaseDirectory(AppDomain domain) { return domain.BaseDirectory; }

    /// <summary>
    /// File.Exists returns false rather than throwing for a null, empty or inaccessible path, so
    /// false does not prove the file is absent.
    /// </summary>
    internal static bool FileExists(string path) { return System.IO.File.Exists(path); }
    /// <summary>
    /// File.Create creates the file, or truncates one that already exists, and returns an open
    /// stream. The file stays locked until CloseStream is called on that stream.
    /// </summary>
    internal static System.IO.FileStream CreateFile(string path) { return System.IO.File.Create(path); }

    /// <summary>
    /// Closing the stream releases the file handle taken by CreateFile.
    /// </summary>
    internal static void CloseStream(System.IO.Stream stream) { stream.Close(); }

    /// <summary>
    /// Path.Combine drops earlier parts when a later one is rooted. For example, combining a base
    /// folder with "sub" gives base\sub, but combining it with an absolute path gives just that
    /// absolute path.
    /// </summary>
    internal static string CombinePath(string path1, string path2) { return System.IO.Path.Combine(path1, path2); }

    /// <summary>
    /// Same joining rule as CombinePath, applied across four segments from left to right.
    /// </summary>
    internal static string CombinePathOfFour(string path1, string path2, string path3, string path4) { return System.IO.Path.Combine(path1, path2, path3, path4); }

    #endregion


    /// <summary>
    /// Components created with this container, such as ImageList, Timer and MetroContextMenu below,
    /// are added to it and are disposed when the container is disposed.
    /// </summary>
    internal static System.ComponentModel.Container CreateComponentContainer() { return new System.ComponentModel.Container(); }
    /// <summary>
    /// Turns a runtime type handle into its Type, as the typeof operator does.
    /// CreateResourceManager then uses that Type to find the class's embedded resources.
    /// </summary>
    internal static System.Type GetTypeFromHandle(RuntimeTypeHandle handle) { return Type.GetTypeFromHandle(handle); }
    internal static ComponentResourceManager CreateResourceManager(Type type) { return new ComponentResourceManager(type); }
    internal static DataGridViewCellStyle CreateDataGridViewCellStyle() { return new DataGridViewCellStyle(); }
    /// <summary>
    /// Passing the container ties the image list's lifetime to it; the images themselves are loaded
    /// later through SetImageListStream.
    /// </summary>
    internal static System.Windows.Forms.ImageList CreateImageList(System.ComponentModel.IContainer container) { return new System.Windows.Forms.ImageList(container); }
    internal static MetroContextMenu CreateMetroContextMenu(System.ComponentModel.IContainer container) { return new MetroContextMenu(container); }
    internal static System.Windows.Forms.ToolStripMenuItem CreateToolStripMenuItem() { return new System.Windows.Forms.ToolStripMenuItem(); }
    internal static System.Windows.Forms.ToolStripSeparator CreateToolStripSeparator() { return new System.Windows.Forms.ToolStripSeparator(); }
    /// <summary>
    /// Timers created here start disabled and tick only after an interval and Tick handler are set
    /// and the timer is enabled.
    /// </summary>
    internal static System.Windows.Forms.Timer CreateTimer(System.ComponentModel.IContainer container) { return new System.Windows.Forms.Timer(container); }
    internal static MetroFramework.Controls.MetroPanel CreateMetroPanel() { return new MetroFramework.Controls.MetroPanel(); }
    internal static System.Windows.Forms.SplitContainer CreateSplitContainer() { return new System.Windows.Forms.SplitContainer(); }
    /// <summary>
    /// The four Ocx11 factories below return new, unconfigured controls; their specific properties
    /// are set by the SetMy* helpers further down.
    /// </summary>
    internal static Ocx11.MyTree CreateMyTree() { return new Ocx11.MyTree(); }
    internal static Ocx11.MyGrid CreateMyGrid() { return new Ocx11.MyGrid(); }
    internal static Ocx11.MyPage CreateMyPage() { return new Ocx11.MyPage(); }
    internal static Ocx11.MyToolStrip CreateMyToolStrip() { return new Ocx11.MyToolStrip(); }
    internal static System.Windows.Forms.ToolStripButton CreateToolStripButton() { return new System.Windows.Forms.ToolStripButton(); }
    internal static System.Windows.Forms.ToolStrip CreateToolStrip() { return new System.Windows.Forms.ToolStrip(); }
    internal static System.Windows.Forms.MenuStrip CreateMenuStrip() { return new System.Windows.Forms.MenuStrip(); }

    /// <summary>
    /// Every SuspendLayout must be matched by a later ResumeLayout on the same control, or the
    /// control never lays out its children again.
    /// </summary>
    internal static void SuspendControlLayout(System.Windows.Forms.Control control) { control.SuspendLayout(); }
    /// <summary>
    /// BeginInit must be paired with EndInitComponent, so property changes made between the two
    /// calls are applied together when init ends.
    /// </summary>
    internal static void BeginInitComponent(System.ComponentModel.ISupportInitialize component) { component.BeginInit(); }

    /// <summary>
    /// Panel1 and Panel2 are the two fixed child panels of the split container; controls go into
    /// their Controls collections, not into the container's own.
    /// </summary>
    internal static SplitterPanel GetSplitContainerPanel1(System.Windows.Forms.SplitContainer container) { return container.Panel1; }
    internal static SplitterPanel GetSplitContainerPanel2(System.Windows.Forms.SplitContainer container) { return container.Panel2; }
    /// <summary>
    /// Calls SuspendLayout just like SuspendControlLayout, so it also needs a matching
    /// ResumeLayout.
    /// </summary>
    internal static void SuspendControlUpdates(System.Windows.Forms.Control control) { control.SuspendLayout(); }

    /// <summary>
    /// GetObject returns null when no resource has the given name, so a misspelt key shows up later
    /// as a missing image or icon, not as an error here.
    /// </summary>
    internal static object GetResourceObject(System.Resources.ResourceManager resources, string name) { return resources.GetObject(name); }

    /// <summary>
    /// Setting ImageStream loads all images at once; it must come before SetImageKeyName, since
    /// keys are attached to images by index.
    /// </summary>
    internal static void SetImageListStream(System.Windows.Forms.ImageList imageList, System.Windows.Forms.ImageListStreamer stream) { imageList.ImageStream = stream; }
    internal static void SetImageListTransparentColor(System.Windows.Forms.ImageList imageList, Color color) { imageList.TransparentColor = color; }

    internal static System.Windows.Forms.ImageList.ImageCollection GetImageListImages(System.Windows.Forms.ImageList imageList) { return imageList.Images; }
    /// <summary>
    /// Sets the key of the image at the index, so the index must be below the image count loaded
    /// from the stream.
    /// </summary>
    internal static void SetImageKeyName(System.Windows.Forms.ImageList.ImageCollection images, int index, string name) { images.SetKeyName(index, name); }
    /// <summary>
    /// Appends the items in array order, which is also the order they appear on the menu or strip.
    /// </summary>
    internal static void AddToolStripItems(ToolStripItemCollection items, ToolStripItem[] newItems) { items.AddRange(newItems); }

    internal static void SetControlSize(System.Windows.Forms.Control control, System.Drawing.Size size) { control.Size = size; }
    /// <summary>
    /// Tag holds any object for the caller; SetControlTagObject below assigns the same property.
    /// </summary>
    internal static void SetControlTag(System.Windows.Forms.Control control, Object tag) { control.Tag = tag; }

    internal static void SetToolStripItemName(System.Windows.Forms.ToolStripItem item, string name) { item.Name = name; }
    internal static void SetToolStripItemSize(System.Windows.Forms.ToolStripItem item, System.Drawing.Size size) { item.Size = size; }
    internal static void SetToolStripItemTag(System.Windows.Forms.ToolStripItem item, Object tag) { item.Tag = tag; }
    /// <summary>
    /// Uses += , so registering the same handler twice makes it run twice for each click.
    /// </summary>
    internal static void AddToolStripItemClick(System.Windows.Forms.ToolStripItem item, EventHandler handler) { item.Click += handler; }


    /// <summary>
    /// Interval is in milliseconds, and a value below 1 is rejected by the Timer, so 1000 gives one
    /// Tick per second.
    /// </summary>
    internal static void SetTimerInterval(System.Windows.Forms.Timer timer, int interval) { timer.Interval = interval; }

    /// <summary>
    /// Adds a Tick handler; as with the click helper, each call adds one more subscription.
    /// </summary>
    internal static void AddTimerTick(System.Windows.Forms.Timer timer, EventHandler handler) { timer.Tick += handler; }

    internal static void SetControlBackColor(System.Windows.Forms.Control control, System.Drawing.Color color) { control.BackColor = color; }

    /// <summary>
    /// The six MetroPanel helpers set the horizontal and vertical scrollbar color flag, wheel
    /// highlight and bar size separately, so both axes need their own calls.
    /// </summary>
    internal static void SetPanelHorizontalBarColor(MetroFramework.Controls.MetroPanel panel, bool value) { panel.HorizontalScrollbarBarColor = value; }
    internal static void SetPanelHorizontalHighlightOnWheel(MetroFramework.Controls.MetroPanel panel, bool value) { panel.HorizontalScrollbarHighlightOnWheel = value; }
    internal static void SetPanelHorizontalScrollbarSize(MetroFramework.Controls.MetroPanel panel, int size) { panel.HorizontalScrollbarSize = size; }
    /// <summary>
    /// TabIndex sets the control's place in keyboard focus order among its siblings.
    /// </summary>
    internal static void SetControlTabIndex(System.Windows.Forms.Control control, System.Int32 index) { control.TabIndex = index; }
    internal static void SetPanelVerticalBarColor(MetroFramework.Controls.MetroPanel panel, bool value) { panel.VerticalScrollbarBarColor = value; }
    internal static void SetPanelVerticalHighlightOnWheel(MetroFramework.Controls.MetroPanel panel, bool value) { panel.VerticalScrollbarHighlightOnWheel = value; }
    internal static void SetPanelVerticalScrollbarSize(MetroFramework.Controls.MetroPanel panel, int size) { panel.VerticalScrollbarSize = size; }

    /// <summary>
    /// DockStyle.Fill makes the split container fill its parent, and the splitter distance is then
    /// measured within that size.
    /// </summary>
    internal static void SetSplitContainerDock(System.Windows.Forms.SplitContainer container, DockStyle dock) { container.Dock = dock; }
    /// <summary>
    /// The fixed panel keeps its size when the container is resized, and the other panel absorbs
    /// the change.
    /// </summary>
    internal static void SetSplitContainerFixedPanel(System.Windows.Forms.SplitContainer container, FixedPanel fixedPanel) { container.FixedPanel = fixedPanel; }
    /// <summary>
    /// SplitterDistance is the size of Panel1 in pixels and must fit within the container's width
    /// or height and the panels' minimum sizes, so it is usually set after the container's size is
    /// known.
    /// </summary>
    internal static void SetSplitterDistance(System.Windows.Forms.SplitContainer container, int distance) { container.SplitterDistance = distance; }
    /// <summary>
    /// emSize is measured in the given GraphicsUnit, for example 9 with Point, and charSet is the
    /// GDI character set byte passed straight to the Font constructor.
    /// </summary>
    internal static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte charSet) { return new Font(familyName, emSize, style, unit, charSet); }

    internal static void SetControlFont(System.Windows.Forms.Control control, System.Drawing.Font font) { control.Font = font; }

    internal static void SetTreeFullRowSelect(System.Windows.Forms.TreeView tree, bool value) { tree.FullRowSelect = value; }

    internal static void SetTreeHideSelection(System.Windows.Forms.TreeView tree, bool value) { tree.HideSelection = value; }

    internal static void SetTreeHotTracking(System.Windows.Forms.TreeView tree, bool value) { tree.HotTracking = value; }

    /// <summary>
    /// ImageIndex and SelectedImageIndex refer to positions in the tree's ImageList, so they only
    /// take effect once SetTreeImageList has attached a list holding that many images.
    /// </summary>
    internal static void SetTreeImageIndex(System.Windows.Forms.TreeView tree, int index) { tree.ImageIndex = index; }
    internal static void SetTreeImageList(System.Windows.Forms.TreeView tree, System.Windows.Forms.ImageList imageList) { tree.ImageList = imageList; }

    /// <summary>
    /// ItemHeight sets the height of each tree row in pixels.
    /// </summary>
    internal static void SetTreeItemHeight(System.Windows.Forms.TreeView tree, int height) { tree.ItemHeight = height; }

    /// <summary>
    /// The three MyTree helpers set Ocx11 tree options by assigning the values passed in, with no
    /// checks of their own.
    /// </summary>
    internal static void SetMyTreeLeafOnly(Ocx11.MyTree tree, bool value) { tree.LeafOnly = value; }

    internal static void SetMyTreeMultiSelect(Ocx11.MyTree tree, bool value) { tree.MultiSelect = value; }

    internal static void SetMyTreeNeedDrawNodeCustom(Ocx11.MyTree tree, bool value) { tree.NeedDrawNodeCustom = value; }

    internal static void SetTreeSelectedImageIndex(System.Windows.Forms.TreeView tree, int index) { tree.SelectedImageIndex = index; }

    internal static void SetTreeShowLines(System.Windows.Forms.TreeView tree, bool value) { tree.ShowLines = value; }

    /// <summary>
    /// Adds an AfterSelect handler, which runs after the selected node has changed.
    /// </summary>
    internal static void AddTreeAfterSelect(System.Windows.Forms.TreeView tree, System.Windows.Forms.TreeViewEventHandler handler) { tree.AfterSelect += handler; }


    /// <summary>
    /// MouseClick carries the button and position, so a handler can tell a right click, for example
    /// to show a context menu, from a left click.
    /// </summary>
    internal static void AddControlMouseClick(System.Windows.Forms.Control control, System.Windows.Forms.MouseEventHandler handler) { control.MouseClick += handler; }

    /// <summary>
    /// Both allow-row flags are set independently; turning off AllowUserToAddRows removes the empty
    /// new-row line at the bottom of the grid.
    /// </summary>
    internal static void SetGridAllowUserToAddRows(System.Windows.Forms.DataGridView grid, bool value) { grid.AllowUserToAddRows = value; }

    internal static void SetGridAllowUserToDeleteRows(System.Windows.Forms.DataGridView grid, bool value) { grid.AllowUserToDeleteRows = value; }

    internal static void SetCellStyleBackColor(DataGridViewCellStyle style, Color color) { style.BackColor = color; }

    /// <summary>
    /// The alternating style is applied to every other row on top of the rows' default style.
    /// </summary>
    internal static void SetGridAlternatingRowsStyle(System.Windows.Forms.DataGridView grid, DataGridViewCellStyle style) { grid.AlternatingRowsDefaultCellStyle = style; }

    /// <summary>
    /// The MyGrid helpers from here on each assign one Ocx11-specific property straight from the
    /// value given.
    /// </summary>
    internal static void SetMyGridAutoSort(Ocx11.MyGrid grid, bool value) { grid.AutoSort = value; }
    internal static Color GetSystemWindowColor() { return System.Drawing.SystemColors.Window; }
    internal static void SetGridBackgroundColor(System.Windows.Forms.DataGridView grid, Color color) { grid.BackgroundColor = color; }
    internal static void SetGridBorderStyle(System.Windows.Forms.DataGridView grid, BorderStyle borderStyle) { grid.BorderStyle = borderStyle; }

    internal static void SetMyGridCanPaste2Popup(Ocx11.MyGrid grid, bool value) { grid.CanPaste2Popup = value; }

    internal static void SetMyGridClickCellToChecked(Ocx11.MyGrid grid, bool value) { grid.ClickCellToChecked = value; }

    /// <summary>
    /// The copy mode decides whether header text goes to the clipboard along with the selected cell
    /// values.
    /// </summary>
    internal static void SetGridClipboardCopyMode(System.Windows.Forms.DataGridView grid, DataGridViewClipboardCopyMode mode) { grid.ClipboardCopyMode = mode; }

    internal static void SetCellStyleAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment alignment) { style.Alignment = alignment; }

    internal static void SetCellStyleFont(DataGridViewCellStyle style, Font font) { style.Font = font; }
    internal static Color GetSystemWindowTextColor() { return System.Drawing.SystemColors.WindowText; }

    internal static void SetCellStyleForeColor(DataGridViewCellStyle style, Color color) { style.ForeColor = color; }
    internal static Color GetSystemHighlightColor() { return System.Drawing.SystemColors.Highlight; }

    internal static void SetCellStyleSelectionBackColor(DataGridViewCellStyle style, Color color) { style.SelectionBackColor = color; }
    internal static Color GetSystemHighlightTextColor() { return System.Drawing.SystemColors.HighlightText; }

    internal static void SetCellStyleSelectionForeColor(DataGridViewCellStyle style, Color color) { style.SelectionForeColor = color; }

    /// <summary>
    /// The header style set here applies to column headers only; row headers take
    /// SetGridRowHeadersStyle.
    /// </summary>
    internal static void SetGridColumnHeadersStyle(System.Windows.Forms.DataGridView grid, DataGridViewCellStyle style) { grid.ColumnHeadersDefaultCellStyle = style; }

    /// <summary>
    /// The height size mode decides whether users may drag the column header height or whether it
    /// is fixed or sized to fit.
    /// </summary>
    internal static void SetGridColumnHeadersHeightSizeMode(System.Windows.Forms.DataGridView grid, DataGridViewColumnHeadersHeightSizeMode mode) { grid.ColumnHeadersHeightSizeMode = mode; }

    internal static void SetMyGridCtrlShiftSelectMode(Ocx11.MyGrid grid, bool value) { grid.CtrlShiftSelectMode = value; }
    internal static Color GetSystemControlTextColor() { return System.Drawing.SystemColors.ControlText; }

    /// <summary>
    /// With DataGridViewTriState.True, cell text wraps onto several lines instead of being cut off.
    /// </summary>
    internal static void SetCellStyleWrapMode(DataGridViewCellStyle style, DataGridViewTriState mode) { style.WrapMode = mode; }

    /// <summary>
    /// DefaultCellStyle is the base style that the row, alternating-row and column styles override.
    /// </summary>
    internal static void SetGridDefaultCellStyle(System.Windows.Forms.DataGridView grid, DataGridViewCellStyle style) { grid.DefaultCellStyle = style; }

    internal static void SetMyGridDragOnlyRowHeader(Ocx11.MyGrid grid, bool value) { grid.DragOnlyRowHeader = value; }

    /// <summary>
    /// The edit mode decides what starts cell editing, such as a keystroke, F2 or a programmatic
    /// call.
    /// </summary>
    internal static void SetGridEditMode(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewEditMode mode) { grid.EditMode = mode; }
    internal static Color GetSystemControlColor() { return System.Drawing.SystemColors.Control; }

    internal static void SetGridColor(System.Windows.Forms.DataGridView grid, Color color) { grid.GridColor = color; }

    internal static void SetMyGridImageValue(Ocx11.MyGrid grid, object value) { grid.ImageValue = value; }

    internal static void SetMyGridMultiSelectChecked(Ocx11.MyGrid grid, bool value) { grid.MultiSelectChecked = value; }

    internal static void SetGridRowHeadersStyle(System.Windows.Forms.DataGridView grid, DataGridViewCellStyle style) { grid.RowHeadersDefaultCellStyle = style; }

    /// <summary>
    /// RowHeadersWidth is in pixels and sets the width of the row-header column at the left of the
    /// grid.
    /// </summary>
    internal static void SetGridRowHeadersWidth(System.Windows.Forms.DataGridView grid, int width) { grid.RowHeadersWidth = width; }

    internal static void SetGridRowsDefaultCellStyle(System.Windows.Forms.DataGridView grid, DataGridViewCellStyle style) { grid.RowsDefaultCellStyle = style; }

    /// <summary>
    /// Returns the template that new rows are copied from, so setting its height changes rows added
    /// afterwards, not rows already present.
    /// </summary>
    internal static DataGridViewRow GetGridRowTemplate(System.Windows.Forms.DataGridView grid) { return grid.RowTemplate; }

    internal static void SetRowHeight(DataGridViewRow row, int height) { row.Height = height; }

    /// <summary>
    /// Takes the DataGridViewBand base type, so the same helper sets Resizable on either a row or a
    /// column.
    /// </summary>
    internal static void SetBandResizable(DataGridViewBand band, DataGridViewTriState resizable) { band.Resizable = resizable; }

    /// <summary>
    /// The selection mode decides whether a click selects a single cell, a full row or a full
    /// column.
    /// </summary>
    internal static void SetGridSelectionMode(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewSelectionMode mode) { grid.SelectionMode = mode; }

    internal static void SetMyGridValue(Ocx11.MyGrid grid, object value) { grid.Value = value; }

    internal static void SetMyGridValueIsIcon(Ocx11.MyGrid grid, bool value) { grid.ValueIsIcon = value; }

    /// <summary>
    /// Subscribes to the MyGrid event using the Ocx11 delegate type, so the handler signature must
    /// match MyGrid.SelectedIndexChangedEventHandler.
    /// </summary>
    internal static void AddMyGridSelectedIndexChanged(Ocx11.MyGrid grid, Ocx11.MyGrid.SelectedIndexChangedEventHandler handler) { grid.SelectedIndexChanged += handler; }

    /// <summary>
    /// The MyPage helpers set paging, filter, preview and statistic options on the Ocx11 page
    /// control, one property for each call.
    /// </summary>
    internal static void SetMyPageByPage(Ocx11.MyPage page, bool value) { page.ByPage = value; }
    internal static System.Windows.Forms.Cursor GetDefaultCursor() { return System.Windows.Forms.Cursors.Default; }
    /// <summary>
    /// Cursors.Default is the shared system arrow, so passing it here resets the control to the
    /// normal cursor.
    /// </summary>
    internal static void SetControlCursor(System.Windows.Forms.Control control, System.Windows.Forms.Cursor cursor) { control.Cursor = cursor; }

    internal static void SetMyPageFilterChecked(Ocx11.MyPage page, bool value) { page.FilterChecked = value; }

    /// <summary>
    /// Margin is the space outside the control used by its layout container; Padding, set further
    /// down, is the space inside it.
    /// </summary>
    internal static void SetControlMargin(System.Windows.Forms.Control control, Padding margin) { control.Margin = margin; }

    internal static void SetMyPageMultiEnabled(Ocx11.MyPage page, bool value) { page.MultiEnabled = value; }

    internal static void SetMyPageMultiValue(Ocx11.MyPage page, bool value) { page.MultiValue = value; }

    internal static void SetMyPagePreviewChecked(Ocx11.MyPage page, bool value) { page.PreviewChecked = value; }

    internal static void SetMyPagePreviewSelect(Ocx11.MyPage page, bool value) { page.PreviewSelect = value; }

    internal static void SetMyPageShowFilter(Ocx11.MyPage page, bool value) { page.ShowFilter = value; }

    internal static void SetMyPageStatisticSelect(Ocx11.MyPage page, bool value) { page.StatisticSelect = value; }

    internal static void SetMyPageStatisticValue(Ocx11.MyPage page, bool value) { page.StatisticValue = value; }

    /// <summary>
    /// Subscribes to the page control's PageIndexChanged event with the Ocx11 delegate type.
    /// </summary>
    internal static void AddMyPagePageIndexChanged(Ocx11.MyPage page, Ocx11.MyPage.PageIndexChangedEventHandler handler) { page.PageIndexChanged += handler; }

    /// <summary>
    /// Sets the item's picture; ImageTransparentColor then marks one color in that picture to be
    /// drawn as transparent.
    /// </summary>
    internal static void SetToolStripItemImage(ToolStripItem item, Image image) { item.Image = image; }
    internal static void SetToolStripItemImageTransparentColor(ToolStripItem item, Color color) { item.ImageTransparentColor = color; }

    internal static void SetControlPadding(System.Windows.Forms.Control control, Padding padding) { control.Padding = padding; }

    /// <summary>
    /// AutoScaleDimensions records the design-time font or DPI size, and AutoScaleMode chooses what
    /// the form scales against at run time. Both are set before layout resumes so scaling uses
    /// them.
    /// </summary>
    internal static void SetContainerAutoScaleDimensions(ContainerControl container, SizeF dimensions) { container.AutoScaleDimensions = dimensions; }
    internal static void SetContainerAutoScaleMode(ContainerControl container, AutoScaleMode mode) { container.AutoScaleMode = mode; }
    /// <summary>
    /// ClientSize excludes the title bar and borders, so the window ends up larger than this size.
    /// </summary>
    internal static void SetFormClientSize(System.Windows.Forms.Form form, System.Drawing.Size size) { form.ClientSize = size; }
    /// <summary>
    /// Returns the live child collection; controls added through it take their parent from the
    /// control passed in.
    /// </summary>
    internal static Control.ControlCollection GetControlControls(System.Windows.Forms.Control control) { return control.Controls; }

    internal static void SetFormIcon(System.Windows.Forms.Form form, Icon icon) { form.Icon = icon; }

    /// <summary>
    /// Setting MainMenuStrip tells the form which menu strip handles keyboard menu activation such
    /// as Alt.
    /// </summary>
    internal static void SetFormMainMenuStrip(System.Windows.Forms.Form form, System.Windows.Forms.MenuStrip menuStrip) { form.MainMenuStrip = menuStrip; }

    internal static void SetFormMaximizeBox(System.Windows.Forms.Form form, bool value) { form.MaximizeBox = value; }

    internal static void SetFormMinimizeBox(System.Windows.Forms.Form form, bool value) { form.MinimizeBox = value; }

    /// <summary>
    /// Sets the control's Name; the resource manager uses names like this as keys for control
    /// resources.
    /// </summary>
    internal static void SetControlName2(System.Windows.Forms.Control control, string name) { control.Name = name; }

    internal static void SetMetroFormPadding(MetroFramework.Forms.MetroForm form, Padding padding) { form.Padding = padding; }

    /// <summary>
    /// The MetroForm helpers set padding, resizability and custom back color on the Metro window.
    /// </summary>
    internal static void SetMetroFormResizable(MetroFramework.Forms.MetroForm form, bool value) { form.Resizable = value; }

    internal static void SetControlTagObject(System.Windows.Forms.Control control, object tag) { control.Tag = tag; }

    internal static void SetMetroFormUseCustomBackColor(MetroFramework.Forms.MetroForm form, bool value) { form.UseCustomBackColor = value; }
    /// <summary>
    /// Setting WindowState to Maximized before the form is shown makes it open maximized.
    /// </summary>
    internal static void SetFormWindowState(System.Windows.Forms.Form form, FormWindowState state) { form.WindowState = state; }

    /// <summary>
    /// Adds a Load handler, which runs once before the form is first shown.
    /// </summary>
    internal static void AddFormLoad(System.Windows.Forms.Form form, EventHandler handler) { form.Load += handler; }

    /// <summary>
    /// Ends one level of SuspendLayout. Passing true runs any layout that was deferred while it was
    /// suspended.
    /// </summary>
    internal static void ResumeControlLayout(System.Windows.Forms.Control control, bool performLayout) { control.ResumeLayout(performLayout); }

    /// <summary>
    /// Ends the init begun by BeginInitComponent, so the component applies the properties it
    /// collected.
    /// </summary>
    internal static void EndInitComponent(System.ComponentModel.ISupportInitialize component) { component.EndInit(); }

    /// <summary>
    /// Forces a layout pass at once, even while layout requests would otherwise still be waiting.
    /// </summary>
    internal static void PerformControlLayout(System.Windows.Forms.Control control) { control.PerformLayout(); }

    /// <summary>
    /// Does the same as ResumeControlLayout, undoing one more SuspendLayout level, for example the
    /// one taken by SuspendControlUpdates.
    /// </summary>
    internal static void ResumeControlLayoutAgain(System.Windows.Forms.Control control, bool performLayout) { control.ResumeLayout(performLayout); }
    /// <summary>
    /// Queues the delegate to run on the control's UI thread and returns at once without waiting.
    /// No arguments are passed, so the delegate must take no parameters, and the control's window
    /// handle must already exist.
    /// </summary>
    internal static IAsyncResult BeginInvokeControl(System.Windows.Forms.Control control, Delegate method) { return control.BeginInvoke(method); }






    /// <summary>
    /// Category codes for tree nodes, numbered 0 to 23 with no gaps. A new category needs the next
    /// unused number, or a stored int would map to the wrong kind of node.
    /// </summary>
    private enum NodeCategory : int
    {
        /// <summary>
        /// None is zero, the default value of an enum, so a NodeCategory field that was never
        /// assigned, such as ViewState's category, reads as None.
        /// </summary>
        None = 0,
        App =1,
        ds=2,
        ds_App=3,
        ds_foreign=4,
        ds_his=5,
        Task=6,
        Service=7,
        Log =8,
        Sess=9,
        sms=10,
        mail=11,
        eFileServer=12,
        eHostDir=13,
        smsRecv=14,
        mailFailed=15,
        mailWait=16,
        im=17,
        user=18,
        Safe=19,
        /// <summary>
        /// AI模型参数
        /// </summary>
        AiModelParam=20,

        /// <summary>
        /// Coze参数
        /// </summary>
        AiCozeParam=21,
        /// <summary>
        /// AI日志
        /// </summary>
        AiLog=22,

        /// <summary>
        /// 定时任务日志
        /// </summary>
        LogTask=23
    }

    /// <summary>
    /// A plain holder for one view's settings, with no checks on any property. A new instance has a
    /// null Title, zero Count, Page and Size, IsEnabled false and Category None until the caller
    /// sets them.
    /// </summary>
    private class ViewState
    {
        private string title;

        /// <summary>
        /// The default value of NodeKind, whatever its zero member is, applies until Kind is set.
        /// </summary>
        private NodeKind kind;

        private int count;

        private bool isEnabled;

        private NodeCategory category;

        /// <summary>
        /// Page and Size are stored exactly as given, so a zero or negative value is kept; any
        /// range checks belong to the code that reads them.
        /// </summary>
        private int page;

        private int size;


        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }


        public NodeKind Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                this.kind = value;
            }
        }



        public int Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count = value;
            }
        }


        public bool IsEnabled
        {
            get
            {
                return this.isEnabled;
            }
            set
            {
                this.isEnabled = value;
            }
        }


        public NodeCategory Category
        {
            get
            {
                return this.category;
            }
            set
            {
                this.category = value;
            }
        }


        public int Page
        {
            get
            {
                return this.page;
            }
            set
            {
                this.page = value;
            }
        }


        public int Size
        {
            get
            {
                return this.size;
            }
            set
            {
                this.size = value;
            }
        }

        /// <summary>
        /// The constructor does nothing, so every field starts at its type's default value as
        /// described for the class.
        /// </summary>
        public ViewState()
        {
        }
    }

    /// <summary>
    /// 提示信息服务编号
    /// </summary>
    private enum ServiceNo : int
    {
        // 服务设置
        /// <summary>
        /// 系统服务
        /// </summary>
        sysService = 1,
        /// <summary>
        /// 短信服务
        /// </summary>
        smsService = 2,
        /// <summary>
        /// SMTP服务
        /// </summary>
        smtpService = 3,
        /// <summary>
        /// 提示器服务
        /// </summary>
        promptService = 4,
        /// <summary>
        /// 操作提示器
        /// </summary>
        sysOption = 5,
        /// <summary>
        /// 操作间隔
        /// </summary>
        OpInterval = 6,

        // NFS服务设置
        /// <summary>
        /// NFS服务
        /// </summary>
        NFSService = 7,

        /// <summary>
        /// 共享文档服务
        /// </summary>
        ShareDocService = 8,

        /// <summary>
        /// AI服务
        /// </summary>
        AiService = 9
    }
}
