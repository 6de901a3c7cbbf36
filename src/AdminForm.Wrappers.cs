/*
 * Gives AdminForm static one-statement helpers that read ESUser and ESTmpSafe properties, forward
 * calls to the department, auto-task, system-log and temporary-safety repositories, and create and
 * configure the WinForms, MetroFramework and Ocx11 controls the form shows. Each helper reads a
 * property, assigns one, subscribes a handler, builds an object or forwards a call, and adds no
 * checks, caching or state of its own. The layout helpers follow the WinForms pairing rules:
 * containers and controls are created first, BeginInitialize and SuspendControlLayout bracket the
 * property setup, and EndInitialize, ResumeControlLayout and PerformControlLayout close it. The
 * nested types at the end hold one tree node's display state and the fixed numeric codes for
 * services, grid columns, categories, menu commands, tree filters, safety settings and lookup
 * fields.
 */
using System;
using System.Windows.Forms;

using CLDBCommon;

internal partial class AdminForm : BaseForm
{
        /// <summary>
        /// The getters from here to GetDingUserId each return one ESUser property exactly as
        /// stored, with no trimming or defaulting, so an empty or null string reaches the caller
        /// unchanged.
        /// </summary>
        internal static  string GetLogin(ESUser c)
        {
            return c.Login;
        }

        internal static  string GetDeptName(ESUser c)
        {
            return c.DeptName;
        }

        internal static  string GetDeptNo(ESUser c)
        {
            return c.DeptNo;
        }

        internal static  string GetMobilePhone(ESUser c)
        {
            return c.MobilePhone;
        }

        internal static  string GetEmail(ESUser c)
        {
            return c.Email;
        }

        internal static  string GetWxAccount(ESUser c)
        {
            return c.WxAccount;
        }

        internal static  string GetDeptFullName(ESUser c)
        {
            return c.DeptFullName;
        }

        internal static  string GetIpList(ESUser c)
        {
            return c.IpList;
        }

        /// <summary>
        /// The flag getters from here to GetSmsVerify return each ESUser setting on its own;
        /// nothing here combines them, so any rule that links two flags has to be applied by the
        /// caller.
        /// </summary>
        internal static  bool GetSynLogin(ESUser c)
        {
            return c.SynLogin;
        }

        internal static  bool GetExitOnNewLogin(ESUser c)
        {
            return c.ExitOnNewLogin;
        }

        internal static  bool GetPwdNoChange(ESUser c)
        {
            return c.PwdNoChange;
        }

        internal static  bool GetNoAgent(ESUser c)
        {
            return c.NoAgent;
        }

        internal static  bool GetSmsVerify(ESUser c)
        {
            return c.SmsVerify;
        }

        internal static  string GetWxUserId(ESUser c)
        {
            return c.WxUserId;
        }

        internal static  string GetDingUserId(ESUser c)
        {
            return c.DingUserId;
        }

        /// <summary>
        /// Passes the int and the bool to ESDeptRepo.GetOne in the same order; what the bool
        /// selects and what comes back for an unknown id are decided by GetOne.
        /// </summary>
        internal static  ESDept GetDeptById(ESDeptRepo c, int z, bool @as)
        {
            return c.GetOne(z, @as);
        }

        /// <summary>
        /// Returns the repository's own result for deleting by the string key through the given
        /// accessor; a false result raises nothing here, so the caller has to check it.
        /// </summary>
        internal static  bool DeleteGlobalDept(ESDeptRepo c, string z, IDBAccessor @as)
        {
            return c.DeleteGlobalDept(z, @as);
        }

        /// <summary>
        /// Forwards the department object to SyncGlobalDeptDel and returns nothing, so the caller
        /// gets no success flag from this helper.
        /// </summary>
        internal static  void SyncGlobalDeptDelete(ESDeptRepo c, ESDept z)
        {
            c.SyncGlobalDeptDel(z);
        }

        /// <summary>
        /// Hands the int and the bool straight to ESAutoTaskRepo.SetEnable and returns its result
        /// unchanged.
        /// </summary>
        internal static  bool SetAutoTaskEnable(ESAutoTaskRepo c, int z, bool @as)
        {
            return c.SetEnable(z, @as);
        }

        /// <summary>
        /// Passes all five arguments to the ESLogItem constructor in the same positions. The first
        /// two are both strings, so swapping them at a call site still compiles and yields an item
        /// with those two values exchanged; keep the order at every caller.
        /// </summary>
        internal static  ESLogItem CreateLogItem(string c, string z, CESEnum_AppNo @as, CESEnum_LogType by, string cn)
        {
            return new ESLogItem(c, z, @as, by, cn);
        }

        /// <summary>
        /// Returns ESSysLogRepo.Add's result unchanged; building an item with CreateLogItem and
        /// storing it are two separate calls.
        /// </summary>
        internal static  bool AddSysLog(ESSysLogRepo c, ESLogItem z)
        {
            return c.Add(z);
        }

        /// <summary>
        /// Each call builds a new ESTmpSafeRepo and nothing is cached, so a caller that needs
        /// several reads can keep the instance instead of calling this again.
        /// </summary>
        internal static  ESTmpSafeRepo CreateTmpSafeRepo()
        {
            return new ESTmpSafeRepo();
        }

