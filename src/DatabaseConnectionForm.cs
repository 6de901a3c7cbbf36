/*
 * Shows a modal dialog for editing, testing and saving the database connection (type, driver,
 * host, port, user, password, entry database), along with an optional server address and dump-tool
 * folder, into AppState.ServerIniSettings. OnFormLoad fills the combos and boxes from the saved
 * settings. Changing the database type or host reloads drivers, resets defaults and decides
 * whether the tool group is shown. Test and OK both validate the driver and call
 * DBAgent.CanConnect with identical arguments; OK then writes the ini file, refreshes connection
 * state and starts service restarts in the background. isSaving blocks closing until the restart
 * callback marshals FinishSave back to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CLDBCommon;
using MetroFramework;
using MetroFramework.Controls;
using Ocx11;

/// <summary>
/// Dialog form built on BaseForm; all UI work, validation and saving live in its event handlers,
/// which call the static one-line helpers at the bottom of the class.
/// </summary>
internal class DatabaseConnectionForm : BaseForm
{
	/// <summary>
	/// Set once the save has started the background restarts and cleared in FinishSave; while true,
	/// OnFormClosing refuses to close the dialog.
	/// </summary>
	private bool isSaving;

	/// <summary>
	/// Every driver name reported by DBAgent.GetSQLDriverList at load time; LoadDrivers filters
	/// this list for the selected database type instead of querying the agent again.
	/// </summary>
	private List<string> driverList;

	private IContainer components = null;

	private GroupBox dbGroupBox;

	private MetroButton testButton;

	private MetroTextBox databaseTextBox;

	private MetroLabel databaseLabel;

	private MetroTextBox dbPortTextBox;

	private MetroLabel dbPortLabel;

	private MetroTextBox passwordTextBox;

	private MetroLabel passwordLabel;

	private MetroTextBox userTextBox;

	private MetroLabel userLabel;

	private MetroTextBox dbServerTextBox;

	private MetroLabel dbServerLabel;

	private MetroButton okButton;

	private MetroButton cancelButton;

	private GroupBox serverGroupBox;

	private MetroTextBox portTextBox;

	private MetroLabel portLabel;

	private MetroTextBox serverTextBox;

	private MetroLabel serverLabel;

	private MetroLabel statusLabel;

	private MetroLabel dbTypeLabel;

	private MyNoEditCbo dbTypeCombo;

	private GroupBox toolGroupBox;

	private MetroTextBox toolPathTextBox;

	private MetroLabel toolHintLabel;

	private MetroButton browseButton;

	private MetroLabel driverLabel;

	private MyNoEditCbo driverCombo;

	private MetroTextBox entryDbTextBox;

	private MetroLabel entryDbLabel;

	/// <summary>
	/// Created when the form is constructed, but only usable after ConnectRepo, which OnFormLoad
	/// and OnOkClick call before reading or writing the tool path.
	/// </summary>
	private ESSysSettingRepo settingsRepo = CreateSettingsRepo();

	public DatabaseConnectionForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Centers the dialog over owner and blocks until it closes, returning the dialog result.
	/// </summary>
	public DialogResult ShowSettingsDialog(Form owner)
	{
		SetStartPosition(this, FormStartPosition.CenterParent);
		return ShowDialogOn(this, owner);
	}

	/// <summary>
	/// Builds the database-type list, then copies the saved ini values into the controls. The order
	/// matters: selecting a type runs OnDbTypeChanged, which overwrites port and user with per-type
	/// defaults, so the saved values are written only after the selection is set.
	/// </summary>
	private void OnFormLoad(object Sender, EventArgs e)
	{
		DBAgent dBAgent = CreateDbAgent();
		driverList = GetDriverList(dBAgent);
		// Maps each supported DBMSTypes value to its display text; the combo binds to these pairs,
		// so SelectedItem is always a KeyValuePair<DBMSTypes, string>, which later casts rely on.
		Dictionary<CLDBCommon.DBMSTypes, string> dictionary = new Dictionary<CLDBCommon.DBMSTypes, string>();
		dictionary.Add(CLDBCommon.DBMSTypes.mssql, Module.fy<string>(2983789237u));
		dictionary.Add(CLDBCommon.DBMSTypes.mysql, Module.fz<string>(3035015327u));
		dictionary.Add(CLDBCommon.DBMSTypes.OceanBase4, Module.fw<string>(2114835616u));
		dictionary.Add(CLDBCommon.DBMSTypes.GaussDB, Module.fx<string>(451114693u));
		SetDataSource(dbTypeCombo, CreateBindingSource(dictionary, null));
		SetDisplayMember(dbTypeCombo, Module.fz<string>(3968426612u));
		SetValueMember(dbTypeCombo, Module.fz<string>(2186321213u));
		SetSelectedValue(dbTypeCombo, AppState.ServerIniSettings.dbmsType);
		// Without the server service, the server group is disabled and the form is cut to 350
		// pixels high, which hides both the server group (top at 445) and the tool group (top at
		// 542).
		if (!AppState.ServerServiceExists)
		{
			SetEnabled(serverGroupBox, false);
			SetHeight(this, 350);
		}
		SetText(serverTextBox, AppState.ServerIniSettings.server);
		SetText(portTextBox, AppState.ServerIniSettings.port.ToString());
		// Setting this text fires OnDbServerTextChanged, which clears the tool path; the path is
		// therefore read from the repository only after this line.
		SetText(dbServerTextBox, AppState.ServerIniSettings.dbServer);
		SetText(userTextBox, AppState.ServerIniSettings.dbUid);
		SetText(passwordTextBox, AppState.ServerIniSettings.dbPwd);
		SetText(dbPortTextBox, AppState.ServerIniSettings.dbPort.ToString());
		SetText(databaseTextBox, AppState.ServerIniSettings.db);
		SetText(entryDbTextBox, AppState.ServerIniSettings.entryDb);
		// Trimmed text is checked, so a saved server made only of spaces also gets the computer
		// name.
		if (AppState.ServerServiceExists && IsEmptyText(TrimText(GetText(serverTextBox))))
		{
			SetText(serverTextBox, GetComputerName());
		}
		// The repository must be connected with the current connection state before
		// GetDBManageTool can return the stored tool folder.
		ConnectRepo(settingsRepo, AppState.ConnectionState, "", "");
		SetText(toolPathTextBox, GetDbManageTool(settingsRepo));
		UpdateToolGroup();
		// LoadDrivers fills the driver combo and selects its first entry; the next line then tries
		// to restore the driver saved in the ini settings.
		LoadDrivers();
		SetSelectedItem(driverCombo, AppState.ServerIniSettings.driverName);
	}

	/// <summary>
	/// Tries a connection with the values on screen without saving anything, reporting the outcome
	/// in statusLabel.
	/// </summary>
	private void OnTestClick(object Sender, EventArgs e)
	{
		if (!ValidateDriver())
		{
			return;
		}
		// Both buttons are disabled and the status text set before the blocking call, and
		// ProcessEvents lets the label and cursor repaint first.
		SetEnabled(testButton, false);
		SetEnabled(okButton, false);
		SetCurrentCursor(GetWaitCursor());
		SetText(statusLabel, LocalizationHelper.TranslateKey(26311, ""));
		ProcessEvents();
		// The typed password goes through ServerIni.EncryPwd before it reaches CanConnect, the
		// same form in which OnOkClick stores it.
		string password = EncryptPassword(AppState.ServerIniSettings, TrimText(GetText(passwordTextBox)));
		DBAgent dBAgent = CreateDbAgent();
		bool flag;
		try
		{
			// DBMSTypes.mssql uses the ODBC driver type and every other type uses JDBC. An empty
			// or non-numeric port makes int.Parse throw, which the catch below turns into an error
			// dialog.
			flag = CanConnect(dBAgent, ((KeyValuePair<CLDBCommon.DBMSTypes, string>)GetSelectedItem(dbTypeCombo)).Key, TrimText(GetText(dbServerTextBox)), int.Parse(TrimText(GetText(dbPortTextBox))), "", TrimText(GetText(userTextBox)), password, true, (((KeyValuePair<CLDBCommon.DBMSTypes, string>)GetSelectedItem(dbTypeCombo)).Key == CLDBCommon.DBMSTypes.mssql) ? CLDBCommon.EnumDriverType.Driver_ODBC : CLDBCommon.EnumDriverType.Driver_JDBC, ToStringValue(GetSelectedItem(driverCombo)), "", "", GetText(entryDbTextBox));
		}
		catch (Exception ex)
		{
			// The failure path restores buttons, cursor and status itself because it returns
			// early.
			SetEnabled(testButton, true);
			SetEnabled(okButton, true);
			SetCurrentCursor(GetDefaultCursor());
			SetText(statusLabel, "");
			MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), "");
			return;
		}
		SetEnabled(testButton, true);
		SetEnabled(okButton, true);
		SetCurrentCursor(GetDefaultCursor());
		if (!flag)
		{
			// On a refused connection, the localized failure text is followed by the agent's
			// ErrDesc so the database's own reason is visible.
			SetText(statusLabel, ConcatStrings(LocalizationHelper.TranslateKey(26316, ""), GetErrorDesc(dBAgent)));
			return;
		}
		SetText(statusLabel, LocalizationHelper.TranslateKey(26315, ""));
	}

	/// <summary>
	/// Validates, tests the connection, and only on success saves every setting, rewrites the ini
	/// file and starts service restarts. Any exception in these steps restores the buttons and is
	/// shown in an error dialog.
	/// </summary>
	private void OnOkClick(object Sender, EventArgs e)
	{
		try
		{
			if (!ValidateDriver())
			{
				return;
			}
			// The tool group is visible only when it is required (see UpdateToolGroup); then the
			// folder must be non-empty and must contain the dump executable for the selected type,
			// checked as folder plus separator string plus GetDumpExeName.
			if (IsVisible(toolGroupBox) && (IsEmptyText(TrimText(GetText(toolPathTextBox))) || !FileExists(ConcatThree(TrimText(GetText(toolPathTextBox)), Module.fx<string>(1962736589u), GetDumpExeName(((KeyValuePair<CLDBCommon.DBMSTypes, string>)GetSelectedItem(dbTypeCombo)).Key)))))
			{
				MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fx<string>(66368474u), Module.fx<string>(1504997449u)), GetText(this));
				return;
			}
			string password = EncryptPassword(AppState.ServerIniSettings, TrimText(GetText(passwordTextBox)));
			DBAgent dBAgent = CreateDbAgent();
			// Repeats the test from OnTestClick so that settings are never saved for a connection
			// that just failed.
			bool flag = CanConnect(dBAgent, ((KeyValuePair<CLDBCommon.DBMSTypes, string>)GetSelectedItem(dbTypeCombo)).Key, TrimText(GetText(dbServerTextBox)), int.Parse(TrimText(GetText(dbPortTextBox))), "", TrimText(GetText(userTextBox)), password, true, (((KeyValuePair<CLDBCommon.DBMSTypes, string>)GetSelectedItem(dbTypeCombo)).Key == CLDBCommon.DBMSTypes.mssql) ? CLDBCommon.EnumDriverType.Driver_ODBC : CLDBCommon.EnumDriverType.Driver_JDBC, ToStringValue(GetSelectedItem(driverCombo)), "", "", GetText(entryDbTextBox));
			if (!flag)
			{
				SetText(statusLabel, ConcatStrings(LocalizationHelper.TranslateKey(26316, ""), GetErrorDesc(dBAgent)));
				// ProcessEvents repaints the status label before the handler returns.
				ProcessEvents();
				return;
			}
			SetText(statusLabel, LocalizationHelper.TranslateKey(26315, ""));
			ProcessEvents();
			AppState.ServerIniSettings.dbmsType = ((KeyValuePair<CLDBCommon.DBMSTypes, string>)GetSelectedItem(dbTypeCombo)).Key;
			AppState.ServerIniSettings.server = TrimText(GetText(serverTextBox));
			AppState.ServerIniSettings.port = int.Parse(TrimText(GetText(portTextBox)));
			AppState.ServerIniSettings.dbServer = TrimText(GetText(dbServerTextBox));
			AppState.ServerIniSettings.dbPort = int.Parse(TrimText(GetText(dbPortTextBox)));
			AppState.ServerIniSettings.dbUid = TrimText(GetText(userTextBox));
			AppState.ServerIniSettings.dbPwd = password;
			// Both password fields receive the same value returned by EncryPwd; the plain text is
			// never stored.
			AppState.ServerIniSettings.dbPwd2 = password;
			// databaseTextBox is hidden at design time, so this saves whatever text it holds.
			AppState.ServerIniSettings.db = TrimText(GetText(databaseTextBox));
			AppState.ServerIniSettings.driverType = ((AppState.ServerIniSettings.dbmsType == CLDBCommon.DBMSTypes.mssql) ? CLDBCommon.EnumDriverType.Driver_ODBC : CLDBCommon.EnumDriverType.Driver_JDBC);
			AppState.ServerIniSettings.driverName = ToStringValue(GetSelectedItem(driverCombo));
			AppState.ServerIniSettings.connStrTemplate = "";
			// Encoding stays empty for DBMSTypes.mssql; every other type gets one fixed string.
			AppState.ServerIniSettings.encoding = ((AppState.ServerIniSettings.dbmsType == CLDBCommon.DBMSTypes.mssql) ? "" : Module.fy<string>(3876373042u));
			AppState.ServerIniSettings.mainDatabase = ToLowerText(Module.fz<string>(1776157118u));
			AppState.ServerIniSettings.entryDb = GetText(entryDbTextBox);
			string text = GetStartupPath();
			// The ini path is the startup folder plus one of two suffixes, chosen by whether the
			// folder path already ends with a given string.
			text = ((!EndsWithText(text, Module.fv<string>(2423070214u))) ? ConcatStrings(text, Module.fy<string>(3470790904u)) : ConcatStrings(text, Module.fx<string>(3734038491u)));
			// The ini file is written before the in-memory connection state is refreshed and
			// connections are rebuilt below.
			WriteIni(AppState.ServerIniSettings, text);
			AppState.ConnectionState.server = TrimText(GetText(serverTextBox));
			AppState.ConnectionState.port = int.Parse(TrimText(GetText(portTextBox)));
			AppState.ConnectionState.dbServer = TrimText(GetText(dbServerTextBox));
			AppState.ConnectionState.db = TrimText(GetText(databaseTextBox));
			// Login info, cached SQL Server connections and the local-database flag are refreshed
			// after the new host is written, so later connections use the saved values.
			ConnectionSetup.InitializeLoginInfo();
			ClearSqlServerConns(CreateAccessorCreator());
			AppState.IsLocalDatabase = IsLocalHost(AppState.ServerIniSettings.dbServer);
			// Reconnects the repository with the updated connection state before the tool path is
			// stored through it.
			ConnectRepo(settingsRepo, AppState.ConnectionState, "", "");
			SetManageTool(settingsRepo, TrimText(GetText(toolPathTextBox)));
			// From here the dialog is in the saving state: closing is blocked and OK stays
			// disabled until FinishSave runs.
			isSaving = true;
			SetEnabled(okButton, false);
			SetCurrentCursor(GetWaitCursor());
			SetText(statusLabel, LocalizationHelper.TranslateKey(26310, ""));
			ProcessEvents();
			// Both restarts run on thread-pool threads through delegate BeginInvoke, so the UI
			// stays responsive. Only the second one reports back, through OnRestartCompleted; the
			// first has no callback.
			new Action<string>(ServiceHelper.RestartIfRunning).BeginInvoke(Module.fz<string>(672930890u), null, null);
			new Action<string>(ServiceHelper.RestartService).BeginInvoke(Module.fv<string>(2844158366u), OnRestartCompleted, null);
		}
		catch (Exception ex)
		{
			SetCurrentCursor(GetDefaultCursor());
			SetText(statusLabel, "");
			SetEnabled(okButton, true);
			MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), "");
		}
	}

	/// <summary>
	/// Returns false with a warning when the driver combo has no selection or the selected item's
	/// text is empty; the null check comes first because ToStringValue would throw on null.
	/// </summary>
	private bool ValidateDriver()
	{
		KeyValuePair<CLDBCommon.DBMSTypes, string> keyValuePair = (KeyValuePair<CLDBCommon.DBMSTypes, string>)GetSelectedItem(dbTypeCombo);
		if (GetSelectedItem(driverCombo) == null || IsEmptyText(ToStringValue(GetSelectedItem(driverCombo))))
		{
			MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fv<string>(2801219074u), Module.fx<string>(2701075364u)), false, "");
			return false;
		}
		return true;
	}

	/// <summary>
	/// Shared KeyPress handler for both port boxes. Enter (13) moves focus to OK, digits '0'–'9'
	/// (48–57) and Backspace (8) pass through, and any other key is dropped by setting KeyChar to
	/// '\0'; for example, typing 'a' (97) has no effect.
	/// </summary>
	private void OnNumberKeyPress(object Sender, KeyPressEventArgs e)
	{
		int keyChar = GetKeyChar(e);
		if (keyChar == 13)
		{
			FocusControl(okButton);
		}
		else if (keyChar < 48 || keyChar > 57)
		{
			if (keyChar != 8)
			{
				SetKeyChar(e, '\0');
			}
		}
	}

	/// <summary>
	/// Runs on the worker thread that performed the restart. When InvokeRequired is true,
	/// FinishSave is queued onto the UI thread with a dummy empty argument, because controls may
	/// only be touched there.
	/// </summary>
	private void OnRestartCompleted(IAsyncResult result)
	{
		if (IsCompleted(result))
		{
			if (IsInvokeRequired(okButton))
			{
				BeginInvokeOn(okButton, new Action<string>(FinishSave), new object[] { "" });
				return;
			}
			SetEnabled(okButton, false);
		}
	}

	private void OnCancelClick(object Sender, EventArgs e)
	{
		CloseForm(this);
	}

	/// <summary>
	/// While isSaving is true, any attempt to close, including Cancel and the title-bar button,
	/// shows a warning and is cancelled.
	/// </summary>
	private void OnFormClosing(object Sender, FormClosingEventArgs e)
	{
		if (isSaving)
		{
			MessageHelper.ShowWarning(LocalizationHelper.TranslateKey("", Module.fw<string>(576984754u)), false, "");
			SetCancel(e, true);
		}
	}

	/// <summary>
	/// Ends the save on the UI thread. isSaving is cleared before CloseForm so OnFormClosing lets
	/// the close through, and the dialog result is then set to OK.
	/// </summary>
	private void FinishSave(string para)
	{
		SetEnabled(okButton, true);
		SetCurrentCursor(GetDefaultCursor());
		SetText(statusLabel, "");
		isSaving = false;
		CloseForm(this);
		SetDialogResult(this, DialogResult.OK);
	}

	/// <summary>
	/// Runs whenever the type selection changes, including when OnFormLoad binds and selects the
	/// saved type. It clears the tool path, rebuilds the driver list, re-evaluates the tool group
	/// and writes default port and user for the new type, replacing what the user typed. The
	/// entry-database row is shown only for DBMSTypes.mysql and DBMSTypes.GaussDB.
	/// </summary>
	private void OnDbTypeChanged(object Sender, EventArgs e)
	{
		SetText(toolPathTextBox, "");
		LoadDrivers();
		UpdateToolGroup();
		CLDBCommon.DBMSTypes key = ((KeyValuePair<CLDBCommon.DBMSTypes, string>)GetSelectedItem(dbTypeCombo)).Key;
		if (key == CLDBCommon.DBMSTypes.mssql)
		{
			SetText(dbPortTextBox, Module.fv<string>(1239125396u));
			SetText(userTextBox, Module.fz<string>(1648891061u));
		}
		else if (key == CLDBCommon.DBMSTypes.mysql)
		{
			SetText(dbPortTextBox, Module.fz<string>(2379647559u));
			SetText(userTextBox, Module.fv<string>(224169490u));
		}
		else if (key == CLDBCommon.DBMSTypes.OceanBase4)
		{
			SetText(dbPortTextBox, Module.fw<string>(4117534646u));
			SetText(userTextBox, Module.fw<string>(4146550700u));
		}
		else if (key == CLDBCommon.DBMSTypes.GaussDB)
		{
			SetText(dbPortTextBox, Module.fy<string>(662958114u));
			SetText(userTextBox, Module.fw<string>(4219090835u));
		}
		SetVisible(entryDbLabel, key == CLDBCommon.DBMSTypes.mysql || key == CLDBCommon.DBMSTypes.GaussDB);
		SetVisible(entryDbTextBox, key == CLDBCommon.DBMSTypes.mysql || key == CLDBCommon.DBMSTypes.GaussDB);
	}

	/// <summary>
	/// Any edit to the database host clears the tool path and re-evaluates the tool group, since
	/// whether the group applies depends on the host being local.
	/// </summary>
	private void OnDbServerTextChanged(object Sender, EventArgs e)
	{
		SetText(toolPathTextBox, "");
		UpdateToolGroup();
	}

	/// <summary>
	/// Shows the tool group only for DBMSTypes.OceanBase4 or DBMSTypes.mysql when the host is not
	/// this machine; in every other case it stays hidden. The early return covers an empty type
	/// list, where SelectedItem cannot be cast to the pair.
	/// </summary>
	private void UpdateToolGroup()
	{
		if (GetItemCount(GetItems(dbTypeCombo)) == 0)
		{
			return;
		}
		SetVisible(toolGroupBox, false);
		KeyValuePair<CLDBCommon.DBMSTypes, string> keyValuePair = (KeyValuePair<CLDBCommon.DBMSTypes, string>)GetSelectedItem(dbTypeCombo);
		if (keyValuePair.Key == CLDBCommon.DBMSTypes.OceanBase4 || ((KeyValuePair<CLDBCommon.DBMSTypes, string>)GetSelectedItem(dbTypeCombo)).Key == CLDBCommon.DBMSTypes.mysql)
		{
			bool flag = IsLocalHost(GetText(dbServerTextBox));
			if (!flag)
			{
				SetVisible(toolGroupBox, true);
			}
		}
		if (IsVisible(toolGroupBox))
		{
			UpdateToolHint();
		}
	}

	/// <summary>
	/// Builds the hint by filling the two placeholders of a localized format with the type's
	/// display text and its dump executable name.
	/// </summary>
	private void UpdateToolHint()
	{
		MetroLabel metroLabel = toolHintLabel;
		string format = LocalizationHelper.TranslateKey(Module.fy<string>(730555137u), Module.fz<string>(3610139844u));
		string[] array = new string[2];
		array[0] = ((KeyValuePair<CLDBCommon.DBMSTypes, string>)GetSelectedItem(dbTypeCombo)).Value;
		array[1] = GetDumpExeName(((KeyValuePair<CLDBCommon.DBMSTypes, string>)GetSelectedItem(dbTypeCombo)).Key);
		SetText(metroLabel, LocalizationHelper.FormatPlaceholders(format, array));
	}

	/// <summary>
	/// Only a non-empty folder from the picker replaces the path, so cancelling the picker keeps
	/// the current value; the text box itself is disabled, which leaves Browse as the only way to
	/// change it.
	/// </summary>
	private void OnBrowseClick(object Sender, EventArgs e)
	{
		string text = FolderPicker.SelectFolder("");
		if (!IsEmptyText(text))
		{
			SetText(toolPathTextBox, text);
		}
	}

	/// <summary>
	/// Keeps only drivers whose names contain the per-type filter string, ignoring case; with an
	/// empty filter every driver is kept. The first match is selected, and the combo is disabled
	/// for DBMSTypes.mssql so the user cannot change that driver.
	/// </summary>
	private void LoadDrivers()
	{
		CLDBCommon.DBMSTypes key = ((KeyValuePair<CLDBCommon.DBMSTypes, string>)GetSelectedItem(dbTypeCombo)).Key;
		string text = "";
		if (key == CLDBCommon.DBMSTypes.mssql)
		{
			text = Module.fw<string>(1883298488u);
		}
		else if (key == CLDBCommon.DBMSTypes.mysql)
		{
			text = Module.fw<string>(1825266380u);
		}
		else if (key == CLDBCommon.DBMSTypes.OceanBase4)
		{
			text = Module.fz<string>(2120260924u);
		}
		else if (key == CLDBCommon.DBMSTypes.GaussDB)
		{
			text = Module.fz<string>(2851017422u);
		}
		ClearItems(GetItems(driverCombo));
		foreach (string item in driverList)
		{
			if (IsEmptyText(text) || ContainsText(item, text, StringComparison.OrdinalIgnoreCase))
			{
				AddItem(GetItems(driverCombo), item);
			}
		}
		if (GetItemCount(GetItems(driverCombo)) > 0)
		{
			SetSelectedIndex(driverCombo, 0);
		}
		SetEnabled(driverCombo, true);
		if (key == CLDBCommon.DBMSTypes.mssql)
		{
			SetEnabled(driverCombo, false);
		}
	}

	/// <summary>
	/// Releases the designer component container, if one exists, before the base form disposes its
	/// controls.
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
	/// Creates and lays out every control with layout suspended, then resumes it once at the end.
	/// It also wires the handlers: OnNumberKeyPress on both port boxes, OnDbServerTextChanged on
	/// the host box, OnDbTypeChanged on the type combo, and Click, Load and FormClosing handlers on
	/// the buttons and form. The tool path box starts disabled, and the database box and label
	/// start hidden.
	/// </summary>
	private void InitializeComponent()
	{
		serverGroupBox = CreateGroupBox();
		portTextBox = CreateTextBox();
		portLabel = CreateLabel();
		serverTextBox = CreateTextBox();
		serverLabel = CreateLabel();
		cancelButton = CreateButton();
		okButton = CreateButton();
		dbGroupBox = CreateGroupBox();
		entryDbTextBox = CreateTextBox();
		entryDbLabel = CreateLabel();
		driverLabel = CreateLabel();
		driverCombo = CreateComboBox();
		dbTypeCombo = CreateComboBox();
		dbTypeLabel = CreateLabel();
		statusLabel = CreateLabel();
		testButton = CreateButton();
		databaseTextBox = CreateTextBox();
		databaseLabel = CreateLabel();
		dbPortTextBox = CreateTextBox();
		dbPortLabel = CreateLabel();
		passwordTextBox = CreateTextBox();
		passwordLabel = CreateLabel();
		userTextBox = CreateTextBox();
		userLabel = CreateLabel();
		dbServerTextBox = CreateTextBox();
		dbServerLabel = CreateLabel();
		toolGroupBox = CreateGroupBox();
		browseButton = CreateButton();
		toolPathTextBox = CreateTextBox();
		toolHintLabel = CreateLabel();
		SuspendLayoutOf(serverGroupBox);
		SuspendLayoutOf(dbGroupBox);
		SuspendLayoutOf(toolGroupBox);
		SuspendFormLayout(this);
		SetBackColor(serverGroupBox, Color.Transparent);
		AddControl(GetControls(serverGroupBox), portTextBox);
		AddControl(GetControls(serverGroupBox), portLabel);
		AddControl(GetControls(serverGroupBox), serverTextBox);
		AddControl(GetControls(serverGroupBox), serverLabel);
		SetFont(serverGroupBox, CreateFont(Module.fx<string>(2109465583u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetLocation(serverGroupBox, new Point(12, 445));
		SetControlName(serverGroupBox, Module.fz<string>(1210361042u));
		SetSize(serverGroupBox, new Size(546, 91));
		SetTabIndex(serverGroupBox, 3);
		SetTabStop(serverGroupBox, false);
		SetTag(serverGroupBox, Module.fw<string>(2013870731u));
		SetText(serverGroupBox, Module.fv<string>(3907251875u));
		SetButtonImage(GetCustomButton(portTextBox), null);
		SetLocation(GetCustomButton(portTextBox), new Point(197, 1));
		SetControlName(GetCustomButton(portTextBox), "");
		SetSize(GetCustomButton(portTextBox), new Size(23, 23));
		SetButtonStyle(GetCustomButton(portTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(portTextBox), 1);
		SetButtonTheme(GetCustomButton(portTextBox), MetroThemeStyle.Light);
		SetTextButtonSelectable(GetCustomButton(portTextBox), true);
		SetVisible(GetCustomButton(portTextBox), false);
		SetLines(portTextBox, new string[0]);
		SetLocation(portTextBox, new Point(158, 53));
		SetMaxLength(portTextBox, 32767);
		SetControlName(portTextBox, Module.fw<string>(2231491136u));
		SetPasswordChar(portTextBox, '\0');
		SetScrollBars(portTextBox, ScrollBars.None);
		SetSelectedText(portTextBox, "");
		SetSelectionLength(portTextBox, 0);
		SetSelectionStart(portTextBox, 0);
		SetShortcutsEnabled(portTextBox, true);
		SetSize(portTextBox, new Size(221, 25));
		SetTabIndex(portTextBox, 3);
		SetTextBoxSelectable(portTextBox, true);
		SetWaterMarkColor(portTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(portTextBox, CreateWaterMarkFont(Module.fv<string>(3818251172u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(portTextBox, true);
		AddKeyPressHandler(portTextBox, OnNumberKeyPress);
		SetAutoSize(portLabel, true);
		SetLocation(portLabel, new Point(16, 55));
		SetControlName(portLabel, Module.fx<string>(3572964840u));
		SetSize(portLabel, new Size(93, 20));
		SetTabIndex(portLabel, 2);
		SetTag(portLabel, Module.fx<string>(292242149u));
		SetText(portLabel, Module.fz<string>(3350753209u));
		SetButtonImage(GetCustomButton(serverTextBox), null);
		SetLocation(GetCustomButton(serverTextBox), new Point(197, 1));
		SetControlName(GetCustomButton(serverTextBox), "");
		SetSize(GetCustomButton(serverTextBox), new Size(23, 23));
		SetButtonStyle(GetCustomButton(serverTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(serverTextBox), 1);
		SetButtonTheme(GetCustomButton(serverTextBox), MetroThemeStyle.Light);
		SetTextButtonSelectable(GetCustomButton(serverTextBox), true);
		SetVisible(GetCustomButton(serverTextBox), false);
		SetLines(serverTextBox, new string[0]);
		SetLocation(serverTextBox, new Point(158, 22));
		SetMaxLength(serverTextBox, 32767);
		SetControlName(serverTextBox, Module.fv<string>(986687955u));
		SetPasswordChar(serverTextBox, '\0');
		SetScrollBars(serverTextBox, ScrollBars.None);
		SetSelectedText(serverTextBox, "");
		SetSelectionLength(serverTextBox, 0);
		SetSelectionStart(serverTextBox, 0);
		SetShortcutsEnabled(serverTextBox, true);
		SetSize(serverTextBox, new Size(221, 25));
		SetTabIndex(serverTextBox, 1);
		SetTextBoxSelectable(serverTextBox, true);
		SetWaterMarkColor(serverTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(serverTextBox, CreateWaterMarkFont(Module.fw<string>(2611930931u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(serverTextBox, true);
		SetAutoSize(serverLabel, true);
		SetLocation(serverLabel, new Point(17, 24));
		SetControlName(serverLabel, Module.fy<string>(3987702183u));
		SetSize(serverLabel, new Size(148, 20));
		SetTabIndex(serverLabel, 0);
		SetTag(serverLabel, Module.fw<string>(1535105840u));
		SetText(serverLabel, Module.fz<string>(2388976000u));
		SetLocation(cancelButton, new Point(458, 116));
		SetControlName(cancelButton, Module.fv<string>(124433964u));
		SetSize(cancelButton, new Size(94, 25));
		SetTabIndex(cancelButton, 2);
		SetTag(cancelButton, Module.fz<string>(263815306u));
		SetText(cancelButton, Module.fx<string>(528641449u));
		SetButtonSelectable(cancelButton, true);
		AddClickHandler(cancelButton, OnCancelClick);
		SetButtonHighlight(okButton, true);
		SetLocation(okButton, new Point(458, 85));
		SetControlName(okButton, Module.fz<string>(1155058306u));
		SetSize(okButton, new Size(94, 25));
		SetTabIndex(okButton, 1);
		SetTag(okButton, Module.fy<string>(3105160777u));
		SetText(okButton, Module.fz<string>(3671345612u));
		SetButtonSelectable(okButton, true);
		AddClickHandler(okButton, OnOkClick);
		SetBackColor(dbGroupBox, Color.Transparent);
		AddControl(GetControls(dbGroupBox), entryDbTextBox);
		AddControl(GetControls(dbGroupBox), entryDbLabel);
		AddControl(GetControls(dbGroupBox), driverLabel);
		AddControl(GetControls(dbGroupBox), driverCombo);
		AddControl(GetControls(dbGroupBox), dbTypeCombo);
		AddControl(GetControls(dbGroupBox), dbTypeLabel);
		AddControl(GetControls(dbGroupBox), statusLabel);
		AddControl(GetControls(dbGroupBox), testButton);
		AddControl(GetControls(dbGroupBox), databaseTextBox);
		AddControl(GetControls(dbGroupBox), databaseLabel);
		AddControl(GetControls(dbGroupBox), dbPortTextBox);
		AddControl(GetControls(dbGroupBox), dbPortLabel);
		AddControl(GetControls(dbGroupBox), passwordTextBox);
		AddControl(GetControls(dbGroupBox), passwordLabel);
		AddControl(GetControls(dbGroupBox), userTextBox);
		AddControl(GetControls(dbGroupBox), userLabel);
		AddControl(GetControls(dbGroupBox), dbServerTextBox);
		AddControl(GetControls(dbGroupBox), dbServerLabel);
		SetFont(dbGroupBox, CreateFont(Module.fw<string>(2611930931u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetLocation(dbGroupBox, new Point(12, 42));
		SetControlName(dbGroupBox, Module.fw<string>(2928467736u));
		SetSize(dbGroupBox, new Size(424, 397));
		SetTabIndex(dbGroupBox, 0);
		SetTabStop(dbGroupBox, false);
		SetTag(dbGroupBox, Module.fz<string>(837891312u));
		SetText(dbGroupBox, Module.fx<string>(191886248u));
		SetButtonImage(GetCustomButton(entryDbTextBox), null);
		SetLocation(GetCustomButton(entryDbTextBox), new Point(175, 1));
		SetControlName(GetCustomButton(entryDbTextBox), "");
		SetSize(GetCustomButton(entryDbTextBox), new Size(23, 23));
		SetButtonStyle(GetCustomButton(entryDbTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(entryDbTextBox), 1);
		SetButtonTheme(GetCustomButton(entryDbTextBox), MetroThemeStyle.Light);
		SetTextButtonSelectable(GetCustomButton(entryDbTextBox), true);
		SetVisible(GetCustomButton(entryDbTextBox), false);
		SetLines(entryDbTextBox, new string[0]);
		SetLocation(entryDbTextBox, new Point(180, 218));
		SetMaxLength(entryDbTextBox, 32767);
		SetControlName(entryDbTextBox, Module.fy<string>(1491542060u));
		SetPasswordChar(entryDbTextBox, '\0');
		SetScrollBars(entryDbTextBox, ScrollBars.None);
		SetSelectedText(entryDbTextBox, "");
		SetSelectionLength(entryDbTextBox, 0);
		SetSelectionStart(entryDbTextBox, 0);
		SetShortcutsEnabled(entryDbTextBox, true);
		SetSize(entryDbTextBox, new Size(199, 25));
		SetTabIndex(entryDbTextBox, 17);
		SetTextBoxSelectable(entryDbTextBox, true);
		SetWaterMarkColor(entryDbTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(entryDbTextBox, CreateWaterMarkFont(Module.fy<string>(2800116288u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(entryDbTextBox, true);
		SetAutoSize(entryDbLabel, true);
		SetLocation(entryDbLabel, new Point(21, 221));
		SetControlName(entryDbLabel, Module.fy<string>(1581671424u));
		SetSize(entryDbLabel, new Size(82, 20));
		SetTabIndex(entryDbLabel, 16);
		SetTag(entryDbLabel, Module.fw<string>(3000416567u));
		SetText(entryDbLabel, Module.fy<string>(883168853u));
		SetAutoSize(driverLabel, true);
		SetLocation(driverLabel, new Point(21, 64));
		SetControlName(driverLabel, Module.fw<string>(3001873748u));
		SetSize(driverLabel, new Size(93, 20));
		SetTabIndex(driverLabel, 15);
		SetTag(driverLabel, Module.fy<string>(1131024604u));
		SetText(driverLabel, Module.fw<string>(3160004864u));
		SetDisplayMember(driverCombo, Module.fz<string>(3031209317u));
		SetFormattingEnabled(driverCombo, true);
		SetItemData(driverCombo, null);
		SetItemHeight(driverCombo, 22);
		SetLocation(driverCombo, new Point(180, 60));
		SetControlName(driverCombo, Module.fv<string>(4057539397u));
		SetSize(driverCombo, new Size(199, 28));
		SetTabIndex(driverCombo, 14);
		SetComboSelectable(driverCombo, true);
		SetValueMember(driverCombo, Module.fy<string>(2845180970u));
		SetDisplayMember(dbTypeCombo, Module.fv<string>(3936334225u));
		SetFormattingEnabled(dbTypeCombo, true);
		SetItemData(dbTypeCombo, null);
		SetItemHeight(dbTypeCombo, 22);
		SetLocation(dbTypeCombo, new Point(180, 26));
		SetControlName(dbTypeCombo, Module.fy<string>(657845443u));
		SetSize(dbTypeCombo, new Size(199, 28));
		SetTabIndex(dbTypeCombo, 13);
		SetComboSelectable(dbTypeCombo, true);
		SetValueMember(dbTypeCombo, Module.fv<string>(2465317442u));
		AddSelectedIndexChangedHandler(dbTypeCombo, OnDbTypeChanged);
		SetAutoSize(dbTypeLabel, true);
		SetLocation(dbTypeLabel, new Point(21, 31));
		SetControlName(dbTypeLabel, Module.fx<string>(1503087933u));
		SetSize(dbTypeLabel, new Size(93, 20));
		SetTabIndex(dbTypeLabel, 12);
		SetTag(dbTypeLabel, Module.fw<string>(2434603514u));
		SetText(dbTypeLabel, Module.fz<string>(4043815342u));
		SetBackColor(statusLabel, Color.Transparent);
		SetForeColor(statusLabel, Color.Red);
		SetLocation(statusLabel, new Point(21, 308));
		SetControlName(statusLabel, Module.fv<string>(265716823u));
		SetSize(statusLabel, new Size(358, 77));
		SetTabIndex(statusLabel, 11);
		SetUseCustomForeColor(statusLabel, true);
		SetWrapToLine(statusLabel, true);
		SetLocation(testButton, new Point(219, 280));
		SetControlName(testButton, Module.fy<string>(184666282u));
		SetSize(testButton, new Size(160, 25));
		SetTabIndex(testButton, 10);
		SetTag(testButton, Module.fz<string>(1351810061u));
		SetText(testButton, Module.fy<string>(409989692u));
		SetButtonSelectable(testButton, true);
		AddClickHandler(testButton, OnTestClick);
		SetButtonImage(GetCustomButton(databaseTextBox), null);
		SetLocation(GetCustomButton(databaseTextBox), new Point(175, 1));
		SetControlName(GetCustomButton(databaseTextBox), "");
		SetSize(GetCustomButton(databaseTextBox), new Size(23, 23));
		SetButtonStyle(GetCustomButton(databaseTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(databaseTextBox), 1);
		SetButtonTheme(GetCustomButton(databaseTextBox), MetroThemeStyle.Light);
		SetTextButtonSelectable(GetCustomButton(databaseTextBox), true);
		SetVisible(GetCustomButton(databaseTextBox), false);
		SetLines(databaseTextBox, new string[0]);
		SetLocation(databaseTextBox, new Point(180, 249));
		SetMaxLength(databaseTextBox, 32767);
		SetControlName(databaseTextBox, Module.fz<string>(2492730654u));
		SetPasswordChar(databaseTextBox, '\0');
		SetScrollBars(databaseTextBox, ScrollBars.None);
		SetSelectedText(databaseTextBox, "");
		SetSelectionLength(databaseTextBox, 0);
		SetSelectionStart(databaseTextBox, 0);
		SetShortcutsEnabled(databaseTextBox, true);
		SetSize(databaseTextBox, new Size(199, 25));
		SetTabIndex(databaseTextBox, 9);
		SetTextBoxSelectable(databaseTextBox, true);
		SetVisible(databaseTextBox, false);
		SetWaterMarkColor(databaseTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(databaseTextBox, CreateWaterMarkFont(Module.fv<string>(3818251172u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(databaseTextBox, true);
		SetAutoSize(databaseLabel, true);
		SetLocation(databaseLabel, new Point(21, 252));
		SetControlName(databaseLabel, Module.fy<string>(3254360272u));
		SetSize(databaseLabel, new Size(121, 20));
		SetTabIndex(databaseLabel, 8);
		SetTag(databaseLabel, Module.fx<string>(2826593138u));
		SetText(databaseLabel, Module.fw<string>(11763005u));
		SetVisible(databaseLabel, false);
		SetButtonImage(GetCustomButton(dbPortTextBox), null);
		SetLocation(GetCustomButton(dbPortTextBox), new Point(175, 1));
		SetControlName(GetCustomButton(dbPortTextBox), "");
		SetSize(GetCustomButton(dbPortTextBox), new Size(23, 23));
		SetButtonStyle(GetCustomButton(dbPortTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(dbPortTextBox), 1);
		SetButtonTheme(GetCustomButton(dbPortTextBox), MetroThemeStyle.Light);
		SetTextButtonSelectable(GetCustomButton(dbPortTextBox), true);
		SetVisible(GetCustomButton(dbPortTextBox), false);
		SetLines(dbPortTextBox, new string[0]);
		SetLocation(dbPortTextBox, new Point(180, 187));
		SetMaxLength(dbPortTextBox, 32767);
		SetControlName(dbPortTextBox, Module.fx<string>(1408883792u));
		SetPasswordChar(dbPortTextBox, '\0');
		SetScrollBars(dbPortTextBox, ScrollBars.None);
		SetSelectedText(dbPortTextBox, "");
		SetSelectionLength(dbPortTextBox, 0);
		SetSelectionStart(dbPortTextBox, 0);
		SetShortcutsEnabled(dbPortTextBox, true);
		SetSize(dbPortTextBox, new Size(199, 25));
		SetTabIndex(dbPortTextBox, 7);
		SetTextBoxSelectable(dbPortTextBox, true);
		SetWaterMarkColor(dbPortTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(dbPortTextBox, CreateWaterMarkFont(Module.fv<string>(3818251172u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(dbPortTextBox, true);
		AddKeyPressHandler(dbPortTextBox, OnNumberKeyPress);
		SetAutoSize(dbPortLabel, true);
		SetLocation(dbPortLabel, new Point(21, 190));
		SetControlName(dbPortLabel, Module.fx<string>(52023817u));
		SetSize(dbPortLabel, new Size(124, 20));
		SetTabIndex(dbPortLabel, 6);
		SetTag(dbPortLabel, Module.fv<string>(2039046641u));
		SetText(dbPortLabel, Module.fz<string>(734136658u));
		SetButtonImage(GetCustomButton(passwordTextBox), null);
		SetLocation(GetCustomButton(passwordTextBox), new Point(175, 1));
		SetControlName(GetCustomButton(passwordTextBox), "");
		SetSize(GetCustomButton(passwordTextBox), new Size(23, 23));
		SetButtonStyle(GetCustomButton(passwordTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(passwordTextBox), 1);
		SetButtonTheme(GetCustomButton(passwordTextBox), MetroThemeStyle.Light);
		SetTextButtonSelectable(GetCustomButton(passwordTextBox), true);
		SetVisible(GetCustomButton(passwordTextBox), false);
		SetLines(passwordTextBox, new string[0]);
		SetLocation(passwordTextBox, new Point(180, 156));
		SetMaxLength(passwordTextBox, 32767);
		SetControlName(passwordTextBox, Module.fv<string>(224515522u));
		SetPasswordChar(passwordTextBox, '*');
		SetScrollBars(passwordTextBox, ScrollBars.None);
		SetSelectedText(passwordTextBox, "");
		SetSelectionLength(passwordTextBox, 0);
		SetSelectionStart(passwordTextBox, 0);
		SetShortcutsEnabled(passwordTextBox, true);
		SetSize(passwordTextBox, new Size(199, 25));
		SetTabIndex(passwordTextBox, 5);
		SetTextBoxSelectable(passwordTextBox, true);
		SetWaterMarkColor(passwordTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(passwordTextBox, CreateWaterMarkFont(Module.fv<string>(3818251172u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(passwordTextBox, true);
		SetAutoSize(passwordLabel, true);
		SetLocation(passwordLabel, new Point(21, 160));
		SetControlName(passwordLabel, Module.fx<string>(3577498675u));
		SetSize(passwordLabel, new Size(51, 20));
		SetTabIndex(passwordLabel, 4);
		SetTag(passwordLabel, Module.fy<string>(1099782428u));
		SetText(passwordLabel, Module.fz<string>(1875057251u));
		SetButtonImage(GetCustomButton(userTextBox), null);
		SetLocation(GetCustomButton(userTextBox), new Point(175, 1));
		SetControlName(GetCustomButton(userTextBox), "");
		SetSize(GetCustomButton(userTextBox), new Size(23, 23));
		SetButtonStyle(GetCustomButton(userTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(userTextBox), 1);
		SetButtonTheme(GetCustomButton(userTextBox), MetroThemeStyle.Light);
		SetTextButtonSelectable(GetCustomButton(userTextBox), true);
		SetVisible(GetCustomButton(userTextBox), false);
		SetLines(userTextBox, new string[0]);
		SetLocation(userTextBox, new Point(180, 125));
		SetMaxLength(userTextBox, 32767);
		SetControlName(userTextBox, Module.fz<string>(3336570247u));
		SetPasswordChar(userTextBox, '\0');
		SetScrollBars(userTextBox, ScrollBars.None);
		SetSelectedText(userTextBox, "");
		SetSelectionLength(userTextBox, 0);
		SetSelectionStart(userTextBox, 0);
		SetShortcutsEnabled(userTextBox, true);
		SetSize(userTextBox, new Size(199, 25));
		SetTabIndex(userTextBox, 3);
		SetTextBoxSelectable(userTextBox, true);
		SetWaterMarkColor(userTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(userTextBox, CreateWaterMarkFont(Module.fx<string>(2109465583u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(userTextBox, true);
		SetAutoSize(userLabel, true);
		SetLocation(userLabel, new Point(21, 129));
		SetControlName(userLabel, Module.fw<string>(3669834294u));
		SetSize(userLabel, new Size(51, 20));
		SetTabIndex(userLabel, 2);
		SetTag(userLabel, Module.fx<string>(3374454145u));
		SetText(userLabel, Module.fy<string>(626603267u));
		SetButtonImage(GetCustomButton(dbServerTextBox), null);
		SetLocation(GetCustomButton(dbServerTextBox), new Point(175, 1));
		SetControlName(GetCustomButton(dbServerTextBox), "");
		SetSize(GetCustomButton(dbServerTextBox), new Size(23, 23));
		SetButtonStyle(GetCustomButton(dbServerTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(dbServerTextBox), 1);
		SetButtonTheme(GetCustomButton(dbServerTextBox), MetroThemeStyle.Light);
		SetTextButtonSelectable(GetCustomButton(dbServerTextBox), true);
		SetVisible(GetCustomButton(dbServerTextBox), false);
		SetLines(dbServerTextBox, new string[0]);
		SetLocation(dbServerTextBox, new Point(180, 94));
		SetMaxLength(dbServerTextBox, 32767);
		SetControlName(dbServerTextBox, Module.fz<string>(1502587521u));
		SetPasswordChar(dbServerTextBox, '\0');
		SetScrollBars(dbServerTextBox, ScrollBars.None);
		SetSelectedText(dbServerTextBox, "");
		SetSelectionLength(dbServerTextBox, 0);
		SetSelectionStart(dbServerTextBox, 0);
		SetShortcutsEnabled(dbServerTextBox, true);
		SetSize(dbServerTextBox, new Size(199, 25));
		SetTabIndex(dbServerTextBox, 1);
		SetTextBoxSelectable(dbServerTextBox, true);
		SetWaterMarkColor(dbServerTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(dbServerTextBox, CreateWaterMarkFont(Module.fv<string>(3818251172u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(dbServerTextBox, true);
		AddTextChangedHandler(dbServerTextBox, OnDbServerTextChanged);
		SetAutoSize(dbServerLabel, true);
		SetLocation(dbServerLabel, new Point(21, 97));
		SetControlName(dbServerLabel, Module.fz<string>(4224007237u));
		SetSize(dbServerLabel, new Size(107, 20));
		SetTabIndex(dbServerLabel, 0);
		SetTag(dbServerLabel, Module.fy<string>(806861995u));
		SetText(dbServerLabel, Module.fx<string>(2604961707u));
		SetBackColor(toolGroupBox, Color.Transparent);
		AddControl(GetControls(toolGroupBox), browseButton);
		AddControl(GetControls(toolGroupBox), toolPathTextBox);
		AddControl(GetControls(toolGroupBox), toolHintLabel);
		SetFont(toolGroupBox, CreateFont(Module.fx<string>(2109465583u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetLocation(toolGroupBox, new Point(12, 542));
		SetControlName(toolGroupBox, Module.fz<string>(3515713631u));
		SetSize(toolGroupBox, new Size(546, 91));
		SetTabIndex(toolGroupBox, 4);
		SetTabStop(toolGroupBox, false);
		SetTag(toolGroupBox, Module.fw<string>(4103617923u));
		SetText(toolGroupBox, Module.fw<string>(4147142004u));
		SetLocation(browseButton, new Point(495, 47));
		SetControlName(browseButton, Module.fx<string>(3131903085u));
		SetSize(browseButton, new Size(45, 25));
		SetTabIndex(browseButton, 8);
		SetTag(browseButton, Module.fy<string>(2652615243u));
		SetText(browseButton, Module.fx<string>(1242984715u));
		SetButtonSelectable(browseButton, true);
		AddClickHandler(browseButton, OnBrowseClick);
		SetButtonImage(GetCustomButton(toolPathTextBox), null);
		SetLocation(GetCustomButton(toolPathTextBox), new Point(444, 1));
		SetControlName(GetCustomButton(toolPathTextBox), "");
		SetSize(GetCustomButton(toolPathTextBox), new Size(23, 23));
		SetButtonStyle(GetCustomButton(toolPathTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(toolPathTextBox), 1);
		SetButtonTheme(GetCustomButton(toolPathTextBox), MetroThemeStyle.Light);
		SetTextButtonSelectable(GetCustomButton(toolPathTextBox), true);
		SetVisible(GetCustomButton(toolPathTextBox), false);
		SetEnabled(toolPathTextBox, false);
		SetLines(toolPathTextBox, new string[0]);
		SetLocation(toolPathTextBox, new Point(21, 47));
		SetMaxLength(toolPathTextBox, 32767);
		SetControlName(toolPathTextBox, Module.fy<string>(2834772685u));
		SetPasswordChar(toolPathTextBox, '\0');
		SetScrollBars(toolPathTextBox, ScrollBars.None);
		SetSelectedText(toolPathTextBox, "");
		SetSelectionLength(toolPathTextBox, 0);
		SetSelectionStart(toolPathTextBox, 0);
		SetShortcutsEnabled(toolPathTextBox, true);
		SetSize(toolPathTextBox, new Size(468, 25));
		SetTabIndex(toolPathTextBox, 1);
		SetTextBoxSelectable(toolPathTextBox, true);
		SetWaterMarkColor(toolPathTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(toolPathTextBox, CreateWaterMarkFont(Module.fz<string>(56305998u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(toolPathTextBox, true);
		SetAutoSize(toolHintLabel, true);
		SetLocation(toolHintLabel, new Point(17, 24));
		SetControlName(toolHintLabel, Module.fv<string>(2221538632u));
		SetSize(toolHintLabel, new Size(317, 20));
		SetTabIndex(toolHintLabel, 0);
		SetTag(toolHintLabel, "");
		SetText(toolHintLabel, Module.fv<string>(1598572866u));
		SetAutoScaleDimensions(this, new SizeF(6f, 12f));
		SetAutoScaleMode(this, AutoScaleMode.Font);
		SetClientSize(this, new Size(581, 645));
		AddControl(GetFormControls(this), toolGroupBox);
		AddControl(GetFormControls(this), serverGroupBox);
		AddControl(GetFormControls(this), cancelButton);
		AddControl(GetFormControls(this), okButton);
		AddControl(GetFormControls(this), dbGroupBox);
		SetFormName(this, Module.fv<string>(3671085769u));
		SetFormTag(this, Module.fz<string>(3529896593u));
		SetText(this, Module.fv<string>(3638881300u));
		AddFormClosingHandler(this, OnFormClosing);
		AddLoadHandler(this, OnFormLoad);
		ResumeControlLayout(serverGroupBox, false);
		PerformControlLayout(serverGroupBox);
		ResumeControlLayout(dbGroupBox, false);
		PerformControlLayout(dbGroupBox);
		ResumeControlLayout(toolGroupBox, false);
		PerformControlLayout(toolGroupBox);
		ResumeFormLayout(this, false);
	}

	/// <summary>
	/// Starting here, each helper is a one-line wrapper around a single framework or library
	/// member, or a plain string concatenation, so behavior on null or bad input is that of the
	/// wrapped member.
	/// </summary>
	internal static ESSysSettingRepo CreateSettingsRepo()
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

	internal static void SetDisplayMember(ListControl listControl, string member)
	{
		listControl.DisplayMember = member;
	}

	internal static void SetValueMember(ListControl listControl, string member)
	{
		listControl.ValueMember = member;
	}

	internal static void SetSelectedValue(ListControl listControl, object value)
	{
		listControl.SelectedValue = value;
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
	/// Calls string.Trim, so a null text throws; control Text values are passed here.
	/// </summary>
	internal static string TrimText(string text)
	{
		return text.Trim();
	}

	/// <summary>
	/// string.IsNullOrEmpty treats whitespace as non-empty, which is why callers trim before
	/// calling it.
	/// </summary>
	internal static bool IsEmptyText(string text)
	{
		return string.IsNullOrEmpty(text);
	}

	internal static string GetComputerName()
	{
		return ComputerHelper.GetComputerName();
	}

	internal static void ConnectRepo(ESSysSettingRepo repo, CESTypeConnState state, string user, string password)
	{
		repo.Connect(state, user, password);
	}

	internal static string GetDbManageTool(ESSysSettingRepo repo)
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
	/// Application.DoEvents handles pending messages, which may run other handlers of this form
	/// before the caller continues.
	/// </summary>
	internal static void ProcessEvents()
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
	/// Throws NullReferenceException on null; ValidateDriver checks the driver selection for null
	/// before calling this.
	/// </summary>
	internal static string ToStringValue(object value)
	{
		return value.ToString();
	}

	/// <summary>
	/// Forwards every argument unchanged to DBAgent.CanConnect; on a false result the reason is
	/// read from ErrDesc through GetErrorDesc.
	/// </summary>
	internal static bool CanConnect(DBAgent agent, CLDBCommon.DBMSTypes dbmsType, string server, int port, string instance, string user, string password, ValueType flag, CLDBCommon.EnumDriverType driverType, string driverName, string connStrTemplate, string encoding, string entryDb)
	{
		return agent.CanConnect(dbmsType, server, port, instance, user, password, flag, driverType, driverName, connStrTemplate, encoding, entryDb);
	}

	internal static Cursor GetDefaultCursor()
	{
		return Cursors.Default;
	}

	internal static string GetErrorDesc(DBAgent agent)
	{
		return agent.ErrDesc;
	}

	internal static string ConcatStrings(string first, string second)
	{
		return first + second;
	}

	internal static bool IsVisible(Control control)
	{
		return control.Visible;
	}

	internal static string GetDumpExeName(CLDBCommon.DBMSTypes dbmsType)
	{
		return DBHelper.GetDumpexeName(dbmsType);
	}

	internal static string ConcatThree(string first, string second, string third)
	{
		return first + second + third;
	}

	internal static bool FileExists(string path)
	{
		return File.Exists(path);
	}

	internal static string ToLowerText(string text)
	{
		return text.ToLower();
	}

	internal static string GetStartupPath()
	{
		return Application.StartupPath;
	}

	/// <summary>
	/// Uses string.EndsWith(string), which compares using the current culture.
	/// </summary>
	internal static bool EndsWithText(string text, string suffix)
	{
		return text.EndsWith(suffix);
	}

	internal static void WriteIni(ServerIni ini, string path)
	{
		ini.Write(path);
	}

	internal static CLDBCommon.cDBAccessorCreator CreateAccessorCreator()
	{
		return new CLDBCommon.cDBAccessorCreator();
	}

	internal static void ClearSqlServerConns(CLDBCommon.cDBAccessorCreator creator)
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

	internal static string GetExceptionMessage(Exception exception)
	{
		return exception.Message;
	}

	internal static char GetKeyChar(KeyPressEventArgs args)
	{
		return args.KeyChar;
	}

	internal static bool FocusControl(Control control)
	{
		return control.Focus();
	}

	internal static void SetKeyChar(KeyPressEventArgs args, char keyChar)
	{
		args.KeyChar = keyChar;
	}

	internal static bool IsCompleted(IAsyncResult result)
	{
		return result.IsCompleted;
	}

	internal static bool IsInvokeRequired(Control control)
	{
		return control.InvokeRequired;
	}

	/// <summary>
	/// Control.BeginInvoke queues the delegate on the thread that owns the control and returns
	/// without waiting for it.
	/// </summary>
	internal static IAsyncResult BeginInvokeOn(Control control, Delegate method, object[] args)
	{
		return control.BeginInvoke(method, args);
	}

	internal static void CloseForm(Form form)
	{
		form.Close();
	}

	internal static void SetCancel(CancelEventArgs args, bool cancel)
	{
		args.Cancel = cancel;
	}

	internal static void SetDialogResult(Form form, DialogResult result)
	{
		form.DialogResult = result;
	}

	internal static void SetVisible(Control control, bool visible)
	{
		control.Visible = visible;
	}

	internal static ComboBox.ObjectCollection GetItems(ComboBox comboBox)
	{
		return comboBox.Items;
	}

	internal static int GetItemCount(ComboBox.ObjectCollection items)
	{
		return items.Count;
	}

	internal static void ClearItems(ComboBox.ObjectCollection items)
	{
		items.Clear();
	}

	/// <summary>
	/// The caller passes OrdinalIgnoreCase, so the driver filter is case-insensitive.
	/// </summary>
	internal static bool ContainsText(string text, string value, StringComparison comparison)
	{
		return StringUtils.Contains(text, value, comparison);
	}

	internal static int AddItem(ComboBox.ObjectCollection items, object item)
	{
		return items.Add(item);
	}

	/// <summary>
	/// Setting SelectedIndex to 0 raises the combo's selection events the same way a user pick
	/// does.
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

	internal static void SuspendLayoutOf(Control control)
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
	/// The final argument is passed to the Font constructor as its GDI character set byte.
	/// </summary>
	internal static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte charSet)
	{
		return new Font(familyName, emSize, style, unit, charSet);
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

	internal static void SetTextButtonSelectable(MetroTextBox.MetroTextButton button, bool selectable)
	{
		button.UseSelectable = selectable;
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

	internal static void SetTextBoxSelectable(MetroTextBox textBox, bool selectable)
	{
		textBox.UseSelectable = selectable;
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

	internal static void SetButtonSelectable(MetroButton button, bool selectable)
	{
		button.UseSelectable = selectable;
	}

	internal static void AddClickHandler(Control control, EventHandler handler)
	{
		control.Click += handler;
	}

	internal static void SetButtonHighlight(MetroButton button, bool highlight)
	{
		button.Highlight = highlight;
	}

	internal static void SetFormattingEnabled(ListControl listControl, bool enabled)
	{
		listControl.FormattingEnabled = enabled;
	}

	internal static void SetItemData(MyNoEditCbo comboBox, object itemData)
	{
		comboBox.ItemData = itemData;
	}

	internal static void SetItemHeight(ComboBox comboBox, int itemHeight)
	{
		comboBox.ItemHeight = itemHeight;
	}

	internal static void SetComboSelectable(MetroComboBox comboBox, bool selectable)
	{
		comboBox.UseSelectable = selectable;
	}

	internal static void AddSelectedIndexChangedHandler(ComboBox comboBox, EventHandler handler)
	{
		comboBox.SelectedIndexChanged += handler;
	}

	internal static void SetForeColor(Control control, Color color)
	{
		control.ForeColor = color;
	}

	internal static void SetUseCustomForeColor(MetroLabel label, bool useCustom)
	{
		label.UseCustomForeColor = useCustom;
	}

	internal static void SetWrapToLine(MetroLabel label, bool wrap)
	{
		label.WrapToLine = wrap;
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

	/// <summary>
	/// Passing false resumes layout without an immediate pass; InitializeComponent then calls
	/// PerformControlLayout explicitly for each group box.
	/// </summary>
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
