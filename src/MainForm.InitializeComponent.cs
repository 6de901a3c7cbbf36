/*
 * Builds the main window's controls in code and wires each menu item, button, tree and grid event
 * to a handler of the form. Items are made through MenuItem, which sets the name, the text and an
 * optional click handler. Actions-menu items go through AddAction, which numbers them in the order
 * they are created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The main window's layout: menu, tool strips, navigation tree, grid with its pager, the statistics chart and
/// the login-log view. The "Actions" menu holds the per-node commands: an item is named after the node title it
/// belongs to plus a 7-character suffix, which UpdateMenuState cuts off to match the title. The grid's context
/// menu items are named after the actions BuildStatusText lists, and the tool-strip buttons after the same
/// actions behind a 3-character prefix, as UpdateToolbarState reads them.
/// </summary>
internal partial class MainForm
{
    private int actionCount;

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.SuspendLayout();

        this.mainMenu = new MenuStrip { Name = "mainMenu" };
        this.settingsMenu = MenuItem(new ToolStripMenuItem(), "settingsMenu", "System", null);
        this.refreshMenu = MenuItem(new ToolStripMenuItem(), "refreshMenu", "Log in", this.ReloadTree);
        this.firstSeparator = new ToolStripSeparator { Name = "firstSeparator" };
        this.exitMenu = MenuItem(new ToolStripMenuItem(), "exitMenu", "Log out", this.OnTreeRefreshed);
        this.deleteMenu = MenuItem(new ToolStripMenuItem(), "deleteMenu", "Change password", this.OnConfirmRefresh);
        this.lastSeparator = new ToolStripSeparator { Name = "lastSeparator" };
        this.viewMenu = MenuItem(new ToolStripMenuItem(), "viewMenu", "Database connection", this.OnCreateAppClick);
        this.separator3 = new ToolStripSeparator { Name = "separator3" };
        this.settingsMenu.DropDownItems.AddRange(new ToolStripItem[] { this.refreshMenu, this.firstSeparator, this.exitMenu, this.deleteMenu, this.lastSeparator, this.viewMenu, this.separator3 });

        this.aboutMenu = MenuItem(new ToolStripMenuItem(), "aboutMenu", "Actions", null);
        this.NavMenuItem01 = AddAction("应用系统管理", "New application", this.OnEditClick);
        this.NavMenuItem02 = AddAction("应用系统管理", "Check database", this.OnDetailClick2);
        this.NavMenuItem03 = AddAction("应用系统管理", "Maximum users", this.OnOpenEditorClick);
        this.NavMenuItem04 = AddAction("服务及数据库", "Restart", this.OnAddClick);
        this.NavMenuItem05 = AddAction("服务及数据库", "Settings", this.OnSettingsChanged);
        this.NavMenuItem06 = AddAction("服务及数据库", "Open configuration file", this.OnOpenServiceClick);
        this.NavMenuItem07 = AddAction("用户会话", "Terminate sessions", this.OnEditClick2);
        this.NavMenuItem08 = AddAction("用户会话", "Refresh", this.OnRefreshClick2);
        this.NavMenuItem09 = AddAction("任务计划", "Export log", this.OnTaskViewClick);
        this.NavMenuItem10 = AddAction("任务计划", "Clear log", this.OnTaskExportClick);
        this.NavMenuItem11 = AddAction("日志", "Export log", this.OnTaskViewClick);
        this.NavMenuItem12 = AddAction("日志", "Clear log", this.OnTaskExportClick);
        this.NavMenuItem13 = AddAction("短信账号", "Delete by filter", this.OnMailViewClick);
        this.NavMenuItem14 = AddAction("短信账号", "Delete all", this.OnMailExportClick);
        this.NavMenuItem15 = AddAction("短信账号", "Export", this.OnReloadClick);
        this.NavMenuItem16 = AddAction("等待发送邮件", "Delete by filter", this.OnMailViewClick);
        this.NavMenuItem17 = AddAction("等待发送邮件", "Clear", this.OnMailExportClick);
        this.NavMenuItem18 = AddAction("等待发送邮件", "Export", this.OnReloadClick);
        this.NavMenuItem19 = AddAction("发送成功邮件", "Delete by filter", this.OnMailViewClick);
        this.NavMenuItem20 = AddAction("发送成功邮件", "Clear", this.OnMailExportClick);
        this.NavMenuItem21 = AddAction("发送成功邮件", "Export", this.OnReloadClick);
        this.NavMenuItem22 = AddAction("数据备份", "Enable", this.OnRunNowClick);
        this.NavMenuItem23 = AddAction("数据备份", "Disable", this.OnRunClick2);
        this.NavMenuItem24 = AddAction("自建任务", "Enable", this.OnRunNowClick);
        this.NavMenuItem25 = AddAction("自建任务", "Disable", this.OnRunClick2);
        this.NavMenuItem26 = AddAction("IM账号", "Export", this.OnSearchClicked);
        this.NavMenuItem27 = AddAction("IM账号", "Clear", this.OnRefreshClicked);
        this.NavMenuItem28 = AddAction("消息内容", "Export result", this.ExportRecordsToFile);
        this.NavMenuItem29 = AddAction("组织机构", "Company", this.OnAddDeptClicked);
        this.NavMenuItem30 = AddAction("组织机构", "Order departments", this.OnEditDeptClicked);
        this.NavMenuItem31 = AddAction("组织机构", "Import departments", this.OnRemoveDeptClicked);
        this.NavMenuItem32 = AddAction("组织机构", "Import users", this.OnRemoveUserClicked);
        this.NavMenuItem33 = AddAction("组织机构", "Export departments", this.OnExportDeptsClicked);
        this.NavMenuItem34 = AddAction("组织机构", "Export users", this.OnExportUsersClicked);
        this.NavMenuItem35 = AddAction("组织机构", "Refresh", this.OnLoadFirstPage);
        this.NavMenuItem36 = AddAction("部门职务", "Company", this.OnAddDeptClicked);
        this.NavMenuItem37 = AddAction("部门职务", "Order departments", this.OnEditDeptClicked);
        this.NavMenuItem38 = AddAction("部门职务", "Import departments", this.OnRemoveDeptClicked);
        this.NavMenuItem39 = AddAction("部门职务", "Import users", this.OnRemoveUserClicked);
        this.NavMenuItem40 = AddAction("部门职务", "Export departments", this.OnExportDeptsClicked);
        this.NavMenuItem41 = AddAction("部门职务", "Export users", this.OnExportUsersClicked);
        this.NavMenuItem42 = AddAction("部门职务", "Refresh", this.OnLoadFirstPage);
        this.NavMenuItem43 = AddAction("登录安全", "Settings", this.OnSettingsChanged);
        this.NavMenuItem44 = AddAction("AI模型参数", "Edit", this.OnEditClick3);
        this.NavMenuItem45 = AddAction("AI模型参数", "Set as default", this.OnRefreshModelClick);
        this.NavMenuItem46 = AddAction("服务器信息", "Export", this.OnNewItemClick);
        this.NavMenuItem47 = AddAction("服务器信息", "Help", this.OnPageLoad);
        this.NavMenuItem48 = AddAction("服务及数据库", "Start", this.OnRefreshClick);
        this.NavMenuItem49 = AddAction("服务及数据库", "Stop", this.OnSaveClick);
        this.NavMenuItem50 = AddAction("自建任务", "Delete", this.OnHelpClick);
        this.NavMenuItem51 = AddAction("AI模型参数", "Delete", this.OnHelpClick);
        this.NavMenuItem52 = AddAction("短信账号", "Delete", this.OnHelpClick);
        this.NavMenuItem53 = AddAction("等待发送邮件", "Delete", this.OnHelpClick);
        this.NavMenuItem54 = AddAction("发送成功邮件", "Delete", this.OnHelpClick);
        this.NavMenuItem55 = AddAction("部门职务", "Edit department", this.OnEditUserClicked);
        this.NavMenuItem56 = AddAction("部门职务", "Delete department", this.OnMoveUserClicked);
        // Items no node title names: they stay hidden.
        this.NavMenuItem57 = AddAction("", "", null);
        this.NavMenuItem58 = AddAction("", "", null);
        this.NavMenuItem59 = AddAction("", "", null);
        this.NavMenuItem60 = AddAction("", "", null);
        this.NavMenuItem61 = AddAction("", "", null);
        this.NavMenuItem62 = AddAction("", "", null);

        this.toolsMenu = MenuItem(new ToolStripMenuItem(), "toolsMenu", "Tools", null);
        this.ToolMenuItem01 = MenuItem(new ToolStripMenuItem(), "ToolMenuItem01", "New application", this.OnEditMenuClick);
        this.ToolMenuItem02 = MenuItem(new ToolStripMenuItem(), "ToolMenuItem02", "Back up all applications", this.OnImportClick);
        this.ToolMenuItem03 = MenuItem(new ToolStripMenuItem(), "ToolMenuItem03", "Restore all applications", this.OnCopyClick);
        this.ToolMenuItem04 = MenuItem(new ToolStripMenuItem(), "ToolMenuItem04", "Edit", this.OnDeleteMenuClick);
        this.ToolMenuItem05 = MenuItem(new ToolStripMenuItem(), "ToolMenuItem05", "Export", this.OnNewItemMenuClick);
        this.ToolMenuItem06 = MenuItem(new ToolStripMenuItem(), "ToolMenuItem06", "About", this.OnSettingsClick);
        this.ToolMenuItem07 = MenuItem(new ToolStripMenuItem(), "ToolMenuItem07", "Exit", this.OnExportClick);
        this.toolsMenu.DropDownItems.AddRange(new ToolStripItem[] { this.ToolMenuItem01, this.ToolMenuItem02, this.ToolMenuItem03, this.ToolMenuItem04, this.ToolMenuItem05, this.ToolMenuItem06, this.ToolMenuItem07 });
        this.helpMenu = MenuItem(new ToolStripMenuItem(), "helpMenu", "Help", this.OnHelpMenuClick);
        this.mainMenu.Items.AddRange(new ToolStripItem[] { this.settingsMenu, this.aboutMenu, this.toolsMenu, this.helpMenu });

        this.mainToolStrip = new ToolStrip { Name = "mainToolStrip" };
        this.addButton = MenuItem(new ToolStripButton(), "tsbAdd", "New", this.OnOpenClick);
        this.editButton = MenuItem(new ToolStripButton(), "tsbAlter", "Edit", this.OnDeleteClick);
        this.deleteButton = MenuItem(new ToolStripButton(), "tsbDel", "Delete", this.OnHelpClick);
        this.refreshButton = MenuItem(new ToolStripButton(), "tsbPrint", "Delete by filter", this.OnMailViewClick);
        this.exportButton = MenuItem(new ToolStripButton(), "tsbExport", "Export", this.OnReloadClick);
        this.editButton2 = MenuItem(new ToolStripButton(), "tsbQuery", "Query", this.OnDetailClick);
        this.helpButton = MenuItem(new ToolStripButton(), "tsbResend", "Send again", this.SendSmsToChecked);
        this.separator4 = new ToolStripSeparator { Name = "separator4" };
        this.separator5 = new ToolStripSeparator { Name = "separator5" };
        this.separator6 = new ToolStripSeparator { Name = "separator6" };
        this.separator7 = new ToolStripSeparator { Name = "separator7" };
        this.separator8 = new ToolStripSeparator { Name = "separator8" };
        this.separator9 = new ToolStripSeparator { Name = "separator9" };
        this.resendSeparator = new ToolStripSeparator { Name = "resendSeparator" };
        this.mainToolStrip.Items.AddRange(new ToolStripItem[] { this.addButton, this.separator4, this.editButton, this.separator5, this.deleteButton, this.separator6, this.refreshButton, this.separator7, this.exportButton, this.separator8, this.editButton2, this.separator9, this.helpButton, this.resendSeparator });

        this.contextMenu = new MetroFramework.Controls.MetroContextMenu(this.components);
        this.ContextMenuItem01 = MenuItem(new ToolStripMenuItem(), "Add", "New", this.OnOpenClick);
        this.ContextMenuItem02 = MenuItem(new ToolStripMenuItem(), "Alter", "Edit", this.OnDeleteMenuClick);
        this.ContextMenuItem03 = MenuItem(new ToolStripMenuItem(), "Del", "Delete", this.OnHelpClick);
        this.ContextMenuItem04 = MenuItem(new ToolStripMenuItem(), "Refresh", "Refresh", this.OnRefreshClick2);
        this.ContextMenuItem05 = MenuItem(new ToolStripMenuItem(), "Query", "Query", this.OnDetailClick);
        this.ContextMenuItem06 = MenuItem(new ToolStripMenuItem(), "Export", "Export", this.OnReloadClick);
        this.GridMenuItem01 = MenuItem(new ToolStripMenuItem(), "completionTime", "Back up now", this.OnDeleteClick2);
        this.GridMenuItem02 = MenuItem(new ToolStripMenuItem(), "completeOwn", "Restore", this.OnRunClick);
        this.GridMenuItem03 = MenuItem(new ToolStripMenuItem(), "completeThe", "Task history", this.OnStartClick);
        this.GridMenuItem04 = MenuItem(new ToolStripMenuItem(), "Install", "Data sync settings", this.OnEditSelectedClick);
        this.GridMenuItem05 = MenuItem(new ToolStripMenuItem(), "Stop", "Stop", this.OnSaveClick);
        this.GridMenuItem06 = MenuItem(new ToolStripMenuItem(), "Start", "Start", this.OnRefreshClick);
        this.GridMenuItem07 = MenuItem(new ToolStripMenuItem(), "Serverparameters", "Settings", this.OnSettingsChanged);
        this.GridMenuItem08 = MenuItem(new ToolStripMenuItem(), "Restore", "Enable", this.OnRunNowClick);
        this.GridMenuItem09 = MenuItem(new ToolStripMenuItem(), "Recover", "Disable", this.OnRunClick2);
        this.GridMenuItem10 = MenuItem(new ToolStripMenuItem(), "Print", "Delete by filter", this.OnMailViewClick);
        this.GridMenuItem11 = MenuItem(new ToolStripMenuItem(), "Delete", "Open", this.OnAiLogViewClick);
        this.separator11 = new ToolStripSeparator { Name = "separator11" };
        this.separator12 = new ToolStripSeparator { Name = "separator12" };
        this.gridSeparator = new ToolStripSeparator { Name = "gridSeparator" };
        this.contextMenu.Items.AddRange(new ToolStripItem[] { this.ContextMenuItem01, this.ContextMenuItem02, this.ContextMenuItem03, this.separator11, this.ContextMenuItem04, this.ContextMenuItem05, this.ContextMenuItem06, this.separator12, this.GridMenuItem01, this.GridMenuItem02, this.GridMenuItem03, this.GridMenuItem04, this.gridSeparator, this.GridMenuItem05, this.GridMenuItem06, this.GridMenuItem07, this.GridMenuItem08, this.GridMenuItem09, this.GridMenuItem10, this.GridMenuItem11 });

        this.imageList = new ImageList(this.components);
        this.treeView = new Ocx11.MyTree { Name = "treeView", Dock = DockStyle.Fill, HideSelection = false, ImageList = this.imageList };
        this.treeView.AfterSelect += this.OnNodeSelected;
        this.treeView.MouseDown += this.OnTreeMouseDown;

        this.actionToolStrip = new Ocx11.MyToolStrip { Name = "actionToolStrip" };
        this.ToolButton01 = MenuItem(new ToolStripButton(), "ToolButton01", "New department", this.OnAddUserClicked);
        this.ToolButton02 = MenuItem(new ToolStripButton(), "ToolButton02", "Edit department", this.OnEditUserClicked);
        this.ToolButton03 = MenuItem(new ToolStripButton(), "ToolButton03", "Delete department", this.OnMoveUserClicked);
        this.ToolButton04 = MenuItem(new ToolStripButton(), "ToolButton04", "Open log folder", this.OnAiLogOpenClick);
        this.actionToolStrip.Items.AddRange(new ToolStripItem[] { this.ToolButton01, this.ToolButton02, this.ToolButton03, this.ToolButton04 });

        this.dataGrid = new Ocx11.MyGrid { Name = "dataGrid", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
        this.dataGrid.MouseDown += this.HandleGridMouseDown;
        this.dataGrid.DoubleClick += this.OnItemDoubleClick;
        this.dataGrid.SelectedIndexChanged += this.HandleCellAction;
        this.pageView = new Ocx11.MyPage { Name = "pageView", Dock = DockStyle.Bottom };
        this.pageView.PageIndexChanged += this.ReadPageSetting;
        this.configPanel = new MetroFramework.Controls.MetroPanel { Name = "configPanel", Dock = DockStyle.Fill };
        this.configPanel.Controls.Add(this.dataGrid);
        this.configPanel.Controls.Add(this.pageView);
        this.loginStatsChart = new LoginStatsChart { Name = "loginStatsChart", Dock = DockStyle.Fill, Visible = false };
        this.loginLogView = new LoginLogView { Name = "loginLogView", Dock = DockStyle.Fill, Visible = false };
        this.panel2 = new MetroFramework.Controls.MetroPanel { Name = "panel2", Visible = false };
        this.panel3 = new MetroFramework.Controls.MetroPanel { Name = "panel3", Visible = false };
        this.panel1 = new MetroFramework.Controls.MetroPanel { Name = "panel1", Dock = DockStyle.Fill };
        this.panel1.Controls.AddRange(new Control[] { this.configPanel, this.loginStatsChart, this.loginLogView, this.panel2, this.panel3, this.actionToolStrip });

        this.mainSplitContainer = new SplitContainer { Name = "mainSplitContainer", Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1, Size = new Size(1000, 590), SplitterDistance = 240 };
        this.mainSplitContainer.Panel1.Controls.Add(this.treeView);
        this.mainSplitContainer.Panel2.Controls.Add(this.panel1);

        this.refreshTimer = new Timer(this.components) { Interval = 10000 };
        this.refreshTimer.Tick += this.UpdateNfsServiceRows;

        this.ClientSize = new Size(1000, 640);
        this.Controls.Add(this.mainSplitContainer);
        this.Controls.Add(this.mainToolStrip);
        this.Controls.Add(this.mainMenu);
        this.MainMenuStrip = this.mainMenu;
        this.Name = "MainForm";
        this.Resizable = true;
        this.Load += this.OnFormLoad;
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private static T MenuItem<T>(T item, string name, string text, EventHandler click) where T : ToolStripItem
    {
        item.Name = name;
        item.Text = text;
        if (click != null) item.Click += click;
        return item;
    }

    /// <summary>An item of the Actions menu, shown while the selected node's title is title.</summary>
    private ToolStripMenuItem AddAction(string title, string text, EventHandler click)
    {
        // The counter gives each name a three-digit suffix. For example, the first item for title
        // T is "TMenu001": "Menu" plus "001" is the seven characters after the title.
        ToolStripMenuItem item = MenuItem(new ToolStripMenuItem(), title + "Menu" + (++this.actionCount).ToString("000"), text, click);
        this.aboutMenu.DropDownItems.Add(item);
        return item;
    }
}