        internal static  ESTmpSafe GetTmpSafe(ESTmpSafeRepo c)
        {
            return c.GetOne();
        }

        /// <summary>
        /// Reads DelAppNeedPwd and DelPwd from the object passed in; no check here ties the flag to
        /// the stored value, so the caller reads both and combines them itself.
        /// </summary>
        internal static  bool GetDelAppNeedPwd(ESTmpSafe c)
        {
            return c.DelAppNeedPwd;
        }

        internal static  string GetDelPwd(ESTmpSafe c)
        {
            return c.DelPwd;
        }

        /// <summary>
        /// Delegates to Pubfunc.MD5_Str, which sets the output format, so any value compared with
        /// the result must come from the same function.
        /// </summary>
        internal static  string HashMd5(string c)
        {
            return Pubfunc.MD5_Str(c);
        }

        /// <summary>
        /// Components built with this container through CreateImageList, CreateContextMenu and
        /// CreateTimer are registered with it, and disposing the container disposes the ImageList
        /// and Timer with it.
        /// </summary>
        internal static  System.ComponentModel.Container CreateContainer()
        {
            return new System.ComponentModel.Container();
        }

        /// <summary>
        /// Turns a RuntimeTypeHandle, such as typeof(AdminForm).TypeHandle, back into its Type so
        /// it can be handed to CreateResourceManager.
        /// </summary>
        internal static  Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        /// <summary>
        /// ComponentResourceManager looks up the resources embedded for the given type;
        /// GetResourceObject then reads named entries from it.
        /// </summary>
        internal static  System.ComponentModel.ComponentResourceManager CreateResourceManager(Type c)
        {
            return new System.ComponentModel.ComponentResourceManager(c);
        }

        /// <summary>
        /// Each call returns a new DataGridViewCellStyle, which the SetCell helpers configure
        /// before it is assigned through SetDefaultCellStyle, SetColumnHeadersCellStyle,
        /// SetRowHeadersCellStyle, SetRowsCellStyle or SetAlternatingRowsCellStyle.
        /// </summary>
        internal static  System.Windows.Forms.DataGridViewCellStyle CreateCellStyle()
        {
            return new System.Windows.Forms.DataGridViewCellStyle();
        }

        /// <summary>
        /// The ImageList(IContainer) constructor adds the list to the container, so its lifetime
        /// follows the container's.
        /// </summary>
        internal static  System.Windows.Forms.ImageList CreateImageList(System.ComponentModel.IContainer c)
        {
            return new System.Windows.Forms.ImageList(c);
        }

        /// <summary>
        /// The context menu gets the same container; its entries come from CreateMenuItem and
        /// CreateSeparator and are attached with AddToolStripItems.
        /// </summary>
        internal static  MetroFramework.Controls.MetroContextMenu CreateContextMenu(System.ComponentModel.IContainer c)
        {
            return new MetroFramework.Controls.MetroContextMenu(c);
        }

        internal static  System.Windows.Forms.ToolStripMenuItem CreateMenuItem()
        {
            return new System.Windows.Forms.ToolStripMenuItem();
        }

        internal static  System.Windows.Forms.ToolStripSeparator CreateSeparator()
        {
            return new System.Windows.Forms.ToolStripSeparator();
        }

        /// <summary>
        /// The timer is added to the container and starts disabled, so it raises no Tick until it
        /// is enabled; its period comes from SetTimerInterval.
        /// </summary>
        internal static  System.Windows.Forms.Timer CreateTimer(System.ComponentModel.IContainer c)
        {
            return new System.Windows.Forms.Timer(c);
        }

        internal static  MetroFramework.Controls.MetroPanel CreatePanel()
        {
            return new MetroFramework.Controls.MetroPanel();
        }

        internal static  System.Windows.Forms.SplitContainer CreateSplitContainer()
        {
            return new System.Windows.Forms.SplitContainer();
        }

        /// <summary>
        /// The Ocx11 controls are built with their parameterless constructors; their behaviour is
        /// then shaped by setters such as SetLeafOnly, SetAutoSort and SetByPage further down.
        /// </summary>
        internal static  Ocx11.MyTree CreateMyTree()
        {
            return new Ocx11.MyTree();
        }

        internal static  Ocx11.MyGrid CreateMyGrid()
        {
            return new Ocx11.MyGrid();
        }

        internal static  Ocx11.MyPage CreateMyPage()
        {
            return new Ocx11.MyPage();
        }

        internal static  Ocx11.MyToolStrip CreateMyToolStrip()
        {
            return new Ocx11.MyToolStrip();
        }

        internal static  System.Windows.Forms.ToolStripButton CreateToolStripButton()
        {
            return new System.Windows.Forms.ToolStripButton();
        }

        internal static  System.Windows.Forms.ToolStrip CreateToolStrip()
        {
            return new System.Windows.Forms.ToolStrip();
        }

        internal static  System.Windows.Forms.MenuStrip CreateMenuStrip()
        {
            return new System.Windows.Forms.MenuStrip();
        }

        /// <summary>
        /// SuspendLayout raises a suspend count, and layout resumes only after as many ResumeLayout
        /// calls, so each call here needs a matching ResumeControlLayout or ResumeLayout on the
        /// same control.
        /// </summary>
        internal static  void SuspendControlLayout(System.Windows.Forms.Control c)
        {
            c.SuspendLayout();
        }

