/*
 * Runs a three-step modal wizard that imports users into the repository reached through
 * AppState.ConnectionState. The users come either from a spreadsheet or from the unlinked users of
 * another application chosen in a combo. Both sources fill the shared importTable, which later
 * steps read mostly by column position. MatchUsers looks each row up among existing users, writes
 * a status code and the matched id into it, and shows a copy in userGrid for editing. ImportUsers
 * first resolves each distinct department through SyncDepartments, then builds one ESUser per row
 * that is not skipped and saves them all in one ImportGlobalUsers call. Most of the static
 * wrappers at the end forward to a single member of the framework, the UI controls or the
 * repositories.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Ocx11;
using BorderStyle = System.Windows.Forms.BorderStyle;

/// <summary>
/// Meant to be opened through ShowWizard. It returns DialogResult.OK only when ImportUsers saves
/// successfully, and Cancel when the Cancel button closes it.
/// </summary>
internal class UserImportForm : BaseForm
{
	/// <summary>
	/// Wizard position: 0 chooses the source, 1 chooses the matching rules, 2 is the preview.
	/// NextButton_Click does the work of the step being left and then increments it,
	/// BackButton_Click decrements it, and ShowStep reads it to pick the visible panel.
	/// </summary>
	private int currentStep;

	/// <summary>
	/// Released in Dispose only when it is non-null.
	/// </summary>
	private IContainer components;

	private Panel sourcePanel;

	private MetroLabel sourceLabel;

	private Panel matchPanel;

	private MetroLabel userMatchLabel;

	private MetroLabel deptModeLabel;

	private MetroLabel deptMatchLabel;

	/// <summary>
	/// Passed to SyncDepartments as chkBatchBind. When it is checked (the designer default), a
	/// department with no match is created along with any missing parent levels of its
	/// dash-separated path.
	/// </summary>
	private CheckBox createDeptCheckBox;

	private MetroLabel userModeLabel;

	private Panel previewPanel;

	/// <summary>
	/// Preview grid filled by FillGrid. Each row's Tag holds its index in importTable, and
	/// ImportUsers reads the editable name and status cells back from it.
	/// </summary>
	private MyGrid userGrid;

	private Panel buttonPanel;

	private MetroButton backButton;

	private MetroButton nextButton;

	private MetroButton cancelButton;

	private MetroLabel separatorDark;

	private MetroLabel separatorLight;

	/// <summary>
	/// Index 0 means a spreadsheet chosen with BrowseButton, and index 1 means users loaded from
	/// the application picked in appCombo. Its handler swaps the two source panels to match.
	/// </summary>
	private MyNoEditCbo sourceTypeCombo;

	/// <summary>
	/// The index picks the key MatchUsers compares: 0 mobile, 1 email, 2 mobile and email joined, 3
	/// user name, 4 login. UserImportForm_Load makes 4 the default.
	/// </summary>
	private MyNoEditCbo userMatchCombo;

	/// <summary>
	/// Index 0 matches departments by their full dash-separated path and index 1 by department
	/// number, both in ImportUsers and in SyncDepartments.
	/// </summary>
	private MyNoEditCbo deptMatchCombo;

	private Panel appSourcePanel;

	private Panel excelSourcePanel;

	private MetroLabel fileLabel;

	/// <summary>
	/// Read-only, and set only by BrowseButton_Click after a file loads. A non-empty value
	/// therefore shows that a spreadsheet has been loaded at least once.
	/// </summary>
	public MetroTextBox FilePathTextBox;

	public MetroButton BrowseButton;

	private MetroLabel hintLabel1;

	private MetroLabel hintLabel2;

	private MetroLabel hintLabel3;

	/// <summary>
	/// Each item carries the application's Db value as item data. LoadAppUsers passes that value as
	/// the connection argument when it opens that application's user repository.
	/// </summary>
	private MyNoEditCbo appCombo;

	private MetroLabel appLabel;

	private Panel userModePanel;

	/// <summary>
	/// The three user radios set the status MatchUsers gives a matched row: update gives 1, skip
	/// (checked by default) gives 2, and add-new leaves 3.
	/// </summary>
	private RadioButton userAddNewRadio;

	private RadioButton userSkipRadio;

	private RadioButton userUpdateRadio;

	private Panel deptModePanel;

	/// <summary>
	/// The three department radios become deptMode in ImportUsers: update 1, keep 2 (the default),
	/// add-new 3. SyncDepartments applies that action to a department that already exists.
	/// </summary>
	private RadioButton deptAddNewRadio;

	private RadioButton deptKeepRadio;

	private RadioButton deptUpdateRadio;

	private LinkLabel templateLink;

	/// <summary>
	/// Rows being imported, read by index elsewhere: 0 user name, 1 display name, 2 login, 4
	/// department number, 5 password, 6 mobile, 7 email, 8 WxAccount, 12 dash-separated department
	/// path, 13 IP list, 14–22 login options and external ids, 24 editable name, 25 status. The
	/// matched user id goes into a column found by name. LoadExcelFile or LoadAppUsers replaces the
	/// whole table.
	/// </summary>
	private DataTable importTable = new DataTable();

	public UserImportForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Shows only the panel for currentStep, so any other value hides all three. Back is hidden
	/// only on step 0, and Next gets a different translated caption on step 2, where clicking it
	/// imports.
	/// </summary>
	private void ShowStep()
	{
		SetVisible(sourcePanel, 0 == currentStep);
		SetVisible(matchPanel, 1 == currentStep);
		SetVisible(previewPanel, 2 == currentStep);
		SetVisible(backButton, !(currentStep == 0));
		SetText(nextButton, currentStep == 2 ? LocalizationHelper.TranslateKey(Module.fw<string>(784510833u), Module.fz<string>(2050394625u)) : LocalizationHelper.TranslateKey(Module.fx<string>(2360792722u), Module.fy<string>(3799299770u)));
	}

	/// <summary>
	/// Runs the work of the step being left, then advances. Leaving step 0 loads application users
	/// when source 1 is chosen, leaving step 1 runs MatchUsers, and leaving step 2 runs
	/// ImportUsers, which closes the form on success.
	/// </summary>
	private void NextButton_Click(object sender, EventArgs e)
	{
		// A spreadsheet source with no loaded file stops here without advancing. Because the path
		// box is filled only after a successful load, a failed first load is blocked here too.
		if (currentStep == 0 && GetSelectedIndex(sourceTypeCombo) == 0 && TextEquals(GetControlText(FilePathTextBox), ""))
		{
			MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fx<string>(679612687u), Module.fz<string>(4242664119u)), "");
		}
		else
		{
			// Application users are reloaded on every pass through step 0, replacing any table a
			// spreadsheet load left in importTable.
			if (currentStep == 0 && GetSelectedIndex(sourceTypeCombo) == 1)
			{
				LoadAppUsers();
			}
			if (currentStep == 1)
			{
				MatchUsers();
			}
			else if (currentStep == 2)
			{
				ImportUsers();
			}
			currentStep++;
			ShowStep();
		}
	}

	/// <summary>
	/// Compares every row of importTable with all existing users in the current connection and
	/// writes status 1 (update), 2 (skip) or 3 (add new) into column 25. A matched user's id also
	/// goes into the id column. The table is then copied into the preview grid, so edits made there
	/// do not change importTable itself.
	/// </summary>
	private void MatchUsers()
	{
		ESUserRepo userRepo = CreateUserRepo();
		ConnectRepo(userRepo, AppState.ConnectionState, "", "");
		// Loaded once before the loop, so every row is compared against this same in-memory list.
		// FirstOrDefault takes the first hit when several users share a key.
		ESUsers existingUsers = QueryUsers(userRepo, "", 0, -1, "", false, "", false, 0, false, true, false);
		DataRowCollection rows = GetRowCollection(importTable);
		int i = 0;
		while (i < GetRowCount(rows))
		{
			ESUser matchedUser = null;
			// 3 stays for rows without a match, and for matched rows when neither update nor skip
			// is selected.
			int status = 3;
			switch (GetSelectedIndex(userMatchCombo))
			{
				// A blank mobile cell is not matched, so an empty cell never pairs with users who
				// also have no mobile. Case 1 treats email the same way.
				case 0:
					if (!IsBlank(ToText(GetCellValue(GetRowAt(GetRowCollection(importTable), i), 6))))
					{
						matchedUser = existingUsers.FirstOrDefault(u => TextEquals(GetMobilePhone(u), ToText(GetCellValue(GetRowAt(GetRowCollection(importTable), i), 6))));
					}
					break;
				case 1:
					if (!IsBlank(ToText(GetCellValue(GetRowAt(GetRowCollection(importTable), i), 7))))
					{
						matchedUser = existingUsers.FirstOrDefault(u => TextEquals(GetEmail(u), ToText(GetCellValue(GetRowAt(GetRowCollection(importTable), i), 7))));
					}
					break;
				// Matches on mobile and email joined together, and is tried when at least one of
				// the two cells is non-blank. Example: a row with mobile 139 and an empty email
				// matches a user whose mobile is 139 and whose email is empty.
				case 2:
					if (!IsBlank(ToText(GetCellValue(GetRowAt(GetRowCollection(importTable), i), 6))) || !IsBlank(ToText(GetCellValue(GetRowAt(GetRowCollection(importTable), i), 7))))
					{
						matchedUser = existingUsers.FirstOrDefault(u => TextEquals(ConcatText(GetMobilePhone(u), GetEmail(u)), ConcatText(ToText(GetCellValue(GetRowAt(GetRowCollection(importTable), i), 6)), ToText(GetCellValue(GetRowAt(GetRowCollection(importTable), i), 7)))));
					}
					break;
				// Name and login matching run even when the cell is blank, unlike cases 0 to 2.
				case 3:
					matchedUser = existingUsers.FirstOrDefault(u => TextEquals(GetUserName(u), ToText(GetCellValue(GetRowAt(GetRowCollection(importTable), i), 0))));
					break;
				case 4:
					matchedUser = existingUsers.FirstOrDefault(u => TextEquals(GetLogin(u), ToText(GetCellValue(GetRowAt(GetRowCollection(importTable), i), 2))));
					break;
			}
			if (matchedUser != null)
			{
				// The id column is located by name rather than by index, because for a spreadsheet
				// its position follows the sheet's header columns.
				SetRowCellByName(GetRowAt(GetRowCollection(importTable), i), Module.fv<string>(3102132319u), GetUserId(matchedUser));
				if (IsChecked(userUpdateRadio))
				{
					status = 1;
				}
				else if (IsChecked(userSkipRadio))
				{
					status = 2;
				}
			}
			// Column 25 receives the status that FillGrid shows in the dropdown column.
			// ImportUsers later reads the status back from the grid, not from this cell.
			SetRowCellByIndex(GetRowAt(GetRowCollection(importTable), i), 25, status);
			i++;
		}
		// The grid is filled from a copy in the same row order, so the row indexes stored as Tags
		// still address rows of importTable.
		FillGrid(CopyTable(importTable));
	}

	/// <summary>
	/// Saves the preview in two phases. First it builds one DeptRow per distinct department number
	/// and lets SyncDepartments create or change departments and set each DeptRow's ParentDeptNo.
	/// Then it builds ESUser objects from importTable plus the grid's editable name and status, and
	/// saves them in one ImportGlobalUsers call. On success it reports the count and closes with
	/// DialogResult.OK; on failure it shows the repository's error text and stays open.
	/// </summary>
	private void ImportUsers()
	{
		ESDeptRepo deptRepo = CreateDeptRepo();
		ConnectRepo(deptRepo, AppState.ConnectionState, "", "");
		List<ESDept> depts = QueryDepts(deptRepo, "").ToList();
		List<DeptRow> deptRows = new List<DeptRow>();
		// Defaults to 1 if no department radio is checked. The designer checks keep, so the usual
		// value is 2.
		int deptMode = 1;
		if (IsChecked(deptUpdateRadio))
		{
			deptMode = 1;
		}
		else if (IsChecked(deptKeepRadio))
		{
			deptMode = 2;
		}
		else if (IsChecked(deptAddNewRadio))
		{
			deptMode = 3;
		}
		DataRowCollection rows = GetRowCollection(importTable);
		for (int i = 0; i < GetRowCount(rows); i++)
		{
			DataRow row = rows[i];
			// Only the first row with a given department number (column 4) adds a DeptRow; later
			// rows with the same number reuse it.
			if (deptRows.FirstOrDefault(m => TextEquals(GetDeptNo(m), ToText(GetCellValue(row, 4)))) == null)
			{
				// Column 12 holds the path split on '-', and its last segment becomes the
				// department's own name, e.g. 'Head-Sales-East' gives 'East'. A path without '-'
				// gives one segment, the whole path.
				string[] parts = SplitText(ToText(GetCellValue(row, 12)), new char[] { '-' });
				ESDept matchedDept = null;
				ESDept rowDept = CreateDept();
				SetDeptId(rowDept, 0);
				SetDeptNo(rowDept, ToText(GetCellValue(row, 4)));
				SetDeptName(rowDept, parts[parts.Length - 1]);
				SetDeptFullName(rowDept, ToText(GetCellValue(row, 12)));
				// OrdNum serves as an action code here, not as an order. 3 marks a department with
				// no existing match, and a match replaces it with deptMode below.
				SetDeptOrder(rowDept, 3);
				switch (GetSelectedIndex(deptMatchCombo))
				{
					// Matching by path needs column 12 filled. A blank path aborts the whole
					// import before any department or user is saved.
					case 0:
						if (IsBlank(GetDeptFullName(rowDept)))
						{
							MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fv<string>(2431728845u), Module.fx<string>(2381712351u)), "");
							return;
						}
						matchedDept = depts.FirstOrDefault(m => TextEquals(GetDeptFullName(m), GetDeptFullName(rowDept)));
						break;
					case 1:
						if (IsBlank(GetDeptNo(rowDept)))
						{
							MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fx<string>(3820341326u), Module.fy<string>(1757566574u)), "");
						}
						matchedDept = depts.FirstOrDefault(m => TextEquals(GetDeptNo(m), GetDeptNo(rowDept)));
						break;
				}
				if (matchedDept != null)
				{
					SetDeptId(rowDept, GetDeptId(matchedDept));
					// A matched department takes the chosen mode: 1 update, 2 keep, 3 add a copy.
					// SyncDepartments matches again against current data and acts on this code.
					SetDeptOrder(rowDept, deptMode);
				}
				// DeptRow carries only the number, path and action code. Its DeptNo and
				// ParentDeptNo fields are filled later by SyncDepartments.
				DeptRow deptRow = new DeptRow();
				SetDeptNo(deptRow, ToText(GetCellValue(row, 4)));
				SetDeptFullName(deptRow, ToText(GetCellValue(row, 12)));
				SetDeptOrder(deptRow, GetDeptOrder(rowDept));
				deptRows.Add(deptRow);
			}
		}
		// Must run before the user loop. It creates the departments users will point to and sets
		// ParentDeptNo on each DeptRow, which is the number of the department that rows with that
		// department number are placed in.
		SyncDepartments(IsCheckBoxChecked(createDeptCheckBox), GetSelectedIndex(deptMatchCombo), deptMode, ref deptRows);
		ESApplicationRepo appRepo = CreateAppRepo();
		ConnectAppRepo(appRepo, AppState.ConnectionState, "", "");
		GetAllApps(appRepo);
		// Reloaded after SyncDepartments so that departments it just saved can be found together
		// with their ids.
		depts = LoadDepartments("");
		ESUserRepo userRepo = CreateUserRepo();
		ConnectRepo(userRepo, AppState.ConnectionState, "", "");
		// A fresh list of existing users, used only to decide whether a renamed copy needs a
		// suffix.
		ESUsers existingUsers = QueryUsers(userRepo, "", 0, -1, "", false, "", false, 0, false, true, false);
		ESUsers usersToSave = CreateUserList();
		for (int j = 0; j < GetRowCount(rows); j++)
		{
			// The status is read from the grid, so a change made in the preview dropdown overrides
			// MatchUsers, and 2 drops the row entirely. Convert.ToInt16 throws on text that is not
			// a number.
			short rowStatus = ToInt16Value(GetGridText(userGrid, j, 17));
			if (rowStatus != 2)
			{
				// The Tag maps the grid row back to its importTable row, and it stays correct
				// after the user sorts the grid.
				DataRow dataRow = GetRowAt(GetRowCollection(importTable), (int)userGrid.Rows[j].Tag);
				// A row without a match has an empty id cell and gets 0, which leads to creating a
				// new user.
				int matchedUserId = IsEmptyText(ToText(GetRowValue(dataRow, Module.fx<string>(59050350u)))) ? 0 : ToInt32Value(ToText(GetRowValue(dataRow, Module.fx<string>(59050350u))));
				// The user name comes from the editable grid column, so a name edited in the
				// preview is the one saved. The display name still comes from importTable.
				string userName = GetGridText(userGrid, j, 16);
				string displayName = ToText(GetCellValue(dataRow, 1));
				string login = ToText(GetCellValue(dataRow, 2));
				string deptNo = ToText(GetCellValue(dataRow, 4));
				string password = ToText(GetCellValue(dataRow, 5));
				ESUser user = CreateUser();
				SetUserId(user, 0);
				if (matchedUserId > 0)
				{
					// Update loads the stored user so its id and any properties not set below are
					// kept. The assignments that follow then overwrite the rest.
					if (rowStatus == 1)
					{
						user = GetUserById(userRepo, matchedUserId, null, false, false, false, false, null);
					}
					else if (rowStatus == 3)
					{
						string suffix = ConcatText(Module.fz<string>(844174945u), AppState.GenerateRandomToken(5));
						if (existingUsers.FirstOrDefault(u => TextEquals(GetUserName(u), userName)) == null)
						{
							suffix = "";
						}
						userName = ConcatText(userName, suffix);
						displayName = ConcatText(displayName, suffix);
						suffix = ConcatText(Module.fv<string>(1059401661u), AppState.GenerateRandomToken(5));
						if (existingUsers.FirstOrDefault(u => TextEquals(GetLogin(u), login)) == null)
						{
							suffix = "";
						}
						login = ConcatText(login, suffix);
					}
				}
				// A blank password cell leaves the password unset, so an updated user keeps the
				// stored one.
				if (!IsBlank(password))
				{
					SetUserPassword(user, password);
				}
				// The user's department is the one whose number equals the ParentDeptNo of the
				// DeptRow sharing this row's department number. With no such department the user
				// gets id 0 and an empty department name.
				DeptRow parentRow = deptRows.FirstOrDefault(m => TextEquals(m.DeptNo, deptNo));
				ESDept userDept = depts.FirstOrDefault(m => TextEquals(GetDeptNo(m), parentRow.ParentDeptNo));
				SetUserDeptId(user, (userDept == null) ? 0 : GetDeptId(userDept));
				SetUserDeptName(user, (userDept == null) ? "" : GetDeptNameOf(userDept));
				SetUserName(user, userName);
				SetUserDisplayName(user, displayName);
				SetUserLogin(user, login);
				SetUserMobile(user, ToText(GetCellValue(dataRow, 6)));
				SetUserEmail(user, ToText(GetCellValue(dataRow, 7)));
				SetUserWeChat(user, ToText(GetCellValue(dataRow, 8)));
				// Every imported user gets the Normal type, including users that are being
				// updated.
				SetUserType(user, CESEnum_UserType.Normal);
				SetUserIpList(user, ToText(GetCellValue(dataRow, 13)));
				// SynLogin is true unless column 14 equals the translated text, so an empty cell
				// gives true. ExitOnNewLogin needs column 14 and column 15 each to equal a
				// translated text. Columns 16 to 18 and 22 each set one flag only on an exact
				// match, so an empty cell gives false.
				SetUserSynLogin(user, TextNotEquals(LocalizationHelper.TranslateKey(Module.fy<string>(3996795225u), Module.fv<string>(3069927850u)), ToText(GetCellValue(dataRow, 14))));
				SetUserExitOnNewLogin(user, TextEquals(LocalizationHelper.TranslateKey(Module.fz<string>(4145666991u), Module.fv<string>(3069927850u)), ToText(GetCellValue(dataRow, 14))) && TextEquals(LocalizationHelper.TranslateKey(Module.fv<string>(1684789651u), Module.fy<string>(4109456930u)), ToText(GetCellValue(dataRow, 15))));
				SetUserPwdNoChange(user, TextEquals(LocalizationHelper.TranslateKey(Module.fx<string>(707267258u), Module.fw<string>(3286987125u)), ToText(GetCellValue(dataRow, 16))));
				SetUserNoAgent(user, TextEquals(LocalizationHelper.TranslateKey(Module.fy<string>(3996795225u), Module.fw<string>(3286987125u)), ToText(GetCellValue(dataRow, 17))));
				SetUserSmsVerify(user, TextEquals(LocalizationHelper.TranslateKey(Module.fz<string>(4145666991u), Module.fz<string>(3825074588u)), ToText(GetCellValue(dataRow, 18))));
				SetUserWxId(user, ToText(GetCellValue(dataRow, 19)));
				SetUserDingId(user, ToText(GetCellValue(dataRow, 20)));
				SetUserFsId(user, ToText(GetCellValue(dataRow, 21)));
				SetUserEmailVerify(user, TextEquals(LocalizationHelper.TranslateKey(Module.fw<string>(3127398828u), Module.fv<string>(3069927850u)), ToText(GetCellValue(dataRow, 22))));
				usersToSave.Add(user);
			}
		}
		// All users go in one call. A false result shows the repository's ErrDescription and
		// leaves the wizard open.
		if (!ImportGlobalUsers(userRepo, usersToSave))
		{
			MessageHelper.OpenErrorDialog(this, -1, GetErrorDescription(userRepo), "");
		}
		else
		{
			string msg = LocalizationHelper.TranslateKey(Module.fw<string>(3199938963u), Module.fz<string>(2773725687u));
			object[] formatArgs = new object[1];
			formatArgs[0] = usersToSave.Count;
			// The message is formatted with the number of users sent, which leaves out skipped
			// rows.
			MessageHelper.ShowWarning(MessageHelper.FormatString(msg, formatArgs), false, "");
			SetDialogResult(this, DialogResult.OK);
			CloseForm(this);
		}
	}

	/// <summary>
	/// Gets departments from GetDeptsByParent with parent argument -1 and returns them as a new
	/// List. On a null result it shows the repository error and returns null.
	/// </summary>
	public List<ESDept> LoadDepartments(string s = "")
	{
		ESDeptRepo deptRepo = CreateDeptRepo();
		ConnectRepo(deptRepo, AppState.ConnectionState, "", "");
		List<ESDept> depts = GetDeptsByParent(deptRepo, -1, "");
		if (depts == null)
		{
			MessageHelper.OpenErrorDialog(this, -1, GetErrorDescription(deptRepo), "");
			return null;
		}
		return depts.ToList<ESDept>();
	}

	/// <summary>
	/// Resolves each DeptRow to a department and writes that department's number to ParentDeptNo.
	/// An existing match is found by path for iBindType 0 or by number for 1. Depending on the
	/// match and on the DeptRow's OrdNum code, the department is updated in place, saved as a
	/// renamed copy, kept, or created with its missing parent levels. Departments are reloaded on
	/// every pass, so levels saved for an earlier row are found by later ones.
	/// </summary>
	private void SyncDepartments(bool chkBatchBind, int iBindType, int bindFlag, ref List<DeptRow> lstPara)
	{
		// Keys already handled: full paths for iBindType 0 and department numbers for 1.
		List<string> processedKeys = new List<string>();
		ESDeptRepo deptRepo = CreateDeptRepo();
		ConnectRepo(deptRepo, AppState.ConnectionState, "", "");
		foreach (DeptRow par in lstPara)
		{
			List<ESDept> depts = LoadDepartments("");
			string deptNo = GetDeptNo(par);
			string fullName = GetDeptFullName(par);
			// Copies the inherited No into the DeptNo field, which ImportUsers uses to find this
			// DeptRow for each user.
			par.DeptNo = deptNo;
			ESDept org = null;
			switch (iBindType)
			{
				case 0:
					// A key seen before skips this DeptRow, which takes the ParentDeptNo of the
					// earlier row with the same path.
					if (processedKeys.Contains(fullName))
					{
						par.ParentDeptNo = lstPara.First(m => m.ParentDeptNo != null && TextEquals(GetDeptFullName(m), fullName)).ParentDeptNo;
						continue;
					}
					org = depts.FirstOrDefault(m => TextEquals(GetDeptFullName(m), fullName));
					break;
				case 1:
					if (processedKeys.Contains(deptNo))
					{
						continue;
					}
					org = depts.FirstOrDefault(m => TextEquals(GetDeptNo(m), deptNo));
					break;
			}
			// Splits the path into levels on '-'. Every segment but the last is a parent level;
			// the last is the department's own name.
			string[] segments = SplitText(fullName, new char[] { '-' });
			// root is the department whose number equals a fixed constant. Its id is the starting
			// parent for every path, so newly created top levels go under it.
			ESDept root = depts.FirstOrDefault(m => TextEquals(GetDeptNo(m), Module.fw<string>(2568998154u)));
			int parentId = GetDeptId(root);
			// A DeptRow whose number equals either of two fixed constants is mapped straight onto
			// root, and nothing is saved for it.
			if (TextEquals(GetDeptNo(par), Module.fz<string>(1543233402u)) || TextEquals(GetDeptNo(par), Module.fv<string>(2775243181u)))
			{
				SetSuperFullName(par, GetDeptFullName(root));
				par.ParentDeptNo = GetDeptNo(root);
				continue;
			}
			if (org != null)
			{
				// OrdNum is the action code set in ImportUsers: 1 updates, 3 adds a copy, and any
				// other value (2, keep) only records the existing number.
				switch (GetDeptOrder(par))
				{
					case 1:
					case 3:
					{
						string prefix = "";
						// Walks the parent levels by path prefix. For "A-B-C" it looks up "A" and
						// then "A-B", creating each missing one under the previous level, so parentId
						// ends as the id of the direct parent.
						for (int i = 0; i < segments.Length - 1; i++)
						{
							string segment = segments[i];
							// ConcatThree appends the segment and a separator. Trim('-') below
							// strips leading and trailing '-' from the accumulated prefix before
							// it is compared with full names.
							prefix = ConcatThree(prefix, segment, Module.fv<string>(3099364063u));
							// A fresh token is drawn for each level but is used only if that level
							// has to be created.
							string token = AppState.GenerateRandomToken(5);
							ESDept levelDept = depts.FirstOrDefault(m => TextEquals(GetDeptFullName(m), prefix.Trim(new char[] { '-' })));
							if (levelDept == null)
							{
								levelDept = CreateDept();
								SetDeptId(levelDept, 0);
								// A created level gets a number made of a fixed prefix plus the
								// token. It is saved at once, and parentId is then read from it,
								// so the next level goes beneath it.
								SetDeptNo(levelDept, ConcatText(Module.fz<string>(3757111294u), token));
								SetDeptName(levelDept, segment);
								SetSuperId(levelDept, parentId);
								SaveDept(deptRepo, levelDept, null, null);
							}
							parentId = GetDeptId(levelDept);
						}
						if (GetDeptOrder(par) == 1)
						{
							// Update keeps the department. It moves it under the built parent, or
							// keeps its old parent when parentId is 0, and renames it to the last
							// segment.
							SetSuperId(org, (parentId == 0) ? GetSuperId(org) : parentId);
							SetDeptName(org, segments[segments.Length - 1]);
						}
						else
						{
							// Id 0 makes this a new record instead of an update. The number and
							// the name get a separator and a random token, so the copy does not
							// reuse the existing department's number.
							SetDeptId(org, 0);
							SetSuperId(org, (parentId == 0) ? GetSuperId(org) : parentId);
							SetDeptNo(org, ConcatThree(GetDeptNo(org), Module.fx<string>(3643916624u), AppState.GenerateRandomToken(5)));
							SetDeptName(org, ConcatThree(segments[segments.Length - 1], Module.fw<string>(4074876442u), AppState.GenerateRandomToken(5)));
						}
						// Saves either the updated department or the new copy. ParentDeptNo then
						// holds the saved object's number, which for a copy is the suffixed one.
						SaveDept(deptRepo, org, null, null);
						par.ParentDeptNo = GetDeptNo(org);
						// Only the update and copy actions record their key here; the keep branch
						// below records none.
						if (iBindType == 0)
						{
							processedKeys.Add(fullName);
						}
						else if (iBindType == 1)
						{
							processedKeys.Add(deptNo);
						}
						continue;
					}
					default:
						par.ParentDeptNo = GetDeptNo(org);
						continue;
				}
			}
			// No match and chkBatchBind set: the path is walked as above, then the department
			// itself is created under the last parent level.
			if (chkBatchBind)
			{
				string prefix = "";
				for (int i = 0; i < segments.Length - 1; i++)
				{
					string segment = segments[i];
					prefix = ConcatThree(prefix, segment, Module.fx<string>(4007743214u));
					ESDept levelDept = depts.FirstOrDefault(m => TextEquals(GetDeptFullName(m), prefix.Trim(new char[] { '-' })));
					if (levelDept == null)
					{
						levelDept = CreateDept();
						SetDeptId(levelDept, 0);
						SetDeptNo(levelDept, ConcatText(Module.fw<string>(2525474073u), AppState.GenerateRandomToken(5)));
						SetDeptName(levelDept, segment);
						SetSuperId(levelDept, parentId);
						SaveDept(deptRepo, levelDept, null, null);
					}
					parentId = GetDeptId(levelDept);
				}
				org = CreateDept();
				SetDeptId(org, 0);
				// Its number is a fixed prefix plus a random token rather than the number from the
				// DeptRow. Users still reach it through ParentDeptNo.
				SetDeptNo(org, ConcatText(Module.fx<string>(1490944383u), AppState.GenerateRandomToken(5)));
				SetDeptName(org, segments[segments.Length - 1]);
				SetSuperId(org, parentId);
				SaveDept(deptRepo, org, null, null);
				par.ParentDeptNo = GetDeptNo(org);
				processedKeys.Add(fullName);
			}
			else
			{
				org = CreateDept();
				SetDeptId(org, 0);
				SetDeptNo(org, ConcatText(Module.fz<string>(3757111294u), AppState.GenerateRandomToken(5)));
				par.ParentDeptNo = GetDeptNo(org);
			}
		}
	}

	/// <summary>
	/// Needs no lower bound because ShowStep hides Back on step 0. Nothing the step did is undone,
	/// so importTable keeps its match results.
	/// </summary>
	private void BackButton_Click(object sender, EventArgs e)
	{
		currentStep--;
		ShowStep();
	}

	/// <summary>
	/// Sets Cancel before closing so that ShowWizard returns it.
	/// </summary>
	private void CancelButton_Click(object sender, EventArgs e)
	{
		SetDialogResult(this, DialogResult.Cancel);
		CloseForm(this);
	}

	/// <summary>
	/// Shows the first step before the modal loop starts, centers the form on parentForm, and
	/// returns the form's DialogResult.
	/// </summary>
	public DialogResult ShowWizard(Form parentForm)
	{
		ShowStep();
		StartPosition = FormStartPosition.CenterParent;
		return ShowDialog(parentForm);
	}

	/// <summary>
	/// Fills the three choice combos and the application list. Items are added before each
	/// SelectedIndex is set. Setting sourceTypeCombo's index raises the handler wired in
	/// InitializeComponent, which shows the matching source panel.
	/// </summary>
	private void UserImportForm_Load(object sender, EventArgs e)
	{
		AddComboItem(sourceTypeCombo, 0, LocalizationHelper.TranslateKey(Module.fw<string>(1742040615u), Module.fw<string>(1785564696u)), true);
		AddComboItem(sourceTypeCombo, 1, LocalizationHelper.TranslateKey(Module.fx<string>(2544827139u), Module.fv<string>(1293491575u)), true);
		SetComboIndex(sourceTypeCombo, 0);
		AddComboItem(deptMatchCombo, 0, LocalizationHelper.TranslateKey(80438, Module.fw<string>(1974169047u)), true);
		AddComboItem(deptMatchCombo, 1, LocalizationHelper.TranslateKey(Module.fx<string>(1896610231u), Module.fy<string>(3308700939u)), true);
		SetComboIndex(deptMatchCombo, 0);
		AddComboItem(userMatchCombo, 0, LocalizationHelper.TranslateKey(Module.fw<string>(3533623584u), Module.fv<string>(3026988558u)), true);
		AddComboItem(userMatchCombo, 1, LocalizationHelper.TranslateKey(Module.fw<string>(849638589u), Module.fw<string>(777098454u)), true);
		AddComboItem(userMatchCombo, 2, LocalizationHelper.TranslateKey(Module.fz<string>(3207401185u), Module.fv<string>(1072904740u)), true);
		AddComboItem(userMatchCombo, 3, LocalizationHelper.TranslateKey(Module.fw<string>(1096275048u), Module.fv<string>(1051435094u)), true);
		AddComboItem(userMatchCombo, 4, LocalizationHelper.TranslateKey(Module.fz<string>(1656316497u), Module.fy<string>(3225582960u)), true);
		SetComboIndex(userMatchCombo, 4);
		ESApplicationRepo appRepo = CreateAppRepo();
		ConnectAppRepo(appRepo, AppState.ConnectionState, "", "");
		// Lists every application returned by GetAll with its Db value as item data, then selects
		// the first.
		cESApplications apps = GetAllApps(appRepo);
		foreach (cESApplication app in apps)
		{
			AddComboItem(appCombo, app.Db, app.AppName, true);
		}
		SetComboIndex(appCombo, 0);
	}

	/// <summary>
	/// Shows exactly one of the two source panels for index 0 or 1.
	/// </summary>
	private void SourceTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
	{
		SetVisible(excelSourcePanel, GetSelectedIndex(sourceTypeCombo) == 0);
		SetVisible(appSourcePanel, GetSelectedIndex(sourceTypeCombo) == 1);
	}

	/// <summary>
	/// Reads one worksheet into a new DataTable of text cells. The first row gives the column names
	/// when colIsTitle is true and is skipped either way. Null rows are skipped, and only cells
	/// with an index below the header's LastCellNum are kept. Any exception, including an
	/// unreadable file, shows its message and returns null.
	/// </summary>
	public DataTable ReadExcelSheet(string filePath, string sheetName, bool colIsTitle)
	{
		ISheet sheet = null;
		DataTable dataTable = CreateTable();
		int firstDataRow = 0;
		DataTable result;
		try
		{
			FileStream fileStream = OpenFileStream(filePath, FileMode.Open, FileAccess.Read);
			IWorkbook workbook = null;
			// The workbook class follows the lowercased path's suffix: the first suffix selects
			// XSSFWorkbook, the second HSSFWorkbook. Any other suffix leaves workbook null, and
			// the sheet lookup then throws into the catch.
			bool useXssf = EndsWithText(ToLowerText(filePath), Module.fw<string>(1959661020u));
			if (useXssf)
			{
				workbook = CreateXssfWorkbook(fileStream);
			}
			else
			{
				bool useHssf = EndsWithText(ToLowerText(filePath), Module.fx<string>(2423551609u));
				if (useHssf)
				{
					workbook = CreateHssfWorkbook(fileStream);
				}
			}
			// A non-null name is tried first, and sheet 0 is used when no sheet has it.
			// LoadExcelFile passes an empty but non-null name, so this lookup always runs for it.
			bool hasSheetName = sheetName != null;
			if (hasSheetName)
			{
				sheet = GetSheetByName(workbook, sheetName);
				bool sheetMissing = sheet == null;
				if (sheetMissing)
				{
					sheet = GetSheetAt(workbook, 0);
				}
			}
			else
			{
				sheet = GetSheetAt(workbook, 0);
			}
			bool hasSheet = sheet != null;
			if (hasSheet)
			{
				IRow headerRow = GetExcelRow(sheet, 0);
				// The header width bounds every data row, so cells to the right of the last header
				// cell are dropped.
				int lastCellNum = GetLastCellNum(headerRow);
				bool readHeaders = colIsTitle;
				if (readHeaders)
				{
					for (short cellIndex = GetFirstCellNum(headerRow); cellIndex < lastCellNum; cellIndex += 1)
					{
						ICell ic = GetExcelCell(headerRow, cellIndex);
						bool hasHeaderCell = ic != null;
						if (hasHeaderCell)
						{
							string headerText = GetCellString(ic);
							bool hasHeaderText = headerText != null;
							if (hasHeaderText)
							{
								DataColumn column = CreateDataColumn(headerText);
								AddColumn(GetColumns(dataTable), column);
							}
						}
					}
					firstDataRow = GetFirstRowNum(sheet) + 1;
				}
				else
				{
					firstDataRow = GetFirstRowNum(sheet) + 1;
				}
				// Data starts one row after FirstRowNum in both branches. LastRowNum is inclusive,
				// hence the <= in the loop.
				int lastRowNum = GetLastRowNum(sheet);
				for (int i = firstDataRow; i <= lastRowNum; i++)
				{
					IRow sheetRow = GetExcelRow(sheet, i);
					bool hasRow = sheetRow != null;
					if (hasRow)
					{
						DataRow dataRow = NewDataRow(dataTable);
						for (int j = GetFirstCellNum(sheetRow); j < lastCellNum; j++)
						{
							bool hasCell = GetExcelCell(sheetRow, j) != null;
							if (hasCell)
							{
								// Each cell becomes its ICell.ToString text, written at the same
								// index it has in the sheet.
								SetRowCellByIndex(dataRow, j, ToText(GetExcelCell(sheetRow, j)));
							}
						}
						AddDataRow(GetRowCollection(dataTable), dataRow);
					}
				}
			}
			result = dataTable;
		}
		catch (Exception ex)
		{
			MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), "");
			result = null;
		}
		return result;
	}

	/// <summary>
	/// Builds a fresh importTable from the users of the application selected in appCombo, keeping
	/// only users whose LinkId is 0. Its 27 columns are laid out so that the positions MatchUsers
	/// and ImportUsers read by index (0, 1, 2, 4 to 7, 12 to 22, 24, 25) hold the matching user
	/// fields.
	/// </summary>
	private void LoadAppUsers()
	{
		string connection = ToStringValue(GetItemData(appCombo));
		ESUserRepo userRepo = CreateUserRepo();
		ConnectRepo(userRepo, AppState.ConnectionState, connection, "");
		ESUsers source = QueryUsers(userRepo, "", 0, -1, "", false, "", false, 0, false, true, false);
		IEnumerable<ESUser> unlinkedUsers = source.Where(u => GetLinkId(u) == 0);
		importTable = CreateTable();
		// Captions and names come from translated keys, except the last column. That column's raw
		// key is the name MatchUsers writes the matched id under.
		string[] columnNames = new string[]
		{
			LocalizationHelper.TranslateKey(Module.fy<string>(2594677412u), Module.fw<string>(1023734913u)),
			LocalizationHelper.TranslateKey(Module.fv<string>(2415103647u), Module.fz<string>(3796708664u)),
			LocalizationHelper.TranslateKey(Module.fy<string>(2729871458u), Module.fx<string>(3747639996u)),
			LocalizationHelper.TranslateKey(51814, Module.fw<string>(3614167402u)),
			LocalizationHelper.TranslateKey(Module.fz<string>(2564313374u), Module.fv<string>(1014732209u)),
			LocalizationHelper.TranslateKey(Module.fz<string>(1835459881u), Module.fx<string>(1539518583u)),
			LocalizationHelper.TranslateKey(Module.fv<string>(2372164355u), Module.fy<string>(2369354002u)),
			LocalizationHelper.TranslateKey(Module.fv<string>(3768037377u), Module.fw<string>(777098454u)),
			LocalizationHelper.TranslateKey(Module.fz<string>(887865634u), Module.fy<string>(395217829u)),
			LocalizationHelper.TranslateKey(Module.fv<string>(1341275315u), Module.fz<string>(246680828u)),
			LocalizationHelper.TranslateKey(Module.fy<string>(688138262u), Module.fv<string>(2694209045u)),
			LocalizationHelper.TranslateKey(Module.fv<string>(2715678691u), Module.fy<string>(237491442u)),
			LocalizationHelper.TranslateKey(80438, Module.fw<string>(1974169047u)),
			LocalizationHelper.TranslateKey(Module.fx<string>(198752811u), Module.fv<string>(3783970511u)),
			LocalizationHelper.TranslateKey(Module.fy<string>(327620806u), Module.fv<string>(4068612421u)),
			LocalizationHelper.TranslateKey(Module.fv<string>(4036407952u), Module.fx<string>(3789479254u)),
			LocalizationHelper.TranslateKey(Module.fv<string>(4025673129u), Module.fx<string>(2108299219u)),
			LocalizationHelper.TranslateKey(Module.fw<string>(3287578429u), Module.fx<string>(2371769908u)),
			LocalizationHelper.TranslateKey(Module.fy<string>(701960768u), Module.fv<string>(3488931979u)),
			LocalizationHelper.TranslateKey(Module.fw<string>(3621263050u), Module.fv<string>(557633236u)),
			LocalizationHelper.TranslateKey(Module.fy<string>(3960440378u), Module.fw<string>(2750781430u)),
			LocalizationHelper.TranslateKey(Module.fz<string>(1538378881u), Module.fv<string>(1932036612u)),
			LocalizationHelper.TranslateKey(Module.fv<string>(1889097320u), Module.fv<string>(1899832143u)),
			LocalizationHelper.TranslateKey(Module.fy<string>(3892843355u), Module.fv<string>(858208280u)),
			LocalizationHelper.TranslateKey(81995, Module.fz<string>(2766968161u)),
			LocalizationHelper.TranslateKey(80033, Module.fz<string>(4228481157u)),
			Module.fv<string>(3102132319u)
		};
		foreach (string columnName in columnNames)
		{
			DataColumnCollection dataColumns = GetColumns(importTable);
			DataColumn column = CreateEmptyColumn();
			SetCaption(column, columnName);
			SetColumnName(column, columnName);
			// Every column gets the same type, resolved by name through Type.GetType.
			SetDataType(column, GetTypeByName(Module.fz<string>(805719378u)));
			SetAllowNull(column, true);
			AddColumn(dataColumns, column);
		}
		foreach (ESUser user in unlinkedUsers)
		{
			DataRowCollection rows = GetRowCollection(importTable);
			// Values follow the column order. Positions 5, 10, 11, 23, 25 and 26 are left empty,
			// so these users get no password from the import. Position 14 stores the negation of
			// SynLogin, and position 24 repeats the user name as the editable copy.
			object[] rowValues = new object[]
			{
				GetUserName(user),
				GetDisplayName(user),
				GetLogin(user),
				GetUserDeptName(user),
				GetUserDeptNo(user),
				"",
				GetMobilePhone(user),
				GetEmail(user),
				GetWeChat(user),
				GetRoleNames(user),
				"",
				"",
				GetDeptFullName(user),
				GetIpList(user),
				!GetSynLogin(user),
				GetExitOnNewLogin(user),
				GetPwdNoChange(user),
				GetNoAgent(user),
				GetSmsVerify(user),
				GetWxUserId(user),
				GetDingUserId(user),
				GetFsUserId(user),
				GetEmailVerify(user),
				"",
				GetUserName(user),
				"",
				""
			};
			AddRowValues(rows, rowValues);
		}
	}

	/// <summary>
	/// Rebuilds userGrid's 17 columns and one row per DataRow of dtSelection. Values are taken by
	/// column name through translated keys, so the table's column names must equal those texts, and
	/// the DataRow indexer throws ArgumentException for a missing name. Only the last two columns
	/// are editable: a text box for the user name and a dropdown for the status.
	/// </summary>
	private void FillGrid(DataTable dtSelection)
	{
		ClearGridColumns(userGrid);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fw<string>(356365671u), Module.fv<string>(1051435094u)), 80, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fw<string>(501445941u), Module.fw<string>(428905806u)), 80, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fy<string>(833740593u), Module.fx<string>(123267192u)), 80, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fz<string>(4027729375u), Module.fx<string>(2066459961u)), 120, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fw<string>(661034238u), Module.fy<string>(3383309347u)), 120, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fy<string>(1760597588u), Module.fx<string>(3582032510u)), 120, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fw<string>(2068312857u), Module.fv<string>(4068612421u)), 120, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fv<string>(4036407952u), Module.fz<string>(835988307u)), 120, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fz<string>(1387601421u), Module.fv<string>(1115844032u)), 120, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fw<string>(3287578429u), Module.fv<string>(3510401625u)), 120, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fz<string>(2410584398u), Module.fy<string>(634363745u)), 120, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fv<string>(546898413u), Module.fy<string>(341443312u)), 80, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fx<string>(2392689537u), Module.fz<string>(76865885u)), 80, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fz<string>(1538378881u), Module.fw<string>(2852337619u)), 80, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(Module.fv<string>(1889097320u), Module.fy<string>(3577390581u)), 120, MyGrid.CESEnum_GridColEditStyle.None, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(81995, Module.fv<string>(713811133u)), 120, MyGrid.CESEnum_GridColEditStyle.TextBox, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		AddGridColumn(userGrid, LocalizationHelper.TranslateKey(80033, Module.fv<string>(3591435761u)), 120, MyGrid.CESEnum_GridColEditStyle.ComboBox, MyGrid.CESEnum_GridColDataType.Text, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
		// Three choices for the status column, attached to it by its caption.
		ArrayList statusItems = CreateArrayList();
		AddArrayItem(statusItems, CreateCboItem(LocalizationHelper.TranslateKey(80858, Module.fy<string>(1388339283u)), Module.fx<string>(298525530u)));
		AddArrayItem(statusItems, CreateCboItem(LocalizationHelper.TranslateKey(80227, Module.fy<string>(1501000988u)), Module.fz<string>(263815306u)));
		AddArrayItem(statusItems, CreateCboItem(LocalizationHelper.TranslateKey(80361, Module.fz<string>(1946639971u)), Module.fw<string>(3006604180u)));
		SetDropDownItems(userGrid, LocalizationHelper.TranslateKey(80033, Module.fw<string>(3788263726u)), ref statusItems);
		// The row count is set first so that SetRow can fill the rows by index.
		SetRowCount(userGrid, GetRowCount(GetRowCollection(dtSelection)));
		int rowIndex = 0;
		foreach (DataRow dataRow in GetRowCollection(dtSelection))
		{
			object[] cellValues = new object[17];
			cellValues[0] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fy<string>(2594677412u), Module.fy<string>(3000259550u)));
			cellValues[1] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fx<string>(364360297u), Module.fz<string>(3476116261u)));
			cellValues[2] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(51814, Module.fx<string>(3377078464u)));
			cellValues[3] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fw<string>(573986076u), Module.fv<string>(3757302554u)));
			cellValues[4] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fw<string>(661034238u), Module.fy<string>(3383309347u)));
			cellValues[5] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fv<string>(3773235688u), Module.fx<string>(3582032510u)));
			cellValues[6] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fy<string>(327620806u), Module.fz<string>(1477173113u)));
			cellValues[7] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fx<string>(406199555u), Module.fy<string>(4149408941u)));
			cellValues[8] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fy<string>(3743826803u), Module.fv<string>(1115844032u)));
			cellValues[9] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fz<string>(3051769204u), Module.fz<string>(1269663805u)));
			cellValues[10] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fz<string>(2410584398u), Module.fz<string>(628478999u)));
			cellValues[11] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fz<string>(1180092113u), Module.fx<string>(1865748159u)));
			cellValues[12] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fy<string>(3960440378u), Module.fw<string>(2750781430u)));
			cellValues[13] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fv<string>(1921301789u), Module.fz<string>(1217786478u)));
			cellValues[14] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(Module.fv<string>(1889097320u), Module.fv<string>(1899832143u)));
			cellValues[15] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(81995, Module.fv<string>(713811133u)));
			cellValues[16] = GetRowValue(dataRow, LocalizationHelper.TranslateKey(80033, Module.fw<string>(3788263726u)));
			SetGridRow(userGrid, rowIndex, cellValues);
			// The Tag keeps the row's index in dtSelection, and so in importTable, even after the
			// user sorts the grid.
			userGrid.Rows[rowIndex].Tag = rowIndex;
			rowIndex++;
		}
	}

	/// <summary>
	/// Reads the sheet through ReadExcelSheet, appends the editable name, status and id columns,
	/// and seeds the name column from column 0. importTable is replaced only on success. A header
	/// equal to one of the appended names makes Add throw, which is reported, and the method
	/// returns false.
	/// </summary>
	private bool LoadExcelFile(string filePath)
	{
		bool result;
		try
		{
			DataTable dataTable = ReadExcelSheet(filePath, "", true);
			if (dataTable == null)
			{
				return false;
			}
			AddColumn(GetColumns(dataTable), CreateDataColumn(LocalizationHelper.TranslateKey(81995, Module.fw<string>(3846295834u))));
			AddColumn(GetColumns(dataTable), CreateDataColumn(LocalizationHelper.TranslateKey(80033, Module.fw<string>(3788263726u))));
			AddColumn(GetColumns(dataTable), CreateDataColumn(Module.fx<string>(59050350u)));
			foreach (DataRow dataRow in GetRowCollection(dataTable))
			{
				// Assumes exactly 24 header columns, as in the template, so index 24 is the first
				// appended column. A narrower sheet writes into a later appended column or past
				// the end, which throws into the catch.
				SetRowCellByIndex(dataRow, 24, GetCellValue(dataRow, 0));
			}
			importTable = dataTable;
			result = true;
		}
		catch (Exception ex)
		{
			MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), "");
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Loads the picked file at once, so a bad file is reported here rather than at Next. The path
	/// box changes only after a successful load.
	/// </summary>
	private void BrowseButton_Click(object sender, EventArgs e)
	{
		OpenFileDialog openFileDialog = CreateOpenDialog();
		SetMultiselect(openFileDialog, false);
		SetFilter(openFileDialog, Module.fx<string>(2181000549u));
		bool fileChosen = ShowOpenDialog(openFileDialog) == DialogResult.OK && !IsBlank(GetFileName(openFileDialog));
		if (fileChosen)
		{
			bool loaded = this.LoadExcelFile(GetFileName(openFileDialog));
			if (loaded)
			{
				SetText(FilePathTextBox, GetFileName(openFileDialog));
			}
		}
	}

	/// <summary>
	/// Writes an empty spreadsheet whose 24 typed columns carry the translated headers a user fills
	/// in, using ExcelOperator.Export. Any exception is shown in an error dialog. Some headers
	/// reuse the key of the LoadAppUsers column at the same position, such as 51814 at 3 and 80438
	/// at 12.
	/// </summary>
	private void TemplateLink_Click(object sender, EventArgs e)
	{
		SaveFileDialog saveFileDialog = CreateSaveDialog();
		SetFilter(saveFileDialog, LocalizationHelper.TranslateKey(Module.fx<string>(3619629524u), Module.fy<string>(1140483532u)));
		SetFilterIndex(saveFileDialog, 0);
		bool cancelled = ShowSaveDialog(saveFileDialog, this) == DialogResult.Cancel;
		if (!cancelled)
		{
			string filePath = GetFileName(saveFileDialog);
			DataTable dataTable = CreateTable();
			SetTableName(dataTable, LocalizationHelper.TranslateKey(Module.fx<string>(2413609166u), Module.fz<string>(2603910744u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fy<string>(2031368887u), Module.fx<string>(606911357u)), GetTypeByName(Module.fw<string>(3947852023u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fy<string>(2144030592u), Module.fv<string>(2286285771u)), GetTypeByName(Module.fz<string>(805719378u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fv<string>(2243346479u), Module.fz<string>(3476116261u)), GetTypeByName(Module.fz<string>(805719378u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(51814, Module.fz<string>(23085553u)), GetTypeByName(Module.fx<string>(357625355u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fw<string>(95221185u), Module.fv<string>(1014732209u)), GetTypeByName(Module.fz<string>(805719378u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fy<string>(2211627615u), Module.fv<string>(2361429532u)), GetTypeByName(Module.fz<string>(805719378u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fy<string>(2256692297u), Module.fy<string>(2369354002u)), GetTypeByName(Module.fy<string>(1320742260u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fw<string>(661034238u), Module.fw<string>(777098454u)), GetTypeByName(Module.fy<string>(1320742260u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fv<string>(2747883160u), Module.fx<string>(1681713742u)), GetTypeByName(Module.fv<string>(681606664u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fz<string>(3565687953u), Module.fy<string>(1783513136u)), GetTypeByName(Module.fx<string>(357625355u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fw<string>(1836184425u), Module.fw<string>(1995772722u)), GetTypeByName(Module.fv<string>(681606664u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fw<string>(225793428u), Module.fw<string>(2126344965u)), GetTypeByName(Module.fv<string>(681606664u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(80438, Module.fv<string>(4117442088u)), GetTypeByName(Module.fz<string>(805719378u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fv<string>(3773235688u), Module.fz<string>(2134731195u)), GetTypeByName(Module.fv<string>(681606664u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fz<string>(157109136u), Module.fz<string>(1477173113u)), GetTypeByName(Module.fz<string>(805719378u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fv<string>(4036407952u), Module.fv<string>(4047142775u)), GetTypeByName(Module.fz<string>(805719378u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fx<string>(669670244u), Module.fy<string>(3856488508u)), GetTypeByName(Module.fx<string>(357625355u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fx<string>(3283457505u), Module.fz<string>(1269663805u)), GetTypeByName(Module.fz<string>(805719378u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fx<string>(163648495u), Module.fx<string>(3546928194u)), GetTypeByName(Module.fy<string>(1320742260u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fv<string>(546898413u), Module.fw<string>(3548722915u)), GetTypeByName(Module.fx<string>(357625355u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fv<string>(1953506258u), Module.fz<string>(76865885u)), GetTypeByName(Module.fy<string>(1320742260u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fw<string>(2924877754u), Module.fx<string>(3567847823u)), GetTypeByName(Module.fy<string>(1320742260u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fv<string>(1889097320u), Module.fz<string>(2089991995u)), GetTypeByName(Module.fz<string>(805719378u)));
			AddTypedColumn(GetColumns(dataTable), LocalizationHelper.TranslateKey(Module.fw<string>(3751835293u), Module.fy<string>(1873642500u)), GetTypeByName(Module.fw<string>(3947852023u)));
			try
			{
				ExcelOperator excelOperator = CreateExcelOperator();
				ExportTable(excelOperator, dataTable, filePath);
				ShowMessage(LocalizationHelper.TranslateKey(Module.fy<string>(802498417u), Module.fv<string>(3838336690u)));
			}
			catch (Exception ex)
			{
				MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), "");
			}
		}
	}

	/// <summary>
	/// Disposes components only when called through Dispose rather than a finalizer, then lets the
	/// base release the form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		bool hasComponents = disposing && this.components != null;
		if (hasComponents)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates and lays out every control while layout is suspended, then resumes it. sourcePanel,
	/// matchPanel and previewPanel fill nearly the same rectangle, so ShowStep alone decides which
	/// one is seen; excelSourcePanel and appSourcePanel overlap the same way inside sourcePanel. It
	/// wires all handlers, makes the path box read-only, and sets skip, keep and the
	/// create-department box as defaults. userGrid edits on enter and allows no added or deleted
	/// rows.
	/// </summary>
	private void InitializeComponent()
	{
		DataGridViewCellStyle alternatingRowStyle = CreateCellStyle();
		DataGridViewCellStyle columnHeaderStyle = CreateCellStyle();
		DataGridViewCellStyle defaultCellStyle = CreateCellStyle();
		DataGridViewCellStyle rowHeaderStyle = CreateCellStyle();
		sourcePanel = CreatePanel();
		sourceTypeCombo = CreateNoEditCombo();
		sourceLabel = CreateLabel();
		excelSourcePanel = CreatePanel();
		templateLink = CreateLinkLabel();
		fileLabel = CreateLabel();
		FilePathTextBox = CreateTextBox();
		BrowseButton = CreateButton();
		hintLabel1 = CreateLabel();
		hintLabel2 = CreateLabel();
		hintLabel3 = CreateLabel();
		appSourcePanel = CreatePanel();
		appCombo = CreateNoEditCombo();
		appLabel = CreateLabel();
		matchPanel = CreatePanel();
		userModePanel = CreatePanel();
		userAddNewRadio = CreateRadio();
		userSkipRadio = CreateRadio();
		userUpdateRadio = CreateRadio();
		deptModePanel = CreatePanel();
		deptAddNewRadio = CreateRadio();
		deptKeepRadio = CreateRadio();
		deptUpdateRadio = CreateRadio();
		userMatchCombo = CreateNoEditCombo();
		deptMatchCombo = CreateNoEditCombo();
		userModeLabel = CreateLabel();
		createDeptCheckBox = CreateCheckBox();
		userMatchLabel = CreateLabel();
		deptModeLabel = CreateLabel();
		deptMatchLabel = CreateLabel();
		previewPanel = CreatePanel();
		userGrid = CreateGrid();
		buttonPanel = CreatePanel();
		backButton = CreateButton();
		nextButton = CreateButton();
		cancelButton = CreateButton();
		separatorDark = CreateLabel();
		separatorLight = CreateLabel();
		SuspendPanelLayout(sourcePanel);
		SuspendPanelLayout(excelSourcePanel);
		SuspendPanelLayout(appSourcePanel);
		SuspendPanelLayout(matchPanel);
		SuspendPanelLayout(userModePanel);
		SuspendPanelLayout(deptModePanel);
		SuspendPanelLayout(previewPanel);
		BeginInitComponent(userGrid);
		SuspendPanelLayout(buttonPanel);
		SuspendFormLayout(this);
		SetAnchor(sourcePanel, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		SetBackColor(sourcePanel, SystemControlColor());
		SetPanelBorder(sourcePanel, BorderStyle.FixedSingle);
		AddControlTo(GetControlCollection(sourcePanel), sourceTypeCombo);
		AddControlTo(GetControlCollection(sourcePanel), sourceLabel);
		AddControlTo(GetControlCollection(sourcePanel), excelSourcePanel);
		AddControlTo(GetControlCollection(sourcePanel), appSourcePanel);
		SetCursor(sourcePanel, DefaultCursor());
		SetForeColor(sourcePanel, ControlTextColor());
		SetLocation(sourcePanel, new Point(14, 54));
		SetControlName(sourcePanel, Module.fz<string>(2639702104u));
		SetSize(sourcePanel, new Size(759, 515));
		SetTabIndex(sourcePanel, 16);
		SetPanelTabStop(sourcePanel, true);
		SetDisplayMember(sourceTypeCombo, Module.fw<string>(3090695822u));
		SetFont(sourceTypeCombo, CreateFontSized(Module.fx<string>(2109465583u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetFormattingEnabled(sourceTypeCombo, true);
		SetItemData(sourceTypeCombo, null);
		SetItemHeight(sourceTypeCombo, 22);
		SetLocation(sourceTypeCombo, new Point(17, 38));
		SetControlName(sourceTypeCombo, Module.fz<string>(857596705u));
		SetSize(sourceTypeCombo, new Size(136, 28));
		SetTabIndex(sourceTypeCombo, 16);
		SetComboUseSelectable(sourceTypeCombo, true);
		SetValueMember(sourceTypeCombo, Module.fz<string>(339204036u));
		AddSelectionChanged(sourceTypeCombo, new System.EventHandler(SourceTypeCombo_SelectedIndexChanged));
		SetBackColor(sourceLabel, Color.Transparent);
		SetCursor(sourceLabel, DefaultCursor());
		SetForeColor(sourceLabel, ControlTextColor());
		SetLocation(sourceLabel, new Point(12, 16));
		SetControlName(sourceLabel, Module.fw<string>(421810158u));
		SetSize(sourceLabel, new Size(88, 22));
		SetTabIndex(sourceLabel, 7);
		SetTagValue(sourceLabel, Module.fx<string>(2871056715u));
		SetText(sourceLabel, Module.fx<string>(1959369118u));
		AddControlTo(GetControlCollection(excelSourcePanel), templateLink);
		AddControlTo(GetControlCollection(excelSourcePanel), fileLabel);
		AddControlTo(GetControlCollection(excelSourcePanel), FilePathTextBox);
		AddControlTo(GetControlCollection(excelSourcePanel), BrowseButton);
		AddControlTo(GetControlCollection(excelSourcePanel), hintLabel1);
		AddControlTo(GetControlCollection(excelSourcePanel), hintLabel2);
		AddControlTo(GetControlCollection(excelSourcePanel), hintLabel3);
		SetLocation(excelSourcePanel, new Point(12, 72));
		SetControlName(excelSourcePanel, Module.fv<string>(2367319907u));
		SetSize(excelSourcePanel, new Size(524, 273));
		SetTabIndex(excelSourcePanel, 19);
		SetAutoSize(templateLink, true);
		SetLocation(templateLink, new Point(166, 13));
		SetControlName(templateLink, Module.fw<string>(726478725u));
		SetSize(templateLink, new Size(125, 12));
		SetTabIndex(templateLink, 25);
		SetLinkTabStop(templateLink, true);
		SetTagValue(templateLink, Module.fw<string>(653938590u));
		SetText(templateLink, Module.fy<string>(2402294628u));
		AddClickHandler(templateLink, new System.EventHandler(TemplateLink_Click));
		SetBackColor(fileLabel, Color.Transparent);
		SetCursor(fileLabel, DefaultCursor());
		SetForeColor(fileLabel, ControlTextColor());
		SetLocation(fileLabel, new Point(5, 9));
		SetControlName(fileLabel, Module.fy<string>(3656345246u));
		SetSize(fileLabel, new Size(156, 22));
		SetTabIndex(fileLabel, 23);
		SetTagValue(fileLabel, Module.fz<string>(3959766081u));
		SetText(fileLabel, Module.fw<string>(4238012563u));
		SetButtonImage(GetCustomButton(FilePathTextBox), null);
		SetLocation(GetCustomButton(FilePathTextBox), new Point(305, 1));
		SetControlName(GetCustomButton(FilePathTextBox), "");
		SetSize(GetCustomButton(FilePathTextBox), new Size(23, 23));
		SetButtonStyle(GetCustomButton(FilePathTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(FilePathTextBox), 1);
		SetButtonTheme(GetCustomButton(FilePathTextBox), MetroThemeStyle.Light);
		SetTextButtonSelectable(GetCustomButton(FilePathTextBox), true);
		SetVisible(GetCustomButton(FilePathTextBox), false);
		SetLines(FilePathTextBox, new string[0]);
		SetLocation(FilePathTextBox, new Point(19, 144));
		SetMaxLength(FilePathTextBox, 32767);
		SetControlName(FilePathTextBox, Module.fy<string>(2109374195u));
		SetPasswordChar(FilePathTextBox, '\0');
		SetReadOnly(FilePathTextBox, true);
		SetScrollBars(FilePathTextBox, ScrollBars.None);
		SetSelectedText(FilePathTextBox, "");
		SetSelectionLength(FilePathTextBox, 0);
		SetSelectionStart(FilePathTextBox, 0);
		SetShortcutsEnabled(FilePathTextBox, true);
		SetSize(FilePathTextBox, new Size(329, 25));
		SetTabIndex(FilePathTextBox, 21);
		SetTextSelectable(FilePathTextBox, true);
		SetWaterMarkColor(FilePathTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(FilePathTextBox, CreateWaterMarkFont(Module.fx<string>(2109465583u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(FilePathTextBox, true);
		SetBackColor(BrowseButton, SystemControlColor());
		SetCursor(BrowseButton, DefaultCursor());
		SetForeColor(BrowseButton, ControlTextColor());
		SetLocation(BrowseButton, new Point(354, 144));
		SetControlName(BrowseButton, Module.fw<string>(247713834u));
		SetSize(BrowseButton, new Size(69, 25));
		SetTabIndex(BrowseButton, 20);
		SetTagValue(BrowseButton, Module.fv<string>(2217032385u));
		SetText(BrowseButton, Module.fw<string>(239710151u));
		SetButtonSelectable(BrowseButton, true);
		AddClickHandler(BrowseButton, new System.EventHandler(BrowseButton_Click));
		SetBackColor(hintLabel1, Color.Transparent);
		SetCursor(hintLabel1, DefaultCursor());
		SetForeColor(hintLabel1, ControlTextColor());
		SetLocation(hintLabel1, new Point(14, 75));
		SetControlName(hintLabel1, Module.fw<string>(2191198148u));
		SetSize(hintLabel1, new Size(415, 28));
		SetTabIndex(hintLabel1, 22);
		SetTagValue(hintLabel1, Module.fz<string>(2462461725u));
		SetText(hintLabel1, Module.fy<string>(1332866316u));
		SetBackColor(hintLabel2, Color.Transparent);
		SetCursor(hintLabel2, DefaultCursor());
		SetForeColor(hintLabel2, ControlTextColor());
		SetLocation(hintLabel2, new Point(14, 47));
		SetControlName(hintLabel2, Module.fy<string>(2434486161u));
		SetSize(hintLabel2, new Size(347, 28));
		SetTabIndex(hintLabel2, 21);
		SetTagValue(hintLabel2, Module.fy<string>(1729738619u));
		SetText(hintLabel2, Module.fw<string>(4070420583u));
		SetBackColor(hintLabel3, Color.Transparent);
		SetCursor(hintLabel3, DefaultCursor());
		SetForeColor(hintLabel3, ControlTextColor());
		SetLocation(hintLabel3, new Point(5, 116));
		SetControlName(hintLabel3, Module.fy<string>(1682209073u));
		SetSize(hintLabel3, new Size(213, 22));
		SetTabIndex(hintLabel3, 19);
		SetTagValue(hintLabel3, Module.fx<string>(1665036357u));
		SetText(hintLabel3, Module.fy<string>(471524687u));
		AddControlTo(GetControlCollection(appSourcePanel), appCombo);
		AddControlTo(GetControlCollection(appSourcePanel), appLabel);
		SetLocation(appSourcePanel, new Point(14, 72));
		SetControlName(appSourcePanel, Module.fx<string>(2162573618u));
		SetSize(appSourcePanel, new Size(527, 273));
		SetTabIndex(appSourcePanel, 17);
		SetDisplayMember(appCombo, Module.fx<string>(348849276u));
		SetFont(appCombo, CreateFontSized(Module.fw<string>(2611930931u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetFormattingEnabled(appCombo, true);
		SetItemData(appCombo, null);
		SetItemHeight(appCombo, 22);
		SetLocation(appCombo, new Point(6, 42));
		SetControlName(appCombo, Module.fx<string>(3601202593u));
		SetSize(appCombo, new Size(136, 28));
		SetTabIndex(appCombo, 21);
		SetComboUseSelectable(appCombo, true);
		SetValueMember(appCombo, Module.fy<string>(2845180970u));
		SetBackColor(appLabel, Color.Transparent);
		SetCursor(appLabel, DefaultCursor());
		SetForeColor(appLabel, ControlTextColor());
		SetLocation(appLabel, new Point(1, 17));
		SetControlName(appLabel, Module.fv<string>(1315653285u));
		SetSize(appLabel, new Size(88, 22));
		SetTabIndex(appLabel, 22);
		SetTagValue(appLabel, Module.fx<string>(4249419501u));
		SetText(appLabel, Module.fw<string>(1298796122u));
		SetAnchor(matchPanel, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		SetBackColor(matchPanel, SystemControlColor());
		SetPanelBorder(matchPanel, BorderStyle.FixedSingle);
		AddControlTo(GetControlCollection(matchPanel), userModePanel);
		AddControlTo(GetControlCollection(matchPanel), deptModePanel);
		AddControlTo(GetControlCollection(matchPanel), userMatchCombo);
		AddControlTo(GetControlCollection(matchPanel), deptMatchCombo);
		AddControlTo(GetControlCollection(matchPanel), userModeLabel);
		AddControlTo(GetControlCollection(matchPanel), createDeptCheckBox);
		AddControlTo(GetControlCollection(matchPanel), userMatchLabel);
		AddControlTo(GetControlCollection(matchPanel), deptModeLabel);
		AddControlTo(GetControlCollection(matchPanel), deptMatchLabel);
		SetCursor(matchPanel, DefaultCursor());
		SetForeColor(matchPanel, ControlTextColor());
		SetLocation(matchPanel, new Point(15, 55));
		SetControlName(matchPanel, Module.fz<string>(3711991493u));
		SetSize(matchPanel, new Size(758, 515));
		SetTabIndex(matchPanel, 17);
		SetPanelTabStop(matchPanel, true);
		AddControlTo(GetControlCollection(userModePanel), userAddNewRadio);
		AddControlTo(GetControlCollection(userModePanel), userSkipRadio);
		AddControlTo(GetControlCollection(userModePanel), userUpdateRadio);
		SetLocation(userModePanel, new Point(35, 268));
		SetControlName(userModePanel, Module.fw<string>(3430884787u));
		SetSize(userModePanel, new Size(259, 76));
		SetTabIndex(userModePanel, 29);
		SetAutoSize(userAddNewRadio, true);
		SetLocation(userAddNewRadio, new Point(3, 52));
		SetControlName(userAddNewRadio, Module.fx<string>(4278823618u));
		SetSize(userAddNewRadio, new Size(251, 16));
		SetTabIndex(userAddNewRadio, 28);
		SetTagValue(userAddNewRadio, Module.fz<string>(2321393307u));
		SetText(userAddNewRadio, Module.fz<string>(2000800904u));
		SetVisualStyleBackColor(userAddNewRadio, true);
		SetAutoSize(userSkipRadio, true);
		SetRadioChecked(userSkipRadio, true);
		SetLocation(userSkipRadio, new Point(3, 30));
		SetControlName(userSkipRadio, Module.fy<string>(4113054094u));
		SetSize(userSkipRadio, new Size(47, 16));
		SetTabIndex(userSkipRadio, 27);
		SetRadioTabStop(userSkipRadio, true);
		SetTagValue(userSkipRadio, Module.fv<string>(3542260062u));
		SetText(userSkipRadio, Module.fw<string>(4063916239u));
		SetVisualStyleBackColor(userSkipRadio, true);
		SetAutoSize(userUpdateRadio, true);
		SetLocation(userUpdateRadio, new Point(3, 8));
		SetControlName(userUpdateRadio, Module.fy<string>(4203183458u));
		SetSize(userUpdateRadio, new Size(143, 16));
		SetTabIndex(userUpdateRadio, 26);
		SetTagValue(userUpdateRadio, Module.fv<string>(3510055593u));
		SetText(userUpdateRadio, Module.fz<string>(2019457786u));
		SetVisualStyleBackColor(userUpdateRadio, true);
		AddControlTo(GetControlCollection(deptModePanel), deptAddNewRadio);
		AddControlTo(GetControlCollection(deptModePanel), deptKeepRadio);
		AddControlTo(GetControlCollection(deptModePanel), deptUpdateRadio);
		SetLocation(deptModePanel, new Point(29, 113));
		SetControlName(deptModePanel, Module.fv<string>(3606669000u));
		SetSize(deptModePanel, new Size(304, 75));
		SetTabIndex(deptModePanel, 28);
		SetAutoSize(deptAddNewRadio, true);
		SetLocation(deptAddNewRadio, new Point(5, 52));
		SetControlName(deptAddNewRadio, Module.fz<string>(2802091611u));
		SetSize(deptAddNewRadio, new Size(251, 16));
		SetTabIndex(deptAddNewRadio, 23);
		SetRadioTabStop(deptAddNewRadio, true);
		SetTagValue(deptAddNewRadio, Module.fw<string>(1385844284u));
		SetText(deptAddNewRadio, Module.fw<string>(1545432581u));
		SetVisualStyleBackColor(deptAddNewRadio, true);
		SetAutoSize(deptKeepRadio, true);
		SetRadioChecked(deptKeepRadio, true);
		SetLocation(deptKeepRadio, new Point(5, 31));
		SetControlName(deptKeepRadio, Module.fx<string>(1414000809u));
		SetSize(deptKeepRadio, new Size(47, 16));
		SetTabIndex(deptKeepRadio, 22);
		SetRadioTabStop(deptKeepRadio, true);
		SetTagValue(deptKeepRadio, Module.fy<string>(2788758646u));
		SetText(deptKeepRadio, Module.fx<string>(3356158835u));
		SetVisualStyleBackColor(deptKeepRadio, true);
		SetAutoSize(deptUpdateRadio, true);
		SetLocation(deptUpdateRadio, new Point(5, 10));
		SetControlName(deptUpdateRadio, Module.fz<string>(878537193u));
		SetSize(deptUpdateRadio, new Size(143, 16));
		SetTabIndex(deptUpdateRadio, 21);
		SetRadioTabStop(deptUpdateRadio, true);
		SetTagValue(deptUpdateRadio, Module.fz<string>(2340050189u));
		SetText(deptUpdateRadio, Module.fy<string>(2383176508u));
		SetVisualStyleBackColor(deptUpdateRadio, true);
		SetDisplayMember(userMatchCombo, Module.fv<string>(3936334225u));
		SetFont(userMatchCombo, CreateFontSized(Module.fv<string>(3818251172u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetFormattingEnabled(userMatchCombo, true);
		SetItemData(userMatchCombo, null);
		SetItemHeight(userMatchCombo, 22);
		SetLocation(userMatchCombo, new Point(35, 215));
		SetControlName(userMatchCombo, Module.fz<string>(987146368u));
		SetSize(userMatchCombo, new Size(136, 28));
		SetTabIndex(userMatchCombo, 27);
		SetComboUseSelectable(userMatchCombo, true);
		SetValueMember(userMatchCombo, Module.fx<string>(4259070353u));
		SetDisplayMember(deptMatchCombo, Module.fx<string>(348849276u));
		SetFont(deptMatchCombo, CreateFontSized(Module.fz<string>(56305998u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetFormattingEnabled(deptMatchCombo, true);
		SetItemData(deptMatchCombo, null);
		SetItemHeight(deptMatchCombo, 22);
		SetLocation(deptMatchCombo, new Point(35, 60));
		SetControlName(deptMatchCombo, Module.fv<string>(117159461u));
		SetSize(deptMatchCombo, new Size(136, 28));
		SetTabIndex(deptMatchCombo, 26);
		SetComboUseSelectable(deptMatchCombo, true);
		SetValueMember(deptMatchCombo, Module.fz<string>(339204036u));
		SetBackColor(userModeLabel, Color.Transparent);
		SetCursor(userModeLabel, DefaultCursor());
		SetForeColor(userModeLabel, ControlTextColor());
		SetLocation(userModeLabel, new Point(30, 243));
		SetControlName(userModeLabel, Module.fy<string>(3662407274u));
		SetSize(userModeLabel, new Size(213, 22));
		SetTabIndex(userModeLabel, 22);
		SetTagValue(userModeLabel, Module.fy<string>(3752536638u));
		SetText(userModeLabel, Module.fy<string>(3865198343u));
		SetAutoSize(createDeptCheckBox, true);
		SetCheckChecked(createDeptCheckBox, true);
		SetCheckState(createDeptCheckBox, CheckState.Checked);
		SetLocation(createDeptCheckBox, new Point(18, 15));
		SetControlName(createDeptCheckBox, Module.fw<string>(2634125910u));
		SetSize(createDeptCheckBox, new Size(144, 16));
		SetTabIndex(createDeptCheckBox, 16);
		SetTagValue(createDeptCheckBox, Module.fy<string>(3365889677u));
		SetText(createDeptCheckBox, Module.fz<string>(4093789664u));
		SetVisualStyleBackColor(createDeptCheckBox, true);
		SetBackColor(userMatchLabel, Color.Transparent);
		SetCursor(userMatchLabel, DefaultCursor());
		SetForeColor(userMatchLabel, ControlTextColor());
		SetLocation(userMatchLabel, new Point(20, 192));
		SetControlName(userMatchLabel, Module.fx<string>(2456614788u));
		SetSize(userMatchLabel, new Size(213, 22));
		SetTabIndex(userMatchLabel, 12);
		SetTagValue(userMatchLabel, Module.fy<string>(1891062170u));
		SetText(userMatchLabel, Module.fz<string>(2693863037u));
		SetBackColor(deptModeLabel, Color.Transparent);
		SetCursor(deptModeLabel, DefaultCursor());
		SetForeColor(deptModeLabel, ControlTextColor());
		SetLocation(deptModeLabel, new Point(28, 94));
		SetControlName(deptModeLabel, Module.fv<string>(1294183639u));
		SetSize(deptModeLabel, new Size(347, 28));
		SetTabIndex(deptModeLabel, 10);
		SetTagValue(deptModeLabel, Module.fx<string>(786703530u));
		SetText(deptModeLabel, Module.fy<string>(3027904562u));
		SetBackColor(deptMatchLabel, Color.Transparent);
		SetCursor(deptMatchLabel, DefaultCursor());
		SetForeColor(deptMatchLabel, ControlTextColor());
		SetLocation(deptMatchLabel, new Point(13, 35));
		SetControlName(deptMatchLabel, Module.fx<string>(1840586286u));
		SetSize(deptMatchLabel, new Size(213, 22));
		SetTabIndex(deptMatchLabel, 9);
		SetTagValue(deptMatchLabel, Module.fz<string>(1760071151u));
		SetText(deptMatchLabel, Module.fy<string>(2667387106u));
		SetAnchor(previewPanel, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		SetBackColor(previewPanel, SystemControlColor());
		SetPanelBorder(previewPanel, BorderStyle.FixedSingle);
		AddControlTo(GetControlCollection(previewPanel), userGrid);
		SetCursor(previewPanel, DefaultCursor());
		SetForeColor(previewPanel, ControlTextColor());
		SetLocation(previewPanel, new Point(15, 56));
		SetControlName(previewPanel, Module.fx<string>(807623159u));
		SetSize(previewPanel, new Size(758, 515));
		SetTabIndex(previewPanel, 26);
		SetPanelTabStop(previewPanel, true);
		SetAllowAddRows(userGrid, false);
		SetAllowDeleteRows(userGrid, false);
		SetCellBackColor(alternatingRowStyle, Color.FromArgb(247, 247, 248));
		SetAlternatingRowStyle(userGrid, alternatingRowStyle);
		SetAutoSort(userGrid, true);
		SetGridBackColor(userGrid, WindowColor());
		SetGridBorderStyle(userGrid, BorderStyle.Fixed3D);
		SetChkMultiSelect(userGrid, false);
		SetClipboardCopyMode(userGrid, DataGridViewClipboardCopyMode.Disable);
		SetCellAlignment(columnHeaderStyle, DataGridViewContentAlignment.MiddleCenter);
		SetCellBackColor(columnHeaderStyle, Color.FromArgb(239, 239, 240));
		SetCellFont(columnHeaderStyle, CreateFontSized(Module.fx<string>(2109465583u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetCellForeColor(columnHeaderStyle, WindowTextColor());
		SetSelectionBackColor(columnHeaderStyle, HighlightColor());
		SetSelectionForeColor(columnHeaderStyle, HighlightTextColor());
		SetColumnHeaderStyle(userGrid, columnHeaderStyle);
		SetColumnHeaderSizeMode(userGrid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
		SetCellAlignment(defaultCellStyle, DataGridViewContentAlignment.MiddleLeft);
		SetCellBackColor(defaultCellStyle, WindowColor());
		SetCellFont(defaultCellStyle, CreateFontSized(Module.fv<string>(3818251172u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetCellForeColor(defaultCellStyle, ControlTextColor());
		SetSelectionBackColor(defaultCellStyle, Color.FromArgb(204, 232, 255));
		SetSelectionForeColor(defaultCellStyle, WindowTextColor());
		SetWrapMode(defaultCellStyle, DataGridViewTriState.False);
		SetDefaultCellStyle(userGrid, defaultCellStyle);
		SetDock(userGrid, DockStyle.Fill);
		SetEditMode(userGrid, DataGridViewEditMode.EditOnEnter);
		SetGridColor(userGrid, SystemControlColor());
		SetImageValue(userGrid, null);
		SetLocation(userGrid, new Point(0, 0));
		SetMultiSelectChecked(userGrid, false);
		SetControlName(userGrid, Module.fw<string>(2431013532u));
		SetCellBackColor(rowHeaderStyle, Color.FromArgb(239, 239, 240));
		SetCellFont(rowHeaderStyle, CreateFontSized(Module.fx<string>(2109465583u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetCellForeColor(rowHeaderStyle, WindowTextColor());
		SetSelectionBackColor(rowHeaderStyle, HighlightColor());
		SetSelectionForeColor(rowHeaderStyle, HighlightTextColor());
		SetRowHeaderStyle(userGrid, rowHeaderStyle);
		SetRowHeadersWidth(userGrid, 30);
		SetRowHeight(GetRowTemplate(userGrid), 23);
		SetResizable(GetRowTemplate(userGrid), DataGridViewTriState.False);
		SetSelectionMode(userGrid, DataGridViewSelectionMode.FullRowSelect);
		SetSize(userGrid, new Size(756, 513));
		SetTabIndex(userGrid, 0);
		SetGridValue(userGrid, null);
		SetValueIsIcon(userGrid, false);
		SetBackColor(buttonPanel, SystemControlColor());
		AddControlTo(GetControlCollection(buttonPanel), backButton);
		AddControlTo(GetControlCollection(buttonPanel), nextButton);
		AddControlTo(GetControlCollection(buttonPanel), cancelButton);
		AddControlTo(GetControlCollection(buttonPanel), separatorDark);
		AddControlTo(GetControlCollection(buttonPanel), separatorLight);
		SetCursor(buttonPanel, DefaultCursor());
		SetDock(buttonPanel, DockStyle.Bottom);
		SetForeColor(buttonPanel, ControlTextColor());
		SetLocation(buttonPanel, new Point(20, 584));
		SetControlName(buttonPanel, Module.fy<string>(2306869650u));
		SetSize(buttonPanel, new Size(747, 38));
		SetTabIndex(buttonPanel, 27);
		SetPanelTabStop(buttonPanel, true);
		SetAnchor(backButton, AnchorStyles.Bottom | AnchorStyles.Right);
		SetBackColor(backButton, SystemControlColor());
		SetCursor(backButton, DefaultCursor());
		SetForeColor(backButton, ControlTextColor());
		SetLocation(backButton, new Point(459, 6));
		SetControlName(backButton, Module.fv<string>(4229634766u));
		SetSize(backButton, new Size(81, 25));
		SetTabIndex(backButton, 9);
		SetTagValue(backButton, Module.fz<string>(3146195417u));
		SetText(backButton, Module.fx<string>(2509722823u));
		SetButtonSelectable(backButton, true);
		AddClickHandler(backButton, new System.EventHandler(BackButton_Click));
		SetAnchor(nextButton, AnchorStyles.Bottom | AnchorStyles.Right);
		SetBackColor(nextButton, SystemControlColor());
		SetCursor(nextButton, DefaultCursor());
		SetForeColor(nextButton, ControlTextColor());
		SetLocation(nextButton, new Point(556, 6));
		SetControlName(nextButton, Module.fw<string>(3722227935u));
		SetSize(nextButton, new Size(81, 25));
		SetTabIndex(nextButton, 8);
		SetTagValue(nextButton, Module.fw<string>(1611468372u));
		SetText(nextButton, Module.fx<string>(3799421697u));
		SetButtonSelectable(nextButton, true);
		AddClickHandler(nextButton, new System.EventHandler(NextButton_Click));
		SetAnchor(cancelButton, AnchorStyles.Bottom | AnchorStyles.Right);
		SetBackColor(cancelButton, SystemControlColor());
		SetCursor(cancelButton, DefaultCursor());
		SetForeColor(cancelButton, ControlTextColor());
		SetLocation(cancelButton, new Point(656, 6));
		SetControlName(cancelButton, Module.fv<string>(2495445719u));
		SetSize(cancelButton, new Size(81, 25));
		SetTabIndex(cancelButton, 7);
		SetTagValue(cancelButton, Module.fx<string>(3948351798u));
		SetText(cancelButton, Module.fz<string>(994571804u));
		SetButtonSelectable(cancelButton, true);
		AddClickHandler(cancelButton, new System.EventHandler(CancelButton_Click));
		SetAnchor(separatorDark, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		SetBackColor(separatorDark, ControlDarkColor());
		SetLocation(separatorDark, new Point(0, -11));
		SetControlName(separatorDark, Module.fv<string>(3198745726u));
		SetSize(separatorDark, new Size(747, 1));
		SetTabIndex(separatorDark, 5);
		SetAnchor(separatorLight, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		SetBackColor(separatorLight, ControlLightColor());
		SetLocation(separatorLight, new Point(0, -10));
		SetControlName(separatorLight, Module.fx<string>(180325880u));
		SetSize(separatorLight, new Size(747, 1));
		SetTabIndex(separatorLight, 6);
		SetAutoScaleSize(this, new System.Drawing.SizeF(6f, 12f));
		SetAutoScaleMode(this, AutoScaleMode.Font);
		SetClientSize(this, new Size(787, 642));
		AddControlTo(GetFormControls(this), buttonPanel);
		AddControlTo(GetFormControls(this), sourcePanel);
		AddControlTo(GetFormControls(this), previewPanel);
		AddControlTo(GetFormControls(this), matchPanel);
		SetMaximizeBox(this, true);
		SetMinimizeBox(this, true);
		SetFormName(this, Module.fv<string>(2629108043u));
		SetFormTag(this, Module.fw<string>(195003462u));
		SetText(this, Module.fx<string>(167890739u));
		AddLoadHandler(this, new System.EventHandler(UserImportForm_Load));
		ResumeLayoutWith(sourcePanel, false);
		ResumeLayoutWith(excelSourcePanel, false);
		PerformLayout(excelSourcePanel);
		ResumeLayoutWith(appSourcePanel, false);
		ResumeLayoutWith(matchPanel, false);
		PerformLayout(matchPanel);
		ResumeLayoutWith(userModePanel, false);
		PerformLayout(userModePanel);
		ResumeLayoutWith(deptModePanel, false);
		PerformLayout(deptModePanel);
		ResumeLayoutWith(previewPanel, false);
		EndInitComponent(userGrid);
		ResumeLayoutWith(buttonPanel, false);
		ResumeFormLayout(this, false);
	}

	internal static DataTable CreateTable()
	{
		return new DataTable();
	}

	internal static void SetVisible(Control control, bool value)
	{
		control.Visible = value;
	}

	internal static void SetText(Control control, string value)
	{
		control.Text = value;
	}

	/// <summary>
	/// Returns -1 when nothing is selected, which matches no case in the switches that use it.
	/// </summary>
	internal static int GetSelectedIndex(MyNoEditCbo combo)
	{
		return combo.SelectedIndex;
	}

	internal static string GetControlText(Control control)
	{
		return control.Text;
	}

	/// <summary>
	/// Uses string ==, an ordinal, case-sensitive comparison in which two nulls are equal. For
	/// example, 'Bob' and 'bob' do not match, so all user and department matching is
	/// case-sensitive.
	/// </summary>
	internal static bool TextEquals(string left, string right)
	{
		return left == right;
	}

	internal static ESUserRepo CreateUserRepo()
	{
		return new ESUserRepo();
	}

	internal static void ConnectRepo(BOSet repo, CESTypeConnState connState, string connection, string extra)
	{
		repo.Connect(connState, connection, extra);
	}

	internal static ESUsers QueryUsers(ESUserRepo repo, string filter, int deptId, int linkId, string roles, bool flag1, string keyword, bool flag2, int type, bool flag3, bool flag4, bool flag5)
	{
		return repo.GetList(filter, deptId, linkId, roles, flag1, keyword, flag2, type, flag3, flag4, flag5);
	}

	internal static DataRowCollection GetRowCollection(DataTable table)
	{
		return table.Rows;
	}

	internal static DataRow GetRowAt(DataRowCollection rows, int index)
	{
		return rows[index];
	}

	/// <summary>
	/// Indexing by position throws IndexOutOfRangeException beyond the column count.
	/// </summary>
	internal static object GetCellValue(DataRow row, int index)
	{
		return row[index];
	}

	/// <summary>
	/// Calls ToString on the value, so a null reference throws. A DBNull cell, which an unset
	/// DataRow cell holds, gives an empty string.
	/// </summary>
	internal static string ToText(object value)
	{
		return value.ToString();
	}

	/// <summary>
	/// True for null, empty or whitespace-only text. IsEmptyText instead counts whitespace as
	/// content.
	/// </summary>
	internal static bool IsBlank(string value)
	{
		return string.IsNullOrWhiteSpace(value);
	}

	internal static int GetUserId(ESUser user)
	{
		return user.Id;
	}

	internal static void SetRowCellByName(DataRow row, string columnName, object value)
	{
		row[columnName] = value;
	}

	internal static bool IsChecked(RadioButton radioButton)
	{
		return radioButton.Checked;
	}

	internal static void SetRowCellByIndex(DataRow row, int index, object value)
	{
		row[index] = value;
	}

	/// <summary>
	/// Serves row and column collections alike through their shared base class.
	/// </summary>
	internal static int GetRowCount(InternalDataCollectionBase collection)
	{
		return collection.Count;
	}

	/// <summary>
	/// DataTable.Copy duplicates both the schema and the rows, so edits to the copy never reach the
	/// source.
	/// </summary>
	internal static DataTable CopyTable(DataTable table)
	{
		return table.Copy();
	}

	internal static ESDeptRepo CreateDeptRepo()
	{
		return new ESDeptRepo();
	}

	internal static ESDepts QueryDepts(ESDeptRepo repo, string filter)
	{
		return repo.GetList(filter);
	}

	internal static IEnumerator GetRowEnumerator(InternalDataCollectionBase collection)
	{
		return collection.GetEnumerator();
	}

	internal static object GetCurrent(IEnumerator enumerator)
	{
		return enumerator.Current;
	}

	/// <summary>
	/// Keeps empty entries, so 'A--B' gives three segments with an empty middle one, and an empty
	/// string gives one empty segment.
	/// </summary>
	internal static string[] SplitText(string text, char[] separators)
	{
		return text.Split(separators);
	}

	internal static ESDept CreateDept()
	{
		return new ESDept();
	}

	internal static void SetDeptId(ESDept dept, int value)
	{
		dept.Id = value;
	}

	internal static void SetDeptNo(ESDept dept, string value)
	{
		dept.No = value;
	}

	internal static void SetDeptName(ESDept dept, string value)
	{
		dept.Name = value;
	}

	internal static void SetDeptFullName(ESDept dept, string value)
	{
		dept.FullName = value;
	}

	internal static void SetDeptOrder(ESDept dept, int value)
	{
		dept.OrdNum = value;
	}

	internal static string GetDeptFullName(ESDept dept)
	{
		return dept.FullName;
	}

	internal static string GetDeptNo(ESDept dept)
	{
		return dept.No;
	}

	internal static int GetDeptId(ESDept dept)
	{
		return dept.Id;
	}

	internal static int GetDeptOrder(ESDept dept)
	{
		return dept.OrdNum;
	}

	internal static bool MoveNext(IEnumerator enumerator)
	{
		return enumerator.MoveNext();
	}

	internal static void DisposeEnumerator(IDisposable disposable)
	{
		disposable.Dispose();
	}

	internal static bool IsCheckBoxChecked(CheckBox checkBox)
	{
		return checkBox.Checked;
	}

	internal static ESApplicationRepo CreateAppRepo()
	{
		return new ESApplicationRepo();
	}

	internal static void ConnectAppRepo(ESApplicationRepo repo, CESTypeConnState connState, string connection, string extra)
	{
		repo.Connect(connState, connection, extra);
	}

	internal static cESApplications GetAllApps(ESApplicationRepo repo)
	{
		return repo.GetAll();
	}

	internal static ESUsers CreateUserList()
	{
		return new ESUsers();
	}

	internal static string GetGridText(MyGrid grid, int row, int col)
	{
		return grid.GetText(row, col);
	}

	/// <summary>
	/// Convert.ToInt16 returns 0 for null, throws FormatException for non-numeric text, and throws
	/// OverflowException outside the short range.
	/// </summary>
	internal static short ToInt16Value(string value)
	{
		return Convert.ToInt16(value);
	}

	/// <summary>
	/// Indexing by name throws ArgumentException when the table has no such column.
	/// </summary>
	internal static object GetRowValue(DataRow row, string columnName)
	{
		return row[columnName];
	}

	internal static bool IsEmptyText(string value)
	{
		return string.IsNullOrEmpty(value);
	}

	/// <summary>
	/// Follows the same rules as ToInt16Value over the int range. ImportUsers calls it only when
	/// the id cell is non-empty.
	/// </summary>
	internal static int ToInt32Value(string value)
	{
		return Convert.ToInt32(value);
	}

	internal static ESUser CreateUser()
	{
		return new ESUser();
	}

	internal static void SetUserId(ESUser user, int value)
	{
		user.Id = value;
	}

	internal static ESUser GetUserById(ESUserRepo repo, int id, CLDBCommon.IDBAccessor accessor, bool flag1, bool flag2, bool flag3, bool flag4, ESAddPropSettings settings)
	{
		return repo.GetOne(id, accessor, flag1, flag2, flag3, flag4, settings);
	}

	/// <summary>
	/// String concatenation treats null as empty, so a null mobile or email still joins: '139' plus
	/// null gives '139'.
	/// </summary>
	internal static string ConcatText(string left, string right)
	{
		return left + right;
	}

	internal static void SetUserPassword(ESUser user, string value)
	{
		user.Pwd = value;
	}

	internal static void SetUserDeptId(ESUser user, int value)
	{
		user.DeptId = value;
	}

	internal static string GetDeptNameOf(ESDept dept)
	{
		return dept.Name;
	}

	internal static void SetUserDeptName(ESUser user, string value)
	{
		user.DeptName = value;
	}

	internal static void SetUserName(ESUser user, string value)
	{
		user.Name = value;
	}

	internal static void SetUserDisplayName(ESUser user, string value)
	{
		user.DispName = value;
	}

	internal static void SetUserLogin(ESUser user, string value)
	{
		user.Login = value;
	}

	internal static void SetUserMobile(ESUser user, string value)
	{
		user.MobilePhone = value;
	}

	internal static void SetUserEmail(ESUser user, string value)
	{
		user.Email = value;
	}

	internal static void SetUserWeChat(ESUser user, string value)
	{
		user.WxAccount = value;
	}

	internal static void SetUserType(ESUser user, CESEnum_UserType value)
	{
		user.UType = value;
	}

	internal static void SetUserIpList(ESUser user, string value)
	{
		user.IpList = value;
	}

	internal static bool TextNotEquals(string left, string right)
	{
		return left != right;
	}

	internal static void SetUserSynLogin(ESUser user, bool value)
	{
		user.SynLogin = value;
	}

	internal static void SetUserExitOnNewLogin(ESUser user, bool value)
	{
		user.ExitOnNewLogin = value;
	}

	internal static void SetUserPwdNoChange(ESUser user, bool value)
	{
		user.PwdNoChange = value;
	}

	internal static void SetUserNoAgent(ESUser user, bool value)
	{
		user.NoAgent = value;
	}

	internal static void SetUserSmsVerify(ESUser user, bool value)
	{
		user.SmsVerify = value;
	}

	internal static void SetUserWxId(ESUser user, string value)
	{
		user.WxUserId = value;
	}

	internal static void SetUserDingId(ESUser user, string value)
	{
		user.DingUserId = value;
	}

	internal static void SetUserFsId(ESUser user, string value)
	{
		user.FsUserId = value;
	}

	internal static void SetUserEmailVerify(ESUser user, bool value)
	{
		user.EmailVerify = value;
	}

	internal static bool ImportGlobalUsers(ESUserRepo repo, ESUsers users)
	{
		return repo.ImportGlobalUsers(users);
	}

	internal static string GetErrorDescription(ESBaseObj obj)
	{
		return obj.ErrDescription;
	}

	internal static void SetDialogResult(Form form, DialogResult result)
	{
		form.DialogResult = result;
	}

	internal static void CloseForm(Form form)
	{
		form.Close();
	}

	internal static ESDepts GetDeptsByParent(ESDeptRepo repo, int parentId, string filter)
	{
		return repo.GetList(parentId, filter);
	}

	internal static void SetSuperFullName(ESDept dept, string value)
	{
		dept.SuperFullName = value;
	}

	/// <summary>
	/// Null parts count as empty here as well.
	/// </summary>
	internal static string ConcatThree(string first, string second, string third)
	{
		return first + second + third;
	}

	internal static void SetSuperId(ESDept dept, int value)
	{
		dept.SuperId = value;
	}

	internal static bool SaveDept(ESDeptRepo repo, ESDept dept, CLDBCommon.IDBAccessor accessor, ESAddPropSettings settings)
	{
		return repo.Save(dept, accessor, settings);
	}

	internal static int GetSuperId(ESDept dept)
	{
		return dept.SuperId;
	}

	internal static void SetStartPosition(Form form, FormStartPosition position)
	{
		form.StartPosition = position;
	}

	internal static DialogResult ShowDialogOn(Form form, IWin32Window owner)
	{
		return form.ShowDialog(owner);
	}

	internal static int AddComboItem(MyNoEditCbo combo, object data, string text, bool flag)
	{
		return combo.AddItem(data, text, flag);
	}

	internal static void SetComboIndex(MyNoEditCbo combo, int index)
	{
		combo.SelectedIndex = index;
	}

	/// <summary>
	/// With FileMode.Open a missing file throws, and ReadExcelSheet turns that into an error
	/// dialog.
	/// </summary>
	internal static FileStream OpenFileStream(string path, FileMode mode, FileAccess access)
	{
		return new FileStream(path, mode, access);
	}

	/// <summary>
	/// Lowers the path using the current culture, so the suffix checks ignore the case of the file
	/// name.
	/// </summary>
	internal static string ToLowerText(string value)
	{
		return value.ToLower();
	}

	/// <summary>
	/// Compares the given suffix using the current culture.
	/// </summary>
	internal static bool EndsWithText(string value, string suffix)
	{
		return value.EndsWith(suffix);
	}

	internal static XSSFWorkbook CreateXssfWorkbook(Stream stream)
	{
		return new XSSFWorkbook(stream);
	}

	internal static HSSFWorkbook CreateHssfWorkbook(Stream stream)
	{
		return new HSSFWorkbook(stream);
	}

	internal static ISheet GetSheetByName(IWorkbook workbook, string name)
	{
		return workbook.GetSheet(name);
	}

	internal static ISheet GetSheetAt(IWorkbook workbook, int index)
	{
		return workbook.GetSheetAt(index);
	}

	internal static IRow GetExcelRow(ISheet sheet, int index)
	{
		return sheet.GetRow(index);
	}

	internal static short GetLastCellNum(IRow row)
	{
		return row.LastCellNum;
	}

	internal static short GetFirstCellNum(IRow row)
	{
		return row.FirstCellNum;
	}

	internal static ICell GetExcelCell(IRow row, int index)
	{
		return row.GetCell(index);
	}

	internal static string GetCellString(ICell cell)
	{
		return cell.StringCellValue;
	}

	internal static DataColumn CreateDataColumn(string name)
	{
		return new DataColumn(name);
	}

	internal static DataColumnCollection GetColumns(DataTable table)
	{
		return table.Columns;
	}

	internal static void AddColumn(DataColumnCollection columns, DataColumn column)
	{
		columns.Add(column);
	}

	internal static int GetFirstRowNum(ISheet sheet)
	{
		return sheet.FirstRowNum;
	}

	internal static int GetLastRowNum(ISheet sheet)
	{
		return sheet.LastRowNum;
	}

	internal static DataRow NewDataRow(DataTable table)
	{
		return table.NewRow();
	}

	internal static void AddDataRow(DataRowCollection rows, DataRow row)
	{
		rows.Add(row);
	}

	internal static string GetExceptionMessage(Exception exception)
	{
		return exception.Message;
	}

	internal static object GetItemData(MyNoEditCbo combo)
	{
		return combo.ItemData;
	}

	internal static string ToStringValue(object value)
	{
		return Convert.ToString(value);
	}

	internal static DataColumn CreateEmptyColumn()
	{
		return new DataColumn();
	}

	internal static void SetCaption(DataColumn column, string value)
	{
		column.Caption = value;
	}

	internal static void SetColumnName(DataColumn column, string value)
	{
		column.ColumnName = value;
	}

	/// <summary>
	/// Type.GetType returns null when the name cannot be resolved.
	/// </summary>
	internal static Type GetTypeByName(string typeName)
	{
		return Type.GetType(typeName);
	}

	internal static void SetDataType(DataColumn column, Type type)
	{
		column.DataType = type;
	}

	internal static void SetAllowNull(DataColumn column, bool value)
	{
		column.AllowDBNull = value;
	}

	internal static string GetUserName(ESUser user)
	{
		return user.Name;
	}

	internal static string GetDisplayName(ESUser user)
	{
		return user.DispName;
	}

	internal static string GetLogin(ESUser user)
	{
		return user.Login;
	}

	internal static string GetUserDeptName(ESUser user)
	{
		return user.DeptName;
	}

	internal static string GetUserDeptNo(ESUser user)
	{
		return user.DeptNo;
	}

	internal static string GetMobilePhone(ESUser user)
	{
		return user.MobilePhone;
	}

	internal static string GetEmail(ESUser user)
	{
		return user.Email;
	}

	internal static string GetWeChat(ESUser user)
	{
		return user.WxAccount;
	}

	internal static string GetRoleNames(ESUser user)
	{
		return user.RoleNames;
	}

	internal static string GetDeptFullName(ESUser user)
	{
		return user.DeptFullName;
	}

	internal static string GetIpList(ESUser user)
	{
		return user.IpList;
	}

	internal static bool GetSynLogin(ESUser user)
	{
		return user.SynLogin;
	}

	internal static bool GetExitOnNewLogin(ESUser user)
	{
		return user.ExitOnNewLogin;
	}

	internal static bool GetPwdNoChange(ESUser user)
	{
		return user.PwdNoChange;
	}

	internal static bool GetNoAgent(ESUser user)
	{
		return user.NoAgent;
	}

	internal static bool GetSmsVerify(ESUser user)
	{
		return user.SmsVerify;
	}

	internal static string GetWxUserId(ESUser user)
	{
		return user.WxUserId;
	}

	internal static string GetDingUserId(ESUser user)
	{
		return user.DingUserId;
	}

	internal static string GetFsUserId(ESUser user)
	{
		return user.FsUserId;
	}

	internal static bool GetEmailVerify(ESUser user)
	{
		return user.EmailVerify;
	}

	/// <summary>
	/// Adds a row from values in column order. More values than columns throws ArgumentException.
	/// </summary>
	internal static DataRow AddRowValues(DataRowCollection rows, object[] values)
	{
		return rows.Add(values);
	}

	internal static void ClearGridColumns(MyGrid grid)
	{
		grid.ClearCols();
	}

	internal static int AddGridColumn(MyGrid grid, string caption, int width, MyGrid.CESEnum_GridColEditStyle editStyle, MyGrid.CESEnum_GridColDataType dataType, DataGridViewContentAlignment alignment, int maxLength, DataGridViewColumnSortMode sortMode, bool flag1, bool flag2, bool flag3, string format, DataGridViewImageCellLayout imageLayout, bool flag4, int extra)
	{
		return grid.AddCol(caption, width, editStyle, dataType, alignment, maxLength, sortMode, flag1, flag2, flag3, format, imageLayout, flag4, extra);
	}

	internal static ArrayList CreateArrayList()
	{
		return new ArrayList();
	}

	internal static CboItem CreateCboItem(string text, object data)
	{
		return new CboItem(text, data);
	}

	internal static int AddArrayItem(ArrayList list, object item)
	{
		return list.Add(item);
	}

	internal static void SetDropDownItems(MyGrid grid, string columnName, ref ArrayList items)
	{
		grid.SetDropDown(columnName, ref items);
	}

	internal static void SetRowCount(DataGridView grid, int count)
	{
		grid.RowCount = count;
	}

	internal static void SetGridRow(MyGrid grid, int row, object[] values)
	{
		grid.SetRow(row, values);
	}

	internal static OpenFileDialog CreateOpenDialog()
	{
		return new OpenFileDialog();
	}

	internal static void SetMultiselect(OpenFileDialog dialog, bool value)
	{
		dialog.Multiselect = value;
	}

	internal static void SetFilter(FileDialog dialog, string value)
	{
		dialog.Filter = value;
	}

	internal static DialogResult ShowOpenDialog(CommonDialog dialog)
	{
		return dialog.ShowDialog();
	}

	internal static string GetFileName(FileDialog dialog)
	{
		return dialog.FileName;
	}

	internal static SaveFileDialog CreateSaveDialog()
	{
		return new SaveFileDialog();
	}

	internal static void SetFilterIndex(FileDialog dialog, int value)
	{
		dialog.FilterIndex = value;
	}

	internal static DialogResult ShowSaveDialog(CommonDialog dialog, IWin32Window owner)
	{
		return dialog.ShowDialog(owner);
	}

	internal static void SetTableName(DataTable table, string value)
	{
		table.TableName = value;
	}

	internal static DataColumn AddTypedColumn(DataColumnCollection columns, string name, Type type)
	{
		return columns.Add(name, type);
	}

	internal static ExcelOperator CreateExcelOperator()
	{
		return new ExcelOperator();
	}

	internal static void ExportTable(ExcelOperator excelOperator, DataTable table, string path)
	{
		excelOperator.Export(table, path);
	}

	internal static DialogResult ShowMessage(string text)
	{
		return MessageBox.Show(text);
	}

	internal static DataGridViewCellStyle CreateCellStyle()
	{
		return new DataGridViewCellStyle();
	}

	internal static Panel CreatePanel()
	{
		return new Panel();
	}

	internal static MyNoEditCbo CreateNoEditCombo()
	{
		return new MyNoEditCbo();
	}

	internal static MetroLabel CreateLabel()
	{
		return new MetroLabel();
	}

	internal static LinkLabel CreateLinkLabel()
	{
		return new LinkLabel();
	}

	internal static MetroTextBox CreateTextBox()
	{
		return new MetroTextBox();
	}

	internal static MetroButton CreateButton()
	{
		return new MetroButton();
	}

	internal static RadioButton CreateRadio()
	{
		return new RadioButton();
	}

	internal static CheckBox CreateCheckBox()
	{
		return new CheckBox();
	}

	internal static MyGrid CreateGrid()
	{
		return new MyGrid();
	}

	internal static void SuspendPanelLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void BeginInitComponent(ISupportInitialize component)
	{
		component.BeginInit();
	}

	internal static void SuspendFormLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void SetAnchor(Control control, AnchorStyles value)
	{
		control.Anchor = value;
	}

	internal static Color SystemControlColor()
	{
		return SystemColors.Control;
	}

	internal static void SetBackColor(Control control, Color color)
	{
		control.BackColor = color;
	}

	internal static void SetPanelBorder(Panel panel, BorderStyle value)
	{
		panel.BorderStyle = value;
	}

	internal static Control.ControlCollection GetControlCollection(Control control)
	{
		return control.Controls;
	}

	internal static void AddControlTo(Control.ControlCollection controls, Control control)
	{
		controls.Add(control);
	}

	/// <summary>
	/// The new modifier hides the inherited DefaultCursor property of Control. This static method
	/// returns Cursors.Default.
	/// </summary>
	internal static new Cursor DefaultCursor()
	{
		return Cursors.Default;
	}

	internal static void SetCursor(Control control, Cursor cursor)
	{
		control.Cursor = cursor;
	}

	internal static Color ControlTextColor()
	{
		return SystemColors.ControlText;
	}

	internal static void SetForeColor(Control control, Color color)
	{
		control.ForeColor = color;
	}

	internal static void SetLocation(Control control, Point point)
	{
		control.Location = point;
	}

	internal static void SetControlName(Control control, string value)
	{
		control.Name = value;
	}

	internal static void SetSize(Control control, Size size)
	{
		control.Size = size;
	}

	internal static void SetTabIndex(Control control, int value)
	{
		control.TabIndex = value;
	}

	internal static void SetPanelTabStop(Panel panel, bool value)
	{
		panel.TabStop = value;
	}

	internal static void SetDisplayMember(ListControl listControl, string value)
	{
		listControl.DisplayMember = value;
	}

	internal static Font CreateFontSized(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte charSet)
	{
		return new Font(familyName, emSize, style, unit, charSet);
	}

	internal static void SetFont(Control control, Font font)
	{
		control.Font = font;
	}

	internal static void SetFormattingEnabled(ListControl listControl, bool value)
	{
		listControl.FormattingEnabled = value;
	}

	internal static void SetItemData(MyNoEditCbo combo, object value)
	{
		combo.ItemData = value;
	}

	internal static void SetItemHeight(ComboBox comboBox, int value)
	{
		comboBox.ItemHeight = value;
	}

	internal static void SetComboUseSelectable(MetroComboBox comboBox, bool value)
	{
		comboBox.UseSelectable = value;
	}

	internal static void SetValueMember(ListControl listControl, string value)
	{
		listControl.ValueMember = value;
	}

	internal static void AddSelectionChanged(ComboBox comboBox, System.EventHandler handler)
	{
		comboBox.SelectedIndexChanged += handler;
	}

	internal static void SetTagValue(Control control, object value)
	{
		control.Tag = value;
	}

	internal static void SetAutoSize(Control control, bool value)
	{
		control.AutoSize = value;
	}

	internal static void SetLinkTabStop(LinkLabel linkLabel, bool value)
	{
		linkLabel.TabStop = value;
	}

	internal static void AddClickHandler(Control control, System.EventHandler handler)
	{
		control.Click += handler;
	}

	internal static MetroTextBox.MetroTextButton GetCustomButton(MetroTextBox textBox)
	{
		return textBox.CustomButton;
	}

	internal static void SetButtonImage(MetroTextBox.MetroTextButton button, Image image)
	{
		button.Image = image;
	}

	internal static void SetButtonStyle(MetroTextBox.MetroTextButton button, MetroColorStyle value)
	{
		button.Style = value;
	}

	internal static void SetButtonTheme(MetroTextBox.MetroTextButton button, MetroThemeStyle value)
	{
		button.Theme = value;
	}

	internal static void SetTextButtonSelectable(MetroTextBox.MetroTextButton button, bool value)
	{
		button.UseSelectable = value;
	}

	internal static void SetLines(MetroTextBox textBox, string[] lines)
	{
		textBox.Lines = lines;
	}

	internal static void SetMaxLength(MetroTextBox textBox, int value)
	{
		textBox.MaxLength = value;
	}

	internal static void SetPasswordChar(MetroTextBox textBox, char value)
	{
		textBox.PasswordChar = value;
	}

	internal static void SetReadOnly(MetroTextBox textBox, bool value)
	{
		textBox.ReadOnly = value;
	}

	internal static void SetScrollBars(MetroTextBox textBox, ScrollBars value)
	{
		textBox.ScrollBars = value;
	}

	internal static void SetSelectedText(MetroTextBox textBox, string value)
	{
		textBox.SelectedText = value;
	}

	internal static void SetSelectionLength(MetroTextBox textBox, int value)
	{
		textBox.SelectionLength = value;
	}

	internal static void SetSelectionStart(MetroTextBox textBox, int value)
	{
		textBox.SelectionStart = value;
	}

	internal static void SetShortcutsEnabled(MetroTextBox textBox, bool value)
	{
		textBox.ShortcutsEnabled = value;
	}

	internal static void SetTextSelectable(MetroTextBox textBox, bool value)
	{
		textBox.UseSelectable = value;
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

	internal static void SetWordWrap(MetroTextBox textBox, bool value)
	{
		textBox.WordWrap = value;
	}

	internal static void SetButtonSelectable(MetroButton button, bool value)
	{
		button.UseSelectable = value;
	}

	internal static void SetVisualStyleBackColor(ButtonBase button, bool value)
	{
		button.UseVisualStyleBackColor = value;
	}

	internal static void SetRadioChecked(RadioButton radioButton, bool value)
	{
		radioButton.Checked = value;
	}

	internal static void SetRadioTabStop(RadioButton radioButton, bool value)
	{
		radioButton.TabStop = value;
	}

	internal static void SetCheckChecked(CheckBox checkBox, bool value)
	{
		checkBox.Checked = value;
	}

	internal static void SetCheckState(CheckBox checkBox, CheckState value)
	{
		checkBox.CheckState = value;
	}

	internal static void SetAllowAddRows(DataGridView grid, bool value)
	{
		grid.AllowUserToAddRows = value;
	}

	internal static void SetAllowDeleteRows(DataGridView grid, bool value)
	{
		grid.AllowUserToDeleteRows = value;
	}

	internal static void SetCellBackColor(DataGridViewCellStyle style, Color color)
	{
		style.BackColor = color;
	}

	internal static void SetAlternatingRowStyle(DataGridView grid, DataGridViewCellStyle style)
	{
		grid.AlternatingRowsDefaultCellStyle = style;
	}

	internal static void SetAutoSort(MyGrid grid, bool value)
	{
		grid.AutoSort = value;
	}

	internal static Color WindowColor()
	{
		return SystemColors.Window;
	}

	internal static void SetGridBackColor(DataGridView grid, Color color)
	{
		grid.BackgroundColor = color;
	}

	internal static void SetGridBorderStyle(DataGridView grid, BorderStyle value)
	{
		grid.BorderStyle = value;
	}

	internal static void SetChkMultiSelect(MyGrid grid, bool value)
	{
		grid.ChkMultiSelect = value;
	}

	internal static void SetClipboardCopyMode(DataGridView grid, DataGridViewClipboardCopyMode value)
	{
		grid.ClipboardCopyMode = value;
	}

	internal static void SetCellAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment value)
	{
		style.Alignment = value;
	}

	internal static void SetCellFont(DataGridViewCellStyle style, Font font)
	{
		style.Font = font;
	}

	internal static Color WindowTextColor()
	{
		return SystemColors.WindowText;
	}

	internal static void SetCellForeColor(DataGridViewCellStyle style, Color color)
	{
		style.ForeColor = color;
	}

	internal static Color HighlightColor()
	{
		return SystemColors.Highlight;
	}

	internal static void SetSelectionBackColor(DataGridViewCellStyle style, Color color)
	{
		style.SelectionBackColor = color;
	}

	internal static Color HighlightTextColor()
	{
		return SystemColors.HighlightText;
	}

	internal static void SetSelectionForeColor(DataGridViewCellStyle style, Color color)
	{
		style.SelectionForeColor = color;
	}

	internal static void SetColumnHeaderStyle(DataGridView grid, DataGridViewCellStyle style)
	{
		grid.ColumnHeadersDefaultCellStyle = style;
	}

	internal static void SetColumnHeaderSizeMode(DataGridView grid, DataGridViewColumnHeadersHeightSizeMode value)
	{
		grid.ColumnHeadersHeightSizeMode = value;
	}

	internal static void SetWrapMode(DataGridViewCellStyle style, DataGridViewTriState value)
	{
		style.WrapMode = value;
	}

	internal static void SetDefaultCellStyle(DataGridView grid, DataGridViewCellStyle style)
	{
		grid.DefaultCellStyle = style;
	}

	internal static void SetDock(Control control, DockStyle value)
	{
		control.Dock = value;
	}

	internal static void SetEditMode(DataGridView grid, DataGridViewEditMode value)
	{
		grid.EditMode = value;
	}

	internal static void SetGridColor(DataGridView grid, Color color)
	{
		grid.GridColor = color;
	}

	internal static void SetImageValue(MyGrid grid, object value)
	{
		grid.ImageValue = value;
	}

	internal static void SetMultiSelectChecked(MyGrid grid, bool value)
	{
		grid.MultiSelectChecked = value;
	}

	internal static void SetRowHeaderStyle(DataGridView grid, DataGridViewCellStyle style)
	{
		grid.RowHeadersDefaultCellStyle = style;
	}

	internal static void SetRowHeadersWidth(DataGridView grid, int value)
	{
		grid.RowHeadersWidth = value;
	}

	internal static DataGridViewRow GetRowTemplate(DataGridView grid)
	{
		return grid.RowTemplate;
	}

	internal static void SetRowHeight(DataGridViewRow row, int value)
	{
		row.Height = value;
	}

	internal static void SetResizable(DataGridViewBand band, DataGridViewTriState value)
	{
		band.Resizable = value;
	}

	internal static void SetSelectionMode(DataGridView grid, DataGridViewSelectionMode value)
	{
		grid.SelectionMode = value;
	}

	internal static void SetGridValue(MyGrid grid, object value)
	{
		grid.Value = value;
	}

	internal static void SetValueIsIcon(MyGrid grid, bool value)
	{
		grid.ValueIsIcon = value;
	}

	internal static Color ControlDarkColor()
	{
		return SystemColors.ControlDark;
	}

	internal static Color ControlLightColor()
	{
		return SystemColors.ControlLight;
	}

	internal static void SetAutoScaleSize(ContainerControl container, System.Drawing.SizeF value)
	{
		container.AutoScaleDimensions = value;
	}

	internal static void SetAutoScaleMode(ContainerControl container, AutoScaleMode value)
	{
		container.AutoScaleMode = value;
	}

	internal static void SetClientSize(Form form, Size size)
	{
		form.ClientSize = size;
	}

	internal static Control.ControlCollection GetFormControls(Control control)
	{
		return control.Controls;
	}

	internal static void SetMaximizeBox(Form form, bool value)
	{
		form.MaximizeBox = value;
	}

	internal static void SetMinimizeBox(Form form, bool value)
	{
		form.MinimizeBox = value;
	}

	internal static void SetFormName(Control control, string value)
	{
		control.Name = value;
	}

	internal static void SetFormTag(Control control, object value)
	{
		control.Tag = value;
	}

	internal static void AddLoadHandler(Form form, System.EventHandler handler)
	{
		form.Load += handler;
	}

	internal static void ResumeLayoutWith(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}

	internal static void PerformLayout(Control control)
	{
		control.PerformLayout();
	}

	internal static void EndInitComponent(ISupportInitialize component)
	{
		component.EndInit();
	}

	internal static void ResumeFormLayout(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}

	internal static int GetLinkId(ESUser user)
	{
		return user.LinkId;
	}

	/// <summary>
	/// An ESDept that carries two extra fields for the import. DeptNo is a copy of the inherited
	/// No, set by SyncDepartments. ParentDeptNo is the number of the department that users with
	/// this department number are assigned to.
	/// </summary>
	public class DeptRow : ESDept
	{
		public string DeptNo;

		/// <summary>
		/// Null until SyncDepartments resolves the row. The duplicate-path lookup there skips rows
		/// whose value is still null.
		/// </summary>
		public string ParentDeptNo;
	}
}
