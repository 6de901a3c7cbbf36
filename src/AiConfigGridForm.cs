/*
 * Sets up a WinForms management window whose left-hand tree is built from settings read through
 * repositories and kept in the static AppContext. On load it sets the window texts and menu
 * visibility, adds the root node NodeKey(1), places a user label and text box into the detail page
 * and a search box into the action toolbar, then calls RefreshNavTree and starts RefreshTimer.
 * RefreshNavTree first gates access through CheckSettingsLoaded, then loads AppContext.SysSetting,
 * and only then lets BuildNavNodes add branches under the root. Some branches depend on
 * AppContext.ShowExtendedNodes, on AppContext.ConnState.loginInfo.feature and on the SMTP, SMS, IM
 * and AI settings. GetNodeTitle maps viewState.NodeKind to a resource-style key string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YHGrDYEDxxXGNDGnZoyIxnNwbmCb;
using System.Threading;
using ESCore3_x64;
using Ocx11;
using ClESNfs_x64;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using ESSms_x64;
using NPOI.SS.UserModel;
using Newtonsoft.Json;
using MetroFramework.Controls;
using MetroFramework.Drawing.Html;

internal partial class AiConfigGridForm : BaseForm
{
    /// <summary>
    /// Holds the same value, 50, that OnMainFormLoad assigns to defaultValue as a literal.
    /// </summary>
    private const int DefaultPageSize = 50;
    MessageSender messageSender = new MessageSender();
    #region 变量
    /// <summary>
    /// Has a fixed size of 276 slots, so an index outside 0..275 throws IndexOutOfRangeException.
    /// </summary>
    private string[] NodeTitles = new string[276];
    /// <summary>
    /// Both levels start at 1, and OnMainFormLoad sets them back to 1 on every load.
    /// </summary>
    private int CurrentLevel = 1;
    private int CurrentSubLevel = 1;

    private int defaultValue;
    /// <summary>
    /// Page index counted from zero; OnMainFormLoad resets it to 0.
    /// </summary>
    private int CurrentPage;
    /// <summary>
    /// Shared view flags. IsEnabled is true until RefreshNavTree succeeds and true again when it
    /// fails. GetNodeTitle reads IsEnabled together with NodeKind.
    /// </summary>
    private AiConfigGridForm.ViewState viewState = new AiConfigGridForm.ViewState();

    /// <summary>
    /// These field initializers run before the constructor body, so the search box and the four
    /// filters already exist when InitializeComponent runs.
    /// </summary>
    private SearchBoxControl searchBox = CreateSearchBox();
    private CESType_FilterSysLog sysLogFilter = CreateSysLogFilter();
    private CESType_mailFilter mailFilter = CreateMailFilter();
    private CESType_ImFilter imFilter = CreateImFilter();
    private CESType_FilterTaskSche taskFilter = CreateTaskScheFilter();

    /// <summary>
    /// Shared repository that LoadSystemSettings connects. BuildSmtpNodes reads from it later
    /// without connecting it again, so it depends on LoadSystemSettings having run first.
    /// </summary>
    private ESSysSettingRepo SettingRepo = CreateSysSettingRepo();
    bool IsDirty;

    private System.ComponentModel.IContainer components;
    private MenuStrip MainMenu;

    private ToolStripMenuItem FileMenu;
    private ToolStripMenuItem menuStart;
    private ToolStripMenuItem menuStop;
    private ToolStripMenuItem ExitMenu;
    private ToolStripMenuItem menuRestart;
    private ToolStripMenuItem ViewMenu;
    private ToolStripMenuItem HelpMenu;
    private ToolStripMenuItem menuMore;
    private ToolStripSeparator separatorFirst;
    private ToolStripSeparator separatorSecond;
    private ToolStripSeparator ToolsMenuSeparator;
    private ToolStrip toolbarMain;
    private ToolStripSeparator ToolBarSeparator1;
    private ToolStripButton buttonRefresh;
    private ToolStripSeparator ToolBarSeparator2;
    private ToolStripButton buttonEdit;
    private ToolStripButton NewButton;
    private ToolStripSeparator ToolBarSeparator3;
    private ToolStripButton buttonDelete;
    private ToolStripSeparator ToolBarSeparator4;
    private ToolStripButton buttonExport;
    private ToolStripSeparator ToolBarSeparator5;
    private ToolStripButton buttonCopy;
    private ToolStripSeparator ToolBarSeparator6;
    private ToolStripButton buttonSend;
    private ToolStripSeparator separatorThird;
    private ImageList ToolImages;
    private ToolStripMenuItem ContextMenuRefresh;
    private ToolStripMenuItem ContextMenuOpen;
    private ToolStripMenuItem ContextMenuNew;
    private ToolStripMenuItem ContextMenuEdit;
    private ToolStripMenuItem ContextMenuDelete;
    private ToolStripMenuItem ContextMenuCopy;
    private ToolStripMenuItem ContextMenuPaste;
    private ToolStripMenuItem ContextMenuExport;
    private ToolStripMenuItem ContextMenuImport;
    private ToolStripMenuItem ContextMenuPrint;
    private ToolStripMenuItem ContextMenuFilter;
    private ToolStripMenuItem ContextMenuSort;
    private ToolStripMenuItem ContextMenuExpandAll;
    private ToolStripMenuItem ContextMenuCollapseAll;
    private ToolStripMenuItem ContextMenuSelectAll;
    private ToolStripMenuItem ContextMenuRename;
    private ToolStripMenuItem ContextMenuMove;
    private ToolStripMenuItem ContextMenuProperties;
    private ToolStripMenuItem ContextMenuHistory;
    private ToolStripMenuItem ContextMenuAudit;
    private ToolStripMenuItem ContextMenuArchive;
    private ToolStripMenuItem ContextMenuRestore;
    private ToolStripMenuItem ContextMenuLock;
    private ToolStripMenuItem ContextMenuUnlock;
    private ToolStripMenuItem ContextMenuEnable;
    private ToolStripMenuItem ContextMenuDisable;
    private ToolStripMenuItem ContextMenuTest;
    private ToolStripMenuItem ContextMenuSend;
    private ToolStripMenuItem ContextMenuReceive;
    private ToolStripMenuItem ContextMenuSync;
    private ToolStripMenuItem ContextMenuLogView;
    private ToolStripMenuItem ContextMenuLogClear;
    private ToolStripMenuItem ContextMenuLogExport;
    private ToolStripMenuItem ContextMenuBackupNow;
    private ToolStripMenuItem ContextMenuBackupRestore;
    private ToolStripMenuItem ContextMenuSettings;
    private ToolStripMenuItem ContextMenuUsers;
    private ToolStripMenuItem ContextMenuRoles;
    private ToolStripMenuItem ContextMenuDepartments;
    private ToolStripMenuItem ContextMenuOrganizations;
    private ToolStripMenuItem ContextMenuSafety;
    private ToolStripMenuItem ContextMenuAlerts;
    private ToolStripMenuItem ContextMenuReports;
    private ToolStripMenuItem ContextMenuCharts;
    private ToolStripMenuItem ContextMenuDashboard;
    private ToolStripMenuItem ContextMenuWidgets;
    private ToolStripMenuItem ContextMenuPlugins;
    private ToolStripMenuItem ContextMenuScripts;
    private ToolStripMenuItem ContextMenuTemplates;
    private ToolStripMenuItem ContextMenuThemes;
    private ToolStripMenuItem ContextMenuLanguages;
    private ToolStripMenuItem ContextMenuUpdates;
    private ToolStripMenuItem ContextMenuAbout;
    private ToolStripMenuItem ContextMenuLicense;
    private ToolStripMenuItem ContextMenuDiagnostics;
    private ToolStripMenuItem ContextMenuSupport;
    private ToolStripMenuItem ContextMenuFeedback;
    private ToolStripMenuItem ContextMenuShortcuts;
    private ToolStripMenuItem ContextMenuAccount;
    private ToolStripMenuItem ContextMenuPassword;
    private ToolStripMenuItem ContextMenuLogout;
    private ToolStripMenuItem ContextMenuQuit;
    /// <summary>
    /// Started as the last step of OnMainFormLoad, after the tree has been built once.
    /// </summary>
    private System.Windows.Forms.Timer RefreshTimer;
    private ToolStripMenuItem TreeMenuRoot;
    private ToolStripMenuItem TreeMenuApps;
    private ToolStripMenuItem TreeMenuServer;
    private ToolStripMenuItem TreeMenuSession;
    private ToolStripMenuItem TreeMenuTask;
    private ToolStripMenuItem TreeMenuLog;
    private SplitContainer MainSplitter;
    /// <summary>
    /// Navigation tree. Every node in this file is addressed by a StatusCodes.NodeKey value, and
    /// that value is also used to look nodes up, expand them and remove them.
    /// </summary>
    private MyTree departmentTree;
    /// <summary>
    /// BuildHeaderControls adds controls into two named children of this page and then hides it.
    /// </summary>
    private MyPage detailPage;
    /// <summary>
    /// GetNodeTitle reads this grid's row count at call time to pick the title for backup nodes.
    /// </summary>
    private MyGrid grid;
    private MetroContextMenu contextMenu;
    private MetroPanel HeaderPanel;
    private MetroPanel TreePanel;
    private MetroPanel ContentPanel;
    private MetroPanel panelContent;
    private LoginPage pageLogin;
    private LoginLogPage pageLoginLog;
    private ToolStripMenuItem ViewMenuTree;
    private ToolStripMenuItem ViewMenuList;
    private ToolStripMenuItem ViewMenuDetail;
    private ToolStripMenuItem ViewMenuIcons;
    private ToolStripMenuItem ViewMenuRefresh;
    private ToolStripMenuItem ViewMenuFilter;
    private ToolStripMenuItem ViewMenuSort;
    /// <summary>
    /// Hidden during load, yet it still receives the search box host, which shows once the toolbar
    /// is made visible.
    /// </summary>
    private MyToolStrip toolbarAction;
    private ToolStripButton buttonAddAction;
    private ToolStripButton buttonEditAction;
    private ToolStripButton buttonRemoveAction;
    internal ToolStripSeparator ToolStripSeparatorHost;
    private ToolStripMenuItem GridMenuCopy;
    private ToolStripMenuItem GridMenuPaste;
    private ToolStripSeparator GridMenuSeparator1;
    private ToolStripSeparator GridMenuSeparator2;
    private ToolStripMenuItem GridMenuSelect;
    private ToolStripMenuItem GridMenuFilter;
    private ToolStripMenuItem GridMenuSort;
    private ToolStripMenuItem GridMenuExport;
    private ToolStripMenuItem GridMenuPrint;
    private ToolStripMenuItem GridMenuRefresh;
    private ToolStripButton buttonCancel;
    private ToolStripMenuItem GridMenuExpand;
    private ToolStripMenuItem GridMenuCollapse;
    private ToolStripMenuItem GridMenuClear;
    /// <summary>
    /// Static, so a single value is shared by every instance of the form.
    /// </summary>
    private static Predicate<ESAiModelParam> paramMatchPredicate;
    #endregion

    /// <summary>
    /// Field initializers have already run at this point, so InitializeComponent can use the search
    /// box, the filters and SettingRepo.
    /// </summary>
    public AiConfigGridForm() { InitializeComponent(); }
    /// <summary>
    /// Load sequence. It translates the menus, fixes the license level, sets the texts, adds and
    /// selects the root node, builds the header, docks the search box, shows the form, builds the
    /// tree and starts the timer. The root node has to exist before RefreshNavTree, because every
    /// branch it adds names NodeKey(1), directly or indirectly, as its parent, and because it
    /// expands that node at the end.
    /// </summary>
    private void OnMainFormLoad(object sender, EventArgs e)
    {
        ResourceText.TranslateMenu(this.contextMenu, false);
        // Sets AppContext.CurrentLicenseLevel before any other startup work.
        this.LoadLicenseState();
        // Marks the view as not yet loaded. GetNodeTitle returns the start-page key for the root
        // while this stays true.
        this.viewState.IsEnabled = true;
        string title = ResourceText.GetText("ESFrmMain_Title");
        string viewText = ResourceText.GetText("common_btn_view");
        SetControlText(this, title);
        // The same resource text labels FileMenu, MainMenu and, further down, the root tree node.
        SetToolStripItemText(this.FileMenu, viewText);
        SetControlText(this.MainMenu, viewText);
        // Starting state: Start is shown; Stop, Restart and the first separator are hidden; the
        // second separator stays visible.
        SetToolStripItemVisible(this.menuStart, true);
        SetToolStripItemVisible(this.menuStop, false);
        SetToolStripItemVisible(this.separatorFirst, false);
        SetToolStripItemVisible(this.menuRestart, false);
        SetToolStripItemVisible(this.separatorSecond, true);
        this.CurrentLevel = 1;
        this.CurrentSubLevel = 1;
        // Assigns the same page size that DefaultPageSize holds.
        this.defaultValue = 50;
        this.CurrentPage = 0;
        // The root node passes an empty string where every child node passes its parent's key.
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1), viewText, "", "Icons.16.Category_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        SelectTreeNode(this.departmentTree, GetTreeNode(this.departmentTree, StatusCodes.NodeKey(1)));
        this.BuildHeaderControls();
        SetControlVisible(this.toolbarAction, false);
        // Wraps the search box in a tool strip host that is right-aligned, has a 4-pixel top
        // margin and a transparent background.
        System.Windows.Forms.ToolStripControlHost searchHost = CreateToolStripHost(this.searchBox);
        SetToolStripItemAlignment(searchHost, System.Windows.Forms.ToolStripItemAlignment.Right);
        SetToolStripItemMargin(searchHost, new System.Windows.Forms.Padding(0, 4, 0, 0));
        SetToolStripItemBackColor(searchHost, System.Drawing.Color.Transparent);
        AddToolStripItem(GetToolStripItems(this.toolbarAction), searchHost);
        // The form is shown before RefreshNavTree, so the error, password and refresh dialogs that
        // CheckSettingsLoaded raises have a visible owner window.
        ShowControl(this);
        // Called directly with null arguments; its signature also fits EventHandler, so the same
        // method can be wired to events.
        this.RefreshNavTree(null, null);
        StartTimer(this.RefreshTimer);
    }
    /// <summary>
    /// Reads a resource text, lowercases it through ToLowerText and compares it with two fixed
    /// literals. The first match sets en or tw and returns. A null result or no match falls through
    /// to cn, so a level is always assigned.
    /// </summary>
    private void LoadLicenseState()
    {
        string versionText = ResourceText.GetText("eslic_verSra440b98e5a\x2dfee6\x2d4657\x2da461\x2d58013de67cb8");
        string version;
        // The assignment inside the condition keeps the lowercased text for both comparisons and
        // skips them when ToLowerText returns null.
        if ((version = ToLowerText(versionText)) != null)
        {
            if (AreStringsEqual(version, "sra40b98e5ra"))
            {
                AppContext.CurrentLicenseLevel = LicenseLevel.en;
                return;
            }
            if (AreStringsEqual(version, "fsrA029BE05RA"))
            {
                AppContext.CurrentLicenseLevel = LicenseLevel.tw;
                return;
            }
        }
        AppContext.CurrentLicenseLevel = LicenseLevel.cn;
    }
    /// <summary>
    /// Creates a label and a text box at fixed coordinates, puts them into two named child controls
    /// of detailPage, and finally hides detailPage.
    /// </summary>
    private void BuildHeaderControls()
    {
        MetroLabel userLabel = CreateMetroLabel();
        // The label text comes from a resource entry, with "$UserName$" passed as the second
        // argument.
        SetControlText(userLabel, ResourceText.GetText("sysdiag_main_userName", "$UserName$"));
        SetControlAutoSize(userLabel, true);
        SetControlHeight(userLabel, 17);
        SetControlVisible(userLabel, true);
        SetControlLocation(userLabel, new System.Drawing.Point(640, 6));
        SetMetroLabelFontSize(userLabel, MetroFramework.MetroLabelSize.Small);
        SetControlName(userLabel, "FQhra375D40");
        // The text box starts with "sysAdmin" as its text and is 40 pixels wide.
        MetroFramework.Controls.MetroTextBox userTextBox = CreateMetroTextBox();
        SetControlName(userTextBox, "mraBFRPLGZSY");
        SetControlText(userTextBox, "sysAdmin");
        SetMetroTextBoxFontSize(userTextBox, MetroFramework.MetroTextBoxSize.Small);
        SetControlVisible(userTextBox, true);
        SetControlLocation(userTextBox, new System.Drawing.Point(710, 4));
        SetControlWidth(userTextBox, 40);
        // Typing goes to OnDetailKeyPress, and leaving the box triggers OnSearchTextValidated
        // through LostFocus, so both handlers work on this text box.
        AddKeyPressHandler(userTextBox, new System.Windows.Forms.KeyPressEventHandler(this.OnDetailKeyPress));
        AddLostFocusHandler(userTextBox, new System.EventHandler(this.OnSearchTextValidated));
        // Width 40 and height 17 are applied again after AutoSize was switched on.
        SetControlWidth(userLabel, 40);
        SetControlHeight(userLabel, 17);
        // The label and the text box are added to different named children of detailPage, each
        // looked up by GetControlByName.
        AddControlToCollection(GetControlCollection(GetControlByName(GetControlCollection(this.detailPage), "JUFra91M17")), userLabel);
        AddControlToCollection(GetControlCollection(GetControlByName(GetControlCollection(this.detailPage), "MRrddhXpktg")), userTextBox);
        SetControlVisible(this.detailPage, false);
    }
    /// <summary>
    /// Rebuilds the tree only when the access gate and the settings load both return true. Either
    /// way it records the outcome in viewState.IsEnabled and refreshes the toolbar.
    /// </summary>
    private void RefreshNavTree(object sender, EventArgs e)
    {
        // LoadSystemSettings sets AppContext.SysSetting, which BuildNavNodes reads, so it has
        // to run first, and BuildNavNodes runs only when it succeeded.
        if (this.CheckSettingsLoaded() && this.LoadSystemSettings())
        {
            // Only BuildSmtpNodes, BuildSmsNodes and BuildImNodes check for an existing node
            // before they add one; the other AddTreeNode calls in BuildNavNodes do not.
            this.BuildNavNodes();
            // Clearing IsEnabled switches GetNodeTitle's root title from the start-page key to
            // "home".
            this.viewState.IsEnabled = false;
            // The root is expanded after its children have been added, so the new branches are
            // visible right away.
            ExpandTreeNode(GetTreeNode(this.departmentTree, StatusCodes.NodeKey(1)));
        }
        else
        {
            this.viewState.IsEnabled = true;
        }
        // Runs on success and on failure alike, so the toolbar always matches the IsEnabled value
        // just set.
        UpdateToolbarState();
    }
    /// <summary>
    /// Access gate that returns false on a repository error. Otherwise it returns the result of
    /// RefreshChecker when the stored system password is empty, or the result of PasswordDialog
    /// when it is not. It uses its own repository instance rather than SettingRepo.
    /// </summary>
    private bool CheckSettingsLoaded()
    {
        Logger.Init();
        ESSysSettingRepo repo = CreateSysSettingRepo();
        ConnectSysSettingRepo(repo, AppContext.ConnState, "", "");
        cESSysSetting setting = GetSysSetting(repo, false);
        // The error number is checked before the setting is used; a nonzero value shows the error
        // with the window text as caption.
        if (GetErrNumber(repo) != 0)
        {
            ErrorReporter.ShowError(this, GetErrNumber(repo), GetErrDescription(repo), GetControlText(this));
            return false;
        }
        RefreshChecker checker;
        bool showPrompt, result;
        if (IsNullOrEmptyText(GetSysPassword(setting)))
        {
            // showPrompt starts true and result starts false; Check may change both by reference,
            // and only result is returned.
            checker = new RefreshChecker();
            showPrompt = true;
            result = false;
            checker.Check(this, ref showPrompt, ref result);
            return result;
        }
        // passed starts false, so the gate stays closed unless Prompt sets it to true.
        PasswordDialog passwordDialog = new PasswordDialog();
        bool passed = false;
        passwordDialog.Prompt(this, ref passed);
        return passed;
    }
    /// <summary>
    /// Calls CheckServerVersion, then connects SettingRepo and stores its system setting in
    /// AppContext.SysSetting. Failure is detected by a null result here, not by the error number
    /// that CheckSettingsLoaded tests.
    /// </summary>
    private bool LoadSystemSettings()
    {
        CheckServerVersion();
        ConnectSysSettingRepo(this.SettingRepo, AppContext.ConnState, "", "");
        // SettingRepo stays connected after this call, which lets BuildSmtpNodes read from it
        // later.
        AppContext.SysSetting = GetSysSetting(this.SettingRepo, false);
        if (AppContext.SysSetting == null)
        {
            ErrorReporter.ShowError(this, GetErrNumber(this.SettingRepo), GetErrDescription(this.SettingRepo), GetControlText(this));
            return false;
        }
        return true;
    }
    /// <summary>
    /// Adds the root's branches in a fixed order, each parent before its children. For example,
    /// NodeKey(1,6) is added under the root, NodeKey(1,52) under NodeKey(1,6), then NodeKey(1,53)
    /// and NodeKey(1,54) under NodeKey(1,52), giving three levels below the root.
    /// </summary>
    private void BuildNavNodes()
    {
        // The maintain-user flag from the freshly loaded AppContext.SysSetting adds the
        // NodeKey(58,59) node and then loads departments.
        if (GetMaintainUserFlag(AppContext.SysSetting))
        {
            AddTreeNode(this.departmentTree, StatusCodes.NodeKey(58, 59), ResourceText.GetText(70609, "bra0f1100e23\x2def2f\x2d45f2\x2dbcb6\x2d593617de303f"), StatusCodes.NodeKey(1), "Icons.16.SysSetting_image", "", false, false, false, System.Drawing.Color.Empty, -1);
            LoadDepartments();
        }
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 63), ResourceText.GetText(51705, "brc82b77d363\x2d00fa\x2d46c9\x2d951e\x2dda288b9d7fac"), StatusCodes.NodeKey(1), "Icons.16.Diagnose_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 2), ResourceText.GetText(52726, ""), StatusCodes.NodeKey(1), "Icons.16.AppItem_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        // AppContext.ShowExtendedNodes gates this node and the whole block further down.
        if (AppContext.ShowExtendedNodes)
        {
            AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 5), ResourceText.GetText(52835, ""), StatusCodes.NodeKey(1), "Icons.16.Cosultation_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        }
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 6), ResourceText.GetText(52731, ""), StatusCodes.NodeKey(1), "Icons.16.Session_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 52), ResourceText.GetText(52881, "bru24f8\x2d424d8765441"), StatusCodes.NodeKey(1, 6), "Icons.16.SredrawTi_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 53), ResourceText.GetText(52871, "bre277171da123"), StatusCodes.NodeKey(1, 52), "Icons.16.SredrawTi_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 54), ResourceText.GetText(52872, "Br\x2d2\x2d72cef53\x2de665\x2d41c8\x2d8a31\x2d17c8d256cf4e"), StatusCodes.NodeKey(1, 52), "Icons.16.psri_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        // NodeKey(6,7) and NodeKey(6,70) are children of NodeKey(1,6), not of the root.
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(6, 7), ResourceText.GetText(52732, ""), StatusCodes.NodeKey(1, 6), "Icons.16.AppTable_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(6, 70), ResourceText.GetText("IM_Agent", "sessAgent"), StatusCodes.NodeKey(1, 6), "Icons.16.psri_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 8), ResourceText.GetText(52734, ""), StatusCodes.NodeKey(1), "Icons.16.Tasks_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        // Three children of NodeKey(1,8) use resource ids 52800, 52801 and 52802; the IM and SMTP
        // branches reuse the same three ids.
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(8, 24), ResourceText.GetText(52800, ""), StatusCodes.NodeKey(1, 8), "Icons.16.psri_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(8, 25), ResourceText.GetText(52801, ""), StatusCodes.NodeKey(1, 8), "Icons.16.SredrawTi_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(8, 26), ResourceText.GetText(52802, ""), StatusCodes.NodeKey(1, 8), "Icons.16.SessionServer_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        // In this block loginInfo.feature is set before the SMTP, SMS and IM builders read it.
        // When ShowExtendedNodes is false, the feature value is left unchanged and only
        // BuildAiNodes reads it.
        if (AppContext.ShowExtendedNodes)
        {
            AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 9), ResourceText.GetText(52752, ""), StatusCodes.NodeKey(1), "Icons.16.Backup_image", "", false, false, false, System.Drawing.Color.Empty, -1);
            try
            {
                // The connection string is the session token followed by two characters produced
                // by ToCharFromInt.
                string connectionString = ConcatThreeObjects(AppContext.ConnState.token, ToCharFromInt(95), ToCharFromInt(98));
                CLDBCommon.IDBAccessor accessor = CreateLocalAccessor(CreateDbAccessorCreator(), connectionString, null);
                // Counts the tables named es_replication_task in information_schema.
                CLDBCommon.IESRecordset recordset = SelectTable(accessor, ConcatTwoObjects(ToCharFromInt(85), "rbr99c1ba845fc8"), "SELECT count(1) FROM information_schema.TABLES WHERE TABLE_NAME = 'es_replication_task'", null, null, null, null, default(System.Nullable<bool>));
                string value = ObjectToText(GetRecordsetField(recordset, 0, ""));
                string text = value;
                string[] parts;
                string[] separators = new string[1];
                separators[0] = "\x2d";
                // Only the first part of the split text is parsed. A value with no separator is
                // parsed whole; for example "1" gives feature 1.
                parts = SplitText(text, separators, System.StringSplitOptions.None);
                // int.TryParse sets feature to 0 when the text is not a number. That makes
                // BuildSmtpNodes, BuildSmsNodes and BuildAiNodes return early.
                int.TryParse(parts[0], out AppContext.ConnState.loginInfo.feature);
            }
            catch
            {
            }
            this.BuildSmtpNodes();
            this.BuildSmsNodes();
            this.BuildImNodes();
        }
        // The two sync-channel nodes are added whatever the extended and feature settings are.
        this.BuildSafetyNodes();
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 64), ResourceText.GetText("ESFrmMain_Config", "settingConfig"), StatusCodes.NodeKey(1), "Icons.16.Tasks_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        // Called last because it depends on loginInfo.feature, which the block above may have just
        // set.
        this.BuildAiNodes();
    }
    /// <summary>
    /// Returns at once when feature is 0 or below. It loads AppContext.AiSetting only once, when it
    /// is still null, through a new repository. The agent branch NodeKey(1,65) is removed and then
    /// rebuilt only if AppContext.IsAgentEnabled() returns true. It is public, so it can be called
    /// again from outside the form.
    /// </summary>
    public void BuildAiNodes()
    {
        if (AppContext.ConnState.loginInfo.feature <= 0)
        {
            return;
        }
        if (AppContext.AiSetting == null)
        {
            ESSysSettingRepo repo = CreateSysSettingRepo();
            ConnectSysSettingRepo(repo, AppContext.ConnState, "", "");
            AppContext.AiSetting = GetAiSetting(repo);
        }
        // Removing first means a second call rebuilds the agent branch rather than adding it
        // again, and it drops the branch when the agent has been turned off.
        RemoveTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 65));
        if (AppContext.IsAgentEnabled())
        {
            AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 65), ResourceText.GetText("ESMgrIMA_Tree", "IM_Agent"), StatusCodes.NodeKey(1), "", "", false, false, false, System.Drawing.Color.Empty, -1);
            AddTreeNode(this.departmentTree, StatusCodes.NodeKey(65, 66), ResourceText.GetText("ESMgrIMA_Tree", "IM_AgentRegStatus"), StatusCodes.NodeKey(1, 65), "", "", false, false, false, System.Drawing.Color.Empty, -1);
            AddTreeNode(this.departmentTree, StatusCodes.NodeKey(65, 67), ResourceText.GetText("ESMgrIMA_Tree", "IM_AgentTransfer"), StatusCodes.NodeKey(1, 65), "", "", false, false, false, System.Drawing.Color.Empty, -1);
            // NodeKey(67,68) sits one level deeper, under the NodeKey(65,67) node; these nodes
            // pass empty strings for their icon names.
            AddTreeNode(this.departmentTree, StatusCodes.NodeKey(67, 68), ResourceText.GetText("commonAttribute", "Local_Port"), StatusCodes.NodeKey(65, 67), "", "", false, false, false, System.Drawing.Color.Empty, -1);
            AddTreeNode(this.departmentTree, StatusCodes.NodeKey(65, 69), ResourceText.GetText("ESMgrIMA_Tree", "IM_AgentVersion"), StatusCodes.NodeKey(1, 65), "", "", false, false, false, System.Drawing.Color.Empty, -1);
        }
    }
    /// <summary>
    /// Adds a sync-channel node under the root with one child, NodeKey(56,57).
    /// </summary>
    private void BuildSafetyNodes()
    {
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 56), ResourceText.GetText(52887, "Add_Sync_Channel"), StatusCodes.NodeKey(1), "Icons.16.SredrawTi_image", "", false, false, false, System.Drawing.Color.Empty, -1);
        AddTreeNode(this.departmentTree, StatusCodes.NodeKey(56, 57), ResourceText.GetText(52888, "Sync_Channel_Progress"), StatusCodes.NodeKey(1, 56), "Icons.16.SredrawTi_image", "", false, false, false, System.Drawing.Color.Empty, -1);
    }
    /// <summary>
    /// Reads the IM setting through a new repository and does not check loginInfo.feature before
    /// doing so. When UseIm is true and NodeKey(1,35) is missing, it adds the IM branch. When UseIm
    /// is false, it removes an existing branch. When UseIm is true and the branch already exists,
    /// the tree is left as it is.
    /// </summary>
    private void BuildImNodes()
    {
        ESSysSettingRepo repo = CreateSysSettingRepo();
        ConnectSysSettingRepo(repo, AppContext.ConnState, "", "");
        ESImSetting imSetting = GetImSetting(repo);
        if (imSetting.UseIm)
        {
            if (GetTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 35)) == null)
            {
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 35), ResourceText.GetText(52864, ""), StatusCodes.NodeKey(1), "Icons.16.ESSipServer_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                // Three sub-branches, NodeKey(35,36), NodeKey(35,39) and NodeKey(35,48), each get
                // one child with resource id 52865.
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(35, 36), ResourceText.GetText(52760, ""), StatusCodes.NodeKey(1, 35), "Icons.16.Backup_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(35, 39), ResourceText.GetText(52761, ""), StatusCodes.NodeKey(1, 35), "Icons.16.psri_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(35, 48), ResourceText.GetText(52762, ""), StatusCodes.NodeKey(1, 35), "Icons.16.Backup_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(36, 37), ResourceText.GetText(52865, ""), StatusCodes.NodeKey(35, 36), "Icons.16.AppTable_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(39, 40), ResourceText.GetText(52865, ""), StatusCodes.NodeKey(35, 39), "Icons.16.Backup_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(48, 49), ResourceText.GetText(52865, ""), StatusCodes.NodeKey(35, 48), "Icons.16.SessionServer_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                // NodeKey(39,40) gets the same three children, with resource ids 52800 to 52802,
                // that the task branch uses.
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(40, 41), ResourceText.GetText(52800, ""), StatusCodes.NodeKey(39, 40), "Icons.16.psri_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(40, 42), ResourceText.GetText(52801, ""), StatusCodes.NodeKey(39, 40), "Icons.16.SessionServer_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(40, 43), ResourceText.GetText(52802, ""), StatusCodes.NodeKey(39, 40), "Icons.16.psri_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                // Feature level 3 or higher adds a second child with id 52866 to each sub-branch,
                // plus three children under NodeKey(39,44). With feature 1 or 2, the branch ends
                // after NodeKey(40,43).
                if (AppContext.ConnState.loginInfo.feature >= 3)
                {
                    AddTreeNode(this.departmentTree, StatusCodes.NodeKey(36, 38), ResourceText.GetText(52866, ""), StatusCodes.NodeKey(35, 36), "Icons.16.SredrawTi_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                    AddTreeNode(this.departmentTree, StatusCodes.NodeKey(39, 44), ResourceText.GetText(52866, ""), StatusCodes.NodeKey(35, 39), "Icons.16.SessionServer_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                    AddTreeNode(this.departmentTree, StatusCodes.NodeKey(48, 50), ResourceText.GetText(52866, ""), StatusCodes.NodeKey(35, 48), "Icons.16.SessionServer_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                    AddTreeNode(this.departmentTree, StatusCodes.NodeKey(44, 45), ResourceText.GetText(52800, ""), StatusCodes.NodeKey(39, 44), "Icons.16.SredrawTi_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                    AddTreeNode(this.departmentTree, StatusCodes.NodeKey(44, 46), ResourceText.GetText(52801, ""), StatusCodes.NodeKey(39, 44), "Icons.16.SredrawTi_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                    AddTreeNode(this.departmentTree, StatusCodes.NodeKey(44, 47), ResourceText.GetText(52802, ""), StatusCodes.NodeKey(39, 44), "Icons.16.Backup_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                    return;
                }
            }
        }
        else if (GetTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 35)) != null)
        {
            RemoveTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 35));
        }
    }
    /// <summary>
    /// Returns at once when feature is 0 or below. Otherwise it reads the SMS setting through its
    /// own SMS repository. When SMS is in use and NodeKey(1,16) is missing, it adds that node with
    /// four children, NodeKey(16,17) to NodeKey(16,20). When SMS is not in use, it removes an
    /// existing branch.
    /// </summary>
    private void BuildSmsNodes()
    {
        if (AppContext.ConnState.loginInfo.feature <= 0)
        {
            return;
        }
        ESSmsSettingRepo repo = CreateSmsSettingRepo();
        ConnectSmsSettingRepo(repo, AppContext.ConnState, "", "");
        cESSmsSetting smsSetting = GetSmsSetting(repo);
        if (IsSmsInUse(smsSetting))
        {
            if (GetTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 16)) == null)
            {
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 16), ResourceText.GetText(52759, ""), StatusCodes.NodeKey(1), "Icons.16.Signaling_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(16, 17), ResourceText.GetText(52760, ""), StatusCodes.NodeKey(1, 16), "Icons.16.Backup_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(16, 18), ResourceText.GetText(52761, ""), StatusCodes.NodeKey(1, 16), "Icons.16.AppTable_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(16, 19), ResourceText.GetText(52762, ""), StatusCodes.NodeKey(1, 16), "Icons.16.psri_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(16, 20), ResourceText.GetText(52763, ""), StatusCodes.NodeKey(1, 16), "Icons.16.SessionAppend_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                return;
            }
        }
        else if (GetTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 16)) != null)
        {
            RemoveTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 16));
        }
    }
    /// <summary>
    /// Returns at once when feature is 0 or below. It reads the SMTP setting from the shared
    /// SettingRepo, which LoadSystemSettings connected earlier. A repository error shows a message
    /// and returns without touching the tree.
    /// </summary>
    private void BuildSmtpNodes()
    {
        if (AppContext.ConnState.loginInfo.feature <= 0)
        {
            return;
        }
        ESSmtpSetting smtpSetting = GetSmtpSetting(this.SettingRepo);
        if (GetErrNumber(this.SettingRepo) != 0)
        {
            ErrorReporter.ShowError(this, GetErrNumber(this.SettingRepo), GetErrDescription(this.SettingRepo), GetControlText(this));
            return;
        }
        // With SMTP in use and no NodeKey(1,21) yet, it adds three children under NodeKey(1,21)
        // and three more under NodeKey(21,23). With SMTP off, it removes an existing NodeKey(1,21)
        // branch.
        if (smtpSetting.UseSmtp)
        {
            if (GetTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 21)) == null)
            {
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 21), ResourceText.GetText(52791, ""), StatusCodes.NodeKey(1), "Icons.16.SredrawTi_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(21, 22), ResourceText.GetText(52760, ""), StatusCodes.NodeKey(1, 21), "Icons.16.AppTable_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(21, 23), ResourceText.GetText(52792, ""), StatusCodes.NodeKey(1, 21), "Icons.16.psri_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(21, 34), ResourceText.GetText(52762, ""), StatusCodes.NodeKey(1, 21), "Icons.16.SessionServer_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(23, 30), ResourceText.GetText(52800, ""), StatusCodes.NodeKey(21, 23), "Icons.16.SessionServer_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(23, 31), ResourceText.GetText(52801, ""), StatusCodes.NodeKey(21, 23), "Icons.16.AppTable_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                AddTreeNode(this.departmentTree, StatusCodes.NodeKey(23, 32), ResourceText.GetText(52802, ""), StatusCodes.NodeKey(21, 23), "Icons.16.psri_image", "", false, false, false, System.Drawing.Color.Empty, -1);
                return;
            }
        }
        else if (GetTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 21)) != null)
        {
            RemoveTreeNode(this.departmentTree, StatusCodes.NodeKey(1, 21));
        }
    }
    /// <summary>
    /// Maps viewState.NodeKind to a key string. Several kinds share a key, and any kind not listed
    /// returns the empty string the method starts with.
    /// </summary>
    private string GetNodeTitle()
    {
        string title = "";
        switch (this.viewState.NodeKind)
        {
            case AiConfigGridForm.NodeKind.nodRoot:
                // IsEnabled is true before RefreshNavTree succeeds or after it fails, giving
                // "SysDiag_StartPage"; after a successful rebuild it gives "home".
                if (this.viewState.IsEnabled)
                {
                    title = "SysDiag_StartPage";
                    break;
                }
                else
                {
                    title = "home";
                    break;
                }

            case AiConfigGridForm.NodeKind.nodApps:
                title = "ESFrmMain_AppsTree";
                break;
            case AiConfigGridForm.NodeKind.Server:
                title = "Ser";
                break;
            case AiConfigGridForm.NodeKind.nodSess:
                title = "ESFrmMain_AppSessTree";
                break;
            case AiConfigGridForm.NodeKind.nodTask:
            case AiConfigGridForm.NodeKind.nodTaskSch:
            case AiConfigGridForm.NodeKind.nodTaskSchCom:
            case AiConfigGridForm.NodeKind.nodTaskSchWait:
                title = "ESFrmMain_TaskScheTree";
                break;
            case AiConfigGridForm.NodeKind.nodLog:
            case AiConfigGridForm.NodeKind.nodlog_today:
            case AiConfigGridForm.NodeKind.nodlog_week:
            case AiConfigGridForm.NodeKind.nodlog_month:
                title = "log";
                break;
            case AiConfigGridForm.NodeKind.nodsms:
                title = "ESFrmMain_SmsTree";
                break;
            case AiConfigGridForm.NodeKind.nodSms_wait:
            case AiConfigGridForm.NodeKind.nodSms_succ:
            case AiConfigGridForm.NodeKind.nodSms_fail:
            case AiConfigGridForm.NodeKind.nodSmRecv:
                title = "ESFrmMain_SmsCategoryTrees";
                break;
            case AiConfigGridForm.NodeKind.nodmail:
                title = "ESFrmMain_EmailTree";
                break;
            case AiConfigGridForm.NodeKind.nodmail_wait:
                title = "ESFrmMain_EmailWait";
                break;
            case AiConfigGridForm.NodeKind.nodmail_succ:
                title = "ESFrmMain_EmailWait";
                break;
            case AiConfigGridForm.NodeKind.nodmail_today:
            case AiConfigGridForm.NodeKind.nodmail_week:
            case AiConfigGridForm.NodeKind.nodmail_month:
                title = "ESFrmMain_EmailCategoryTrees";
                break;
            case AiConfigGridForm.NodeKind.nodmail_fail:
                title = "ESFrmMain_SmsFail";
                break;
            case AiConfigGridForm.NodeKind.nodBackup:
            case AiConfigGridForm.NodeKind.nodBackupLog:
                // Decided when the method is called: an empty grid gives "ESFrmMain_Backup", and a
                // grid with any rows gives "ESFrmMain_BackupFailedLog".
                if (GetRowCount(this.grid) == 0)
                {
                    title = "ESFrmMain_Backup";
                }
                else
                {
                    title = "ESFrmMain_BackupFailedLog";
                }
                break;
            case AiConfigGridForm.NodeKind.nodImWait:
            case AiConfigGridForm.NodeKind.nodImWaitNormal:
            case AiConfigGridForm.NodeKind.nodImWaitWx:
            case AiConfigGridForm.NodeKind.nodImSucc:
            case AiConfigGridForm.NodeKind.nodImSuccNormal:
            case AiConfigGridForm.NodeKind.nodImSuccNormalToday:
            case AiConfigGridForm.NodeKind.nodImSuccNormalWeek:
            case AiConfigGridForm.NodeKind.nodImSuccNormalMonth:
            case AiConfigGridForm.NodeKind.nodImSuccWx:
            case AiConfigGridForm.NodeKind.nodImSuccWxToday:
            case AiConfigGridForm.NodeKind.nodImSuccWxWeek:
            case AiConfigGridForm.NodeKind.nodImSuccWxMonth:
            case AiConfigGridForm.NodeKind.nodImFail:
            case AiConfigGridForm.NodeKind.nodImFailNormal:
            case AiConfigGridForm.NodeKind.nodImFailWx:
                title = "ESFrmMain_ImTree";
                break;
            case AiConfigGridForm.NodeKind.nodImResult:
                title = "ESFrmMain_UnreadResult";
                break;
            case AiConfigGridForm.NodeKind.nodOrg:
                title = "ESFrmMain_Org";
                break;
            case AiConfigGridForm.NodeKind.nodDept:
                title = "ESFrmMain_Dept";
                break;
            case AiConfigGridForm.NodeKind.nodSafe:
                title = "ESFrmMain_Operdul";
                break;
            // Both AI node kinds return the same "ESFrmMain_AiConfig" key.
            case AiConfigGridForm.NodeKind.nodAiModelParam:
            case AiConfigGridForm.NodeKind.nodAiCozeParam:
                title = "ESFrmMain_AiConfig";
                break;
        }
        return title;
    }
}