        /// <summary>
        /// Must be matched by EndInitialize on the same object; between the two, a control that
        /// implements ISupportInitialize, such as SplitContainer, can take its properties in any
        /// order.
        /// </summary>
        internal static  void BeginInitialize(System.ComponentModel.ISupportInitialize c)
        {
            c.BeginInit();
        }

        /// <summary>
        /// Panel1 and Panel2 exist from the SplitContainer's construction, so child controls can be
        /// added to them through GetControls before layout resumes.
        /// </summary>
        internal static  System.Windows.Forms.SplitterPanel GetPanel1(System.Windows.Forms.SplitContainer c)
        {
            return c.Panel1;
        }

        internal static  System.Windows.Forms.SplitterPanel GetPanel2(System.Windows.Forms.SplitContainer c)
        {
            return c.Panel2;
        }

        /// <summary>
        /// Makes the same call as SuspendControlLayout, and both raise the same suspend count.
        /// </summary>
        internal static  void SuspendLayout(System.Windows.Forms.Control c)
        {
            c.SuspendLayout();
        }

        /// <summary>
        /// ResourceManager.GetObject returns null for a name that is not present, so the caller's
        /// cast, for example to ImageListStreamer or Icon, passes that null on.
        /// </summary>
        internal static  object GetResourceObject(System.Resources.ResourceManager c, string z)
        {
            return c.GetObject(z);
        }

        /// <summary>
        /// Assigning ImageStream loads the serialized images into the list; set it before
        /// SetImageKeyName, whose indexes refer to those images.
        /// </summary>
        internal static  void SetImageStream(System.Windows.Forms.ImageList c, System.Windows.Forms.ImageListStreamer z)
        {
            c.ImageStream = z;
        }

        internal static  void SetTransparentColor(System.Windows.Forms.ImageList c, System.Drawing.Color z)
        {
            c.TransparentColor = z;
        }

        internal static  System.Windows.Forms.ImageList.ImageCollection GetImages(System.Windows.Forms.ImageList c)
        {
            return c.Images;
        }

        /// <summary>
        /// Names the image at the given index; the index must already exist, so after a stream of
        /// three images only 0, 1 and 2 are valid.
        /// </summary>
        internal static  void SetImageKeyName(System.Windows.Forms.ImageList.ImageCollection c, int z, string @as)
        {
            c.SetKeyName(z, @as);
        }

        /// <summary>
        /// AddRange appends the items in array order, which is the order they appear in the menu or
        /// strip.
        /// </summary>
        internal static  void AddToolStripItems(System.Windows.Forms.ToolStripItemCollection c, System.Windows.Forms.ToolStripItem[] z)
        {
            c.AddRange(z);
        }

        internal static  void SetControlSize(System.Windows.Forms.Control c, System.Drawing.Size z)
        {
            c.Size = z;
        }

        internal static  void SetControlTag(System.Windows.Forms.Control c, object z)
        {
            c.Tag = z;
        }

        internal static  void SetItemName(System.Windows.Forms.ToolStripItem c, string z)
        {
            c.Name = z;
        }

        internal static  void SetItemSize(System.Windows.Forms.ToolStripItem c, System.Drawing.Size z)
        {
            c.Size = z;
        }

        internal static  void SetItemTag(System.Windows.Forms.ToolStripItem c, object z)
        {
            c.Tag = z;
        }

        /// <summary>
        /// The += adds the handler without removing earlier ones, so calling this twice with the
        /// same handler makes it run twice per click.
        /// </summary>
        internal static  void AddItemClick(System.Windows.Forms.ToolStripItem c, System.EventHandler z)
        {
            c.Click += z;
        }

        /// <summary>
        /// Interval is in milliseconds and must be at least 1, since the Timer setter throws for 0
        /// or less; a value of 1000 gives one Tick per second while the timer is enabled.
        /// </summary>
        internal static  void SetTimerInterval(System.Windows.Forms.Timer c, int z)
        {
            c.Interval = z;
        }

        internal static  void AddTimerTick(System.Windows.Forms.Timer c, EventHandler z)
        {
            // As with AddItemClick, each call adds one more subscription to Tick.
            c.Tick += z;
        }

        internal static  void SetControlBackColor(System.Windows.Forms.Control c, System.Drawing.Color z)
        {
            c.BackColor = z;
        }

        /// <summary>
        /// The MetroPanel scrollbar setters from here to SetVerticalScrollbarSize pass each value
        /// through as given; nothing links the horizontal settings to the vertical ones.
        /// </summary>
        internal static  void SetHorizontalScrollbarBarColor(MetroFramework.Controls.MetroPanel c, bool z)
        {
            c.HorizontalScrollbarBarColor = z;
        }

        internal static  void SetHorizontalScrollbarHighlightOnWheel(MetroFramework.Controls.MetroPanel c, bool z)
        {
            c.HorizontalScrollbarHighlightOnWheel = z;
        }

        internal static  void SetHorizontalScrollbarSize(MetroFramework.Controls.MetroPanel c, int z)
        {
            c.HorizontalScrollbarSize = z;
        }

