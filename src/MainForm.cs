/*
 * Runs the main window of a server maintenance tool: on load it localizes and arranges the menus,
 * the tool strips and a search box, and adds a single root node to the navigation tree. It then
 * calls ReloadTree, which asks the user to log in or to set a first password and, on success,
 * loads the system settings and fills the tree. Which branches appear depends on the loaded
 * settings, on AppState.ServerServiceExists and on a feature level read from a dictionary table
 * into AppState. AppState is the shared store: ConnectionMode, SystemSetting, AiSetting and the
 * login feature are written here and read by the tree builders. The ViewState field holds the
 * selected node kind and a flag that stays true until a login succeeds, and GetNodeTitle turns
 * both into a caption.
 */
using CLDBCommon;
using ClESNfs;
using Ocx11;
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

internal partial class MainForm : BaseForm
{
    /// <summary>
    /// Holds 50, but OnFormLoad assigns the literal 50 to defaultValue rather than reading this
    /// constant, so changing one does not change the other.
    /// </summary>
    private const int DefaultPageSize = 50;

    /// <summary>
    /// Set to 50 by OnFormLoad on every load, together with the reset of pageOffset, startPage and
    /// endPage.
    /// </summary>
    private int defaultValue;

    private int pageOffset;

    private bool isReady;

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// OnFormLoad gives this menu strip and settingsMenu the same translated root title, and sets
    /// the visibility of refreshMenu, exitMenu, deleteMenu and the two separators.
    /// </summary>
    private System.Windows.Forms.MenuStrip mainMenu;

    private System.Windows.Forms.ToolStripMenuItem settingsMenu;

    private System.Windows.Forms.ToolStripMenuItem refreshMenu;

    private System.Windows.Forms.ToolStripMenuItem exitMenu;

    private System.Windows.Forms.ToolStripMenuItem helpMenu;

    private System.Windows.Forms.ToolStripMenuItem deleteMenu;

    private System.Windows.Forms.ToolStripMenuItem viewMenu;

    private System.Windows.Forms.ToolStripMenuItem toolsMenu;

    private System.Windows.Forms.ToolStripMenuItem aboutMenu;

    private System.Windows.Forms.ToolStripSeparator firstSeparator;

    private System.Windows.Forms.ToolStripSeparator lastSeparator;

    private System.Windows.Forms.ToolStripSeparator separator3;

    private System.Windows.Forms.ToolStrip mainToolStrip;

    private System.Windows.Forms.ToolStripSeparator separator4;

    private System.Windows.Forms.ToolStripButton addButton;

    private System.Windows.Forms.ToolStripSeparator separator5;

    private System.Windows.Forms.ToolStripButton editButton;

    private System.Windows.Forms.ToolStripButton deleteButton;

    private System.Windows.Forms.ToolStripSeparator separator6;

    private System.Windows.Forms.ToolStripButton refreshButton;

    private System.Windows.Forms.ToolStripSeparator separator7;

    private System.Windows.Forms.ToolStripButton exportButton;

    private System.Windows.Forms.ToolStripSeparator separator8;

    private System.Windows.Forms.ToolStripButton editButton2;

    private System.Windows.Forms.ToolStripSeparator separator9;

    private System.Windows.Forms.ToolStripButton helpButton;

    private System.Windows.Forms.ToolStripSeparator resendSeparator;

    private System.Windows.Forms.ImageList imageList;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem01;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem02;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem03;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem04;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem05;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem06;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem07;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem08;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem09;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem10;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem11;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem12;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem13;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem14;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem15;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem16;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem17;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem18;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem19;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem20;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem21;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem22;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem23;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem24;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem25;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem26;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem27;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem28;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem29;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem30;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem31;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem32;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem33;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem34;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem35;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem36;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem37;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem38;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem39;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem40;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem41;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem42;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem43;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem44;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem45;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem46;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem47;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem48;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem49;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem50;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem51;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem52;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem53;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem54;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem55;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem56;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem57;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem58;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem59;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem60;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem61;

    private System.Windows.Forms.ToolStripMenuItem NavMenuItem62;

    /// <summary>
    /// Started as the last step of OnFormLoad, after the first ReloadTree call has returned, so no
    /// tick can fire while the first login and tree build are in progress.
    /// </summary>
    private System.Windows.Forms.Timer refreshTimer;

    private System.Windows.Forms.ToolStripMenuItem ContextMenuItem01;

    private System.Windows.Forms.ToolStripMenuItem ContextMenuItem02;

    private System.Windows.Forms.ToolStripMenuItem ContextMenuItem03;

    private System.Windows.Forms.ToolStripMenuItem ContextMenuItem04;

    private System.Windows.Forms.ToolStripMenuItem ContextMenuItem05;

    private System.Windows.Forms.ToolStripMenuItem ContextMenuItem06;

    private System.Windows.Forms.SplitContainer mainSplitContainer;

