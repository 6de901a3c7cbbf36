/*
 * Lets the user edit the connection settings for the database and the application server, then
 * save them. FormLoad copies the fields of AppContext.nqb into the text boxes and binds the
 * DBMS-type combo to a dictionary, so each selected item is a KeyValuePair whose Key is the
 * DBMSTypes value. Changing the type or the database-server text clears the dump-tool folder,
 * refilters the drivers from sqlDrivers and decides whether the tool group is shown. Test and OK
 * both call CanConnect with the same arguments taken from the controls. On success OK writes the
 * values back to nqb and nqd and writes the ini file. It then starts two background actions and
 * keeps the form open with saving set until OnReloadCompleted hands FinishSave to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CLDBCommon;
using ESCore3;
using MetroFramework;
using MetroFramework.Controls;
using ESSms;
using Ocx11;

internal class DatabaseSettingsForm : BaseForm
{
	/// <summary>
	/// Set to true once OK has started the background actions and cleared by FinishSave; while
	/// true, FormClosingHandler cancels every close request, whether it comes from Cancel or from
	/// the title bar.
	/// </summary>
	private bool saving;

	/// <summary>
	/// The full driver list, read once in FormLoad; LoadDriverList filters a copy of it into
	/// cboDriver on each DBMS change. It must be filled before the type combo is bound, because
	/// binding or selecting raises SelectedIndexChanged, whose handler iterates this list.
	/// </summary>
	private List<string> sqlDrivers;

	private IContainer components;

	private GroupBox grpDatabase;

	private MetroButton btnTestConnection;

	private MetroTextBox txtDatabase;

	private MetroLabel lblDatabase;

	private MetroTextBox txtDbPort;

	private MetroLabel lblDbPort;

	private MetroTextBox txtDbPassword;

	private MetroLabel lblDbPassword;

	private MetroTextBox txtDbUser;

	private MetroLabel lblDbUser;

	private MetroTextBox txtDbServer;

	private MetroLabel lblDbServer;

	private MetroButton btnOk;

	private MetroButton btnCancel;

	private GroupBox grpServer;

	private MetroTextBox txtServerPort;

	private MetroLabel lblServerPort;

	private MetroTextBox txtServer;

	private MetroLabel lblServer;

	private MetroLabel lblStatus;

	private MetroLabel lblDbmsType;

	private MyNoEditCbo cboDbmsType;

	private GroupBox grpManageTool;

	private MetroTextBox txtManageTool;

	private MetroLabel lblManageToolHint;

	private MetroButton btnBrowse;

	private MetroLabel lblDriver;

	private MyNoEditCbo cboDriver;

	/// <summary>
	/// Created when the form is constructed; it is connected with AppContext.nqd in FormLoad to
	/// read the tool folder, and connected again in OK after nqd has been updated, before the new
	/// folder is stored.
	/// </summary>
	private ESSysSettingRepo settingRepo = CreateSettingRepo();

	public DatabaseSettingsForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Centres the form on the owner and blocks until the dialog closes, returning the form's
	/// DialogResult.
	/// </summary>
	public DialogResult OpenModal(Form owner)
	{
		SetStartPosition(this, FormStartPosition.CenterParent);
		return ShowDialogOn(this, owner);
	}

	/// <summary>
	/// When AppContext.olc is false, the server group is disabled and the form height is set to
	/// 350. That puts grpServer (at y 405) and grpManageTool (at y 502) outside the form. Setting
	/// txtDbServer here raises TextChanged before the type combo has items, and the guard in
	/// UpdateManageToolVisibility handles that case.
	/// </summary>
	private void FormLoad(object sender, EventArgs e)
	{
		if (!AppContext.olc)
		{
			SetEnabled(grpServer, false);
			SetHeight(this, 350);
		}
		SetText(txtServer, AppContext.nqb.server);
		SetText(txtServerPort, AppContext.nqb.port.ToString());
		SetText(txtDbServer, AppContext.nqb.dbServer);
		SetText(txtDbUser, AppContext.nqb.dbUid);
		SetText(txtDbPassword, AppContext.nqb.dbPwd);
		SetText(txtDbPort, AppContext.nqb.dbPort.ToString());
		SetText(txtDatabase, AppContext.nqb.db);
		// A blank server name defaults to this machine's name, but only when the server group is
		// in use.
		if (AppContext.olc && IsEmptyText(TrimText(GetText(txtServer))))
		{
			SetText(txtServer, GetComputerName());
		}
		DBAgent agent = CreateDbAgent();
		sqlDrivers = GetDriverList(agent);
		// The BindingSource exposes the dictionary entries as KeyValuePair<DBMSTypes, string>.
		// Every later cast of SelectedItem relies on this shape, and Value is the display name
		// used in the tool hint.
		var dbmsNames = new Dictionary<DBMSTypes, string>();
		dbmsNames.Add(DBMSTypes.SQLServer2000, Module.fo<string>(1464232891u));
		dbmsNames.Add(DBMSTypes.Oracle, Module.fn<string>(1692294150u));
		dbmsNames.Add(DBMSTypes.PostgreSQL, Module.fp<string>(2051935248u));
		SetDataSource(cboDbmsType, CreateBindingSource(dbmsNames, null));
		SetDisplayMember(cboDbmsType, Module.fo<string>(4157085256u));
		SetValueMember(cboDbmsType, Module.fp<string>(1489700734u));
		SetSelectedValue(cboDbmsType, AppContext.nqb.dbmsType);
		// Selecting the type replaces user and port with defaults, so the saved values are put back.
		SetText(txtDbUser, AppContext.nqb.dbUid);
		SetText(txtDbPort, AppContext.nqb.dbPort.ToString());
		// This runs after the type is selected, because the selection handler clears
		// txtManageTool; reading the stored folder earlier would lose it.
		ConnectRepo(settingRepo, AppContext.nqd, "", "");
		SetText(txtManageTool, GetManageTool(settingRepo));
		UpdateManageToolVisibility();
		// The driver list is rebuilt for the restored type and its first entry is selected, then
		// the saved driver name is applied over that default.
		LoadDriverList();
		SetSelectedItem(cboDriver, AppContext.nqb.driverName);
	}

	/// <summary>
	/// Validates the driver, then locks both buttons and shows a status text before the blocking
	/// connection attempt. Any exception from the attempt restores the buttons and cursor and
	/// reports the message. For example, an empty port makes int.Parse throw FormatException, and a
	/// port of 99999999999 makes it throw OverflowException; both end up in the catch.
	/// </summary>
	private void btnTestConnection_Click(object sender, EventArgs e)
	{
		if (!ValidateDriver())
		{
			return;
		}
		SetEnabled(btnTestConnection, false);
		SetEnabled(btnOk, false);
		SetCurrentCursor(GetWaitCursor());
		SetText(lblStatus, Localizer.nng(26311, ""));
		// Lets the status label repaint before CanConnect blocks the UI thread; the buttons are
		// disabled first, so clicks pumped here cannot start a second attempt.
		ProcessPendingEvents();
		// The password is passed through nqb's EncryptPassword before CanConnect, so the
		// connection attempt receives the encrypted form, the same value OK later stores.
		string password = EncryptPassword(AppContext.nqb, TrimText(GetText(txtDbPassword)));
		DBAgent agent = CreateDbAgent();
		bool connected;
		try
		{
			// The database name is passed empty. The driver type follows the selected DBMS:
			// SQLServer2000 uses ADONet_Driver and every other type uses OLEDB.
			connected = CanConnect(agent, ((KeyValuePair<DBMSTypes, string>)GetSelectedItem(cboDbmsType)).Key, TrimText(GetText(txtDbServer)), int.Parse(TrimText(GetText(txtDbPort))), "", TrimText(GetText(txtDbUser)), password, true, (((KeyValuePair<DBMSTypes, string>)GetSelectedItem(cboDbmsType)).Key == DBMSTypes.SQLServer2000) ? EnumDriverType.ADONet_Driver : EnumDriverType.OLEDB, GetItemText(GetSelectedItem(cboDriver)), "", "", Module.fp<string>(3460071330u));
		}
		catch (Exception ex)
		{
			SetEnabled(btnTestConnection, true);
			SetEnabled(btnOk, true);
			SetCurrentCursor(GetDefaultCursor());
			SetText(lblStatus, "");
			ErrorReporter.npj(this, -1, GetExceptionMessage(ex), "");
			return;
		}
		SetEnabled(btnTestConnection, true);
		SetEnabled(btnOk, true);
		SetCurrentCursor(GetDefaultCursor());
		if (!connected)
		{
			// On failure the status shows a localized prefix followed by the agent's ErrDesc,
			// which is filled by the failed CanConnect call.
			SetText(lblStatus, ConcatStrings(Localizer.nng(26316, ""), GetErrorDescription(agent)));
		}
		else
		{
			SetText(lblStatus, Localizer.nng(26315, ""));
		}
	}

	/// <summary>
	/// OK repeats the connection check itself, so the settings are saved only when the connection
	/// succeeds at save time, whether or not Test was used first. The saving steps run in order:
	/// update nqb, write the ini file, update nqd, reload, reconnect the repository, store the tool
	/// folder, then start the background work.
	/// </summary>
	private void btnOk_Click(object sender, EventArgs e)
	{
		try
		{
			if (!ValidateDriver())
			{
				return;
			}
			// The tool check applies only while grpManageTool is visible. It fails when the folder
			// is blank, or when the folder, a fixed separator string and the dump executable name
			// for the selected type, joined together, do not name an existing file.
			if (IsVisible(grpManageTool) && (IsEmptyText(TrimText(GetText(txtManageTool))) || !FileExists(ConcatThreeStrings(TrimText(GetText(txtManageTool)), Module.fo<string>(2072050932u), GetDumpExeName(((KeyValuePair<DBMSTypes, string>)GetSelectedItem(cboDbmsType)).Key)))))
			{
				ErrorReporter.npj(this, -1, Localizer.nng(Module.fp<string>(4097964488u), Module.fo<string>(1900154176u)), GetText(this));
				return;
			}
			string password = EncryptPassword(AppContext.nqb, TrimText(GetText(txtDbPassword)));
			DBAgent agent = CreateDbAgent();
			bool connected = CanConnect(agent, ((KeyValuePair<DBMSTypes, string>)GetSelectedItem(cboDbmsType)).Key, TrimText(GetText(txtDbServer)), int.Parse(TrimText(GetText(txtDbPort))), "", TrimText(GetText(txtDbUser)), password, true, (((KeyValuePair<DBMSTypes, string>)GetSelectedItem(cboDbmsType)).Key == DBMSTypes.SQLServer2000) ? EnumDriverType.ADONet_Driver : EnumDriverType.OLEDB, GetItemText(GetSelectedItem(cboDriver)), "", "", Module.fp<string>(3460071330u));
			if (!connected)
			{
				SetText(lblStatus, ConcatStrings(Localizer.nng(26316, ""), GetErrorDescription(agent)));
				// The status is pumped so the failure text appears; the form stays open and
				// nothing is saved.
				ProcessPendingEvents();
				return;
			}
			SetText(lblStatus, Localizer.nng(26315, ""));
			ProcessPendingEvents();
			AppContext.nqb.dbmsType = ((KeyValuePair<DBMSTypes, string>)GetSelectedItem(cboDbmsType)).Key;
			AppContext.nqb.server = TrimText(GetText(txtServer));
			AppContext.nqb.port = int.Parse(TrimText(GetText(txtServerPort)));
			AppContext.nqb.dbServer = TrimText(GetText(txtDbServer));
			AppContext.nqb.dbPort = int.Parse(TrimText(GetText(txtDbPort)));
			AppContext.nqb.dbUid = TrimText(GetText(txtDbUser));
			AppContext.nqb.dbPwd = password;
			// dbPwd and dbPwd2 both receive the same encrypted value.
			AppContext.nqb.dbPwd2 = password;
			AppContext.nqb.db = TrimText(GetText(txtDatabase));
			// driverType and encoding use the same SQLServer2000 test as the connection call, so
			// the stored values match what was just tested; SQLServer2000 gets an empty encoding.
			AppContext.nqb.driverType = ((AppContext.nqb.dbmsType == DBMSTypes.SQLServer2000) ? EnumDriverType.ADONet_Driver : EnumDriverType.OLEDB);
			AppContext.nqb.driverName = GetItemText(GetSelectedItem(cboDriver));
			AppContext.nqb.connStrTemplate = "";
			AppContext.nqb.encoding = ((AppContext.nqb.dbmsType == DBMSTypes.SQLServer2000) ? "" : Module.fp<string>(2527490781u));
			AppContext.nqb.mainDatabase = Module.fo<string>(1171750258u);
			string iniPath = GetStartupPath();
			// The suffix added to the startup path is one of two fixed strings, chosen by whether
			// the path already ends with a third fixed string.
			iniPath = ((!EndsWithText(iniPath, Module.fn<string>(912559653u))) ? ConcatStrings(iniPath, Module.fr<string>(1354489897u)) : ConcatStrings(iniPath, Module.fr<string>(1766575029u)));
			WriteServerIni(AppContext.nqb, iniPath);
			// Only the server, port, database server and database fields of nqd are updated here.
			AppContext.nqd.server = TrimText(GetText(txtServer));
			AppContext.nqd.port = int.Parse(TrimText(GetText(txtServerPort)));
			AppContext.nqd.dbServer = TrimText(GetText(txtDbServer));
			AppContext.nqd.db = TrimText(GetText(txtDatabase));
			SettingsReloader.nrs();
			ClearSqlServerConns(CreateAccessorCreator());
			// AppContext.ole records whether the newly saved database server is this machine.
			AppContext.ole = IsLocalHost(AppContext.nqb.dbServer);
			ConnectRepo(settingRepo, AppContext.nqd, "", "");
			SetManageTool(settingRepo, TrimText(GetText(txtManageTool)));
			// From here the form cannot close until FinishSave runs. Only OK is disabled; Cancel
			// stays enabled but is refused by FormClosingHandler.
			saving = true;
			SetEnabled(btnOk, false);
			SetCurrentCursor(GetWaitCursor());
			SetText(lblStatus, Localizer.nng(26310, ""));
			ProcessPendingEvents();
			// Both actions run asynchronously through delegate BeginInvoke. Only the second has a
			// completion callback, so the form finishes when the second completes, whatever the
			// state of the first.
			Action<string> firstAction = BackgroundActions.nty;
			firstAction.BeginInvoke(Module.fp<string>(4011285507u), null, null);
			Action<string> secondAction = BackgroundActions.ntz;
			secondAction.BeginInvoke(Module.fp<string>(1200112937u), OnReloadCompleted, null);
		}
		catch (Exception ex)
		{
			// Restores the status, cursor and OK button so the user can correct the input and try
			// again.
			SetCurrentCursor(GetDefaultCursor());
			SetText(lblStatus, "");
			SetEnabled(btnOk, true);
			ErrorReporter.npj(this, -1, GetExceptionMessage(ex), "");
		}
	}

	/// <summary>
	/// Returns false and shows a localized message when no driver is selected or its text is empty;
	/// both Test and OK stop on false.
	/// </summary>
	private bool ValidateDriver()
	{
		_ = ((KeyValuePair<DBMSTypes, string>)GetSelectedItem(cboDbmsType)).Key;
		// The null check comes first because GetItemText calls ToString on the item and would
		// throw on null.
		if (GetSelectedItem(cboDriver) == null || IsEmptyText(GetItemText(GetSelectedItem(cboDriver))))
		{
			ErrorReporter.npl(Localizer.nng(Module.fr<string>(3787339163u), Module.fr<string>(1247601146u)), false, "");
			return false;
		}
		return true;
	}

	/// <summary>
	/// Attached to both port boxes. Enter (13) moves focus to OK rather than clicking it. Digits 48
	/// to 57 and Backspace (8) pass through, and every other key has its character replaced with
	/// '\0'. The char is cut to its low byte before the test, so '7' (55) stays 55.
	/// </summary>
	private void NumericTextBox_KeyPress(object sender, KeyPressEventArgs e)
	{
		int keyCode = (byte)GetKeyChar(e);
		if (keyCode == 13)
		{
			FocusControl(btnOk);
		}
		else if (keyCode < 48 || keyCode > 57)
		{
			if (keyCode != 8)
			{
				SetKeyChar(e, '\0');
			}
		}
	}

	/// <summary>
	/// Called on the thread that completed the second background action. When OK belongs to another
	/// thread, FinishSave is queued onto the UI thread with an empty message. When it does not, OK
	/// is only disabled and FinishSave is not called.
	/// </summary>
	private void OnReloadCompleted(IAsyncResult result)
	{
		if (IsAsyncCompleted(result))
		{
			if (IsInvokeRequired(btnOk))
			{
				Action<string> finish = FinishSave;
				MetroButton target = btnOk;
				Action<string> callback = finish;
				object[] args = new object[1] { "" };
				BeginInvokeOn(target, callback, args);
			}
			else
			{
				SetEnabled(btnOk, false);
			}
		}
	}

	private void btnCancel_Click(object sender, EventArgs e)
	{
		CloseForm(this);
	}

	/// <summary>
	/// While saving, shows a localized message and cancels the close.
	/// </summary>
	private void FormClosingHandler(object sender, FormClosingEventArgs e)
	{
		if (saving)
		{
			ErrorReporter.npl(Localizer.nng("", Module.fq<string>(4263138889u)), false, "");
			SetCancel(e, true);
		}
	}

	/// <summary>
	/// saving must be cleared before CloseForm: Close raises FormClosing, and FormClosingHandler
	/// would cancel it while saving is still true.
	/// </summary>
	private void FinishSave(string message)
	{
		SetEnabled(btnOk, true);
		SetCurrentCursor(GetDefaultCursor());
		SetText(lblStatus, "");
		saving = false;
		CloseForm(this);
		SetDialogResult(this, DialogResult.OK);
	}

	/// <summary>
	/// Any type change clears the tool folder, since the dump executable differs per type. It then
	/// refilters the drivers and re-evaluates the tool group, and overwrites port and user with
	/// fixed defaults for the three known types. Other types leave both fields unchanged.
	/// </summary>
	private void cboDbmsType_SelectedIndexChanged(object sender, EventArgs e)
	{
		SetText(txtManageTool, "");
		LoadDriverList();
		UpdateManageToolVisibility();
		DBMSTypes dbmsType = ((KeyValuePair<DBMSTypes, string>)GetSelectedItem(cboDbmsType)).Key;
		if (dbmsType == DBMSTypes.SQLServer2000)
		{
			SetText(txtDbPort, Module.fq<string>(948329609u));
			SetText(txtDbUser, Module.fn<string>(1863228352u));
		}
		else if (dbmsType == DBMSTypes.Oracle)
		{
			SetText(txtDbPort, Module.fp<string>(4081023408u));
			SetText(txtDbUser, Module.fq<string>(3791739168u));
		}
		else if (dbmsType == DBMSTypes.PostgreSQL)
		{
			SetText(txtDbPort, Module.fo<string>(1517267787u));
			SetText(txtDbUser, Module.fn<string>(2679654586u));
		}
	}

	/// <summary>
	/// Runs on every keystroke: the tool folder is cleared, and the group is shown or hidden again
	/// as the server switches between local and remote.
	/// </summary>
	private void txtDbServer_TextChanged(object sender, EventArgs e)
	{
		SetText(txtManageTool, "");
		UpdateManageToolVisibility();
	}

	/// <summary>
	/// The early return covers TextChanged events raised before the type combo is bound. Without
	/// it, the cast of SelectedItem below would fail. The group is hidden first and shown only for
	/// a type other than SQLServer2000 with a non-local server. For example, PostgreSQL on a remote
	/// host shows it, while Oracle on the local host hides it.
	/// </summary>
	private void UpdateManageToolVisibility()
	{
		if (GetItemCount(GetItems(cboDbmsType)) == 0)
		{
			return;
		}
		SetVisible(grpManageTool, false);
		if (((KeyValuePair<DBMSTypes, string>)GetSelectedItem(cboDbmsType)).Key != DBMSTypes.SQLServer2000)
		{
			bool flag = IsLocalHost(GetText(txtDbServer));
			if (!flag)
			{
				SetVisible(grpManageTool, true);
			}
		}
		if (IsVisible(grpManageTool))
		{
			UpdateManageToolHint();
		}
	}

	/// <summary>
	/// Fills the localized format with two arguments: the display name of the selected type and the
	/// dump executable name for that type.
	/// </summary>
	private void UpdateManageToolHint()
	{
		MetroLabel label = lblManageToolHint;
		string format = Localizer.nng(Module.fr<string>(1121295139u), Module.fr<string>(2876524418u));
		string[] args = new string[2]
		{
			((KeyValuePair<DBMSTypes, string>)GetSelectedItem(cboDbmsType)).Value,
			GetDumpExeName(((KeyValuePair<DBMSTypes, string>)GetSelectedItem(cboDbmsType)).Key)
		};
		SetText(label, Localizer.nni(format, args));
	}

	/// <summary>
	/// txtManageTool is disabled in InitializeComponent, so this button is the only way to set the
	/// folder. An empty result, such as a cancelled dialog, keeps the current text.
	/// </summary>
	private void btnBrowse_Click(object sender, EventArgs e)
	{
		string folder = FolderBrowser.nks("");
		if (!IsEmptyText(folder))
		{
			SetText(txtManageTool, folder);
		}
	}

	/// <summary>
	/// Each known type has its own filter string. A driver is kept when the filter is empty, which
	/// covers unknown types and lists every driver, or when its name contains the filter, ignoring
	/// case. The first match is selected. With no match the combo stays empty, and ValidateDriver
	/// then blocks Test and OK. For SQLServer2000 the combo is filled and selected but disabled, so
	/// its first entry is still used.
	/// </summary>
	private void LoadDriverList()
	{
		DBMSTypes dbmsType = ((KeyValuePair<DBMSTypes, string>)GetSelectedItem(cboDbmsType)).Key;
		string text = "";
		if (dbmsType == DBMSTypes.SQLServer2000)
		{
			text = Module.fn<string>(4213072645u);
		}
		else if (dbmsType == DBMSTypes.Oracle)
		{
			text = Module.fp<string>(684370357u);
		}
		else if (dbmsType == DBMSTypes.PostgreSQL)
		{
			text = Module.fp<string>(3112971262u);
		}
		ClearItems(GetItems(cboDriver));
		foreach (string item in sqlDrivers)
		{
			if (IsEmptyText(text) || ContainsText(item, text, StringComparison.OrdinalIgnoreCase))
			{
				AddItem(GetItems(cboDriver), item);
			}
		}
		if (GetItemCount(GetItems(cboDriver)) > 0)
		{
			SetSelectedIndex(cboDriver, 0);
		}
		SetEnabled(cboDriver, true);
		if (dbmsType == DBMSTypes.SQLServer2000)
		{
			SetEnabled(cboDriver, false);
		}
	}

	/// <summary>
	/// Disposes the designer container when disposing is true, then lets the base form release its
	/// own resources.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			DisposeObject(components);
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds and places every control, with layout suspended until the end, and wires the
	/// handlers. It attaches the digit filter to the two port boxes, TextChanged to txtDbServer,
	/// SelectedIndexChanged to the type combo, and Load and FormClosing to the form. txtDatabase
	/// and its label are hidden, yet FormLoad fills txtDatabase and OK saves it.
	/// </summary>
	private void InitializeComponent()
	{
		grpServer = CreateGroupBox();
		txtServerPort = CreateTextBox();
		lblServerPort = CreateLabel();
		txtServer = CreateTextBox();
		lblServer = CreateLabel();
		btnCancel = CreateButton();
		btnOk = CreateButton();
		grpDatabase = CreateGroupBox();
		lblDriver = CreateLabel();
		cboDriver = CreateComboBox();
		cboDbmsType = CreateComboBox();
		lblDbmsType = CreateLabel();
		lblStatus = CreateLabel();
		btnTestConnection = CreateButton();
		txtDatabase = CreateTextBox();
		lblDatabase = CreateLabel();
		txtDbPort = CreateTextBox();
		lblDbPort = CreateLabel();
		txtDbPassword = CreateTextBox();
		lblDbPassword = CreateLabel();
		txtDbUser = CreateTextBox();
		lblDbUser = CreateLabel();
		txtDbServer = CreateTextBox();
		lblDbServer = CreateLabel();
		grpManageTool = CreateGroupBox();
		btnBrowse = CreateButton();
		txtManageTool = CreateTextBox();
		lblManageToolHint = CreateLabel();
		SuspendControlLayout(grpServer);
		SuspendControlLayout(grpDatabase);
		SuspendControlLayout(grpManageTool);
		SuspendFormLayout(this);
		SetBackColor(grpServer, Color.Transparent);
		AddControl(GetControls(grpServer), txtServerPort);
		AddControl(GetControls(grpServer), lblServerPort);
		AddControl(GetControls(grpServer), txtServer);
		AddControl(GetControls(grpServer), lblServer);
		SetFont(grpServer, CreateFont(Module.fn<string>(438112037u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetLocation(grpServer, new Point(12, 405));
		SetControlName(grpServer, Module.fn<string>(973528858u));
		SetSize(grpServer, new Size(546, 91));
		SetTabIndex(grpServer, 3);
		SetTabStop(grpServer, false);
		SetTag(grpServer, Module.fp<string>(301798692u));
		SetText(grpServer, Module.fo<string>(715276100u));
		SetButtonImage(GetCustomButton(txtServerPort), null);
		SetLocation(GetCustomButton(txtServerPort), new Point(197, 1));
		SetControlName(GetCustomButton(txtServerPort), "");
		SetSize(GetCustomButton(txtServerPort), new Size(23, 23));
		SetButtonStyle(GetCustomButton(txtServerPort), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(txtServerPort), 1);
		SetButtonTheme(GetCustomButton(txtServerPort), MetroThemeStyle.Light);
		SetTextButtonUseSelectable(GetCustomButton(txtServerPort), true);
		SetVisible(GetCustomButton(txtServerPort), false);
		SetLines(txtServerPort, new string[0]);
		SetLocation(txtServerPort, new Point(158, 53));
		SetMaxLength(txtServerPort, 32767);
		SetControlName(txtServerPort, Module.fq<string>(2266771920u));
		SetPasswordChar(txtServerPort, '\0');
		SetScrollBars(txtServerPort, ScrollBars.None);
		SetSelectedText(txtServerPort, "");
		SetSelectionLength(txtServerPort, 0);
		SetSelectionStart(txtServerPort, 0);
		SetShortcutsEnabled(txtServerPort, true);
		SetSize(txtServerPort, new Size(221, 25));
		SetTabIndex(txtServerPort, 3);
		SetTextBoxUseSelectable(txtServerPort, true);
		SetWaterMarkColor(txtServerPort, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(txtServerPort, CreateWaterMarkFont(Module.fn<string>(438112037u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(txtServerPort, true);
		AddKeyPressHandler(txtServerPort, NumericTextBox_KeyPress);
		SetAutoSize(lblServerPort, true);
		SetLocation(lblServerPort, new Point(16, 55));
		SetControlName(lblServerPort, Module.fo<string>(2130691157u));
		SetSize(lblServerPort, new Size(93, 20));
		SetTabIndex(lblServerPort, 2);
		SetTag(lblServerPort, Module.fq<string>(4241130565u));
		SetText(lblServerPort, Module.fo<string>(2243803262u));
		SetButtonImage(GetCustomButton(txtServer), null);
		SetLocation(GetCustomButton(txtServer), new Point(197, 1));
		SetControlName(GetCustomButton(txtServer), "");
		SetSize(GetCustomButton(txtServer), new Size(23, 23));
		SetButtonStyle(GetCustomButton(txtServer), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(txtServer), 1);
		SetButtonTheme(GetCustomButton(txtServer), MetroThemeStyle.Light);
		SetTextButtonUseSelectable(GetCustomButton(txtServer), true);
		SetVisible(GetCustomButton(txtServer), false);
		SetLines(txtServer, new string[0]);
		SetLocation(txtServer, new Point(158, 22));
		SetMaxLength(txtServer, 32767);
		SetControlName(txtServer, Module.fo<string>(496381236u));
		SetPasswordChar(txtServer, '\0');
		SetScrollBars(txtServer, ScrollBars.None);
		SetSelectedText(txtServer, "");
		SetSelectionLength(txtServer, 0);
		SetSelectionStart(txtServer, 0);
		SetShortcutsEnabled(txtServer, true);
		SetSize(txtServer, new Size(221, 25));
		SetTabIndex(txtServer, 1);
		SetTextBoxUseSelectable(txtServer, true);
		SetWaterMarkColor(txtServer, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(txtServer, CreateWaterMarkFont(Module.fn<string>(438112037u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(txtServer, true);
		SetAutoSize(lblServer, true);
		SetLocation(lblServer, new Point(17, 24));
		SetControlName(lblServer, Module.fo<string>(4115692477u));
		SetSize(lblServer, new Size(148, 20));
		SetTabIndex(lblServer, 0);
		SetTag(lblServer, Module.fn<string>(1285799393u));
		SetText(lblServer, Module.fr<string>(2385116234u));
		SetLocation(btnCancel, new Point(458, 116));
		SetControlName(btnCancel, Module.fq<string>(439861900u));
		SetSize(btnCancel, new Size(94, 25));
		SetTabIndex(btnCancel, 2);
		SetTag(btnCancel, Module.fq<string>(1640684328u));
		SetText(btnCancel, Module.fq<string>(93611894u));
		SetButtonUseSelectable(btnCancel, true);
		AddClickHandler(btnCancel, btnCancel_Click);
		SetHighlight(btnOk, true);
		SetLocation(btnOk, new Point(458, 85));
		SetControlName(btnOk, Module.fn<string>(1472584584u));
		SetSize(btnOk, new Size(94, 25));
		SetTabIndex(btnOk, 1);
		SetTag(btnOk, Module.fp<string>(2823383465u));
		SetText(btnOk, Module.fo<string>(1660706439u));
		SetButtonUseSelectable(btnOk, true);
		AddClickHandler(btnOk, btnOk_Click);
		SetBackColor(grpDatabase, Color.Transparent);
		AddControl(GetControls(grpDatabase), lblDriver);
		AddControl(GetControls(grpDatabase), cboDriver);
		AddControl(GetControls(grpDatabase), cboDbmsType);
		AddControl(GetControls(grpDatabase), lblDbmsType);
		AddControl(GetControls(grpDatabase), lblStatus);
		AddControl(GetControls(grpDatabase), btnTestConnection);
		AddControl(GetControls(grpDatabase), txtDatabase);
		AddControl(GetControls(grpDatabase), lblDatabase);
		AddControl(GetControls(grpDatabase), txtDbPort);
		AddControl(GetControls(grpDatabase), lblDbPort);
		AddControl(GetControls(grpDatabase), txtDbPassword);
		AddControl(GetControls(grpDatabase), lblDbPassword);
		AddControl(GetControls(grpDatabase), txtDbUser);
		AddControl(GetControls(grpDatabase), lblDbUser);
		AddControl(GetControls(grpDatabase), txtDbServer);
		AddControl(GetControls(grpDatabase), lblDbServer);
		SetFont(grpDatabase, CreateFont(Module.fq<string>(1824861924u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetLocation(grpDatabase, new Point(12, 42));
		SetControlName(grpDatabase, Module.fq<string>(911116328u));
		SetSize(grpDatabase, new Size(424, 357));
		SetTabIndex(grpDatabase, 0);
		SetTabStop(grpDatabase, false);
		SetTag(grpDatabase, Module.fo<string>(422793467u));
		SetText(grpDatabase, Module.fr<string>(3062736221u));
		SetAutoSize(lblDriver, true);
		SetLocation(lblDriver, new Point(21, 64));
		SetControlName(lblDriver, Module.fq<string>(1692182377u));
		SetSize(lblDriver, new Size(93, 20));
		SetTabIndex(lblDriver, 15);
		SetTag(lblDriver, Module.fn<string>(296665490u));
		SetText(lblDriver, Module.fo<string>(3115645832u));
		SetDisplayMember(cboDriver, Module.fn<string>(3405513746u));
		SetFormattingEnabled(cboDriver, true);
		SetItemData(cboDriver, null);
		SetItemHeight(cboDriver, 22);
		SetLocation(cboDriver, new Point(158, 60));
		SetControlName(cboDriver, Module.fo<string>(1587118670u));
		SetSize(cboDriver, new Size(221, 28));
		SetTabIndex(cboDriver, 14);
		SetComboUseSelectable(cboDriver, true);
		SetValueMember(cboDriver, Module.fn<string>(916106587u));
		SetDisplayMember(cboDbmsType, Module.fr<string>(958128312u));
		SetFormattingEnabled(cboDbmsType, true);
		SetItemData(cboDbmsType, null);
		SetItemHeight(cboDbmsType, 22);
		SetLocation(cboDbmsType, new Point(158, 26));
		SetControlName(cboDbmsType, Module.fn<string>(3602498883u));
		SetSize(cboDbmsType, new Size(221, 28));
		SetTabIndex(cboDbmsType, 13);
		SetComboUseSelectable(cboDbmsType, true);
		SetValueMember(cboDbmsType, Module.fr<string>(1516763721u));
		AddSelectedIndexChangedHandler(cboDbmsType, cboDbmsType_SelectedIndexChanged);
		SetAutoSize(lblDbmsType, true);
		SetLocation(lblDbmsType, new Point(21, 31));
		SetControlName(lblDbmsType, Module.fn<string>(1872095687u));
		SetSize(lblDbmsType, new Size(93, 20));
		SetTabIndex(lblDbmsType, 12);
		SetTag(lblDbmsType, Module.fr<string>(2238565957u));
		SetText(lblDbmsType, Module.fo<string>(494512793u));
		SetBackColor(lblStatus, Color.Transparent);
		SetForeColor(lblStatus, Color.Red);
		SetLocation(lblStatus, new Point(21, 277));
		SetControlName(lblStatus, Module.fq<string>(2170821344u));
		SetSize(lblStatus, new Size(358, 77));
		SetTabIndex(lblStatus, 11);
		SetUseCustomForeColor(lblStatus, true);
		SetWrapToLine(lblStatus, true);
		SetLocation(btnTestConnection, new Point(219, 249));
		SetControlName(btnTestConnection, Module.fo<string>(3260952927u));
		SetSize(btnTestConnection, new Size(160, 25));
		SetTabIndex(btnTestConnection, 10);
		SetTag(btnTestConnection, Module.fo<string>(130310834u));
		SetText(btnTestConnection, Module.fr<string>(1585137624u));
		SetButtonUseSelectable(btnTestConnection, true);
		AddClickHandler(btnTestConnection, btnTestConnection_Click);
		SetButtonImage(GetCustomButton(txtDatabase), null);
		SetLocation(GetCustomButton(txtDatabase), new Point(197, 1));
		SetControlName(GetCustomButton(txtDatabase), "");
		SetSize(GetCustomButton(txtDatabase), new Size(23, 23));
		SetButtonStyle(GetCustomButton(txtDatabase), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(txtDatabase), 1);
		SetButtonTheme(GetCustomButton(txtDatabase), MetroThemeStyle.Light);
		SetTextButtonUseSelectable(GetCustomButton(txtDatabase), true);
		SetVisible(GetCustomButton(txtDatabase), false);
		SetLines(txtDatabase, new string[0]);
		SetLocation(txtDatabase, new Point(158, 218));
		SetMaxLength(txtDatabase, 32767);
		SetControlName(txtDatabase, Module.fo<string>(275617929u));
		SetPasswordChar(txtDatabase, '\0');
		SetScrollBars(txtDatabase, ScrollBars.None);
		SetSelectedText(txtDatabase, "");
		SetSelectionLength(txtDatabase, 0);
		SetSelectionStart(txtDatabase, 0);
		SetShortcutsEnabled(txtDatabase, true);
		SetSize(txtDatabase, new Size(221, 25));
		SetTabIndex(txtDatabase, 9);
		SetTextBoxUseSelectable(txtDatabase, true);
		SetVisible(txtDatabase, false);
		SetWaterMarkColor(txtDatabase, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(txtDatabase, CreateWaterMarkFont(Module.fp<string>(2890763641u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(txtDatabase, true);
		SetAutoSize(lblDatabase, true);
		SetLocation(lblDatabase, new Point(21, 221));
		SetControlName(lblDatabase, Module.fq<string>(1640635897u));
		SetSize(lblDatabase, new Size(121, 20));
		SetTabIndex(lblDatabase, 8);
		SetTag(lblDatabase, Module.fo<string>(1658837996u));
		SetText(lblDatabase, Module.fp<string>(4017590394u));
		SetVisible(lblDatabase, false);
		SetButtonImage(GetCustomButton(txtDbPort), null);
		SetLocation(GetCustomButton(txtDbPort), new Point(197, 1));
		SetControlName(GetCustomButton(txtDbPort), "");
		SetSize(GetCustomButton(txtDbPort), new Size(23, 23));
		SetButtonStyle(GetCustomButton(txtDbPort), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(txtDbPort), 1);
		SetButtonTheme(GetCustomButton(txtDbPort), MetroThemeStyle.Light);
		SetTextButtonUseSelectable(GetCustomButton(txtDbPort), true);
		SetVisible(GetCustomButton(txtDbPort), false);
		SetLines(txtDbPort, new string[0]);
		SetLocation(txtDbPort, new Point(158, 187));
		SetMaxLength(txtDbPort, 32767);
		SetControlName(txtDbPort, Module.fr<string>(574755557u));
		SetPasswordChar(txtDbPort, '\0');
		SetScrollBars(txtDbPort, ScrollBars.None);
		SetSelectedText(txtDbPort, "");
		SetSelectionLength(txtDbPort, 0);
		SetSelectionStart(txtDbPort, 0);
		SetShortcutsEnabled(txtDbPort, true);
		SetSize(txtDbPort, new Size(221, 25));
		SetTabIndex(txtDbPort, 7);
		SetTextBoxUseSelectable(txtDbPort, true);
		SetWaterMarkColor(txtDbPort, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(txtDbPort, CreateWaterMarkFont(Module.fp<string>(2890763641u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(txtDbPort, true);
		AddKeyPressHandler(txtDbPort, NumericTextBox_KeyPress);
		SetAutoSize(lblDbPort, true);
		SetLocation(lblDbPort, new Point(21, 190));
		SetControlName(lblDbPort, Module.fr<string>(2908291176u));
		SetSize(lblDbPort, new Size(135, 20));
		SetTabIndex(lblDbPort, 6);
		SetTag(lblDbPort, Module.fp<string>(3072784215u));
		SetText(lblDbPort, Module.fr<string>(95443200u));
		SetButtonImage(GetCustomButton(txtDbPassword), null);
		SetLocation(GetCustomButton(txtDbPassword), new Point(197, 1));
		SetControlName(GetCustomButton(txtDbPassword), "");
		SetSize(GetCustomButton(txtDbPassword), new Size(23, 23));
		SetButtonStyle(GetCustomButton(txtDbPassword), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(txtDbPassword), 1);
		SetButtonTheme(GetCustomButton(txtDbPassword), MetroThemeStyle.Light);
		SetTextButtonUseSelectable(GetCustomButton(txtDbPassword), true);
		SetVisible(GetCustomButton(txtDbPassword), false);
		SetLines(txtDbPassword, new string[0]);
		SetLocation(txtDbPassword, new Point(158, 156));
		SetMaxLength(txtDbPassword, 32767);
		SetControlName(txtDbPassword, Module.fr<string>(533693678u));
		SetPasswordChar(txtDbPassword, '*');
		SetScrollBars(txtDbPassword, ScrollBars.None);
		SetSelectedText(txtDbPassword, "");
		SetSelectionLength(txtDbPassword, 0);
		SetSelectionStart(txtDbPassword, 0);
		SetShortcutsEnabled(txtDbPassword, true);
		SetSize(txtDbPassword, new Size(221, 25));
		SetTabIndex(txtDbPassword, 5);
		SetTextBoxUseSelectable(txtDbPassword, true);
		SetWaterMarkColor(txtDbPassword, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(txtDbPassword, CreateWaterMarkFont(Module.fp<string>(2890763641u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(txtDbPassword, true);
		SetAutoSize(lblDbPassword, true);
		SetLocation(lblDbPassword, new Point(21, 160));
		SetControlName(lblDbPassword, Module.fn<string>(795721216u));
		SetSize(lblDbPassword, new Size(51, 20));
		SetTabIndex(lblDbPassword, 4);
		SetTag(lblDbPassword, Module.fn<string>(2944813010u));
		SetText(lblDbPassword, Module.fn<string>(2227821185u));
		SetButtonImage(GetCustomButton(txtDbUser), null);
		SetLocation(GetCustomButton(txtDbUser), new Point(197, 1));
		SetControlName(GetCustomButton(txtDbUser), "");
		SetSize(GetCustomButton(txtDbUser), new Size(23, 23));
		SetButtonStyle(GetCustomButton(txtDbUser), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(txtDbUser), 1);
		SetButtonTheme(GetCustomButton(txtDbUser), MetroThemeStyle.Light);
		SetTextButtonUseSelectable(GetCustomButton(txtDbUser), true);
		SetVisible(GetCustomButton(txtDbUser), false);
		SetLines(txtDbUser, new string[0]);
		SetLocation(txtDbUser, new Point(158, 125));
		SetMaxLength(txtDbUser, 32767);
		SetControlName(txtDbUser, Module.fr<string>(4164537167u));
		SetPasswordChar(txtDbUser, '\0');
		SetScrollBars(txtDbUser, ScrollBars.None);
		SetSelectedText(txtDbUser, "");
		SetSelectionLength(txtDbUser, 0);
		SetSelectionStart(txtDbUser, 0);
		SetShortcutsEnabled(txtDbUser, true);
		SetSize(txtDbUser, new Size(221, 25));
		SetTabIndex(txtDbUser, 3);
		SetTextBoxUseSelectable(txtDbUser, true);
		SetWaterMarkColor(txtDbUser, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(txtDbUser, CreateWaterMarkFont(Module.fn<string>(438112037u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(txtDbUser, true);
		SetAutoSize(lblDbUser, true);
		SetLocation(lblDbUser, new Point(21, 129));
		SetControlName(lblDbUser, Module.fq<string>(1235454872u));
		SetSize(lblDbUser, new Size(51, 20));
		SetTabIndex(lblDbUser, 2);
		SetTag(lblDbUser, Module.fr<string>(1624799150u));
		SetText(lblDbUser, Module.fq<string>(3858054726u));
		SetButtonImage(GetCustomButton(txtDbServer), null);
		SetLocation(GetCustomButton(txtDbServer), new Point(197, 1));
		SetControlName(GetCustomButton(txtDbServer), "");
		SetSize(GetCustomButton(txtDbServer), new Size(23, 23));
		SetButtonStyle(GetCustomButton(txtDbServer), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(txtDbServer), 1);
		SetButtonTheme(GetCustomButton(txtDbServer), MetroThemeStyle.Light);
		SetTextButtonUseSelectable(GetCustomButton(txtDbServer), true);
		SetVisible(GetCustomButton(txtDbServer), false);
		SetLines(txtDbServer, new string[0]);
		SetLocation(txtDbServer, new Point(158, 94));
		SetMaxLength(txtDbServer, 32767);
		SetControlName(txtDbServer, Module.fq<string>(763909858u));
		SetPasswordChar(txtDbServer, '\0');
		SetScrollBars(txtDbServer, ScrollBars.None);
		SetSelectedText(txtDbServer, "");
		SetSelectionLength(txtDbServer, 0);
		SetSelectionStart(txtDbServer, 0);
		SetShortcutsEnabled(txtDbServer, true);
		SetSize(txtDbServer, new Size(221, 25));
		SetTabIndex(txtDbServer, 1);
		SetTextBoxUseSelectable(txtDbServer, true);
		SetWaterMarkColor(txtDbServer, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(txtDbServer, CreateWaterMarkFont(Module.fq<string>(1824861924u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(txtDbServer, true);
		AddTextChangedHandler(txtDbServer, txtDbServer_TextChanged);
		SetAutoSize(lblDbServer, true);
		SetLocation(lblDbServer, new Point(21, 97));
		SetControlName(lblDbServer, Module.fo<string>(3420920533u));
		SetSize(lblDbServer, new Size(107, 20));
		SetTabIndex(lblDbServer, 0);
		SetTag(lblDbServer, Module.fo<string>(1511662458u));
		SetText(lblDbServer, Module.fo<string>(2894882525u));
		SetBackColor(grpManageTool, Color.Transparent);
		AddControl(GetControls(grpManageTool), btnBrowse);
		AddControl(GetControls(grpManageTool), txtManageTool);
		AddControl(GetControls(grpManageTool), lblManageToolHint);
		SetFont(grpManageTool, CreateFont(Module.fn<string>(438112037u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetLocation(grpManageTool, new Point(12, 502));
		SetControlName(grpManageTool, Module.fq<string>(1802659876u));
		SetSize(grpManageTool, new Size(546, 91));
		SetTabIndex(grpManageTool, 4);
		SetTabStop(grpManageTool, false);
		SetTag(grpManageTool, Module.fr<string>(1838576652u));
		SetText(grpManageTool, Module.fr<string>(867856111u));
		SetLocation(btnBrowse, new Point(495, 47));
		SetControlName(btnBrowse, Module.fq<string>(2067873677u));
		SetSize(btnBrowse, new Size(45, 25));
		SetTabIndex(btnBrowse, 8);
		SetTag(btnBrowse, Module.fq<string>(645950958u));
		SetText(btnBrowse, Module.fr<string>(683618000u));
		SetButtonUseSelectable(btnBrowse, true);
		AddClickHandler(btnBrowse, btnBrowse_Click);
		SetButtonImage(GetCustomButton(txtManageTool), null);
		SetLocation(GetCustomButton(txtManageTool), new Point(444, 1));
		SetControlName(GetCustomButton(txtManageTool), "");
		SetSize(GetCustomButton(txtManageTool), new Size(23, 23));
		SetButtonStyle(GetCustomButton(txtManageTool), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(txtManageTool), 1);
		SetButtonTheme(GetCustomButton(txtManageTool), MetroThemeStyle.Light);
		SetTextButtonUseSelectable(GetCustomButton(txtManageTool), true);
		SetVisible(GetCustomButton(txtManageTool), false);
		SetEnabled(txtManageTool, false);
		SetLines(txtManageTool, new string[0]);
		SetLocation(txtManageTool, new Point(21, 47));
		SetMaxLength(txtManageTool, 32767);
		SetControlName(txtManageTool, Module.fq<string>(1478515056u));
		SetPasswordChar(txtManageTool, '\0');
		SetScrollBars(txtManageTool, ScrollBars.None);
		SetSelectedText(txtManageTool, "");
		SetSelectionLength(txtManageTool, 0);
		SetSelectionStart(txtManageTool, 0);
		SetShortcutsEnabled(txtManageTool, true);
		SetSize(txtManageTool, new Size(468, 25));
		SetTabIndex(txtManageTool, 1);
		SetTextBoxUseSelectable(txtManageTool, true);
		SetWaterMarkColor(txtManageTool, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(txtManageTool, CreateWaterMarkFont(Module.fq<string>(1824861924u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(txtManageTool, true);
		SetAutoSize(lblManageToolHint, true);
		SetLocation(lblManageToolHint, new Point(17, 24));
		SetControlName(lblManageToolHint, Module.fn<string>(561823914u));
		SetSize(lblManageToolHint, new Size(317, 20));
		SetTabIndex(lblManageToolHint, 0);
		SetTag(lblManageToolHint, "");
		SetText(lblManageToolHint, Module.fp<string>(1269850838u));
		SetAutoScaleDimensions(this, new SizeF(6f, 12f));
		SetAutoScaleMode(this, AutoScaleMode.Font);
		SetClientSize(this, new Size(581, 610));
		AddControl(GetFormControls(this), grpManageTool);
		AddControl(GetFormControls(this), grpServer);
		AddControl(GetFormControls(this), btnCancel);
		AddControl(GetFormControls(this), btnOk);
		AddControl(GetFormControls(this), grpDatabase);
		SetFormName(this, Module.fn<string>(4073509779u));
		SetFormTag(this, Module.fn<string>(3323373151u));
		SetText(this, Module.fq<string>(196656423u));
		AddFormClosingHandler(this, FormClosingHandler);
		AddLoadHandler(this, FormLoad);
		ResumeControlLayout(grpServer, false);
		PerformControlLayout(grpServer);
		ResumeControlLayout(grpDatabase, false);
		PerformControlLayout(grpDatabase);
		ResumeControlLayout(grpManageTool, false);
		PerformControlLayout(grpManageTool);
		ResumeFormLayout(this, false);
	}

	internal static ESSysSettingRepo CreateSettingRepo()
	{
		return new ESSysSettingRepo();
	}

	internal static void SetStartPosition(Form form, FormStartPosition position)
	{
		form.StartPosition = position;
	}

	internal static DialogResult ShowDialogOn(Form form, IWin32Window owner)
	{
		return form.ShowDialog(owner);
	}

	internal static void SetEnabled(Control control, bool enabled)
	{
		control.Enabled = enabled;
	}

	internal static void SetHeight(Control control, int height)
	{
		control.Height = height;
	}

	internal static void SetText(Control control, string text)
	{
		control.Text = text;
	}

	internal static string GetText(Control control)
	{
		return control.Text;
	}

	/// <summary>
	/// Throws NullReferenceException on null; callers pass control Text values.
	/// </summary>
	internal static string TrimText(string text)
	{
		return text.Trim();
	}

	/// <summary>
	/// True for null or "", false for whitespace, which is why callers trim first.
	/// </summary>
	internal static bool IsEmptyText(string text)
	{
		return string.IsNullOrEmpty(text);
	}

	internal static string GetComputerName()
	{
		return ComputerHelper.GetComputerName();
	}

	internal static DBAgent CreateDbAgent()
	{
		return new DBAgent();
	}

	internal static List<string> GetDriverList(DBAgent agent)
	{
		return agent.GetSQLDriverList();
	}

	internal static BindingSource CreateBindingSource(object dataSource, string dataMember)
	{
		return new BindingSource(dataSource, dataMember);
	}

	internal static void SetDataSource(ComboBox comboBox, object dataSource)
	{
		comboBox.DataSource = dataSource;
	}

	internal static void SetDisplayMember(ListControl control, string member)
	{
		control.DisplayMember = member;
	}

	internal static void SetValueMember(ListControl control, string member)
	{
		control.ValueMember = member;
	}

	/// <summary>
	/// With ValueMember set on the combo, this selects the item whose value equals the given value;
	/// setting it can raise SelectedIndexChanged.
	/// </summary>
	internal static void SetSelectedValue(ListControl control, object value)
	{
		control.SelectedValue = value;
	}

	internal static void ConnectRepo(ESSysSettingRepo repo, CESTypeConnState state, string first, string second)
	{
		repo.Connect(state, first, second);
	}

	internal static string GetManageTool(ESSysSettingRepo repo)
	{
		return repo.GetDBManageTool();
	}

	internal static void SetSelectedItem(ComboBox comboBox, object item)
	{
		comboBox.SelectedItem = item;
	}

	internal static Cursor GetWaitCursor()
	{
		return Cursors.WaitCursor;
	}

	internal static void SetCurrentCursor(Cursor cursor)
	{
		Cursor.Current = cursor;
	}

	/// <summary>
	/// Processes every queued message, including input, before returning.
	/// </summary>
	internal static void ProcessPendingEvents()
	{
		Application.DoEvents();
	}

	internal static string EncryptPassword(ServerIni ini, string password)
	{
		return ini.EncryPwd(password);
	}

	internal static object GetSelectedItem(ComboBox comboBox)
	{
		return comboBox.SelectedItem;
	}

	/// <summary>
	/// Calls ToString on the item, so a null item throws.
	/// </summary>
	internal static string GetItemText(object item)
	{
		return item.ToString();
	}

	/// <summary>
	/// The option argument is typed ValueType, so a bool passed here is boxed.
	/// </summary>
	internal static bool CanConnect(DBAgent agent, DBMSTypes dbmsType, string server, int port, string database, string userId, string password, ValueType option, EnumDriverType driverType, string driverName, string connStrTemplate, string encoding, string mainDatabase)
	{
		return agent.CanConnect(dbmsType, server, port, database, userId, password, option, driverType, driverName, connStrTemplate, encoding, mainDatabase);
	}

	internal static Cursor GetDefaultCursor()
	{
		return Cursors.Default;
	}

	internal static string GetErrorDescription(DBAgent agent)
	{
		return agent.ErrDesc;
	}

	/// <summary>
	/// C# concatenation treats a null operand as empty, so a null ErrDesc adds nothing.
	/// </summary>
	internal static string ConcatStrings(string first, string second)
	{
		return first + second;
	}

	internal static bool IsVisible(Control control)
	{
		return control.Visible;
	}

	internal static string GetDumpExeName(DBMSTypes dbmsType)
	{
		return DBHelper.GetDumpexeName(dbmsType);
	}

	internal static string ConcatThreeStrings(string first, string second, string third)
	{
		return first + second + third;
	}

	internal static bool FileExists(string path)
	{
		return File.Exists(path);
	}

	internal static string GetStartupPath()
	{
		return Application.StartupPath;
	}

	/// <summary>
	/// string.EndsWith(string) compares using the current culture.
	/// </summary>
	internal static bool EndsWithText(string text, string value)
	{
		return text.EndsWith(value);
	}

	internal static void WriteServerIni(ServerIni ini, string path)
	{
		ini.Write(path);
	}

	internal static cDBAccessorCreator CreateAccessorCreator()
	{
		return new cDBAccessorCreator();
	}

	internal static void ClearSqlServerConns(cDBAccessorCreator creator)
	{
		creator.ClearSqlServerConns();
	}

	internal static bool IsLocalHost(string host)
	{
		return ComputerHelper.IsLocalHost(host);
	}

	internal static bool SetManageTool(ESSysSettingRepo repo, string path)
	{
		return repo.SetManageTool(path);
	}

	internal static string GetExceptionMessage(Exception ex)
	{
		return ex.Message;
	}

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

	internal static bool IsAsyncCompleted(IAsyncResult result)
	{
		return result.IsCompleted;
	}

	internal static bool IsInvokeRequired(Control control)
	{
		return control.InvokeRequired;
	}

	/// <summary>
	/// Queues the delegate on the control's thread and returns at once, without waiting for it to
	/// run.
	/// </summary>
	internal static IAsyncResult BeginInvokeOn(Control control, Delegate method, object[] args)
	{
		return control.BeginInvoke(method, args);
	}

	internal static void CloseForm(Form form)
	{
		form.Close();
	}

	/// <summary>
	/// Setting Cancel to true in a FormClosing handler stops the form from closing.
	/// </summary>
	internal static void SetCancel(CancelEventArgs e, bool cancel)
	{
		e.Cancel = cancel;
	}

	/// <summary>
	/// Sets the result that ShowDialog returns to the caller.
	/// </summary>
	internal static void SetDialogResult(Form form, DialogResult result)
	{
		form.DialogResult = result;
	}

	internal static ComboBox.ObjectCollection GetItems(ComboBox comboBox)
	{
		return comboBox.Items;
	}

	internal static int GetItemCount(ComboBox.ObjectCollection items)
	{
		return items.Count;
	}

	internal static void SetVisible(Control control, bool visible)
	{
		control.Visible = visible;
	}

	internal static void ClearItems(ComboBox.ObjectCollection items)
	{
		items.Clear();
	}

	internal static bool ContainsText(string text, string value, StringComparison comparison)
	{
		return StringUtils.Contains(text, value, comparison);
	}

	internal static int AddItem(ComboBox.ObjectCollection items, object item)
	{
		return items.Add(item);
	}

	/// <summary>
	/// Setting the index raises SelectedIndexChanged on the combo.
	/// </summary>
	internal static void SetSelectedIndex(MyNoEditCbo comboBox, int index)
	{
		comboBox.SelectedIndex = index;
	}

	internal static void DisposeObject(IDisposable disposable)
	{
		disposable.Dispose();
	}

	internal static GroupBox CreateGroupBox()
	{
		return new GroupBox();
	}

	internal static MetroTextBox CreateTextBox()
	{
		return new MetroTextBox();
	}

	internal static MetroLabel CreateLabel()
	{
		return new MetroLabel();
	}

	internal static MetroButton CreateButton()
	{
		return new MetroButton();
	}

	internal static MyNoEditCbo CreateComboBox()
	{
		return new MyNoEditCbo();
	}

	internal static void SuspendControlLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void SuspendFormLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void SetBackColor(Control control, Color color)
	{
		control.BackColor = color;
	}

	internal static Control.ControlCollection GetControls(Control control)
	{
		return control.Controls;
	}

	internal static void AddControl(Control.ControlCollection controls, Control control)
	{
		controls.Add(control);
	}

	/// <summary>
	/// The last argument is the GDI character set given to the Font constructor; the designer code
	/// passes 134.
	/// </summary>
	internal static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte gdiCharSet)
	{
		return new Font(familyName, emSize, style, unit, gdiCharSet);
	}

	internal static void SetFont(Control control, Font font)
	{
		control.Font = font;
	}

	internal static void SetLocation(Control control, Point location)
	{
		control.Location = location;
	}

	internal static void SetControlName(Control control, string name)
	{
		control.Name = name;
	}

	internal static void SetSize(Control control, Size size)
	{
		control.Size = size;
	}

	internal static void SetTabIndex(Control control, int tabIndex)
	{
		control.TabIndex = tabIndex;
	}

	internal static void SetTabStop(GroupBox groupBox, bool tabStop)
	{
		groupBox.TabStop = tabStop;
	}

	internal static void SetTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	internal static MetroTextBox.MetroTextButton GetCustomButton(MetroTextBox textBox)
	{
		return textBox.CustomButton;
	}

	internal static void SetButtonImage(MetroTextBox.MetroTextButton button, Image image)
	{
		button.Image = image;
	}

	internal static void SetButtonStyle(MetroTextBox.MetroTextButton button, MetroColorStyle style)
	{
		button.Style = style;
	}

	internal static void SetButtonTheme(MetroTextBox.MetroTextButton button, MetroThemeStyle theme)
	{
		button.Theme = theme;
	}

	internal static void SetTextButtonUseSelectable(MetroTextBox.MetroTextButton button, bool useSelectable)
	{
		button.UseSelectable = useSelectable;
	}

	internal static void SetLines(MetroTextBox textBox, string[] lines)
	{
		textBox.Lines = lines;
	}

	internal static void SetMaxLength(MetroTextBox textBox, int maxLength)
	{
		textBox.MaxLength = maxLength;
	}

	internal static void SetPasswordChar(MetroTextBox textBox, char passwordChar)
	{
		textBox.PasswordChar = passwordChar;
	}

	internal static void SetScrollBars(MetroTextBox textBox, ScrollBars scrollBars)
	{
		textBox.ScrollBars = scrollBars;
	}

	internal static void SetSelectedText(MetroTextBox textBox, string text)
	{
		textBox.SelectedText = text;
	}

	internal static void SetSelectionLength(MetroTextBox textBox, int length)
	{
		textBox.SelectionLength = length;
	}

	internal static void SetSelectionStart(MetroTextBox textBox, int start)
	{
		textBox.SelectionStart = start;
	}

	internal static void SetShortcutsEnabled(MetroTextBox textBox, bool enabled)
	{
		textBox.ShortcutsEnabled = enabled;
	}

	internal static void SetTextBoxUseSelectable(MetroTextBox textBox, bool useSelectable)
	{
		textBox.UseSelectable = useSelectable;
	}

	internal static void SetWaterMarkColor(MetroTextBox textBox, Color color)
	{
		textBox.WaterMarkColor = color;
	}

	internal static Font CreateWaterMarkFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit)
	{
		return new Font(familyName, emSize, style, unit);
	}

	internal static void SetWaterMarkFont(MetroTextBox textBox, Font font)
	{
		textBox.WaterMarkFont = font;
	}

	internal static void SetWordWrap(MetroTextBox textBox, bool wordWrap)
	{
		textBox.WordWrap = wordWrap;
	}

	internal static void AddKeyPressHandler(Control control, KeyPressEventHandler handler)
	{
		control.KeyPress += handler;
	}

	internal static void SetAutoSize(Control control, bool autoSize)
	{
		control.AutoSize = autoSize;
	}

	internal static void SetButtonUseSelectable(MetroButton button, bool useSelectable)
	{
		button.UseSelectable = useSelectable;
	}

	internal static void AddClickHandler(Control control, EventHandler handler)
	{
		control.Click += handler;
	}

	internal static void SetHighlight(MetroButton button, bool highlight)
	{
		button.Highlight = highlight;
	}

	internal static void SetFormattingEnabled(ListControl control, bool enabled)
	{
		control.FormattingEnabled = enabled;
	}

	internal static void SetItemData(MyNoEditCbo comboBox, object itemData)
	{
		comboBox.ItemData = itemData;
	}

	internal static void SetItemHeight(ComboBox comboBox, int itemHeight)
	{
		comboBox.ItemHeight = itemHeight;
	}

	internal static void SetComboUseSelectable(MetroComboBox comboBox, bool useSelectable)
	{
		comboBox.UseSelectable = useSelectable;
	}

	internal static void AddSelectedIndexChangedHandler(ComboBox comboBox, EventHandler handler)
	{
		comboBox.SelectedIndexChanged += handler;
	}

	internal static void SetForeColor(Control control, Color color)
	{
		control.ForeColor = color;
	}

	internal static void SetUseCustomForeColor(MetroLabel label, bool useCustomForeColor)
	{
		label.UseCustomForeColor = useCustomForeColor;
	}

	internal static void SetWrapToLine(MetroLabel label, bool wrapToLine)
	{
		label.WrapToLine = wrapToLine;
	}

	internal static void AddTextChangedHandler(Control control, EventHandler handler)
	{
		control.TextChanged += handler;
	}

	internal static void SetAutoScaleDimensions(ContainerControl control, SizeF dimensions)
	{
		control.AutoScaleDimensions = dimensions;
	}

	internal static void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode)
	{
		control.AutoScaleMode = mode;
	}

	internal static void SetClientSize(Form form, Size size)
	{
		form.ClientSize = size;
	}

	internal static Control.ControlCollection GetFormControls(Control control)
	{
		return control.Controls;
	}

	internal static void SetFormName(Control control, string name)
	{
		control.Name = name;
	}

	internal static void SetFormTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	internal static void AddFormClosingHandler(Form form, FormClosingEventHandler handler)
	{
		form.FormClosing += handler;
	}

	internal static void AddLoadHandler(Form form, EventHandler handler)
	{
		form.Load += handler;
	}

	internal static void ResumeControlLayout(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}

	internal static void PerformControlLayout(Control control)
	{
		control.PerformLayout();
	}

	internal static void ResumeFormLayout(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}
}