        internal static  void SetTabIndex(System.Windows.Forms.Control c, int z)
        {
            c.TabIndex = z;
        }

        internal static  void SetVerticalScrollbarBarColor(MetroFramework.Controls.MetroPanel c, bool z)
        {
            c.VerticalScrollbarBarColor = z;
        }

        internal static  void SetVerticalScrollbarHighlightOnWheel(MetroFramework.Controls.MetroPanel c, bool z)
        {
            c.VerticalScrollbarHighlightOnWheel = z;
        }

        internal static  void SetVerticalScrollbarSize(MetroFramework.Controls.MetroPanel c, int z)
        {
            c.VerticalScrollbarSize = z;
        }

        /// <summary>
        /// A Dock value such as DockStyle.Fill makes the SplitContainer resize with its parent
        /// instead of keeping a fixed size.
        /// </summary>
        internal static  void SetDock(System.Windows.Forms.SplitContainer c, System.Windows.Forms.DockStyle z)
        {
            c.Dock = z;
        }

        /// <summary>
        /// FixedPanel names the panel that keeps its size when the SplitContainer is resized; the
        /// other panel takes up the change.
        /// </summary>
        internal static  void SetFixedPanel(System.Windows.Forms.SplitContainer c, System.Windows.Forms.FixedPanel z)
        {
            c.FixedPanel = z;
        }

        /// <summary>
        /// SplitterDistance is in pixels from the left or top edge and must fit the container's
        /// current size and panel minimum sizes, or the setter throws.
        /// </summary>
        internal static  void SetSplitterDistance(System.Windows.Forms.SplitContainer c, int z)
        {
            c.SplitterDistance = z;
        }

        /// <summary>
        /// Hands family name, em size, style, unit and GDI character set to the Font constructor in
        /// that order; each call returns a new disposable Font.
        /// </summary>
        internal static  System.Drawing.Font CreateFont(string c, float z, System.Drawing.FontStyle @as, System.Drawing.GraphicsUnit by, byte cn)
        {
            return new System.Drawing.Font(c, z, @as, by, cn);
        }

        internal static  void SetFont(System.Windows.Forms.Control c, System.Drawing.Font z)
        {
            c.Font = z;
        }

        /// <summary>
        /// TreeView ignores FullRowSelect while ShowLines is true, so the effect of this setter
        /// depends on SetShowLines.
        /// </summary>
        internal static  void SetFullRowSelect(System.Windows.Forms.TreeView c, bool z)
        {
            c.FullRowSelect = z;
        }

        /// <summary>
        /// With HideSelection set to false, the selected node stays highlighted after the tree
        /// loses focus.
        /// </summary>
        internal static  void SetHideSelection(System.Windows.Forms.TreeView c, bool z)
        {
            c.HideSelection = z;
        }

        internal static  void SetHotTracking(System.Windows.Forms.TreeView c, bool z)
        {
            c.HotTracking = z;
        }

        /// <summary>
        /// ImageIndex and SelectedImageIndex point into the ImageList set by SetTreeImageList and
        /// give the images for nodes that set none of their own.
        /// </summary>
        internal static  void SetTreeImageIndex(System.Windows.Forms.TreeView c, int z)
        {
            c.ImageIndex = z;
        }

        internal static  void SetTreeImageList(System.Windows.Forms.TreeView c, System.Windows.Forms.ImageList z)
        {
            c.ImageList = z;
        }

        internal static  void SetItemHeight(System.Windows.Forms.TreeView c, int z)
        {
            c.ItemHeight = z;
        }

        /// <summary>
        /// SetLeafOnly, SetMultiSelect and SetNeedDrawNodeCustom pass their flag to MyTree
        /// unchanged; the meaning of each flag lives in Ocx11.
        /// </summary>
        internal static  void SetLeafOnly(Ocx11.MyTree c, bool z)
        {
            c.LeafOnly = z;
        }

        internal static  void SetMultiSelect(Ocx11.MyTree c, bool z)
        {
            c.MultiSelect = z;
        }

        internal static  void SetNeedDrawNodeCustom(Ocx11.MyTree c, bool z)
        {
            c.NeedDrawNodeCustom = z;
        }

        internal static  void SetSelectedImageIndex(System.Windows.Forms.TreeView c, int z)
        {
            c.SelectedImageIndex = z;
        }

        internal static  void SetShowLines(System.Windows.Forms.TreeView c, bool z)
        {
            c.ShowLines = z;
        }

        internal static  void AddAfterSelect(System.Windows.Forms.TreeView c, TreeViewEventHandler z)
        {
            // Each call adds another AfterSelect subscription, which then runs once per selection
            // change.
            c.AfterSelect += z;
        }

        internal static  void AddMouseClick(System.Windows.Forms.Control c, MouseEventHandler z)
        {
            c.MouseClick += z;
        }

        /// <summary>
        /// With AllowUserToAddRows set to false, the grid shows no empty new-row line at the
        /// bottom.
        /// </summary>
        internal static  void SetAllowUserToAddRows(System.Windows.Forms.DataGridView c, bool z)
        {
            c.AllowUserToAddRows = z;
        }

        internal static  void SetAllowUserToDeleteRows(System.Windows.Forms.DataGridView c, bool z)
        {
            c.AllowUserToDeleteRows = z;
        }