    /// <summary>
    /// Nodes are addressed by string keys from TextFormatter.FormatMessage, and each AddTreeNode
    /// call names its parent by key; FormatMessage(1) is the root, added in OnFormLoad.
    /// </summary>
    private Ocx11.MyTree treeView;

    /// <summary>
    /// BuildSearchBar places the auto-refresh label and text box in this control's child panel
    /// named metroPanel1 and then hides it.
    /// </summary>
    private Ocx11.MyPage pageView;

    private MetroFramework.Controls.MetroContextMenu contextMenu;

    private MetroFramework.Controls.MetroPanel panel1;

    private MetroFramework.Controls.MetroPanel panel2;

    private MetroFramework.Controls.MetroPanel panel3;

    private MetroFramework.Controls.MetroPanel configPanel;

    private LoginStatsChart loginStatsChart;

    private LoginLogView loginLogView;

    private System.Windows.Forms.ToolStripMenuItem ToolMenuItem01;

    private System.Windows.Forms.ToolStripMenuItem ToolMenuItem02;

    private System.Windows.Forms.ToolStripMenuItem ToolMenuItem03;

    private System.Windows.Forms.ToolStripMenuItem ToolMenuItem04;

    private System.Windows.Forms.ToolStripMenuItem ToolMenuItem05;

    private System.Windows.Forms.ToolStripMenuItem ToolMenuItem06;

    private System.Windows.Forms.ToolStripMenuItem ToolMenuItem07;

    /// <summary>
    /// Hidden on load; OnFormLoad appends searchBox to its items, aligned right.
    /// </summary>
    private Ocx11.MyToolStrip actionToolStrip;

    private System.Windows.Forms.ToolStripButton ToolButton01;

    private System.Windows.Forms.ToolStripButton ToolButton02;

    private System.Windows.Forms.ToolStripButton ToolButton03;

    internal System.Windows.Forms.ToolStripSeparator gridSeparator;

    /// <summary>
    /// GetNodeTitle reads its RowCount to pick between two captions for the backup node kinds.
    /// </summary>
    private Ocx11.MyGrid dataGrid;

    private System.Windows.Forms.ToolStripMenuItem GridMenuItem01;

    private System.Windows.Forms.ToolStripMenuItem GridMenuItem02;

    private System.Windows.Forms.ToolStripSeparator separator11;

    private System.Windows.Forms.ToolStripSeparator separator12;

    private System.Windows.Forms.ToolStripMenuItem GridMenuItem03;

    private System.Windows.Forms.ToolStripMenuItem GridMenuItem04;

    private System.Windows.Forms.ToolStripMenuItem GridMenuItem05;

    private System.Windows.Forms.ToolStripMenuItem GridMenuItem06;

    private System.Windows.Forms.ToolStripMenuItem GridMenuItem07;

    private System.Windows.Forms.ToolStripMenuItem GridMenuItem08;

    private System.Windows.Forms.ToolStripButton ToolButton04;

    private System.Windows.Forms.ToolStripMenuItem GridMenuItem09;

    private System.Windows.Forms.ToolStripMenuItem GridMenuItem10;

    private System.Windows.Forms.ToolStripMenuItem GridMenuItem11;

    private string[] logBuffer = new string[276];

    /// <summary>
    /// Both page bounds start at 1 and OnFormLoad sets them back to 1 on each load.
    /// </summary>
    private int startPage = 1;

    private int endPage = 1;

    /// <summary>
    /// IsEnabled on this object is true before login and after a failed ReloadTree, and false once
    /// the tree has been built; Kind selects the caption in GetNodeTitle.
    /// </summary>
    private MainForm.ViewState state = new MainForm.ViewState();

    private MessageRelayForm messageSink = new MessageRelayForm();

    /// <summary>
    /// Created by a field initializer, then wrapped in a ToolStripControlHost by OnFormLoad and
    /// placed in actionToolStrip.
    /// </summary>
    private Ocx11.SearchBoxControl searchBox = CreateSearchBox();

    /// <summary>
    /// The four filter objects are created by field initializers, which run before the constructor
    /// body calls InitializeComponent.
    /// </summary>
    private CESType_FilterSysLog sysLogFilter = CreateSysLogFilter();

    private CESType_mailFilter mailFilter = CreateMailFilter();

    private CESType_ImFilter imFilter = CreateImFilter();

    private CESType_FilterTaskSche taskFilter = CreateTaskScheFilter();

    /// <summary>
    /// LoadSettings connects this repository and reads SystemSetting through it; BuildSmtpNodes
    /// later reads the SMTP setting and error number from the same instance without connecting it
    /// again, so it relies on LoadSettings having run first.
    /// </summary>
    private ESSysSettingRepo sysSettingRepo = CreateSysSettingRepo();

