/*
 * Runs the administration window: on load it sets the language, shows a single root node, adds
 * page-number and search controls, then calls RefreshView to check settings, log in and fill the
 * tree. Tree nodes are keyed by NodeCodec.Encode values, and each branch is added only when its
 * feature is switched on: the domain, the admin-only branches, SMTP, SMS and IM. The state field
 * records which node, category and grid columns are current, and GetNodeTitle, GetListTitle and
 * ShowSelectedDetail read it. Global values (language, session, system setting, admin flag) live
 * on AppContext. LoadSettings must run before BuildTreeNodes, because the SMTP branch reuses the
 * settingRepo field that it initializes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CLDBCommon;
using ESCore;
using MetroFramework;
using MetroFramework.Controls;
using Ocx11;
using ESSmsSendCtl;
using ESEMailSendCtl;

internal partial class AdminForm : BaseForm
{
	/// <summary>
	/// Constant page-size limit of 50 rows.
	/// </summary>
	private const int MaxPageSize = 50;
	
	/// <summary>
	/// Rows per page; OnFormLoad sets it to 50.
	/// </summary>
	private int PageSize;
	
	/// <summary>
	/// Starting row offset of the current page; OnFormLoad resets it to 0.
	/// </summary>
	private int PageOffset;
	
	private string[] ListItems = new string[276];
	
	/// <summary>
	/// One-based current page, reset to 1 on load.
	/// </summary>
	private int CurrentPage = 1;
	
	/// <summary>
	/// Total number of pages, reset to 1 on load.
	/// </summary>
	private int PageCount = 1;
	
	private bool IsBusy;
	
	/// <summary>
	/// Navigation state shared by the title and detail methods. IsDisconnected is set true on load
	/// and in ReloadTree, and is cleared only when RefreshView passes both the login and settings
	/// checks.
	/// </summary>
	private AdminForm.NavigationState state = new AdminForm.NavigationState();
	
	private MessageSender Repository = new MessageSender();
	
	/// <summary>
	/// Long-lived settings repository. LoadSettings calls Init on it and stores the system setting
	/// from it; BuildSmtpTreeNodes then reads from it without calling Init again.
	/// </summary>
	private ESSysSettingRepo settingRepo = new ESSysSettingRepo();
	
	/// <summary>
	/// Search box that OnFormLoad wraps in a ToolStripControlHost and places on the right of
	/// MainToolStrip.
	/// </summary>
	private SearchBoxControl SearchBox = new SearchBoxControl();
	
	private CESType_FilterSysLog sysLogFilter = new CESType_FilterSysLog();
	
	private CESType_mailFilter mailFilter = new CESType_mailFilter();
	
	private CESType_ImFilter imFilter = new CESType_ImFilter();
	
	private CESType_FilterTaskSche taskFilter = new CESType_FilterTaskSche();
	
	private IContainer components;
	
	private MenuStrip mainMenu;
	
	private ToolStripMenuItem rootMenuItem;
	
	private ToolStripMenuItem expandItem;
	
	private ToolStripMenuItem collapseItem;
	
	private ToolStripMenuItem toolStripMenuItem1;
	
	private ToolStripMenuItem deleteItem;
	
	private ToolStripMenuItem toolStripMenuItem2;
	
	private ToolStripMenuItem toolStripMenuItem3;
	
	private ToolStripMenuItem viewMenu;
	
	private ToolStripSeparator firstSeparator;
	
	private ToolStripSeparator secondSeparator;
	
	private ToolStripSeparator toolStripSeparator1;
	
	private ToolStrip mainToolStrip;
	
	private ToolStripSeparator toolStripSeparator2;
	
	private ToolStripButton backButton;
	
	private ToolStripSeparator toolStripSeparator3;
	
	private ToolStripButton detailButton;
	
	private ToolStripButton toolStripButton1;
	
	private ToolStripSeparator toolStripSeparator4;
	
	private ToolStripButton resendButton;
	
	private ToolStripSeparator toolStripSeparator5;
	
	private ToolStripButton stopButton;
	
	private ToolStripSeparator toolStripSeparator6;
	
	private ToolStripButton searchButton;
	
	private ToolStripSeparator toolStripSeparator7;
	
	private ToolStripButton retryButton;
	
	private ToolStripSeparator retrySeparator;
	
	private ImageList imageList;
	
	private ToolStripMenuItem toolStripMenuItem4;
	
	private ToolStripMenuItem toolStripMenuItem5;
	
	private ToolStripMenuItem toolStripMenuItem6;
	
	private ToolStripMenuItem toolStripMenuItem7;
	
	private ToolStripMenuItem toolStripMenuItem8;
	
	private ToolStripMenuItem toolStripMenuItem9;
	
	private ToolStripMenuItem toolStripMenuItem10;
	
	private ToolStripMenuItem toolStripMenuItem11;
	
	private ToolStripMenuItem toolStripMenuItem12;
	
	private ToolStripMenuItem toolStripMenuItem13;
	
	private ToolStripMenuItem toolStripMenuItem14;
	
	private ToolStripMenuItem toolStripMenuItem15;
	
	private ToolStripMenuItem toolStripMenuItem16;
	
	private ToolStripMenuItem toolStripMenuItem17;
	
	private ToolStripMenuItem toolStripMenuItem18;
	
	private ToolStripMenuItem toolStripMenuItem19;
	
	private ToolStripMenuItem toolStripMenuItem20;
	
	private ToolStripMenuItem toolStripMenuItem21;
	
	private ToolStripMenuItem toolStripMenuItem22;
	
	private ToolStripMenuItem toolStripMenuItem23;
	
	private ToolStripMenuItem toolStripMenuItem24;
	
	private ToolStripMenuItem toolStripMenuItem25;
	
	private ToolStripMenuItem toolStripMenuItem26;
	
	private ToolStripMenuItem toolStripMenuItem27;
	
	private ToolStripMenuItem toolStripMenuItem28;
	
	private ToolStripMenuItem toolStripMenuItem29;
	
	private ToolStripMenuItem toolStripMenuItem30;
	
	private ToolStripMenuItem toolStripMenuItem31;
	
	private ToolStripMenuItem toolStripMenuItem32;
	
	private ToolStripMenuItem toolStripMenuItem33;
	
	private ToolStripMenuItem toolStripMenuItem34;
	
	private ToolStripMenuItem toolStripMenuItem35;
	
	private ToolStripMenuItem toolStripMenuItem36;
	
	private ToolStripMenuItem toolStripMenuItem37;
	
	private ToolStripMenuItem toolStripMenuItem38;
	
	private ToolStripMenuItem toolStripMenuItem39;
	
	private ToolStripMenuItem toolStripMenuItem40;
	
	private ToolStripMenuItem toolStripMenuItem41;
	
	private ToolStripMenuItem toolStripMenuItem42;
	
	private ToolStripMenuItem toolStripMenuItem43;
	
	private ToolStripMenuItem toolStripMenuItem44;
	
	private ToolStripMenuItem toolStripMenuItem45;
	
	private ToolStripMenuItem toolStripMenuItem46;
	
	private ToolStripMenuItem toolStripMenuItem47;
	
	private ToolStripMenuItem toolStripMenuItem48;
	
	private ToolStripMenuItem toolStripMenuItem49;
	
	private ToolStripMenuItem toolStripMenuItem50;
	
	private ToolStripMenuItem toolStripMenuItem51;
	
	private ToolStripMenuItem toolStripMenuItem52;
	
	private ToolStripMenuItem toolStripMenuItem53;
	
	private ToolStripMenuItem toolStripMenuItem54;
	
	private ToolStripMenuItem toolStripMenuItem55;
	
	private ToolStripMenuItem toolStripMenuItem56;
	
	private ToolStripMenuItem toolStripMenuItem57;
	
	private ToolStripMenuItem toolStripMenuItem58;
	
	private ToolStripMenuItem toolStripMenuItem59;
	
	private ToolStripMenuItem toolStripMenuItem60;
	
	private ToolStripMenuItem toolStripMenuItem61;
	
	private ToolStripMenuItem toolStripMenuItem62;
	
	private ToolStripMenuItem toolStripMenuItem63;
	
	private ToolStripMenuItem toolStripMenuItem64;
	
	private ToolStripMenuItem toolStripMenuItem65;
	
	/// <summary>
	/// Started at the end of OnFormLoad, after the first RefreshView has run.
	/// </summary>
	private Timer RefreshTimer;
	
	private ToolStripMenuItem toolStripMenuItem66;
	
	private ToolStripMenuItem toolStripMenuItem67;
	
	private ToolStripMenuItem toolStripMenuItem68;
	
	private ToolStripMenuItem toolStripMenuItem69;
	
	private ToolStripMenuItem toolStripMenuItem70;
	
	private ToolStripMenuItem toolStripMenuItem71;
	
	private SplitContainer SplitPanel;
	
	/// <summary>
	/// Navigation tree. Nodes are added with a key from NodeCodec.Encode and the key of their
	/// parent, and are later found or removed by that same key.
	/// </summary>
	private MyTree DeptTree;
	
	/// <summary>
	/// Holds named child containers that receive the page label and page text box in
	/// BuildSearchControls.
	/// </summary>
	private MyPage mainPage;
	
	private MetroContextMenu treeContextMenu;
	
	private MetroFramework.Controls.MetroPanel metroPanel1;
	
	private MetroFramework.Controls.MetroPanel metroPanel2;
	
	private MetroFramework.Controls.MetroPanel metroPanel3;
	
	private MetroFramework.Controls.MetroPanel mainPanel;
	
	private StatsLoginPanel Options;
	
	private LoginLogPanel Context;
	
	private ToolStripMenuItem toolStripMenuItem72;
	
	private ToolStripMenuItem toolStripMenuItem73;
	
	private ToolStripMenuItem toolStripMenuItem74;
	
	private ToolStripMenuItem toolStripMenuItem75;
	
	private ToolStripMenuItem toolStripMenuItem76;
	
	private ToolStripMenuItem toolStripMenuItem77;
	
	private ToolStripMenuItem toolStripMenuItem78;
	
	private MyToolStrip MainToolStrip;
	
	private ToolStripButton exportButton;
	
	private ToolStripButton ExportButton;
	
	private ToolStripButton PrintButton;
	
	internal ToolStripSeparator toolStripSeparator8;
	
	/// <summary>
	/// Grid whose row count and current-row cells decide the titles from GetNodeTitle and
	/// GetListTitle and the record opened by ShowSelectedDetail.
	/// </summary>
	private MyGrid dataGrid;
	
	private ToolStripMenuItem toolStripMenuItem79;
	
	private ToolStripMenuItem toolStripMenuItem80;
	
	private ToolStripSeparator toolStripSeparator9;
	
	private ToolStripSeparator toolStripSeparator10;
	
	private ToolStripMenuItem toolStripMenuItem81;
	
	private ToolStripMenuItem toolStripMenuItem82;
	/// <summary>
	/// Creates and wires the designer controls; every other method here assumes they exist.
	/// </summary>
	public AdminForm()
	{
		this.InitializeComponent();
	}
	/// <summary>
	/// Load sequence: localize, set the language, mark the form disconnected, show one root node,
	/// build the paging and search controls, then refresh and start the timer; the root must exist
	/// before RefreshView hangs branches beneath it.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		Localizer.Apply(this.treeContextMenu, false);
		// Sets AppContext.Language before the caption strings below are looked up.
		this.ApplyEditionFromRegistry();
		// Keeps the form marked offline until RefreshView succeeds.
		this.state.IsDisconnected = true;
		string caption = Localizer.GetString(Module.fq<string>(1213252824u));
		string text = Localizer.GetString(Module.fq<string>(3187611469u));
		this.Text = caption;
		this.rootMenuItem.Text = text;
		this.mainMenu.Text = text;
		// In the initial menu only the expand item and the second separator are visible; collapse,
		// delete and the first separator stay hidden.
		this.expandItem.Visible = true;
		this.collapseItem.Visible = false;
		this.firstSeparator.Visible = false;
		this.deleteItem.Visible = false;
		this.secondSeparator.Visible = true;
		// Paging starts at page 1 of 1, with 50 rows and offset 0.
		this.CurrentPage = 1;
		this.PageCount = 1;
		this.PageSize = 50;
		this.PageOffset = 0;
		// The root is added with an empty parent key, which makes it top level; every later branch
		// names Encode(1) or one of its descendants as parent.
		this.DeptTree.AddNode(NodeCodec.Encode(1), text, "", Module.fr<string>(825074215u), "", false, false, false, default(Color), -1);
		// Selects the root so the tree starts with a current node.
		this.DeptTree.SelectedNode = this.DeptTree.FindNode(NodeCodec.Encode(1));
		this.BuildSearchControls();
		this.MainToolStrip.Visible = false;
		// A ToolStrip holds only ToolStripItems, so the search control is wrapped in a host that
		// is right-aligned with a 4-pixel top margin.
		ToolStripControlHost toolStripControlHost = new ToolStripControlHost(this.SearchBox);
		toolStripControlHost.Alignment = ToolStripItemAlignment.Right;
		toolStripControlHost.Margin = new Padding(0, 4, 0, 0);
		toolStripControlHost.BackColor = Color.Transparent;
		this.MainToolStrip.Items.Add(toolStripControlHost);
		this.PerformLayout();
		// The handler ignores sender and e, so null is passed for both.
		this.RefreshView(null, null);
		this.RefreshTimer.Start();
	}
	/// <summary>
	/// Despite its name, this sets the language from a Localizer string, not from the registry. The
	/// string is lowercased and compared with two constants: the first match gives en, the second
	/// gives tw, and any other value, empty included, gives cn.
	/// </summary>
	private void ApplyEditionFromRegistry()
	{
		string language = Localizer.GetString(Module.fr<string>(3840496869u));
		// ToLower uses the current culture, and only the looked-up string is lowercased; the
		// constants are compared exactly as they are.
		string value = language.ToLower();
		if (value == Module.fo<string>(4044260184u))
		{
			AppContext.Language = LanguageKind.en;
			return;
		}
		if (value == Module.fp<string>(975931735u))
		{
			AppContext.Language = LanguageKind.tw;
			return;
		}
		AppContext.Language = LanguageKind.cn;
	}
	/// <summary>
	/// Builds a small label at (640,6) and a 40-pixel page-number text box at (710,4). Key presses
	/// and text changes in the box go to OnPageKeyPress and OnPageNumberChanged.
	/// </summary>
	private void BuildSearchControls()
	{
		MetroLabel metroLabel = new MetroLabel();
		metroLabel.Text = Localizer.GetString(Module.fo<string>(623003901u), Module.fq<string>(1478466625u));
		metroLabel.AutoSize = true;
		metroLabel.Height = 17;
		metroLabel.Visible = true;
		metroLabel.Location = new Point(640, 6);
		metroLabel.FontSize = MetroLabelSize.Small;
		metroLabel.Name = Module.fo<string>(1277820050u);
		MetroTextBox metroTextBox = new MetroTextBox();
		metroTextBox.Name = Module.fp<string>(1897491947u);
		metroTextBox.Text = Module.fr<string>(4106031724u);
		metroTextBox.FontSize = MetroTextBoxSize.Small;
		metroTextBox.Visible = true;
		metroTextBox.Location = new Point(710, 4);
		metroTextBox.Width = 40;
		metroTextBox.KeyPress += new KeyPressEventHandler(this.OnPageKeyPress);
		metroTextBox.TextChanged += new EventHandler(this.OnPageNumberChanged);
		metroLabel.Width = 40;
		metroLabel.Height = 17;
		// Controls[string] returns null when no child has that name, so both named containers must
		// already exist on mainPage or the Add call throws.
		this.mainPage.Controls[Module.fr<string>(3321522986u)].Controls.Add(metroLabel);
		this.mainPage.Controls[Module.fq<string>(4064289077u)].Controls.Add(metroTextBox);
		// The page control stays hidden after it is filled; OnFormLoad also hides MainToolStrip.
		this.mainPage.Visible = false;
	}
	/// <summary>
	/// The &amp;&amp; means LoadSettings runs only if the login or options step returned true. On
	/// success the branches are built, the form is marked connected and the root is expanded;
	/// either way the toolbar is refreshed to match IsDisconnected.
	/// </summary>
	private void RefreshView(object sender, EventArgs e)
	{
		if (this.CheckLicenseAndSettings() && this.LoadSettings())
		{
			this.BuildTreeNodes();
			this.state.IsDisconnected = false;
			this.DeptTree.FindNode(NodeCodec.Encode(1)).Expand();
		}
		else
		{
			this.state.IsDisconnected = true;
		}
		this.UpdateToolbarState();
	}
	/// <summary>
	/// Reloads settings and reads the system setting through a local repository. A non-zero
	/// ErrorCode shows the error and returns false. An empty ServerName opens the options dialog
	/// instead of the login dialog. For example, with no server configured the result is the second
	/// flag that OptionsDialog writes back; otherwise it is the tryConnect flag from LoginDialog.
	/// </summary>
	private bool CheckLicenseAndSettings()
	{
		SettingsReloader.Reload();
		ESSysSettingRepo eSSysSettingRepo = new ESSysSettingRepo();
		eSSysSettingRepo.Init(AppContext.Session, "", "");
		cESSysSetting cESSysSetting = eSSysSettingRepo.GetSetting(false);
		if (eSSysSettingRepo.ErrorCode != 0)
		{
			ErrorReporter.Show(this, eSSysSettingRepo.ErrorCode, eSSysSettingRepo.ErrorMessage, this.Text);
			return false;
		}
		if (string.IsNullOrEmpty(cESSysSetting.ServerName))
		{
			OptionsDialog optionsDialog = new OptionsDialog();
			// Here the first ref flag starts as true, while OnOptionsClick passes false, so the
			// dialog is opened differently at this call site.
			bool flag = true;
			bool flag2 = false;
			optionsDialog.Open(this, ref flag, ref flag2);
			return flag2;
		}
		LoginDialog loginDialog = new LoginDialog();
		bool tryConnect = false;
		loginDialog.Open(this, ref tryConnect);
		return tryConnect;
	}
	/// <summary>
	/// Checks the server version, then initializes the settingRepo field and publishes its setting
	/// to AppContext.SysSetting. Failure is detected by a null setting rather than by ErrorCode,
	/// and the error is then shown and false returned.
	/// </summary>
	private bool LoadSettings()
	{
		this.CheckServerVersion();
		this.settingRepo.Init(AppContext.Session, "", "");
		AppContext.SysSetting = this.settingRepo.GetSetting(false);
		if (AppContext.SysSetting == null)
		{
			ErrorReporter.Show(this, this.settingRepo.ErrorCode, this.settingRepo.ErrorMessage, this.Text);
			return false;
		}
		return true;
	}
	/// <summary>
	/// Adds every branch under the root. The domain branch and department tree appear only when
	/// UseDomain is set, and nodes 5 and 9 and the SMTP, SMS and IM branches only for admins. Most
	/// child keys reuse their parent's second number as their first, as with Encode(8,24) under
	/// Encode(1,8). Nodes 52 to 54 instead keep 1 as their first number.
	/// </summary>
	private void BuildTreeNodes()
	{
		if (AppContext.SysSetting.UseDomain)
		{
			this.DeptTree.AddNode(NodeCodec.Encode(58, 59), Localizer.GetString(70609, Module.fo<string>(362284799u)), NodeCodec.Encode(1), Module.fo<string>(2296838158u), "", false, false, false, default(Color), -1);
			this.LoadDeptTree();
		}
		this.DeptTree.AddNode(NodeCodec.Encode(1, 63), Localizer.GetString(51705, Module.fn<string>(2449304218u)), NodeCodec.Encode(1), Module.fq<string>(196607992u), "", false, false, false, default(Color), -1);
		this.DeptTree.AddNode(NodeCodec.Encode(1, 2), Localizer.GetString(52726, ""), NodeCodec.Encode(1), Module.fn<string>(427471235u), "", false, false, false, default(Color), -1);
		if (AppContext.IsAdmin)
		{
			this.DeptTree.AddNode(NodeCodec.Encode(1, 5), Localizer.GetString(52835, ""), NodeCodec.Encode(1), Module.fr<string>(4292243527u), "", false, false, false, default(Color), -1);
		}
		this.DeptTree.AddNode(NodeCodec.Encode(1, 6), Localizer.GetString(52731, ""), NodeCodec.Encode(1), Module.fo<string>(1932636199u), "", false, false, false, default(Color), -1);
		// Node 52 hangs under node 6, and nodes 53 and 54 hang under node 52, so the tree is three
		// levels deep here.
		this.DeptTree.AddNode(NodeCodec.Encode(1, 52), Localizer.GetString(52881, Module.fr<string>(2790453276u)), NodeCodec.Encode(1, 6), Module.fr<string>(64503456u), "", false, false, false, default(Color), -1);
		this.DeptTree.AddNode(NodeCodec.Encode(1, 53), Localizer.GetString(52871, Module.fr<string>(1407647603u)), NodeCodec.Encode(1, 52), Module.fo<string>(185214173u), "", false, false, false, default(Color), -1);
		this.DeptTree.AddNode(NodeCodec.Encode(1, 54), Localizer.GetString(52872, Module.fr<string>(2976665079u)), NodeCodec.Encode(1, 52), Module.fn<string>(739741770u), "", false, false, false, default(Color), -1);
		this.DeptTree.AddNode(NodeCodec.Encode(6, 7), Localizer.GetString(52732, ""), NodeCodec.Encode(1, 6), Module.fq<string>(2008894227u), "", false, false, false, default(Color), -1);
		this.DeptTree.AddNode(NodeCodec.Encode(1, 8), Localizer.GetString(52734, ""), NodeCodec.Encode(1), Module.fn<string>(1523023201u), "", false, false, false, default(Color), -1);
		this.DeptTree.AddNode(NodeCodec.Encode(8, 24), Localizer.GetString(52800, ""), NodeCodec.Encode(1, 8), Module.fp<string>(2373047480u), "", false, false, false, default(Color), -1);
		this.DeptTree.AddNode(NodeCodec.Encode(8, 25), Localizer.GetString(52801, ""), NodeCodec.Encode(1, 8), Module.fo<string>(185214173u), "", false, false, false, default(Color), -1);
		this.DeptTree.AddNode(NodeCodec.Encode(8, 26), Localizer.GetString(52802, ""), NodeCodec.Encode(1, 8), Module.fp<string>(2373047480u), "", false, false, false, default(Color), -1);
		if (AppContext.IsAdmin)
		{
			this.DeptTree.AddNode(NodeCodec.Encode(1, 9), Localizer.GetString(52752, ""), NodeCodec.Encode(1), Module.fo<string>(185214173u), "", false, false, false, default(Color), -1);
			try
			{
				// The connection name is the session token followed by two fixed characters.
				string connection = string.Concat(AppContext.Session.token, Convert.ToChar(95), Convert.ToChar(98));
				IDBAccessor iDBAccessor = DBAccessorFactory.Current.CreateAccessor(connection, null);
				IESRecordset iESRecordset = iDBAccessor.Query(string.Concat(Convert.ToChar(85), Module.fr<string>(2677070110u)), Module.fp<string>(637110135u), null, null, null, null, default(bool?));
				// Only the first record is read. Its text is split on a separator, and the first
				// part is parsed into loginInfo.feature. For example, a record beginning "5"
				// followed by the separator sets feature to 5, which adds the extra IM nodes
				// (needs 3 or more) but not the App title suffix (needs 7 or more).
				string text = iESRecordset.ARecord(0, "").ToString();
				string orx = text;
				string[] array = orx.Split(new string[]
				{
					Module.fn<string>(4045575163u)
				}, StringSplitOptions.None);
				// If parsing fails, TryParse writes 0. If anything in the try block throws,
				// feature keeps its previous value and building continues.
				int.TryParse(array[0], out AppContext.Session.loginInfo.feature);
			}
			catch
			{
			}
			// Feature is parsed first because BuildImTreeNodes reads it. BuildSmtpTreeNodes relies
			// on settingRepo having been initialized by LoadSettings.
			this.BuildSmtpTreeNodes();
			this.BuildSmsTreeNodes();
			this.BuildImTreeNodes();
		}
		// These branches are added for every user, whether or not they are an admin.
		this.AddBaseTreeNodes();
		this.DeptTree.AddNode(NodeCodec.Encode(1, 64), Localizer.GetString(Module.fq<string>(2274108028u), Module.fp<string>(2732373178u)), NodeCodec.Encode(1), Module.fq<string>(1073285600u), "", false, false, false, default(Color), -1);
	}
	/// <summary>
	/// Adds node 56 under the root with a single child, 57.
	/// </summary>
	private void AddBaseTreeNodes()
	{
		this.DeptTree.AddNode(NodeCodec.Encode(1, 56), Localizer.GetString(52887, Module.fn<string>(2512157104u)), NodeCodec.Encode(1), Module.fp<string>(2373047480u), "", false, false, false, default(Color), -1);
		this.DeptTree.AddNode(NodeCodec.Encode(56, 57), Localizer.GetString(52888, Module.fp<string>(2912036027u)), NodeCodec.Encode(1, 56), Module.fo<string>(185214173u), "", false, false, false, default(Color), -1);
	}
	/// <summary>
	/// With IM switched on and branch 35 absent, adds 35 with children 36, 39 and 48; each of these
	/// gets one child (37, 40, 49), and 40 gets 41 to 43. If branch 35 already exists nothing is
	/// added, so repeated calls add no duplicates. With IM off, an existing branch is removed.
	/// </summary>
	private void BuildImTreeNodes()
	{
		ESSysSettingRepo eSSysSettingRepo = new ESSysSettingRepo();
		eSSysSettingRepo.Init(AppContext.Session, "", "");
		ESImSetting eSImSetting = eSSysSettingRepo.GetImSetting();
		if (eSImSetting.UseIm)
		{
			if (this.DeptTree.FindNode(NodeCodec.Encode(1, 35)) == null)
			{
				this.DeptTree.AddNode(NodeCodec.Encode(1, 35), Localizer.GetString(52864, ""), NodeCodec.Encode(1), Module.fo<string>(2659171674u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(35, 36), Localizer.GetString(52760, ""), NodeCodec.Encode(1, 35), Module.fn<string>(739741770u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(35, 39), Localizer.GetString(52761, ""), NodeCodec.Encode(1, 35), Module.fo<string>(185214173u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(35, 48), Localizer.GetString(52762, ""), NodeCodec.Encode(1, 35), Module.fr<string>(64503456u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(36, 37), Localizer.GetString(52865, ""), NodeCodec.Encode(35, 36), Module.fn<string>(739741770u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(39, 40), Localizer.GetString(52865, ""), NodeCodec.Encode(35, 39), Module.fr<string>(64503456u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(48, 49), Localizer.GetString(52865, ""), NodeCodec.Encode(35, 48), Module.fr<string>(64503456u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(40, 41), Localizer.GetString(52800, ""), NodeCodec.Encode(39, 40), Module.fq<string>(2008894227u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(40, 42), Localizer.GetString(52801, ""), NodeCodec.Encode(39, 40), Module.fq<string>(2008894227u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(40, 43), Localizer.GetString(52802, ""), NodeCodec.Encode(39, 40), Module.fr<string>(64503456u), "", false, false, false, default(Color), -1);
				// Feature 3 or more adds a second child under each of 36, 39 and 48 (38, 44, 50),
				// and node 44 gets three children of its own, 45 to 47.
				if (AppContext.Session.loginInfo.feature >= 3)
				{
					this.DeptTree.AddNode(NodeCodec.Encode(36, 38), Localizer.GetString(52866, ""), NodeCodec.Encode(35, 36), Module.fr<string>(64503456u), "", false, false, false, default(Color), -1);
					this.DeptTree.AddNode(NodeCodec.Encode(39, 44), Localizer.GetString(52866, ""), NodeCodec.Encode(35, 39), Module.fn<string>(739741770u), "", false, false, false, default(Color), -1);
					this.DeptTree.AddNode(NodeCodec.Encode(48, 50), Localizer.GetString(52866, ""), NodeCodec.Encode(35, 48), Module.fo<string>(185214173u), "", false, false, false, default(Color), -1);
					this.DeptTree.AddNode(NodeCodec.Encode(44, 45), Localizer.GetString(52800, ""), NodeCodec.Encode(39, 44), Module.fr<string>(64503456u), "", false, false, false, default(Color), -1);
					this.DeptTree.AddNode(NodeCodec.Encode(44, 46), Localizer.GetString(52801, ""), NodeCodec.Encode(39, 44), Module.fr<string>(64503456u), "", false, false, false, default(Color), -1);
					this.DeptTree.AddNode(NodeCodec.Encode(44, 47), Localizer.GetString(52802, ""), NodeCodec.Encode(39, 44), Module.fo<string>(185214173u), "", false, false, false, default(Color), -1);
					return;
				}
			}
		}
		else if (this.DeptTree.FindNode(NodeCodec.Encode(1, 35)) != null)
		{
			// Removing node 35 by key takes its whole subtree with it.
			this.DeptTree.RemoveNode(NodeCodec.Encode(1, 35));
		}
	}
	/// <summary>
	/// Same add-once or remove pattern as the IM branch, using a separate SMS settings repository:
	/// node 16 with children 17 to 20.
	/// </summary>
	private void BuildSmsTreeNodes()
	{
		ESSmsSettingRepo eSSmsSettingRepo = new ESSmsSettingRepo();
		eSSmsSettingRepo.Init(AppContext.Session, "", "");
		cESSmsSetting cESSmsSetting = eSSmsSettingRepo.GetSetting();
		if (cESSmsSetting.UseSms)
		{
			if (this.DeptTree.FindNode(NodeCodec.Encode(1, 16)) == null)
			{
				this.DeptTree.AddNode(NodeCodec.Encode(1, 16), Localizer.GetString(52759, ""), NodeCodec.Encode(1), Module.fp<string>(100863457u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(16, 17), Localizer.GetString(52760, ""), NodeCodec.Encode(1, 16), Module.fp<string>(2373047480u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(16, 18), Localizer.GetString(52761, ""), NodeCodec.Encode(1, 16), Module.fp<string>(2373047480u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(16, 19), Localizer.GetString(52762, ""), NodeCodec.Encode(1, 16), Module.fp<string>(2373047480u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(16, 20), Localizer.GetString(52763, ""), NodeCodec.Encode(1, 16), Module.fr<string>(3242199934u), "", false, false, false, default(Color), -1);
				return;
			}
		}
		else if (this.DeptTree.FindNode(NodeCodec.Encode(1, 16)) != null)
		{
			this.DeptTree.RemoveNode(NodeCodec.Encode(1, 16));
		}
	}
	/// <summary>
	/// Reads the SMTP setting from the shared settingRepo. A non-zero ErrorCode shows the error and
	/// leaves the tree unchanged. Otherwise node 21 is added once with children 22, 23 and 34, and
	/// 23 gets 30 to 32; when SMTP is off, an existing node 21 is removed.
	/// </summary>
	private void BuildSmtpTreeNodes()
	{
		ESSmtpSetting eSSmtpSetting = this.settingRepo.GetSmtpSetting();
		if (this.settingRepo.ErrorCode != 0)
		{
			ErrorReporter.Show(this, this.settingRepo.ErrorCode, this.settingRepo.ErrorMessage, this.Text);
			return;
		}
		if (eSSmtpSetting.UseSmtp)
		{
			if (this.DeptTree.FindNode(NodeCodec.Encode(1, 21)) == null)
			{
				this.DeptTree.AddNode(NodeCodec.Encode(1, 21), Localizer.GetString(52791, ""), NodeCodec.Encode(1), Module.fr<string>(3614623540u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(21, 22), Localizer.GetString(52760, ""), NodeCodec.Encode(1, 21), Module.fn<string>(739741770u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(21, 23), Localizer.GetString(52792, ""), NodeCodec.Encode(1, 21), Module.fo<string>(185214173u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(21, 34), Localizer.GetString(52762, ""), NodeCodec.Encode(1, 21), Module.fn<string>(739741770u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(23, 30), Localizer.GetString(52800, ""), NodeCodec.Encode(21, 23), Module.fq<string>(2008894227u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(23, 31), Localizer.GetString(52801, ""), NodeCodec.Encode(21, 23), Module.fp<string>(2373047480u), "", false, false, false, default(Color), -1);
				this.DeptTree.AddNode(NodeCodec.Encode(23, 32), Localizer.GetString(52802, ""), NodeCodec.Encode(21, 23), Module.fr<string>(64503456u), "", false, false, false, default(Color), -1);
				return;
			}
		}
		else if (this.DeptTree.FindNode(NodeCodec.Encode(1, 21)) != null)
		{
			this.DeptTree.RemoveNode(NodeCodec.Encode(1, 21));
		}
	}
	/// <summary>
	/// Maps state.CurrentNode to a title string; cases that are grouped together share one string.
	/// The root title depends on IsDisconnected, the backup title on whether the grid has rows, and
	/// any node not listed gives an empty string.
	/// </summary>
	private string GetNodeTitle()
	{
		string result = "";
		switch (this.state.CurrentNode)
		{
		case FilterKind.nodRoot:
			if (this.state.IsDisconnected)
			{
				result = Module.fp<string>(1404995334u);
			}
			else
			{
				result = Module.fq<string>(1846821817u);
			}
			break;
		case FilterKind.nodApps:
			result = Module.fo<string>(2076074851u);
			break;
		case FilterKind.nodSrv:
		case FilterKind.nodSess:
			result = Module.fn<string>(2632542475u);
			break;
		case FilterKind.nodTask:
		case FilterKind.nodTaskSch:
		case FilterKind.nodTaskSchCom:
		case FilterKind.nodTaskSchWait:
			result = Module.fr<string>(2362898272u);
			break;
		case FilterKind.nodLog:
		case FilterKind.nodlog_today:
		case FilterKind.nodlog_week:
		case FilterKind.nodlog_month:
			result = Module.fq<string>(4270571859u);
			break;
		case FilterKind.nodsms:
			result = Module.fq<string>(830176985u);
			break;
		case FilterKind.nodSms_wait:
		case FilterKind.nodSms_succ:
		case FilterKind.nodSms_fail:
		case FilterKind.nodSmRecv:
			result = Module.fq<string>(3762249443u);
			break;
		case FilterKind.nodmail:
			result = Module.fn<string>(1948695453u);
			break;
		case FilterKind.nodmail_wait:
			result = Module.fn<string>(1165414022u);
			break;
		case FilterKind.nodmail_succ:
			result = Module.fo<string>(343600369u);
			break;
		case FilterKind.nodmail_today:
		case FilterKind.nodmail_week:
		case FilterKind.nodmail_month:
			result = Module.fr<string>(1618051060u);
			break;
		// The failed-mail node returns the same string as the today, week and month mail nodes.
		case FilterKind.nodmail_fail:
			result = Module.fr<string>(1618051060u);
			break;
		case FilterKind.nodBackup:
			if (this.dataGrid.RowCount == 0)
			{
				result = Module.fr<string>(1019754125u);
			}
			else
			{
				result = Module.fp<string>(147355391u);
			}
			break;
		case FilterKind.nodImWait:
		case FilterKind.nodImWaitNormal:
		case FilterKind.nodImWaitWx:
		case FilterKind.nodImSucc:
		case FilterKind.nodImSuccNormal:
		case FilterKind.nodImSuccNormalToday:
		case FilterKind.nodImSuccNormalWeek:
		case FilterKind.nodImSuccNormalMonth:
		case FilterKind.nodImSuccWx:
		case FilterKind.nodImSuccWxToday:
		case FilterKind.nodImSuccWxWeek:
		case FilterKind.nodImSuccWxMonth:
		case FilterKind.nodImFail:
		case FilterKind.nodImFailNormal:
		case FilterKind.nodImFailWx:
			result = Module.fo<string>(4055470842u);
			break;
		case FilterKind.nodImResult:
			result = Module.fp<string>(4175980857u);
			break;
		case FilterKind.nodOrg:
			result = Module.fo<string>(1579644898u);
			break;
		case FilterKind.nodDept:
			result = Module.fo<string>(2379768142u);
			break;
		case FilterKind.nodSafe:
			result = Module.fr<string>(3757799772u);
			break;
		}
		return result;
	}
	/// <summary>
	/// Maps state.Category to a title, using cells of the grid's current row where the category
	/// needs them. Any category not listed gives an empty string.
	/// </summary>
	private string GetListTitle()
	{
		string result = "";
		switch (this.state.Category)
		{
		case CategoryKind.App:
			result = Module.fq<string>(977528748u);
			if (AppContext.Session.loginInfo.feature >= 7)
			{
				result += Module.fn<string>(2114419468u);
			}
			// An empty grid replaces the App title outright, dropping any feature suffix added
			// just above.
			if (this.dataGrid.RowCount == 0)
			{
				result = Module.fp<string>(130414311u);
			}
			break;
		case CategoryKind.Service:
			// Column 4 of the current row is compared with two localized values and one value that
			// is not localized. If none matches, the title stays empty.
			if (this.dataGrid.GetCellText(this.dataGrid.CurrentRowIndex, 4) == Localizer.GetString(Module.fr<string>(3345714640u)))
			{
				result = Module.fp<string>(1614209037u);
			}
			else if (this.dataGrid.GetCellText(this.dataGrid.CurrentRowIndex, 4) == Localizer.GetString(Module.fr<string>(3425037692u)))
			{
				result = Module.fo<string>(2232592604u);
			}
			else if (this.dataGrid.GetCellText(this.dataGrid.CurrentRowIndex, 4) == Module.fr<string>(1478502548u))
			{
				result = Module.fp<string>(1973534735u);
			}
			break;
		case CategoryKind.sms:
		case CategoryKind.smsRecv:
			result = Module.fn<string>(3441985055u);
			break;
		case CategoryKind.Sess:
			result = Module.fr<string>(61129411u);
			break;
		case CategoryKind.Task:
			result = Module.fo<string>(3542224902u);
			// The Task title is a base string plus one of two suffixes, chosen by whether column 2
			// equals a localized value.
			if (this.dataGrid.GetCellText(this.dataGrid.CurrentRowIndex, 2) == Localizer.GetString(Module.fr<string>(3040518259u), Module.fo<string>(1940109971u)))
			{
				result += Module.fo<string>(3323330038u);
			}
			else
			{
				result += Module.fp<string>(942049575u);
			}
			break;
		case CategoryKind.user:
		{
			// An empty key cell (no record in the row) gives one title; any key gives the other.
			string value = this.dataGrid.GetCellText(this.dataGrid.CurrentRowIndex, this.state.KeyColumn);
			result = (string.IsNullOrEmpty(value) ? Module.fn<string>(3037263765u) : Module.fo<string>(1066398958u));
			break;
		}
		case CategoryKind.Safe:
			result = Module.fn<string>(3136698174u);
			break;
		case CategoryKind.mail:
		case CategoryKind.mailFailed:
		case CategoryKind.mailWait:
			result = Module.fn<string>(3441985055u);
			break;
		}
		return result;
	}
	private void OnRefreshClick(object sender, EventArgs e)
	{
		this.ReloadTree();
	}
	/// <summary>
	/// Resets the tree to a root-only view: clears all nodes, adds a root with key Encode(1) whose
	/// text and image come from lookups different from those in OnFormLoad, empties the grid, marks
	/// the form disconnected, and refreshes the toolbar and filter buttons. The branches are not
	/// rebuilt here.
	/// </summary>
	private void ReloadTree()
	{
		this.DeptTree.ClearNodes();
		string text = "";
		text = Localizer.GetString(52701, "");
		this.DeptTree.AddNode(NodeCodec.Encode(1), text, "", Module.fo<string>(1853156068u), "", false, false, false, default(Color), -1);
		this.dataGrid.ClearRows();
		this.state.IsDisconnected = true;
		this.UpdateToolbarState();
		this.UpdateFilterButtons();
	}
	/// <summary>
	/// The toolbar and menu handlers both open the same About dialog.
	/// </summary>
	private void OnOpenClick(object sender, EventArgs e)
	{
		this.ShowAboutDialog();
	}
	private void OnOpenMenuClick(object sender, EventArgs e)
	{
		this.ShowAboutDialog();
	}
	private void ShowAboutDialog()
	{
		AboutDialog aboutDialog = new AboutDialog();
		aboutDialog.Open(this);
	}
	/// <summary>
	/// Both flags start false and are filled in by the dialog; the tree is reset only when the
	/// dialog sets both. If it sets just one, nothing happens.
	/// </summary>
	private void OnOptionsClick(object sender, EventArgs e)
	{
		bool flag = false;
		bool tempYdCfgChanged = false;
		OptionsDialog optionsDialog = new OptionsDialog();
		optionsDialog.Open(this, ref tempYdCfgChanged, ref flag);
		if (flag && tempYdCfgChanged)
		{
			this.ReloadTree();
		}
	}
	private void OnTaskClick(object sender, EventArgs e)
	{
		this.ShowTaskDialog();
	}
	private void ShowTaskDialog()
	{
		TaskDialog taskDialog = new TaskDialog();
		taskDialog.Open(this);
	}
	private void OnUserClick(object sender, EventArgs e)
	{
		this.ShowUserManager();
	}
	private void OnSettingsClick(object sender, EventArgs e)
	{
		this.ShowSettingsDialog();
	}
	/// <summary>
	/// When the dialog returns OK, the settings are reloaded into AppContext and SelectRow("") is
	/// called.
	/// </summary>
	private void ShowSettingsDialog()
	{
		DatabaseSettingsForm databaseSettingsForm = new DatabaseSettingsForm();
		if (databaseSettingsForm.OpenModal(this) == DialogResult.OK)
		{
			this.LoadSettings();
			this.SelectRow("");
		}
	}
	private void OnFilterClick(object sender, EventArgs e)
	{
		this.ShowFilterDialog();
	}
	private void ShowFilterDialog()
	{
		FilterDialog filterDialog = new FilterDialog();
		filterDialog.Open(this);
	}
	private void OnMailClick(object sender, EventArgs e)
	{
		this.ShowMailDialog();
	}
	private void OnMailMenuClick(object sender, EventArgs e)
	{
		this.ShowMailDialog();
	}
	/// <summary>
	/// The mail settings are reloaded only when the dialog returns OK.
	/// </summary>
	private void ShowMailDialog()
	{
		AppDialog appDialog = new AppDialog();
		if (appDialog.OpenModal(this) == DialogResult.OK)
		{
			this.ReloadMailSettings();
		}
	}
	private void OnDetailClick(object sender, EventArgs e)
	{
		this.ShowSelectedDetail();
	}
	private void OnDetailMenuClick(object sender, EventArgs e)
	{
		this.ShowSelectedDetail();
	}
	/// <summary>
	/// Does nothing when the grid is empty or no row is selected. Otherwise it dispatches on the
	/// category: App opens a detail dialog, Task runs the selected task, Service shows service
	/// detail, and user opens a user dialog. Other categories do nothing.
	/// </summary>
	private void ShowSelectedDetail()
	{
		if (this.dataGrid.RowCount == 0 || this.dataGrid.SelectedRows.Count == 0)
		{
			return;
		}
		switch (this.state.Category)
		{
		case CategoryKind.App:
			this.ShowAppDetail();
			return;
		case CategoryKind.Task:
			this.RunSelectedTask();
			return;
		case CategoryKind.Service:
			this.ShowServiceDetail();
			return;
		case CategoryKind.user:
		{
			// Convert.ToInt32 throws FormatException when the key cell is not numeric. The
			// department id is converted in the same way before the dialog opens.
			int userId = Convert.ToInt32(this.dataGrid.GetCellText(this.dataGrid.CurrentRowIndex, this.state.KeyColumn));
			UserDialog userDialog = new UserDialog();
			if (userDialog.OpenModal(this, userId, Convert.ToInt32(this.state.DeptId)) == DialogResult.OK)
			{
				this.SelectRow("");
			}
			return;
		}
		}
	}
	/// <summary>
	/// Reads the record id and name from the key and name columns of the current row. int.Parse
	/// throws if the id cell is empty or not numeric. When the dialog returns OK, SelectRow("") is
	/// called.
	/// </summary>
	private void ShowAppDetail()
	{
		int appId = int.Parse(this.dataGrid.GetCellText(this.dataGrid.CurrentRowIndex, this.state.KeyColumn));
		string appName = this.dataGrid.GetCellText(this.dataGrid.CurrentRowIndex, this.state.NameColumn);
		AppDetailDialog appDetailDialog = new AppDetailDialog();
		if (appDetailDialog.OpenModal(this, appId, appName) == DialogResult.OK)
		{
			this.SelectRow("");
		}
	}
	private void OnHelpClick(object sender, EventArgs e)
	{
		this.ShowHelp();
	}
	private void OnWebsiteClick(object sender, EventArgs e)
	{
		this.OpenWebsite();
	}
	/// <summary>
	/// Opens a fixed address taken from Module.fo, with this form as owner.
	/// </summary>
	private void OpenWebsite()
	{
		UrlLauncher.Open(Module.fo<string>(702196999u), this);
	}
}