        internal static  void SetCellStyleBackColor(System.Windows.Forms.DataGridViewCellStyle c, System.Drawing.Color z)
        {
            c.BackColor = z;
        }

        /// <summary>
        /// On odd-indexed rows (1, 3, 5 and so on) the alternating style overrides
        /// RowsDefaultCellStyle for the properties it sets.
        /// </summary>
        internal static  void SetAlternatingRowsCellStyle(System.Windows.Forms.DataGridView c, System.Windows.Forms.DataGridViewCellStyle z)
        {
            c.AlternatingRowsDefaultCellStyle = z;
        }

        internal static  void SetAutoSort(Ocx11.MyGrid c, bool z)
        {
            c.AutoSort = z;
        }

        /// <summary>
        /// The SystemColors getters return colors that follow the current Windows color scheme
        /// rather than fixed RGB values.
        /// </summary>
        internal static  System.Drawing.Color GetWindowColor()
        {
            return System.Drawing.SystemColors.Window;
        }

        internal static  void SetBackgroundColor(System.Windows.Forms.DataGridView c, System.Drawing.Color z)
        {
            c.BackgroundColor = z;
        }

        internal static  void SetBorderStyle(System.Windows.Forms.DataGridView c, System.Windows.Forms.BorderStyle z)
        {
            c.BorderStyle = z;
        }

        /// <summary>
        /// ClipboardCopyMode decides what Ctrl+C copies from the grid, for example whether header
        /// text comes along with the cell values.
        /// </summary>
        internal static  void SetClipboardCopyMode(System.Windows.Forms.DataGridView c, System.Windows.Forms.DataGridViewClipboardCopyMode z)
        {
            c.ClipboardCopyMode = z;
        }

        internal static  void SetCellAlignment(System.Windows.Forms.DataGridViewCellStyle c, System.Windows.Forms.DataGridViewContentAlignment z)
        {
            c.Alignment = z;
        }

        internal static  void SetCellFont(System.Windows.Forms.DataGridViewCellStyle c, System.Drawing.Font z)
        {
            c.Font = z;
        }

        internal static  System.Drawing.Color GetWindowTextColor()
        {
            return System.Drawing.SystemColors.WindowText;
        }

        internal static  void SetCellForeColor(System.Windows.Forms.DataGridViewCellStyle c, System.Drawing.Color z)
        {
            c.ForeColor = z;
        }

        internal static  System.Drawing.Color GetHighlightColor()
        {
            return System.Drawing.SystemColors.Highlight;
        }

        internal static  void SetSelectionBackColor(System.Windows.Forms.DataGridViewCellStyle c, System.Drawing.Color z)
        {
            c.SelectionBackColor = z;
        }

        internal static  System.Drawing.Color GetHighlightTextColor()
        {
            return System.Drawing.SystemColors.HighlightText;
        }

        internal static  void SetSelectionForeColor(System.Windows.Forms.DataGridViewCellStyle c, System.Drawing.Color z)
        {
            c.SelectionForeColor = z;
        }

        internal static  void SetColumnHeadersCellStyle(System.Windows.Forms.DataGridView c, System.Windows.Forms.DataGridViewCellStyle z)
        {
            c.ColumnHeadersDefaultCellStyle = z;
        }

        internal static  void SetColumnHeadersHeightSizeMode(System.Windows.Forms.DataGridView c, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode z)
        {
            c.ColumnHeadersHeightSizeMode = z;
        }

        internal static  System.Drawing.Color GetControlTextColor()
        {
            return System.Drawing.SystemColors.ControlText;
        }

        /// <summary>
        /// WrapMode is a DataGridViewTriState; NotSet lets the cell take the setting from the next
        /// style level instead.
        /// </summary>
        internal static  void SetCellWrapMode(System.Windows.Forms.DataGridViewCellStyle c, System.Windows.Forms.DataGridViewTriState z)
        {
            c.WrapMode = z;
        }

        internal static  void SetDefaultCellStyle(System.Windows.Forms.DataGridView c, System.Windows.Forms.DataGridViewCellStyle z)
        {
            c.DefaultCellStyle = z;
        }

        /// <summary>
        /// EditMode decides how a cell enters editing, for example on a keystroke or only when code
        /// starts it.
        /// </summary>
        internal static  void SetEditMode(System.Windows.Forms.DataGridView c, System.Windows.Forms.DataGridViewEditMode z)
        {
            c.EditMode = z;
        }

        internal static  System.Drawing.Color GetControlColor()
        {
            return System.Drawing.SystemColors.Control;
        }

        internal static  void SetGridColor(System.Windows.Forms.DataGridView c, System.Drawing.Color z)
        {
            c.GridColor = z;
        }

        internal static  void SetImageValue(Ocx11.MyGrid c, object z)
        {
            c.ImageValue = z;
        }

        internal static  void SetMultiSelectChecked(Ocx11.MyGrid c, bool z)
        {
            c.MultiSelectChecked = z;
        }

        internal static  void SetRowHeadersCellStyle(System.Windows.Forms.DataGridView c, System.Windows.Forms.DataGridViewCellStyle z)
        {
            c.RowHeadersDefaultCellStyle = z;
        }