    /// <summary>
    /// Field initializers have already built the filters, the repository and the search box by the
    /// time InitializeComponent runs; all other setup happens in OnFormLoad.
    /// </summary>
    public MainForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Prepares the window and runs the first login. The order matters: the root node exists before
    /// ReloadTree expands it, the form is shown before ReloadTree opens the login or password
    /// dialogs with this form as owner, and the refresh timer starts only after that first reload
    /// has returned.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        LocalizationHelper.LocalizeControls(this.contextMenu, false);
        this.UpdateLicenseState();
        // Marks the view as not logged in; while this is true GetNodeTitle gives the login prompt
        // caption for the root node.
        this.state.IsEnabled = true;
        string formTitle = LocalizationHelper.TranslateKey("参数设置");
        string rootTitle = LocalizationHelper.TranslateKey("服务器维护");
        SetControlText(this, formTitle);
        SetToolItemText(this.settingsMenu, rootTitle);
        SetControlText(this.mainMenu, rootTitle);
        SetToolItemVisible(this.refreshMenu, true);
        SetToolItemVisible(this.exitMenu, false);
        SetToolItemVisible(this.firstSeparator, false);
        SetToolItemVisible(this.deleteMenu, false);
        SetToolItemVisible(this.lastSeparator, true);
        // Paging restarts at page 1 of 1, with defaultValue at 50 and no offset.
        this.startPage = 1;
        this.endPage = 1;
        this.defaultValue = 50;
        this.pageOffset = 0;
        // Only the root node is created here, keyed FormatMessage(1) and titled with the
        // translated root title; its children come from BuildTreeNodes once login succeeds.
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(1), rootTitle, "", "System", "", false, false, false, default(Color), -1);
        SetSelectedNode(this.treeView, GetTreeNode(this.treeView, TextFormatter.FormatMessage(1)));
        this.BuildSearchBar();
        SetControlVisible(this.actionToolStrip, false);
        // The search box is wrapped in a host so a plain control can sit in the tool strip,
        // right-aligned with a 4-pixel top margin and a transparent background.
        ToolStripControlHost toolStripControlHost = CreateToolHost(this.searchBox);
        SetToolItemAlignment(toolStripControlHost, ToolStripItemAlignment.Right);
        SetToolItemMargin(toolStripControlHost, new Padding(0, 4, 0, 0));
        SetToolItemBackColor(toolStripControlHost, Color.Transparent);
        AddToolItem(GetToolItems(this.actionToolStrip), toolStripControlHost);
        ShowControl(this);
        // ReloadTree does not read its sender or arguments, so passing null for both is enough
        // here.
        this.ReloadTree(null, null);
        StartTimer(this.refreshTimer);
    }

    /// <summary>
    /// Chooses AppState.ConnectionMode from the translated value of the AppType key: the value is
    /// lowercased, then compared with DB, which gives en, and with RadarId, which gives tw. A null
    /// lowercased value or any other text falls through to cn.
    /// </summary>
    private void UpdateLicenseState()
    {
        string text = LocalizationHelper.TranslateKey("AppType");
        string a;
        if ((a = ToLowerText(text)) != null)
        {
            if (IsStringEqual(a, "DB"))
            {
                AppState.ConnectionMode = AppMode.en;
                return;
            }
            if (IsStringEqual(a, "RadarId"))
            {
                AppState.ConnectionMode = AppMode.tw;
                return;
            }
        }
        AppState.ConnectionMode = AppMode.cn;
    }

    /// <summary>
    /// Builds the auto-refresh label and text box at fixed positions, the label at x 640 and the
    /// box at x 710 with a width of 40, inside the pageView child panel named metroPanel1, then
    /// hides pageView. Key presses go to HandleKeyPress, and HandleTextChanged is attached to the
    /// box losing focus rather than to each text change.
    /// </summary>
    private void BuildSearchBar()
    {
        MetroLabel metroLabel = CreateMetroLabel();
        SetControlText(metroLabel, LocalizationHelper.TranslateKey("是否自动刷新", "是"));
        SetAutoSize(metroLabel, true);
        SetControlHeight(metroLabel, 17);
        SetControlVisible(metroLabel, true);
        SetControlLocation(metroLabel, new Point(640, 6));
        SetLabelFontSize(metroLabel, MetroLabelSize.Small);
        SetControlName(metroLabel, "lblAutoRefresh");
        MetroTextBox metroTextBox = CreateMetroTextBox();
        SetControlName(metroTextBox, "txtAutoRefresh");
        SetControlText(metroTextBox, "");
        SetTextBoxFontSize(metroTextBox, MetroTextBoxSize.Small);
        SetControlVisible(metroTextBox, true);
        SetControlLocation(metroTextBox, new Point(710, 4));
        SetControlWidth(metroTextBox, 40);
        AddKeyPressHandler(metroTextBox, new KeyPressEventHandler(HandleKeyPress));
        AddLostFocusHandler(metroTextBox, new EventHandler(HandleTextChanged));
        SetControlWidth(metroLabel, 40);
        SetControlHeight(metroLabel, 17);
        AddControl(GetControls(GetControlByName(GetControls(this.pageView), "metroPanel1")), metroLabel);
        AddControl(GetControls(GetControlByName(GetControls(this.pageView), "metroPanel1")), metroTextBox);
        SetControlVisible(this.pageView, false);
    }

    /// <summary>
    /// Runs the login check and the settings load, then rebuilds the tree. The &amp;&amp;
    /// short-circuits, so LoadSettings and its server version check run only after a successful
    /// login or first password setup.
    /// </summary>
    private void ReloadTree(object sender, EventArgs e)
    {
        if (this.CheckStartupConditions() && this.LoadSettings())
        {
            // BuildTreeNodes runs only after LoadSettings has returned a non-null
            // SystemSetting.
            this.BuildTreeNodes();
            // The tree is built, so the view leaves the not-logged-in state before the root is
            // expanded.
            this.state.IsEnabled = false;
            ExpandNode(GetTreeNode(this.treeView, TextFormatter.FormatMessage(1)));
        }
        else
        {
            // Any failure, in login or in loading settings, puts the view back into the
            // not-logged-in state.
            this.state.IsEnabled = true;
        }
        // Runs in both branches, after IsEnabled already holds its new value.
        UpdateMenuState();
    }

    /// <summary>
    /// Decides whether the user may continue. It connects a fresh settings repository, not the
    /// shared sysSettingRepo, and reads the system option through it. If the stored system password
    /// is empty, the first-setup password dialog opens and its passwordChanged result is returned
    /// directly, with no login dialog after it; otherwise the login dialog decides. Both result
    /// flags start false, so they stay false unless the dialog sets them.
    /// </summary>
    private bool CheckStartupConditions()
    {
        ConnectionSetup.InitializeLoginInfo();
        ESSysSettingRepo eSSysSettingRepo = CreateSysSettingRepo();
        ConnectSysSettings(eSSysSettingRepo, AppState.ConnectionState, "", "");
        cESSysSetting cESSysSetting = GetSysOption(eSSysSettingRepo, false);
        // A nonzero error number from the fresh repository shows an error dialog titled with the
        // form text and stops before any dialog for login or password.
        if (GetErrNumber(eSSysSettingRepo) != 0)
        {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(eSSysSettingRepo), GetErrDescription(eSSysSettingRepo), GetControlText(this));
            return false;
        }
        if (IsNullOrEmptyText(GetSysPassword(cESSysSetting)))
        {
            PasswordDialog passwordDialog = new PasswordDialog();
            bool isFirstSetup = true;
            bool passwordChanged = false;
            passwordDialog.ShowPasswordDialog(this, ref isFirstSetup, ref passwordChanged);
            return passwordChanged;
        }
        LoginForm loginForm = new LoginForm();
        bool loginSucceeded = false;
        loginForm.ShowLoginDialog(this, ref loginSucceeded);
        return loginSucceeded;
    }

    /// <summary>
    /// Checks the server version, connects the shared sysSettingRepo and stores its option in
    /// AppState.SystemSetting, which BuildTreeNodes reads right after. A null setting shows the
    /// repository's error number and description and returns false, so ReloadTree does not build
    /// the tree.
    /// </summary>
    private bool LoadSettings()
    {
        CheckServerVersion();
        ConnectSysSettings(this.sysSettingRepo, AppState.ConnectionState, "", "");
        AppState.SystemSetting = GetSysOption(this.sysSettingRepo, false);
        if (AppState.SystemSetting == null)
        {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(this.sysSettingRepo), GetErrDescription(this.sysSettingRepo), GetControlText(this));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Adds the root's branches in a fixed order, each child naming a parent key added before it;
    /// for example the FormatMessage(1, 52) node hangs under FormatMessage(1, 6) and is itself the
    /// parent of (1, 53) and (1, 54). Branches gated by ServerServiceExists or by the feature level
    /// appear only when those hold, and the data dictionary node and AddAdvancedNodes always come
    /// last.
    /// </summary>
    private void BuildTreeNodes()
    {
        // The application management node and the department tree are added only when the loaded
        // system setting reports a maintain user.
        if (GetMaintainUser(AppState.SystemSetting))
        {
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(58, 59), LocalizationHelper.TranslateKey(70609, "应用系统管理"), TextFormatter.FormatMessage(1), "System", "", false, false, false, default(Color), -1);
            ReloadDeptTree();
        }
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 63), LocalizationHelper.TranslateKey(51705, "常用"), TextFormatter.FormatMessage(1), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 2), LocalizationHelper.TranslateKey(52726, ""), TextFormatter.FormatMessage(1), "System", "", false, false, false, default(Color), -1);
        if (AppState.ServerServiceExists)
        {
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 5), LocalizationHelper.TranslateKey(52835, ""), TextFormatter.FormatMessage(1), "System", "", false, false, false, default(Color), -1);
        }
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 6), LocalizationHelper.TranslateKey(52731, ""), TextFormatter.FormatMessage(1), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 52), LocalizationHelper.TranslateKey(52881, "任务计划"), TextFormatter.FormatMessage(1, 6), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 53), LocalizationHelper.TranslateKey(52871, "执行完成"), TextFormatter.FormatMessage(1, 52), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 54), LocalizationHelper.TranslateKey(52872, "等待执行"), TextFormatter.FormatMessage(1, 52), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(6, 7), LocalizationHelper.TranslateKey(52732, ""), TextFormatter.FormatMessage(1, 6), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(6, 70), LocalizationHelper.TranslateKey("PageErrLog", "错误信息"), TextFormatter.FormatMessage(1, 6), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 8), LocalizationHelper.TranslateKey(52734, ""), TextFormatter.FormatMessage(1), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(8, 24), LocalizationHelper.TranslateKey(52800, ""), TextFormatter.FormatMessage(1, 8), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(8, 25), LocalizationHelper.TranslateKey(52801, ""), TextFormatter.FormatMessage(1, 8), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(8, 26), LocalizationHelper.TranslateKey(52802, ""), TextFormatter.FormatMessage(1, 8), "System", "", false, false, false, default(Color), -1);
        // The same flag gates this node, the feature read below and the SMTP, SMS and IM branches.
        if (AppState.ServerServiceExists)
        {
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 9), LocalizationHelper.TranslateKey(52752, ""), TextFormatter.FormatMessage(1), "System", "", false, false, false, default(Color), -1);
            // Any exception while opening the database or reading the row is caught and ignored,
            // leaving feature at whatever value it already held; the builders below then use that
            // value.
            try
            {
                // The database name passed to CreateAccessor is built by ConcatThree from the
                // connection token, '_' and 'b'.
                string b = ConcatThree(AppState.ConnectionState.token, '_', 'b');
                IDBAccessor datbase = CreateAccessor(CreateDbAccessorCreator(), b, null);
                IESRecordset rst = SelectTable(datbase, ConcatTwo('U', "DicValue"), "DicID='RadarId'", null, null, null, null, default(bool?));
                string text = ObjectToString(GetRecordsetFields(rst, 0, ""));
                // Only the text before the first comma is parsed: a field of "3,abc" gives feature
                // 3, and text that is not a whole number makes TryParse store 0.
                string[] array = SplitText(text, new string[]
                {
                    ","
                }, StringSplitOptions.None);
                int.TryParse(array[0], out AppState.ConnectionState.loginInfo.feature);
            }
            catch
            {
            }
            // BuildSmtpNodes and BuildSmsNodes add nothing when feature is 0 or less; BuildImNodes
            // builds its base branch whatever the feature and checks it only for its extra nodes.
            this.BuildSmtpNodes();
            this.BuildSmsNodes();
            this.BuildImNodes();
        }
        this.BuildNode56();
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 64), LocalizationHelper.TranslateKey("PageDic", "数据字典"), TextFormatter.FormatMessage(1), "System", "", false, false, false, default(Color), -1);
        this.AddAdvancedNodes();
    }

    /// <summary>
    /// Does nothing unless feature is above 0. The AI setting is read once through a newly
    /// connected repository and kept in AppState.AiSetting, so later calls reuse it. The (1, 65)
    /// branch is removed before it is re-added when IsAiEnabled is true, so repeated calls neither
    /// duplicate it nor keep it when IsAiEnabled returns false. These nodes pass an empty string
    /// where the others pass System.
    /// </summary>
    public void AddAdvancedNodes()
    {
        if (AppState.ConnectionState.loginInfo.feature <= 0)
        {
            return;
        }
        if (AppState.AiSetting == null)
        {
            ESSysSettingRepo eSSysSettingRepo = CreateSysSettingRepo();
            ConnectSysSettings(eSSysSettingRepo, AppState.ConnectionState, "", "");
            AppState.AiSetting = GetAiSetting(eSSysSettingRepo);
        }
        RemoveTreeNode(this.treeView, TextFormatter.FormatMessage(1, 65));
        if (AppState.IsAiEnabled())
        {
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 65), LocalizationHelper.TranslateKey("PageYxbMenu", "我的银信宝"), TextFormatter.FormatMessage(1), "", "", false, false, false, default(Color), -1);
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(65, 66), LocalizationHelper.TranslateKey("PageYxbPortal", "银信宝首页"), TextFormatter.FormatMessage(1, 65), "", "", false, false, false, default(Color), -1);
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(65, 67), LocalizationHelper.TranslateKey("PageYxbGRJT", "集团通讯录"), TextFormatter.FormatMessage(1, 65), "", "", false, false, false, default(Color), -1);
            // Nested one level deeper, under the FormatMessage(65, 67) node added just before it.
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(67, 68), LocalizationHelper.TranslateKey("PageYxbGRJT_CW", "通讯记录"), TextFormatter.FormatMessage(65, 67), "", "", false, false, false, default(Color), -1);
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(65, 69), LocalizationHelper.TranslateKey("PageJtxx", "集团信息"), TextFormatter.FormatMessage(1, 65), "", "", false, false, false, default(Color), -1);
        }
    }

    /// <summary>
    /// Adds the (1, 56) node and its single child (56, 57) under the root; BuildTreeNodes calls it
    /// on every build.
    /// </summary>
    private void BuildNode56()
    {
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 56), LocalizationHelper.TranslateKey(52887, "集团第一代"), TextFormatter.FormatMessage(1), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(56, 57), LocalizationHelper.TranslateKey(52888, "组织机构信息"), TextFormatter.FormatMessage(1, 56), "System", "", false, false, false, default(Color), -1);
    }

    /// <summary>
    /// Keeps the IM branch keyed FormatMessage(1, 35) in step with the IM setting read through a
    /// newly connected repository. A new branch gets three children with one sub-node each, and the
    /// (39, 40) sub-node gets three more. A feature of 3 or more adds a further sub-node under each
    /// child, and (39, 44) gets its own three.
    /// </summary>
    private void BuildImNodes()
    {
        ESSysSettingRepo eSSysSettingRepo = CreateSysSettingRepo();
        ConnectSysSettings(eSSysSettingRepo, AppState.ConnectionState, "", "");
        ESImSetting eSImSetting = GetImSetting(eSSysSettingRepo);
        // With IM off, an existing branch and its nodes are removed and nothing is built.
        if (!eSImSetting.UseIm)
        {
            if (GetTreeNode(this.treeView, TextFormatter.FormatMessage(1, 35)) != null)
            {
                RemoveTreeNode(this.treeView, TextFormatter.FormatMessage(1, 35));
            }
            return;
        }
        // An existing branch is left as it is, so repeated calls add no duplicates; it also means
        // a branch built while feature was below 3 does not gain the extra nodes later unless it
        // is removed first.
        if (GetTreeNode(this.treeView, TextFormatter.FormatMessage(1, 35)) != null)
        {
            return;
        }
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 35), LocalizationHelper.TranslateKey(52864, ""), TextFormatter.FormatMessage(1), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(35, 36), LocalizationHelper.TranslateKey(52760, ""), TextFormatter.FormatMessage(1, 35), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(35, 39), LocalizationHelper.TranslateKey(52761, ""), TextFormatter.FormatMessage(1, 35), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(35, 48), LocalizationHelper.TranslateKey(52762, ""), TextFormatter.FormatMessage(1, 35), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(36, 37), LocalizationHelper.TranslateKey(52865, ""), TextFormatter.FormatMessage(35, 36), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(39, 40), LocalizationHelper.TranslateKey(52865, ""), TextFormatter.FormatMessage(35, 39), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(48, 49), LocalizationHelper.TranslateKey(52865, ""), TextFormatter.FormatMessage(35, 48), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(40, 41), LocalizationHelper.TranslateKey(52800, ""), TextFormatter.FormatMessage(39, 40), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(40, 42), LocalizationHelper.TranslateKey(52801, ""), TextFormatter.FormatMessage(39, 40), "System", "", false, false, false, default(Color), -1);
        AddTreeNode(this.treeView, TextFormatter.FormatMessage(40, 43), LocalizationHelper.TranslateKey(52802, ""), TextFormatter.FormatMessage(39, 40), "System", "", false, false, false, default(Color), -1);
        // Example: feature 2 yields only the base branch, while feature 3 also adds (36, 38), (39,
        // 44), (48, 50) and the three children of (39, 44).
        if (AppState.ConnectionState.loginInfo.feature >= 3)
        {
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(36, 38), LocalizationHelper.TranslateKey(52866, ""), TextFormatter.FormatMessage(35, 36), "System", "", false, false, false, default(Color), -1);
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(39, 44), LocalizationHelper.TranslateKey(52866, ""), TextFormatter.FormatMessage(35, 39), "System", "", false, false, false, default(Color), -1);
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(48, 50), LocalizationHelper.TranslateKey(52866, ""), TextFormatter.FormatMessage(35, 48), "System", "", false, false, false, default(Color), -1);
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(44, 45), LocalizationHelper.TranslateKey(52800, ""), TextFormatter.FormatMessage(39, 44), "System", "", false, false, false, default(Color), -1);
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(44, 46), LocalizationHelper.TranslateKey(52801, ""), TextFormatter.FormatMessage(39, 44), "System", "", false, false, false, default(Color), -1);
            AddTreeNode(this.treeView, TextFormatter.FormatMessage(44, 47), LocalizationHelper.TranslateKey(52802, ""), TextFormatter.FormatMessage(39, 44), "System", "", false, false, false, default(Color), -1);
            return;
        }
    }

    /// <summary>
    /// Keeps the (1, 16) SMS branch in step with the SMS setting from a newly connected SMS
    /// repository, and skips everything when feature is 0 or less. When SMS is used and the branch
    /// is absent, the branch and its four children are added; a branch already present is left as
    /// is. When SMS is not used, an existing branch is removed.
    /// </summary>
    private void BuildSmsNodes()
    {
        if (AppState.ConnectionState.loginInfo.feature <= 0)
        {
            return;
        }
        ESSmsSettingRepo eSSmsSettingRepo = CreateSmsSettingRepo();
        ConnectSmsSettings(eSSmsSettingRepo, AppState.ConnectionState, "", "");
        cESSmsSetting cESSmsSetting = GetSmsSetting(eSSmsSettingRepo);
        if (IsSmsUsed(cESSmsSetting))
        {
            if (GetTreeNode(this.treeView, TextFormatter.FormatMessage(1, 16)) == null)
            {
                AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 16), LocalizationHelper.TranslateKey(52759, ""), TextFormatter.FormatMessage(1), "System", "", false, false, false, default(Color), -1);
                AddTreeNode(this.treeView, TextFormatter.FormatMessage(16, 17), LocalizationHelper.TranslateKey(52760, ""), TextFormatter.FormatMessage(1, 16), "System", "", false, false, false, default(Color), -1);
                AddTreeNode(this.treeView, TextFormatter.FormatMessage(16, 18), LocalizationHelper.TranslateKey(52761, ""), TextFormatter.FormatMessage(1, 16), "System", "", false, false, false, default(Color), -1);
                AddTreeNode(this.treeView, TextFormatter.FormatMessage(16, 19), LocalizationHelper.TranslateKey(52762, ""), TextFormatter.FormatMessage(1, 16), "System", "", false, false, false, default(Color), -1);
                AddTreeNode(this.treeView, TextFormatter.FormatMessage(16, 20), LocalizationHelper.TranslateKey(52763, ""), TextFormatter.FormatMessage(1, 16), "System", "", false, false, false, default(Color), -1);
                return;
            }
            return;
        }
        else if (GetTreeNode(this.treeView, TextFormatter.FormatMessage(1, 16)) != null)
        {
            RemoveTreeNode(this.treeView, TextFormatter.FormatMessage(1, 16));
            return;
        }
    }

    /// <summary>
    /// Keeps the (1, 21) mail branch in step with the SMTP setting, read from the shared
    /// sysSettingRepo, and skips everything when feature is 0 or less. A nonzero error number after
    /// the read shows a dialog and leaves the tree untouched.
    /// </summary>
    private void BuildSmtpNodes()
    {
        if (AppState.ConnectionState.loginInfo.feature <= 0)
        {
            return;
        }
        ESSmtpSetting mailSmtpSetting = GetSmtpSetting(this.sysSettingRepo);
        if (GetErrNumber(this.sysSettingRepo) != 0)
        {
            MessageHelper.OpenErrorDialog(this, GetErrNumber(this.sysSettingRepo), GetErrDescription(this.sysSettingRepo), GetControlText(this));
            return;
        }
        // With UseSmtp the branch is added only if absent: three children under (1, 21) plus three
        // sub-nodes under (21, 23). Without it, an existing branch is removed.
        if (mailSmtpSetting.UseSmtp)
        {
            if (GetTreeNode(this.treeView, TextFormatter.FormatMessage(1, 21)) == null)
            {
                AddTreeNode(this.treeView, TextFormatter.FormatMessage(1, 21), LocalizationHelper.TranslateKey(52791, ""), TextFormatter.FormatMessage(1), "System", "", false, false, false, default(Color), -1);
                AddTreeNode(this.treeView, TextFormatter.FormatMessage(21, 22), LocalizationHelper.TranslateKey(52760, ""), TextFormatter.FormatMessage(1, 21), "System", "", false, false, false, default(Color), -1);
                AddTreeNode(this.treeView, TextFormatter.FormatMessage(21, 23), LocalizationHelper.TranslateKey(52792, ""), TextFormatter.FormatMessage(1, 21), "System", "", false, false, false, default(Color), -1);
                AddTreeNode(this.treeView, TextFormatter.FormatMessage(21, 34), LocalizationHelper.TranslateKey(52762, ""), TextFormatter.FormatMessage(1, 21), "System", "", false, false, false, default(Color), -1);
                AddTreeNode(this.treeView, TextFormatter.FormatMessage(23, 30), LocalizationHelper.TranslateKey(52800, ""), TextFormatter.FormatMessage(21, 23), "System", "", false, false, false, default(Color), -1);
                AddTreeNode(this.treeView, TextFormatter.FormatMessage(23, 31), LocalizationHelper.TranslateKey(52801, ""), TextFormatter.FormatMessage(21, 23), "System", "", false, false, false, default(Color), -1);
                AddTreeNode(this.treeView, TextFormatter.FormatMessage(23, 32), LocalizationHelper.TranslateKey(52802, ""), TextFormatter.FormatMessage(21, 23), "System", "", false, false, false, default(Color), -1);
                return;
            }
        }
        else if (GetTreeNode(this.treeView, TextFormatter.FormatMessage(1, 21)) != null)
        {
            RemoveTreeNode(this.treeView, TextFormatter.FormatMessage(1, 21));
            return;
        }
    }

    /// <summary>
    /// Maps the current state.Kind to a fixed caption; the strings are literal and do not pass
    /// through LocalizationHelper. Several kinds share one caption, for example all four log kinds
    /// give 日志. Kinds with no case fall through and return an empty string.
    /// </summary>
    private string GetNodeTitle()
    {
        string result = "";
        switch (this.state.Kind)
        {
            case MainForm.NodeKind.nodRoot:
                // The root caption depends on the login flag: the prompt while IsEnabled is true,
                // and the server caption once ReloadTree has built the tree and cleared it.
                if (this.state.IsEnabled)
                {
                    result = "请登录...";
                }
                else
                {
                    result = "服务器信息";
                }
                break;
            case MainForm.NodeKind.nodApps:
                result = "应用系统管理";
                break;
            case MainForm.NodeKind.nodSrv:
                result = "服务及数据库";
                break;
            case MainForm.NodeKind.nodSess:
                result = "用户会话";
                break;
            case MainForm.NodeKind.nodTask:
            case MainForm.NodeKind.nodTaskSch:
            case MainForm.NodeKind.nodTaskSchCom:
            case MainForm.NodeKind.nodTaskSchWait:
                result = "任务计划";
                break;
            case MainForm.NodeKind.nodLog:
            case MainForm.NodeKind.nodlog_today:
            case MainForm.NodeKind.nodlog_week:
            case MainForm.NodeKind.nodlog_month:
                result = "日志";
                break;
            case MainForm.NodeKind.nodsms:
                result = "短信交换";
                break;
            case MainForm.NodeKind.nodSms_wait:
            case MainForm.NodeKind.nodSms_succ:
            case MainForm.NodeKind.nodSms_fail:
            case MainForm.NodeKind.nodSmRecv:
                result = "短信账号";
                break;
            case MainForm.NodeKind.nodmail:
                result = "邮件交换";
                break;
            case MainForm.NodeKind.nodmail_wait:
                result = "等待发送邮件";
                break;
            case MainForm.NodeKind.nodmail_succ:
                result = "发送成功邮件";
                break;
            // The today, week, month and result mail kinds give the same caption as nodmail_succ,
            // and nodmail_fail gives the same one as nodmail_wait.
            case MainForm.NodeKind.nodmail_today:
            case MainForm.NodeKind.nodmail_week:
            case MainForm.NodeKind.nodmail_month:
            case MainForm.NodeKind.nodmail_result:
                result = "发送成功邮件";
                break;
            case MainForm.NodeKind.nodmail_fail:
                result = "等待发送邮件";
                break;
            case MainForm.NodeKind.nodBackup:
            case MainForm.NodeKind.nodBackupLog:
                // Both backup kinds switch on the grid contents: an empty grid gives 数据备份 and a
                // grid with one or more rows gives 自建任务.
                if (this.dataGrid.RowCount == 0)
                {
                    result = "数据备份";
                }
                else
                {
                    result = "自建任务";
                }
                break;
            case MainForm.NodeKind.nodImWait:
            case MainForm.NodeKind.nodImWaitNormal:
            case MainForm.NodeKind.nodImWaitWx:
            case MainForm.NodeKind.nodImSucc:
            case MainForm.NodeKind.nodImSuccNormal:
            case MainForm.NodeKind.nodImSuccNormalToday:
            case MainForm.NodeKind.nodImSuccNormalWeek:
            case MainForm.NodeKind.nodImSuccNormalMonth:
            case MainForm.NodeKind.nodImSuccWx:
            case MainForm.NodeKind.nodImSuccWxToday:
            case MainForm.NodeKind.nodImSuccWxWeek:
            case MainForm.NodeKind.nodImSuccWxMonth:
            case MainForm.NodeKind.nodImFail:
            case MainForm.NodeKind.nodImFailNormal:
            case MainForm.NodeKind.nodImFailWx:
                result = "IM账号";
                break;
            case MainForm.NodeKind.nodImResult:
                result = "消息内容";
                break;
            case MainForm.NodeKind.nodOrg:
                result = "组织机构";
                break;
            case MainForm.NodeKind.nodDept:
                result = "部门职务";
                break;
            case MainForm.NodeKind.nodSafe:
                result = "登录安全";
                break;
            case MainForm.NodeKind.nodAiModelParam:
            case MainForm.NodeKind.nodAiCozeParam:
                result = "AI模型参数";
                break;
        }
        return result;
    }
}