        internal static  void SetRowHeadersWidth(System.Windows.Forms.DataGridView c, int z)
        {
            c.RowHeadersWidth = z;
        }

        internal static  void SetRowsCellStyle(System.Windows.Forms.DataGridView c, System.Windows.Forms.DataGridViewCellStyle z)
        {
            c.RowsDefaultCellStyle = z;
        }

        /// <summary>
        /// RowTemplate applies to rows added after it changes, so a height set through SetRowHeight
        /// reaches new rows only, and rows already in the grid keep theirs.
        /// </summary>
        internal static  System.Windows.Forms.DataGridViewRow GetRowTemplate(System.Windows.Forms.DataGridView c)
        {
            return c.RowTemplate;
        }

        internal static  void SetRowHeight(System.Windows.Forms.DataGridViewRow c, int z)
        {
            c.Height = z;
        }

        /// <summary>
        /// This overload sets Resizable on a grid band such as the row template; the SetResizable
        /// overload further down is picked instead when a MetroForm and a bool are passed.
        /// </summary>
        internal static  void SetResizable(System.Windows.Forms.DataGridViewBand c, System.Windows.Forms.DataGridViewTriState z)
        {
            c.Resizable = z;
        }

        internal static  void SetSelectionMode(System.Windows.Forms.DataGridView c, System.Windows.Forms.DataGridViewSelectionMode z)
        {
            c.SelectionMode = z;
        }

        internal static  void SetGridValue(Ocx11.MyGrid c, object z)
        {
            c.Value = z;
        }

        internal static  void SetValueIsIcon(Ocx11.MyGrid c, bool z)
        {
            c.ValueIsIcon = z;
        }

        internal static  void AddSelectedIndexChanged(Ocx11.MyGrid c, Ocx11.MyGrid.SelectedIndexChangedEventHandler z)
        {
            // The handler must match MyGrid's own SelectedIndexChangedEventHandler delegate, and
            // repeated calls add repeated subscriptions.
            c.SelectedIndexChanged += z;
        }

        /// <summary>
        /// The MyPage setters down to SetStatisticValue pass their flag through unchanged; what
        /// each flag does is defined by Ocx11.MyPage.
        /// </summary>
        internal static  void SetByPage(Ocx11.MyPage c, bool z)
        {
            c.ByPage = z;
        }

        /// <summary>
        /// Cursors.Default returns a shared system cursor, so the controls that use it do not own
        /// it.
        /// </summary>
        internal static  Cursor GetDefaultCursor()
        {
            return System.Windows.Forms.Cursors.Default;
        }

        internal static  void SetControlCursor(System.Windows.Forms.Control c, Cursor z)
        {
            c.Cursor = z;
        }

        internal static  void SetFilterChecked(Ocx11.MyPage c, bool z)
        {
            c.FilterChecked = z;
        }

        internal static  void SetControlMargin(System.Windows.Forms.Control c, System.Windows.Forms.Padding z)
        {
            c.Margin = z;
        }

        internal static  void SetMultiEnabled(Ocx11.MyPage c, bool z)
        {
            c.MultiEnabled = z;
        }

        internal static  void SetMultiValue(Ocx11.MyPage c, bool z)
        {
            c.MultiValue = z;
        }

        internal static  void SetPreviewChecked(Ocx11.MyPage c, bool z)
        {
            c.PreviewChecked = z;
        }

        internal static  void SetPreviewSelect(Ocx11.MyPage c, bool z)
        {
            c.PreviewSelect = z;
        }

        internal static  void SetShowFilter(Ocx11.MyPage c, bool z)
        {
            c.ShowFilter = z;
        }

        internal static  void SetStatisticSelect(Ocx11.MyPage c, bool z)
        {
            c.StatisticSelect = z;
        }

        internal static  void SetStatisticValue(Ocx11.MyPage c, bool z)
        {
            c.StatisticValue = z;
        }

        internal static  void AddPageIndexChanged(Ocx11.MyPage c, Ocx11.MyPage.PageIndexChangedEventHandler z)
        {
            c.PageIndexChanged += z;
        }

        internal static  void SetItemImage(System.Windows.Forms.ToolStripItem c, System.Drawing.Image z)
        {
            c.Image = z;
        }

        internal static  void SetItemImageTransparentColor(System.Windows.Forms.ToolStripItem c, System.Drawing.Color z)
        {
            c.ImageTransparentColor = z;
        }

        internal static  void SetControlPadding(System.Windows.Forms.Control c, System.Windows.Forms.Padding z)
        {
            c.Padding = z;
        }

        /// <summary>
        /// AutoScaleDimensions records the scale the form was designed at, and AutoScaleMode picks
        /// what it is compared with; in Dpi mode, 96 at design time against a 144 DPI screen scales
        /// child controls by 1.5.
        /// </summary>
        internal static  void SetAutoScaleDimensions(System.Windows.Forms.ContainerControl c, System.Drawing.SizeF z)
        {
            c.AutoScaleDimensions = z;
        }

        internal static  void SetAutoScaleMode(System.Windows.Forms.ContainerControl c, System.Windows.Forms.AutoScaleMode z)
        {
            c.AutoScaleMode = z;
        }

        /// <summary>
        /// ClientSize excludes the title bar and borders, so the form's outer Size ends up larger
        /// than the value set here.
        /// </summary>
        internal static  void SetClientSize(System.Windows.Forms.Form c, System.Drawing.Size z)
        {
            c.ClientSize = z;
        }

        /// <summary>
        /// Returns the live collection; adding a control to it makes the given control that
        /// control's parent.
        /// </summary>
        internal static  System.Windows.Forms.Control.ControlCollection GetControls(System.Windows.Forms.Control c)
        {
            return c.Controls;
        }

        internal static  void SetIcon(System.Windows.Forms.Form c, System.Drawing.Icon z)
        {
            c.Icon = z;
        }

        /// <summary>
        /// MainMenuStrip only marks which strip is the form's main menu; the strip still has to be
        /// added to the form's Controls through GetControls to be shown.
        /// </summary>
        internal static  void SetMainMenuStrip(System.Windows.Forms.Form c, System.Windows.Forms.MenuStrip z)
        {
            c.MainMenuStrip = z;
        }

        internal static  void SetMaximizeBox(System.Windows.Forms.Form c, bool z)
        {
            c.MaximizeBox = z;
        }

        internal static  void SetMinimizeBox(System.Windows.Forms.Form c, bool z)
        {
            c.MinimizeBox = z;
        }

        internal static  void SetControlName2(System.Windows.Forms.Control c, string z)
        {
            c.Name = z;
        }

        internal static  void SetFormPadding(MetroFramework.Forms.MetroForm c, System.Windows.Forms.Padding z)
        {
            c.Padding = z;
        }

        internal static  void SetResizable(MetroFramework.Forms.MetroForm c, bool z)
        {
            c.Resizable = z;
        }

        internal static  void SetFormTag(System.Windows.Forms.Control c, object z)
        {
            c.Tag = z;
        }

        internal static  void SetUseCustomBackColor(MetroFramework.Forms.MetroForm c, bool z)
        {
            c.UseCustomBackColor = z;
        }

        /// <summary>
        /// A WindowState such as Maximized, set before the form is shown, takes effect when it
        /// first appears.
        /// </summary>
        internal static  void SetWindowState(System.Windows.Forms.Form c, System.Windows.Forms.FormWindowState z)
        {
            c.WindowState = z;
        }

        internal static  void AddFormLoad(System.Windows.Forms.Form c, EventHandler z)
        {
            // The Load handler runs once, before the form is first shown.
            c.Load += z;
        }

        internal static  void ResumeControlLayout(System.Windows.Forms.Control c, bool z)
        {
            // ResumeLayout(true) runs any pending layout at once; with false it waits for
            // PerformControlLayout, so child controls can be resumed first and the parent laid out
            // a single time.
            c.ResumeLayout(z);
        }

        internal static  void EndInitialize(System.ComponentModel.ISupportInitialize c)
        {
            // Closes one BeginInitialize on the same object and must be called once for each of
            // them.
            c.EndInit();
        }

        internal static  void PerformControlLayout(System.Windows.Forms.Control c)
        {
            c.PerformLayout();
        }

        internal static  void ResumeLayout(System.Windows.Forms.Control c, bool z)
        {
            // Makes the same call as ResumeControlLayout and lowers the same suspend count.
            c.ResumeLayout(z);
        }

    /// <summary>
    /// Holds one tree node's text, filter kind, depth, expanded flag, category and two image
    /// indexes as plain settable values; no setter validates, so an index beyond the tree's
    /// ImageList is stored as given.
    /// </summary>
    private class NavigationState
    {
        private string nodeText;

        /// <summary>
        /// A new instance starts with Kind 0, which matches no FilterKind member because that enum
        /// starts at nodRoot = 1, until a value is assigned.
        /// </summary>
        private FilterKind nodeKind;

        private int nodeLevel;

        private bool nodeExpanded;

        /// <summary>
        /// Starts as CategoryKind.None, the enum's zero value, until assigned.
        /// </summary>
        private CategoryKind nodeCategory;

        /// <summary>
        /// Both image indexes start at 0, the first image in the list, when not set.
        /// </summary>
        private int nodeImageIndex;

        private int nodeSelectedIndex;
        public string Text
        {
            get{return this.nodeText;} set{this.nodeText = value;}
        }

        public  FilterKind Kind
        {
            get{return this.nodeKind;} set{this.nodeKind = value;}
        }

        public int Level
        {
            get{return this.nodeLevel;} set{this.nodeLevel = value;}
        }

        public bool Expanded
        {
            get{return this.nodeExpanded;} set{this.nodeExpanded = value;}
        }

        public CategoryKind Category
        {
            get{return this.nodeCategory;} set{this.nodeCategory = value;}
        }

        public int ImageIndex
        {
            get{return this.nodeImageIndex;} set{this.nodeImageIndex = value;}
        }

        public int SelectedImageIndex
        {
            get{return this.nodeSelectedIndex;} set{this.nodeSelectedIndex = value;}
        }
    }


    /// <summary>
    /// The numbers are explicit, 1 to 8, so code that stores or compares services as integers
    /// depends on these exact values.
    /// </summary>
    private enum ServiceNo
    {
        sysService = 1,
        smsService = 2,
        smtpService = 3,
        promptService = 4,
        sysOption = 5,
        OpInterval = 6,
        NFSService = 7,
        ShareDocService = 8
    }

    /// <summary>
    /// Numbered 1 to 4; the default value 0 has no named member.
    /// </summary>
    private enum ColumnKind
    {
        ID = 1,
        Name = 2,
        Setting = 3,
        Status = 4
    }

    /// <summary>
    /// None = 0 is the value of any CategoryKind field that has not been assigned, which is how
    /// NavigationState.Category starts.
    /// </summary>
    private enum CategoryKind
    {
        None = 0,
        App = 1,
        Datasource = 2,
        ds_App = 3,
        ds_foreign = 4,
        DatasourceHistory = 5,
        Task = 6,
        Service = 7,
        Log = 8,
        Sess = 9,
        sms = 10,
        mail = 11,
        eFileServer = 12,
        eHostDir = 13,
        smsRecv = 14,
        mailFailed = 15,
        mailWait = 16,
        Im = 17,
        user = 18,
        Safe = 19
    }

    /// <summary>
    /// Each command has a fixed explicit number, and changing one affects any code that matches
    /// commands by number.
    /// </summary>
    private enum MenuCommand
    {
        mnHelp = 3,
        mnSysSetting = 52758,
        mnReg = 52704,
        mnNewApp = 52710,
        mnAttachApp = 52711,
        mnRegDs = 52712,
        mnNew = 52724,
        mnProp = 52713,
        mnBackup = 52714,
        mnRestore = 52715,
        mnBackupHis = 52716,
        mndel = 52717,
        mnSet = 52720,
        mnStart = 52721,
        mnStop = 52722,
        mnRestart = 52723,
        mnLogout = 52703,
        SafeQuery = 52718,
        mnAssignApp = 52719,
        mnBackupAll = 52795,
        mnRestoreAll = 52796,
        mnSysOption = 52803,
        mnSearch = 52804,
        mnHistroy = 52806,
        mnTerminated = 52793,
        mnNFSServer = 52810,
        mnNFSFolder = 52811,
        mnNFSUsed = 52812,
        mnNFSAssign = 52813,
        mnOpInterval = 52819,
        mnDeleteSelItem = 52829,
        mnDeleteByFilter = 52830,
        mndeleteAll = 52831,
        mnMaxUn = 52834,
        mnMailCls = 52838,
        mnMailresend = 52845,
        mnSaveLog = 52850,
        mnClearLog = 52851,
        mnExportToTxt = 52853,
        mnSaveIm = 52867,
        mnClearIm = 52868,
        mnSearchSaveAs = 52870
    }

    /// <summary>
    /// Members run from 1 to 64 without gaps; casting any int in that range gives a named member,
    /// while 0 or 65 still casts without error but to an unnamed value.
    /// </summary>
    private enum FilterKind
    {
        nodRoot = 1,
        nodApps = 2,
        noddss = 3,
        Ds = 4,
        Services = 5,
        nodTask = 6,
        nodBackup = 7,
        nodLog = 8,
        nodSess = 9,
        nodLog_sms = 10,
        nodLog_mail = 11,
        nodLog_general = 12,
        nodDs_App = 13,
        nodDs_Foreign = 14,
        DsHistory = 15,
        nodsms = 16,
        nodSms_wait = 17,
        nodSms_succ = 18,
        nodSms_fail = 19,
        nodSmRecv = 20,
        nodmail = 21,
        nodmail_wait = 22,
        nodmail_succ = 23,
        nodlog_today = 24,
        nodlog_week = 25,
        nodlog_month = 26,
        nodlog_result = 27,
        Nfs = 28,
        nodNFS_FileServer = 29,
        nodmail_today = 30,
        nodmail_week = 31,
        nodmail_month = 32,
        nodmail_result = 33,
        nodmail_fail = 34,
        Im = 35,
        nodImWait = 36,
        nodImWaitNormal = 37,
        nodImWaitWx = 38,
        nodImSucc = 39,
        nodImSuccNormal = 40,
        nodImSuccNormalToday = 41,
        nodImSuccNormalWeek = 42,
        nodImSuccNormalMonth = 43,
        nodImSuccWx = 44,
        nodImSuccWxToday = 45,
        nodImSuccWxWeek = 46,
        nodImSuccWxMonth = 47,
        nodImFail = 48,
        nodImFailNormal = 49,
        nodImFailWx = 50,
        nodImResult = 51,
        nodTaskSch = 52,
        nodTaskSchCom = 53,
        nodTaskSchWait = 54,
        nodTaskSchResult = 55,
        nodStats = 56,
        nodStatsLogin = 57,
        nodGlobal = 58,
        nodOrg = 59,
        nodDept = 60,
        nodUser = 61,
        nodUserDept = 62,
        nodSafe = 63,
        nodLoginLog = 64
    }

    /// <summary>
    /// Numbered 1 to 4; the default value 0 has no named member.
    /// </summary>
    private enum SafeKind
    {
        safePwd = 1,
        safeAcl = 2,
        safeTmp = 3,
        safeIp = 4
    }

    /// <summary>
    /// Numbered 1 and 2; the default value 0 has no named member.
    /// </summary>
    private enum LookupField
    {
        ID = 1,
        Name = 2
    }
}
