/*
 * Edits the single ACL rule held by an ESGlobalSafeRepo in a modal dialog. On Load the form fills
 * both department combos and reads the rule. It maps the rule's numeric scopes onto radio buttons,
 * combos and check boxes, and turns its three user-id lists into display names by matching the ids
 * against all users from an ESUserRepo. While the form is open, the check-box handlers enable or
 * clear each list, and the pick buttons rewrite a list through OrgPickerForm; the six string
 * fields carry that state between events. Save builds a fresh CESType_AclRule from the controls
 * and fields, writes it through the same repository, and closes with OK only if that write
 * succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Ocx11;

/// <summary>
/// Callers construct the form and call ShowEditDialog, which blocks until Save or Cancel closes it.
/// </summary>
internal class AclRuleEditForm : BaseForm
{
	// Fields
	private string designUserIds;
	/// <summary>
	/// Id lists as strings. Load fills them from the rule, and Save writes them back unchanged
	/// unless a pick or an unchecked box has replaced them; designUserIds above plays the same role
	/// for the design list.
	/// </summary>
	private string viewUserIds;
	/// <summary>
	/// Display names for the id lists, built in Load and by the picker. They are shown in the
	/// read-only text boxes and are never saved.
	/// </summary>
	private string designUserNames;
	private string viewUserNames;
	private string apiUserIds;
	private string apiUserNames;
	/// <summary>
	/// All users from the user repository, kept after Load; stays null if that read fails.
	/// </summary>
	private ESUsers users;
	/// <summary>
	/// Container released in Dispose; the three group boxes are created with it.
	/// </summary>
	private System.ComponentModel.IContainer components;
	internal MetroButton ViewClearButton;
	internal MetroTextBox ViewUserIdsTextBox;
	internal MetroButton UserPickButton;
	public MetroCheckBox ViewUsersCheckBox;
	internal MyGroupBox UserAccessGroupBox;
	internal MetroTextBox UserIdsTextBox;
	public MetroCheckBox AllUsersCheckBox;
	public MetroRadioButton DgnScopeAltRadio;
	public MetroRadioButton RwScopeAltRadio;
	public MetroLabel InfoLabel;
	public MetroRadioButton RwAllUsersRadio;
	public MetroRadioButton RwDeptScopeRadio;
	public MyNoEditCbo RwDeptCombo;
	public MetroCheckBox RwRoleCheckBox;
	public MetroCheckBox RwDesignAuthCheckBox;
	public MyGroupBox RwGroupBox;
	public MetroRadioButton DgnDeptScopeRadio;
	public MyNoEditCbo DgnDeptCombo;
	public MetroRadioButton DgnOtherScopeRadio;
	public MetroRadioButton DgnAllScopeRadio;
	public MetroButton SaveButton;
	public MetroCheckBox ExcludeAdminCheckBox;
	public MyGroupBox DgnGroupBox;
	public MetroButton CancelButton;
	internal MetroButton ApiUserPickButton;
	internal MetroTextBox ApiUserIdsTextBox;
	public MetroCheckBox ApiUsersCheckBox;
	
	// Methods
	public AclRuleEditForm()
	{
		this.InitializeComponent();
	}
	
	/// <summary>
	/// Returns the DialogResult the handlers set: OK after a successful save, or Cancel from the
	/// cancel button or from closing the window another way.
	/// </summary>
	public DialogResult ShowEditDialog()
	{
		ShowModal(this);
		return GetDialogResult(this);
	}
	
	/// <summary>
	/// Sets Cancel before closing so ShowEditDialog reports it; nothing is written.
	/// </summary>
	private void CancelButton_Click(object sender, EventArgs e)
	{
		SetDialogResult(this, DialogResult.Cancel);
		CloseForm(this);
	}
	
	private void SaveButton_Click(object sender, EventArgs e)
	{
		// An unselected combo reads -1. Forcing it to the first item makes the stored department
		// set always 0–2; for example, a combo the user never touched is saved as 0.
		SetSelectedIndex(this.RwDeptCombo, GetSelectedIndex(this.RwDeptCombo) == -1 ? 0 : GetSelectedIndex(this.RwDeptCombo));
		SetSelectedIndex(this.DgnDeptCombo, GetSelectedIndex(this.DgnDeptCombo) == -1 ? 0 : GetSelectedIndex(this.DgnDeptCombo));
		// Starts from a new rule object, so any field the branches below skip keeps that object's
		// own initial value rather than the loaded one.
		CESType_AclRule cESType_AclRule = CreateAclRule();
		// Only two read/write scopes exist: 1 when the department radio is checked, otherwise 0.
		cESType_AclRule.RWScope = (IsRadioChecked(this.RwDeptScopeRadio) ? 1 : 0);
		if (cESType_AclRule.RWScope == 1)
		{
			cESType_AclRule.RWDeptSet = GetSelectedIndex(this.RwDeptCombo);
			// The cast stores the CheckState ordinal (Unchecked 0, Checked 1, Indeterminate 2),
			// and Load casts it back.
			cESType_AclRule.RWRoleSet = (int)GetCheckState(this.RwRoleCheckBox);
		}
		// Design scope maps all to 0, other to 1 and department to 2, tested in that order. If
		// none of the three is checked, DgnScope keeps whatever the new object carries.
		if (IsRadioChecked(this.DgnAllScopeRadio))
		{
			cESType_AclRule.DgnScope = 0;
		}
		else if (IsRadioChecked(this.DgnOtherScopeRadio))
		{
			cESType_AclRule.DgnScope = 1;
		}
		else if (IsRadioChecked(this.DgnDeptScopeRadio))
		{
			cESType_AclRule.DgnScope = 2;
		}
		if (cESType_AclRule.DgnScope == 2)
		{
			cESType_AclRule.DgnDeptSet = GetSelectedIndex(this.DgnDeptCombo);
		}
		// These two flags and the three id lists are written whatever scopes are chosen.
		cESType_AclRule.ExcludeAdmin = IsCheckBoxChecked(this.ExcludeAdminCheckBox);
		cESType_AclRule.RWHasDesignAuth = IsCheckBoxChecked(this.RwDesignAuthCheckBox);
		// The id fields are written as they stand; unchecking a list's box has already set its
		// field to an empty string.
		cESType_AclRule.DesignAllUserIds = this.designUserIds;
		cESType_AclRule.DesignAllViewUserIds = this.viewUserIds;
		cESType_AclRule.DesignAllApiUserIds = this.apiUserIds;
		// On failure the error number and description come from the repository. The early return
		// leaves the form open with no DialogResult set, so the user can retry or cancel.
		if (!SaveAclRule(this.aclRepo, cESType_AclRule))
		{
			MessageHelper.OpenErrorDialog(this, GetErrorNumber(this.aclRepo), GetErrorDescription(this.aclRepo), "");
			return;
		}
		else
		{
			// Reached only after a successful write; the message appears before the dialog result
			// is set and the form closes.
			MessageHelper.ShowWarning(LocalizationHelper.TranslateKey("", ""), false, "");
		}
		SetDialogResult(this, DialogResult.OK);
		CloseForm(this);
	}
	
	/// <summary>
	/// Order matters here: each combo needs its three items before a stored index is restored, and
	/// the repository must be connected before GetAclRule is called.
	/// </summary>
	private void AclRuleEditForm_Load(object sender, EventArgs e)
	{
		AddComboItem(this.DgnDeptCombo, 0, LocalizationHelper.TranslateKey("", ""), true);
		AddComboItem(this.DgnDeptCombo, 1, LocalizationHelper.TranslateKey("", ""), true);
		AddComboItem(this.DgnDeptCombo, 2, LocalizationHelper.TranslateKey("", ""), true);
		AddComboItem(this.RwDeptCombo, 0, LocalizationHelper.TranslateKey("", ""), true);
		AddComboItem(this.RwDeptCombo, 1, LocalizationHelper.TranslateKey("", ""), true);
		AddComboItem(this.RwDeptCombo, 2, LocalizationHelper.TranslateKey("", ""), true);
		// The same aclRepo connection is used later by SaveButton_Click.
		ConnectRepo(this.aclRepo, AppState.ConnectionState, "", "");
		CESType_AclRule aclRule = GetAclRule(this.aclRepo);
		// If the rule cannot be read, the controls keep their designer defaults and the user lists
		// are never loaded.
		if (aclRule == null)
		{
			MessageHelper.OpenErrorDialog(this, GetErrorNumber(this.aclRepo), GetErrorDescription(this.aclRepo), "");
			return;
		}
		// A RWScope other than 0 or 1 leaves the designer default, where the all-users radio is
		// checked.
		if (aclRule.RWScope == 0)
		{
			SetRadioChecked(this.RwAllUsersRadio, true);
		}
		else if (aclRule.RWScope == 1)
		{
			SetRadioChecked(this.RwDeptScopeRadio, true);
		}
		if (aclRule.RWScope == 1)
		{
			// The department set and role state are restored only for scope 1, matching Save,
			// which writes them only then.
			SetSelectedIndex(this.RwDeptCombo, aclRule.RWDeptSet);
			SetCheckState(this.RwRoleCheckBox, (CheckState)aclRule.RWRoleSet);
		}
		
		// Values outside 0–2 match no case, leaving the all-scope radio checked from the designer.
		switch (aclRule.DgnScope)
		{
			case 0:
				SetRadioChecked(this.DgnAllScopeRadio, true);
				break;
			case 1:
				SetRadioChecked(this.DgnOtherScopeRadio, true);
				break;
			case 2:
				SetRadioChecked(this.DgnDeptScopeRadio, true);
				break;
		}
		
		if (aclRule.DgnScope == 2)
		{
			SetSelectedIndex(this.DgnDeptCombo, aclRule.DgnDeptSet);
		}
		// These calls are explicit because assigning Checked to a radio that is already checked
		// raises no CheckedChanged, so the handlers alone might not run.
		SetEnabled(this.DgnDeptCombo, IsRadioChecked(this.DgnDeptScopeRadio));
		SetEnabled(this.RwDeptCombo, IsRadioChecked(this.RwDeptScopeRadio));
		SetEnabled(this.RwRoleCheckBox, IsRadioChecked(this.RwDeptScopeRadio));
		SetCheckBoxChecked(this.RwDesignAuthCheckBox, aclRule.RWHasDesignAuth);
		SetCheckBoxChecked(this.ExcludeAdminCheckBox, aclRule.ExcludeAdmin);
		// Stored before the user read, so Save keeps these lists even if that read fails.
		this.designUserIds = aclRule.DesignAllUserIds;
		this.viewUserIds = aclRule.DesignAllViewUserIds;
		this.apiUserIds = aclRule.DesignAllApiUserIds;

		// A separate user repository, connected with the same connection state, supplies the
		// id-to-name mapping.
		ESUserRepo userRepo = CreateUserRepo();
		ConnectRepo(userRepo, AppState.ConnectionState, "", "");
		this.users = GetAllUsers(userRepo);
		if (this.users == null)
		{
			MessageHelper.OpenErrorDialog(this, GetErrorNumber(userRepo), GetErrorDescription(userRepo), "");
			return;
		}
		// For each user whose id string is found in a list, the user's name is appended to the
		// matching names field. Names therefore follow the order GetAll returns, not the order of
		// the ids. An id with no matching user adds no name but stays in its id field.
		using (ESUsers.Enumerator enumerator = this.users.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				ESUser current = enumerator.Current;
				if (ItemExists(GetUserId(current).ToString(), this.designUserIds, ""))
				{
					AppendItemToList(GetUserName(current), ref this.designUserNames, "", false);
				}
				if (ItemExists(GetUserId(current).ToString(), this.viewUserIds, ""))
				{
					AppendItemToList(GetUserName(current), ref this.viewUserNames, "", false);
				}
				if (ItemExists(GetUserId(current).ToString(), this.apiUserIds, ""))
				{
					AppendItemToList(GetUserName(current), ref this.apiUserNames, "", false);
				}
			}
		}
		// Text is set before the boxes are checked. Checking a box raises its handler, which
		// enables the text box and pick button; an empty or null id list leaves the box unchecked
		// and its controls disabled.
		SetText(this.UserIdsTextBox, this.designUserNames);
		SetText(this.ViewUserIdsTextBox, this.viewUserNames);
		SetCheckBoxChecked(this.AllUsersCheckBox, !IsNullOrEmptyText(this.designUserIds));
		SetCheckBoxChecked(this.ViewUsersCheckBox, !IsNullOrEmptyText(this.viewUserIds));
		SetText(this.ApiUserIdsTextBox, this.apiUserNames);
		SetCheckBoxChecked(this.ApiUsersCheckBox, !IsNullOrEmptyText(this.apiUserIds));
	}

	/// <summary>
	/// The combo is enabled only while the department radio is checked; its selection is kept while
	/// it is disabled.
	/// </summary>
	private void DgnScopeRadio_CheckedChanged(object sender, EventArgs e)
	{
		SetEnabled(this.DgnDeptCombo, IsRadioChecked(this.DgnDeptScopeRadio));
	}

	/// <summary>
	/// The department combo and the role box both follow the department radio.
	/// </summary>
	private void RwScopeRadio_CheckedChanged(object sender, EventArgs e)
	{
		SetEnabled(this.RwDeptCombo, IsRadioChecked(this.RwDeptScopeRadio));
		SetEnabled(this.RwRoleCheckBox, IsRadioChecked(this.RwDeptScopeRadio));
	}

	/// <summary>
	/// Unchecking clears the ids, names and text, so a later Save writes an empty list. Checking
	/// again restores nothing, and the picker must be used again.
	/// </summary>
	private void AllUsersCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		SetEnabled(this.UserIdsTextBox, IsCheckBoxChecked(this.AllUsersCheckBox));
		SetEnabled(this.UserPickButton, IsCheckBoxChecked(this.AllUsersCheckBox));
		if (!IsCheckBoxChecked(this.AllUsersCheckBox))
		{
			this.designUserIds = "";
			this.designUserNames = "";
			SetText(this.UserIdsTextBox, "");
		}
	}

	/// <summary>
	/// Same pattern for the view list, except that the button enabled here is ViewClearButton,
	/// whose click opens the picker for this list.
	/// </summary>
	private void ViewUsersCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		SetEnabled(this.ViewUserIdsTextBox, IsCheckBoxChecked(this.ViewUsersCheckBox));
		SetEnabled(this.ViewClearButton, IsCheckBoxChecked(this.ViewUsersCheckBox));
		if (!IsCheckBoxChecked(this.ViewUsersCheckBox))
		{
			this.viewUserIds = "";
			this.viewUserNames = "";
			SetText(this.ViewUserIdsTextBox, "");
		}
	}

	/// <summary>
	/// The picker may rewrite both strings through the ref arguments, so the text box is refreshed
	/// from the names afterwards.
	/// </summary>
	private void UserPickButton_Click(object sender, EventArgs e)
	{
		this.PickUsers(ref this.designUserIds, ref this.designUserNames);
		SetText(this.UserIdsTextBox, this.designUserNames);
	}

	private void ViewClearButton_Click(object sender, EventArgs e)
	{
		this.PickUsers(ref this.viewUserIds, ref this.viewUserNames);
		SetText(this.ViewUserIdsTextBox, this.viewUserNames);
	}

	/// <summary>
	/// Passes the fields by reference so OrgPickerForm can replace the id and name lists directly;
	/// each call creates a new picker.
	/// </summary>
	private void PickUsers(ref string userIds, ref string userNames)
	{
		OrgPickerForm picker = new OrgPickerForm();
		picker.ShowPicker(this, "", "", ref userIds, ref userNames, true);
	}

	/// <summary>
	/// The API list follows the same clear-on-uncheck rule as the other two lists.
	/// </summary>
	private void ApiUsersCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		SetEnabled(this.ApiUserIdsTextBox, IsCheckBoxChecked(this.ApiUsersCheckBox));
		SetEnabled(this.ApiUserPickButton, IsCheckBoxChecked(this.ApiUsersCheckBox));
		if (!IsCheckBoxChecked(this.ApiUsersCheckBox))
		{
			this.apiUserIds = "";
			this.apiUserNames = "";
			SetText(this.ApiUserIdsTextBox, "");
		}
	}

	private void ApiUserPickButton_Click(object sender, EventArgs e)
	{
		this.PickUsers(ref this.apiUserIds, ref this.apiUserNames);
		SetText(this.ApiUserIdsTextBox, this.apiUserNames);
	}

	/// <summary>
	/// Disposes the designer container, which owns the three group boxes, before the base form is
	/// disposed.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			DisposeComponent(this.components);
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// Builds the designer layout. It creates each control, suspends layout on the three group
	/// boxes and the form, adds children to their containers, and sets positions and starting
	/// states. It wires the click, checked-changed and Load handlers, then resumes layout without
	/// an immediate pass. Load relies on these starting states: the all-users and all-scope radios
	/// and the exclude-admin box are checked, and the user text boxes are read-only and disabled.
	/// The pick buttons and role box stay disabled until handlers enable them.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = CreateContainer();
		this.UserAccessGroupBox = CreateGroupBox(this.components);
		this.ApiUserPickButton = CreateButton();
		this.ViewClearButton = CreateButton();
		this.ApiUserIdsTextBox = CreateTextBox();
		this.ViewUserIdsTextBox = CreateTextBox();
		this.UserPickButton = CreateButton();
		this.UserIdsTextBox = CreateTextBox();
		this.ApiUsersCheckBox = CreateCheckBox();
		this.ViewUsersCheckBox = CreateCheckBox();
		this.AllUsersCheckBox = CreateCheckBox();
		this.InfoLabel = CreateLabel();
		this.RwGroupBox = CreateGroupBox(this.components);
		this.RwAllUsersRadio = CreateRadioButton();
		this.RwDeptScopeRadio = CreateRadioButton();
		this.RwDeptCombo = CreateComboBox();
		this.RwRoleCheckBox = CreateCheckBox();
		this.RwDesignAuthCheckBox = CreateCheckBox();
		this.SaveButton = CreateButton();
		this.ExcludeAdminCheckBox = CreateCheckBox();
		this.DgnGroupBox = CreateGroupBox(this.components);
		this.DgnDeptScopeRadio = CreateRadioButton();
		this.DgnDeptCombo = CreateComboBox();
		this.DgnOtherScopeRadio = CreateRadioButton();
		this.DgnAllScopeRadio = CreateRadioButton();
		this.CancelButton = CreateButton();
		this.RwScopeAltRadio = CreateRadioButton();
		this.DgnScopeAltRadio = CreateRadioButton();
		SuspendControlLayout(this.UserAccessGroupBox);
		SuspendControlLayout(this.RwGroupBox);
		SuspendControlLayout(this.DgnGroupBox);
		SuspendFormLayout(this);
		AddControl(GetControls(this.UserAccessGroupBox), this.ApiUserPickButton);
		AddControl(GetControls(this.UserAccessGroupBox), this.ViewClearButton);
		AddControl(GetControls(this.UserAccessGroupBox), this.ApiUserIdsTextBox);
		AddControl(GetControls(this.UserAccessGroupBox), this.ViewUserIdsTextBox);
		AddControl(GetControls(this.UserAccessGroupBox), this.UserPickButton);
		AddControl(GetControls(this.UserAccessGroupBox), this.UserIdsTextBox);
		AddControl(GetControls(this.UserAccessGroupBox), this.ApiUsersCheckBox);
		AddControl(GetControls(this.UserAccessGroupBox), this.ViewUsersCheckBox);
		AddControl(GetControls(this.UserAccessGroupBox), this.AllUsersCheckBox);
		SetFont(this.UserAccessGroupBox, CreateFont("", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetLocation(this.UserAccessGroupBox, new Point(22, 395));
		SetControlName(this.UserAccessGroupBox, "");
		SetSize(this.UserAccessGroupBox, new Size(363, 219));
		SetTabIndex(this.UserAccessGroupBox, 21);
		SetGroupTabStop(this.UserAccessGroupBox, false);
		SetTag(this.UserAccessGroupBox, "");
		SetText(this.UserAccessGroupBox, "");
		SetEnabled(this.ApiUserPickButton, false);
		SetLocation(this.ApiUserPickButton, new Point(326, 178));
		SetControlName(this.ApiUserPickButton, "");
		SetSize(this.ApiUserPickButton, new Size(31, 25));
		SetTabIndex(this.ApiUserPickButton, 8);
		SetTag(this.ApiUserPickButton, "");
		SetText(this.ApiUserPickButton, "");
		SetButtonSelectable(this.ApiUserPickButton, true);
		AddClickHandler(this.ApiUserPickButton, new EventHandler(this.ApiUserPickButton_Click));
		SetEnabled(this.ViewClearButton, false);
		SetLocation(this.ViewClearButton, new Point(326, 111));
		SetControlName(this.ViewClearButton, "");
		SetSize(this.ViewClearButton, new Size(31, 25));
		SetTabIndex(this.ViewClearButton, 8);
		SetTag(this.ViewClearButton, "");
		SetText(this.ViewClearButton, "");
		SetButtonSelectable(this.ViewClearButton, true);
		AddClickHandler(this.ViewClearButton, new EventHandler(this.ViewClearButton_Click));
		SetButtonImage(GetCustomButton(this.ApiUserIdsTextBox), null);
		SetLocation(GetCustomButton(this.ApiUserIdsTextBox), new Point(273, 1));
		SetControlName(GetCustomButton(this.ApiUserIdsTextBox), "");
		SetSize(GetCustomButton(this.ApiUserIdsTextBox), new Size(23, 23));
		SetButtonStyle(GetCustomButton(this.ApiUserIdsTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(this.ApiUserIdsTextBox), 1);
		SetButtonTheme(GetCustomButton(this.ApiUserIdsTextBox), MetroThemeStyle.Light);
		SetCustomButtonSelectable(GetCustomButton(this.ApiUserIdsTextBox), true);
		SetVisible(GetCustomButton(this.ApiUserIdsTextBox), false);
		SetEnabled(this.ApiUserIdsTextBox, false);
		SetLines(this.ApiUserIdsTextBox, new string[0]);
		SetLocation(this.ApiUserIdsTextBox, new Point(23, 178));
		SetMaxLength(this.ApiUserIdsTextBox, 32767);
		SetControlName(this.ApiUserIdsTextBox, "");
		SetPasswordChar(this.ApiUserIdsTextBox, '\0');
		SetReadOnly(this.ApiUserIdsTextBox, true);
		SetScrollBars(this.ApiUserIdsTextBox, ScrollBars.None);
		SetSelectedText(this.ApiUserIdsTextBox, "");
		SetSelectionLength(this.ApiUserIdsTextBox, 0);
		SetSelectionStart(this.ApiUserIdsTextBox, 0);
		SetShortcutsEnabled(this.ApiUserIdsTextBox, true);
		SetSize(this.ApiUserIdsTextBox, new Size(297, 25));
		SetTabIndex(this.ApiUserIdsTextBox, 7);
		SetTextBoxSelectable(this.ApiUserIdsTextBox, true);
		SetWatermarkColor(this.ApiUserIdsTextBox, Color.FromArgb(109, 109, 109));
		SetWatermarkFont(this.ApiUserIdsTextBox, CreateWatermarkFont("", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(this.ApiUserIdsTextBox, true);
		SetButtonImage(GetCustomButton(this.ViewUserIdsTextBox), null);
		SetLocation(GetCustomButton(this.ViewUserIdsTextBox), new Point(273, 1));
		SetControlName(GetCustomButton(this.ViewUserIdsTextBox), "");
		SetSize(GetCustomButton(this.ViewUserIdsTextBox), new Size(23, 23));
		SetButtonStyle(GetCustomButton(this.ViewUserIdsTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(this.ViewUserIdsTextBox), 1);
		SetButtonTheme(GetCustomButton(this.ViewUserIdsTextBox), MetroThemeStyle.Light);
		SetCustomButtonSelectable(GetCustomButton(this.ViewUserIdsTextBox), true);
		SetVisible(GetCustomButton(this.ViewUserIdsTextBox), false);
		SetEnabled(this.ViewUserIdsTextBox, false);
		SetLines(this.ViewUserIdsTextBox, new string[0]);
		SetLocation(this.ViewUserIdsTextBox, new Point(23, 111));
		SetMaxLength(this.ViewUserIdsTextBox, 32767);
		SetControlName(this.ViewUserIdsTextBox, "");
		SetPasswordChar(this.ViewUserIdsTextBox, '\0');
		SetReadOnly(this.ViewUserIdsTextBox, true);
		SetScrollBars(this.ViewUserIdsTextBox, ScrollBars.None);
		SetSelectedText(this.ViewUserIdsTextBox, "");
		SetSelectionLength(this.ViewUserIdsTextBox, 0);
		SetSelectionStart(this.ViewUserIdsTextBox, 0);
		SetShortcutsEnabled(this.ViewUserIdsTextBox, true);
		SetSize(this.ViewUserIdsTextBox, new Size(297, 25));
		SetTabIndex(this.ViewUserIdsTextBox, 7);
		SetTextBoxSelectable(this.ViewUserIdsTextBox, true);
		SetWatermarkColor(this.ViewUserIdsTextBox, Color.FromArgb(109, 109, 109));
		SetWatermarkFont(this.ViewUserIdsTextBox, CreateWatermarkFont("", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(this.ViewUserIdsTextBox, true);
		SetEnabled(this.UserPickButton, false);
		SetLocation(this.UserPickButton, new Point(326, 47));
		SetControlName(this.UserPickButton, "");
		SetSize(this.UserPickButton, new Size(31, 25));
		SetTabIndex(this.UserPickButton, 6);
		SetTag(this.UserPickButton, "");
		SetText(this.UserPickButton, "");
		SetButtonSelectable(this.UserPickButton, true);
		AddClickHandler(this.UserPickButton, new EventHandler(this.UserPickButton_Click));
		SetButtonImage(GetCustomButton(this.UserIdsTextBox), null);
		SetLocation(GetCustomButton(this.UserIdsTextBox), new Point(273, 1));
		SetControlName(GetCustomButton(this.UserIdsTextBox), "");
		SetSize(GetCustomButton(this.UserIdsTextBox), new Size(23, 23));
		SetButtonStyle(GetCustomButton(this.UserIdsTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(this.UserIdsTextBox), 1);
		SetButtonTheme(GetCustomButton(this.UserIdsTextBox), MetroThemeStyle.Light);
		SetCustomButtonSelectable(GetCustomButton(this.UserIdsTextBox), true);
		SetVisible(GetCustomButton(this.UserIdsTextBox), false);
		SetEnabled(this.UserIdsTextBox, false);
		SetLines(this.UserIdsTextBox, new string[0]);
		SetLocation(this.UserIdsTextBox, new Point(23, 47));
		SetMaxLength(this.UserIdsTextBox, 32767);
		SetControlName(this.UserIdsTextBox, "");
		SetPasswordChar(this.UserIdsTextBox, '\0');
		SetReadOnly(this.UserIdsTextBox, true);
		SetScrollBars(this.UserIdsTextBox, ScrollBars.None);
		SetSelectedText(this.UserIdsTextBox, "");
		SetSelectionLength(this.UserIdsTextBox, 0);
		SetSelectionStart(this.UserIdsTextBox, 0);
		SetShortcutsEnabled(this.UserIdsTextBox, true);
		SetSize(this.UserIdsTextBox, new Size(297, 25));
		SetTabIndex(this.UserIdsTextBox, 5);
		SetTextBoxSelectable(this.UserIdsTextBox, true);
		SetWatermarkColor(this.UserIdsTextBox, Color.FromArgb(109, 109, 109));
		SetWatermarkFont(this.UserIdsTextBox, CreateWatermarkFont("", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(this.UserIdsTextBox, true);
		SetBackColor(this.ApiUsersCheckBox, Color.Transparent);
		SetCursor(this.ApiUsersCheckBox, GetDefaultCursor());
		SetForeColor(this.ApiUsersCheckBox, GetControlTextColor());
		SetLocation(this.ApiUsersCheckBox, new Point(23, 151));
		SetControlName(this.ApiUsersCheckBox, "");
		SetSize(this.ApiUsersCheckBox, new Size(333, 21));
		SetTabIndex(this.ApiUsersCheckBox, 2);
		SetTag(this.ApiUsersCheckBox, "");
		SetText(this.ApiUsersCheckBox, "");
		SetCheckBoxSelectable(this.ApiUsersCheckBox, true);
		AddCheckedChangedHandler(this.ApiUsersCheckBox, new EventHandler(this.ApiUsersCheckBox_CheckedChanged));
		SetBackColor(this.ViewUsersCheckBox, Color.Transparent);
		SetCursor(this.ViewUsersCheckBox, GetDefaultCursor());
		SetForeColor(this.ViewUsersCheckBox, GetControlTextColor());
		SetLocation(this.ViewUsersCheckBox, new Point(23, 84));
		SetControlName(this.ViewUsersCheckBox, "");
		SetSize(this.ViewUsersCheckBox, new Size(333, 21));
		SetTabIndex(this.ViewUsersCheckBox, 2);
		SetTag(this.ViewUsersCheckBox, "");
		SetText(this.ViewUsersCheckBox, "");
		SetCheckBoxSelectable(this.ViewUsersCheckBox, true);
		AddCheckedChangedHandler(this.ViewUsersCheckBox, new EventHandler(this.ViewUsersCheckBox_CheckedChanged));
		SetBackColor(this.AllUsersCheckBox, Color.Transparent);
		SetCursor(this.AllUsersCheckBox, GetDefaultCursor());
		SetForeColor(this.AllUsersCheckBox, GetControlTextColor());
		SetLocation(this.AllUsersCheckBox, new Point(24, 20));
		SetControlName(this.AllUsersCheckBox, "");
		SetSize(this.AllUsersCheckBox, new Size(333, 21));
		SetTabIndex(this.AllUsersCheckBox, 1);
		SetTag(this.AllUsersCheckBox, "");
		SetText(this.AllUsersCheckBox, "");
		SetCheckBoxSelectable(this.AllUsersCheckBox, true);
		AddCheckedChangedHandler(this.AllUsersCheckBox, new EventHandler(this.AllUsersCheckBox_CheckedChanged));
		SetBackColor(this.InfoLabel, Color.Transparent);
		SetCursor(this.InfoLabel, GetDefaultCursor());
		SetForeColor(this.InfoLabel, GetControlTextColor());
		SetLocation(this.InfoLabel, new Point(15, 39));
		SetControlName(this.InfoLabel, "");
		SetSize(this.InfoLabel, new Size(309, 19));
		SetTabIndex(this.InfoLabel, 20);
		SetTag(this.InfoLabel, "");
		SetText(this.InfoLabel, "");
		SetBackColor(this.RwGroupBox, Color.Transparent);
		AddControl(GetControls(this.RwGroupBox), this.RwAllUsersRadio);
		AddControl(GetControls(this.RwGroupBox), this.RwDeptScopeRadio);
		AddControl(GetControls(this.RwGroupBox), this.RwDeptCombo);
		AddControl(GetControls(this.RwGroupBox), this.RwRoleCheckBox);
		AddControl(GetControls(this.RwGroupBox), this.RwDesignAuthCheckBox);
		SetFont(this.RwGroupBox, CreateFont("", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetForeColor(this.RwGroupBox, GetControlTextColor());
		SetLocation(this.RwGroupBox, new Point(23, 63));
		SetControlName(this.RwGroupBox, "");
		SetSize(this.RwGroupBox, new Size(363, 159));
		SetTabIndex(this.RwGroupBox, 15);
		SetGroupTabStop(this.RwGroupBox, false);
		SetTag(this.RwGroupBox, "");
		SetText(this.RwGroupBox, "");
		SetBackColor(this.RwAllUsersRadio, Color.Transparent);
		SetRadioChecked(this.RwAllUsersRadio, true);
		SetCursor(this.RwAllUsersRadio, GetDefaultCursor());
		SetForeColor(this.RwAllUsersRadio, GetControlTextColor());
		SetLocation(this.RwAllUsersRadio, new Point(24, 20));
		SetControlName(this.RwAllUsersRadio, "");
		SetSize(this.RwAllUsersRadio, new Size(247, 21));
		SetTabIndex(this.RwAllUsersRadio, 12);
		SetRadioTabStop(this.RwAllUsersRadio, true);
		SetTag(this.RwAllUsersRadio, "");
		SetText(this.RwAllUsersRadio, "");
		SetRadioSelectable(this.RwAllUsersRadio, true);
		AddRadioCheckedHandler(this.RwAllUsersRadio, new EventHandler(this.RwScopeRadio_CheckedChanged));
		SetBackColor(this.RwDeptScopeRadio, Color.Transparent);
		SetCursor(this.RwDeptScopeRadio, GetDefaultCursor());
		SetForeColor(this.RwDeptScopeRadio, GetControlTextColor());
		SetLocation(this.RwDeptScopeRadio, new Point(24, 45));
		SetControlName(this.RwDeptScopeRadio, "");
		SetSize(this.RwDeptScopeRadio, new Size(223, 21));
		SetTabIndex(this.RwDeptScopeRadio, 13);
		SetRadioTabStop(this.RwDeptScopeRadio, true);
		SetTag(this.RwDeptScopeRadio, "");
		SetText(this.RwDeptScopeRadio, "");
		SetRadioSelectable(this.RwDeptScopeRadio, true);
		AddRadioCheckedHandler(this.RwDeptScopeRadio, new EventHandler(this.RwScopeRadio_CheckedChanged));
		SetDisplayMember(this.RwDeptCombo, "");
		SetFont(this.RwDeptCombo, CreateFont("", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetComboFontSize(this.RwDeptCombo, MetroComboBoxSize.Small);
		SetItemData(this.RwDeptCombo, null);
		SetItemHeight(this.RwDeptCombo, 19);
		SetLocation(this.RwDeptCombo, new Point(40, 72));
		SetControlName(this.RwDeptCombo, "");
		SetSize(this.RwDeptCombo, new Size(285, 25));
		SetTabIndex(this.RwDeptCombo, 2);
		SetComboSelectable(this.RwDeptCombo, true);
		SetValueMember(this.RwDeptCombo, "");
		SetBackColor(this.RwRoleCheckBox, Color.Transparent);
		SetCursor(this.RwRoleCheckBox, GetDefaultCursor());
		SetEnabled(this.RwRoleCheckBox, false);
		SetForeColor(this.RwRoleCheckBox, GetControlTextColor());
		SetLocation(this.RwRoleCheckBox, new Point(40, 100));
		SetControlName(this.RwRoleCheckBox, "");
		SetSize(this.RwRoleCheckBox, new Size(241, 21));
		SetTabIndex(this.RwRoleCheckBox, 1);
		SetTag(this.RwRoleCheckBox, "");
		SetText(this.RwRoleCheckBox, "");
		SetCheckBoxSelectable(this.RwRoleCheckBox, true);
		SetBackColor(this.RwDesignAuthCheckBox, Color.Transparent);
		SetCursor(this.RwDesignAuthCheckBox, GetDefaultCursor());
		SetForeColor(this.RwDesignAuthCheckBox, GetControlTextColor());
		SetLocation(this.RwDesignAuthCheckBox, new Point(24, 127));
		SetControlName(this.RwDesignAuthCheckBox, "");
		SetSize(this.RwDesignAuthCheckBox, new Size(241, 21));
		SetTabIndex(this.RwDesignAuthCheckBox, 1);
		SetTag(this.RwDesignAuthCheckBox, "");
		SetText(this.RwDesignAuthCheckBox, "");
		SetCheckBoxSelectable(this.RwDesignAuthCheckBox, true);
		SetBackColor(this.SaveButton, GetControlColor());
		SetCursor(this.SaveButton, GetDefaultCursor());
		SetForeColor(this.SaveButton, GetControlTextColor());
		SetHighlight(this.SaveButton, true);
		SetLocation(this.SaveButton, new Point(225, 627));
		SetControlName(this.SaveButton, "");
		SetSize(this.SaveButton, new Size(77, 25));
		SetTabIndex(this.SaveButton, 18);
		SetTag(this.SaveButton, "");
		SetText(this.SaveButton, "");
		SetButtonSelectable(this.SaveButton, true);
		AddClickHandler(this.SaveButton, new EventHandler(this.SaveButton_Click));
		SetBackColor(this.ExcludeAdminCheckBox, Color.Transparent);
		SetCheckBoxChecked(this.ExcludeAdminCheckBox, true);
		SetCheckState(this.ExcludeAdminCheckBox, CheckState.Checked);
		SetCursor(this.ExcludeAdminCheckBox, GetDefaultCursor());
		SetForeColor(this.ExcludeAdminCheckBox, Color.Red);
		SetLocation(this.ExcludeAdminCheckBox, new Point(22, 368));
		SetControlName(this.ExcludeAdminCheckBox, "");
		SetSize(this.ExcludeAdminCheckBox, new Size(281, 21));
		SetTabIndex(this.ExcludeAdminCheckBox, 17);
		SetTag(this.ExcludeAdminCheckBox, "");
		SetText(this.ExcludeAdminCheckBox, "");
		SetCheckBoxSelectable(this.ExcludeAdminCheckBox, true);
		SetBackColor(this.DgnGroupBox, Color.Transparent);
		AddControl(GetControls(this.DgnGroupBox), this.DgnDeptScopeRadio);
		AddControl(GetControls(this.DgnGroupBox), this.DgnDeptCombo);
		AddControl(GetControls(this.DgnGroupBox), this.DgnOtherScopeRadio);
		AddControl(GetControls(this.DgnGroupBox), this.DgnAllScopeRadio);
		SetFont(this.DgnGroupBox, CreateFont("", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetForeColor(this.DgnGroupBox, GetControlTextColor());
		SetLocation(this.DgnGroupBox, new Point(23, 228));
		SetControlName(this.DgnGroupBox, "");
		SetSize(this.DgnGroupBox, new Size(363, 134));
		SetTabIndex(this.DgnGroupBox, 16);
		SetGroupTabStop(this.DgnGroupBox, false);
		SetTag(this.DgnGroupBox, "");
		SetText(this.DgnGroupBox, "");
		SetBackColor(this.DgnDeptScopeRadio, Color.Transparent);
		SetCursor(this.DgnDeptScopeRadio, GetDefaultCursor());
		SetForeColor(this.DgnDeptScopeRadio, GetControlTextColor());
		SetLocation(this.DgnDeptScopeRadio, new Point(24, 72));
		SetControlName(this.DgnDeptScopeRadio, "");
		SetSize(this.DgnDeptScopeRadio, new Size(247, 21));
		SetTabIndex(this.DgnDeptScopeRadio, 16);
		SetRadioTabStop(this.DgnDeptScopeRadio, true);
		SetTag(this.DgnDeptScopeRadio, "");
		SetText(this.DgnDeptScopeRadio, "");
		SetRadioSelectable(this.DgnDeptScopeRadio, true);
		AddRadioCheckedHandler(this.DgnDeptScopeRadio, new EventHandler(this.DgnScopeRadio_CheckedChanged));
		SetDisplayMember(this.DgnDeptCombo, "");
		SetFont(this.DgnDeptCombo, CreateFont("", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetComboFontSize(this.DgnDeptCombo, MetroComboBoxSize.Small);
		SetItemData(this.DgnDeptCombo, null);
		SetItemHeight(this.DgnDeptCombo, 19);
		SetLocation(this.DgnDeptCombo, new Point(40, 99));
		SetControlName(this.DgnDeptCombo, "");
		SetSize(this.DgnDeptCombo, new Size(285, 25));
		SetTabIndex(this.DgnDeptCombo, 5);
		SetComboSelectable(this.DgnDeptCombo, true);
		SetValueMember(this.DgnDeptCombo, "");
		SetBackColor(this.DgnOtherScopeRadio, Color.Transparent);
		SetCursor(this.DgnOtherScopeRadio, GetDefaultCursor());
		SetForeColor(this.DgnOtherScopeRadio, GetControlTextColor());
		SetLocation(this.DgnOtherScopeRadio, new Point(24, 45));
		SetControlName(this.DgnOtherScopeRadio, "");
		SetSize(this.DgnOtherScopeRadio, new Size(247, 21));
		SetTabIndex(this.DgnOtherScopeRadio, 17);
		SetRadioTabStop(this.DgnOtherScopeRadio, true);
		SetTag(this.DgnOtherScopeRadio, "");
		SetText(this.DgnOtherScopeRadio, "");
		SetRadioSelectable(this.DgnOtherScopeRadio, true);
		AddRadioCheckedHandler(this.DgnOtherScopeRadio, new EventHandler(this.DgnScopeRadio_CheckedChanged));
		SetBackColor(this.DgnAllScopeRadio, Color.Transparent);
		SetRadioChecked(this.DgnAllScopeRadio, true);
		SetCursor(this.DgnAllScopeRadio, GetDefaultCursor());
		SetForeColor(this.DgnAllScopeRadio, GetControlTextColor());
		SetLocation(this.DgnAllScopeRadio, new Point(24, 20));
		SetControlName(this.DgnAllScopeRadio, "");
		SetSize(this.DgnAllScopeRadio, new Size(247, 21));
		SetTabIndex(this.DgnAllScopeRadio, 15);
		SetRadioTabStop(this.DgnAllScopeRadio, true);
		SetTag(this.DgnAllScopeRadio, "");
		SetText(this.DgnAllScopeRadio, "");
		SetRadioSelectable(this.DgnAllScopeRadio, true);
		AddRadioCheckedHandler(this.DgnAllScopeRadio, new EventHandler(this.DgnScopeRadio_CheckedChanged));
		SetBackColor(this.CancelButton, GetControlColor());
		SetCursor(this.CancelButton, GetDefaultCursor());
		SetForeColor(this.CancelButton, GetControlTextColor());
		SetLocation(this.CancelButton, new Point(308, 627));
		SetControlName(this.CancelButton, "");
		SetSize(this.CancelButton, new Size(77, 25));
		SetTabIndex(this.CancelButton, 19);
		SetTag(this.CancelButton, "");
		SetText(this.CancelButton, "");
		SetButtonSelectable(this.CancelButton, true);
		AddClickHandler(this.CancelButton, new EventHandler(this.CancelButton_Click));
		SetLocation(this.RwScopeAltRadio, new Point(163, 39));
		SetControlName(this.RwScopeAltRadio, "");
		SetSize(this.RwScopeAltRadio, new Size(104, 24));
		SetTabIndex(this.RwScopeAltRadio, 14);
		SetRadioSelectable(this.RwScopeAltRadio, true);
		AddRadioCheckedHandler(this.RwScopeAltRadio, new EventHandler(this.DgnScopeRadio_CheckedChanged));
		SetLocation(this.DgnScopeAltRadio, new Point(264, 33));
		SetControlName(this.DgnScopeAltRadio, "");
		SetSize(this.DgnScopeAltRadio, new Size(104, 24));
		SetTabIndex(this.DgnScopeAltRadio, 13);
		SetRadioSelectable(this.DgnScopeAltRadio, true);
		AddRadioCheckedHandler(this.DgnScopeAltRadio, new EventHandler(this.RwScopeRadio_CheckedChanged));
		SetAutoScaleDimensions(this, new SizeF(6f, 12f));
		SetAutoScaleMode(this, AutoScaleMode.Font);
		SetClientSize(this, new Size(426, 665));
		AddControl(GetFormControls(this), this.UserAccessGroupBox);
		AddControl(GetFormControls(this), this.InfoLabel);
		AddControl(GetFormControls(this), this.RwGroupBox);
		AddControl(GetFormControls(this), this.SaveButton);
		AddControl(GetFormControls(this), this.ExcludeAdminCheckBox);
		AddControl(GetFormControls(this), this.DgnGroupBox);
		AddControl(GetFormControls(this), this.CancelButton);
		AddControl(GetFormControls(this), this.RwScopeAltRadio);
		AddControl(GetFormControls(this), this.DgnScopeAltRadio);
		SetFormName(this, "");
		SetFormTag(this, "");
		SetText(this, "");
		AddLoadHandler(this, new EventHandler(this.AclRuleEditForm_Load));
		ResumeControlLayout(this.UserAccessGroupBox, false);
		ResumeControlLayout(this.RwGroupBox, false);
		ResumeControlLayout(this.DgnGroupBox, false);
		ResumeFormLayout(this, false);
	}
	
	/// <summary>
	/// Runs from the aclRepo field initializer, so the repository exists before the constructor
	/// body and InitializeComponent run.
	/// </summary>
	private static ESGlobalSafeRepo CreateAclRepo()
	{
		return new ESGlobalSafeRepo();
	}
	
	/// <summary>
	/// Blocks until the form closes.
	/// </summary>
	private static DialogResult ShowModal(Form form)
	{
		return form.ShowDialog();
	}
	
	private static DialogResult GetDialogResult(Form form)
	{
		return form.DialogResult;
	}
	
	private static void SetDialogResult(Form form, DialogResult result)
	{
		form.DialogResult = result;
	}
	
	private static void CloseForm(Form form)
	{
		form.Close();
	}
	
	/// <summary>
	/// Returns -1 when nothing is selected, which Save replaces with 0.
	/// </summary>
	private static int GetSelectedIndex(MyNoEditCbo combo)
	{
		return combo.SelectedIndex;
	}
	
	private static void SetSelectedIndex(MyNoEditCbo combo, int index)
	{
		combo.SelectedIndex = index;
	}
	
	private static CESType_AclRule CreateAclRule()
	{
		return new CESType_AclRule();
	}
	
	private static bool IsRadioChecked(RadioButton radio)
	{
		return radio.Checked;
	}
	
	private static CheckState GetCheckState(CheckBox checkBox)
	{
		return checkBox.CheckState;
	}
	
	private static bool IsCheckBoxChecked(CheckBox checkBox)
	{
		return checkBox.Checked;
	}
	
	private static bool SaveAclRule(ESGlobalSafeRepo repo, CESType_AclRule rule)
	{
		return repo.SetAclRule(rule);
	}
	
	/// <summary>
	/// Both repositories are passed here, so each is an ESBaseObj carrying its last error.
	/// </summary>
	private static int GetErrorNumber(ESBaseObj obj)
	{
		return obj.ErrNumber;
	}
	
	private static string GetErrorDescription(ESBaseObj obj)
	{
		return obj.ErrDescription;
	}
	
	/// <summary>
	/// Load adds items 0, 1 and 2 to each combo, so stored indexes 0–2 select them.
	/// </summary>
	private static int AddComboItem(MyNoEditCbo combo, object value, string text, bool flag)
	{
		return combo.AddItem(value, text, flag);
	}
	
	private static void ConnectRepo(BOSet repo, CESTypeConnState state, string arg1, string arg2)
	{
		repo.Connect(state, arg1, arg2);
	}
	
	private static CESType_AclRule GetAclRule(ESGlobalSafeRepo repo)
	{
		return repo.GetAclRule();
	}
	
	private static void SetRadioChecked(RadioButton radio, bool value)
	{
		radio.Checked = value;
	}
	
	private static void SetCheckState(CheckBox checkBox, CheckState state)
	{
		checkBox.CheckState = state;
	}
	
	private static void SetEnabled(Control control, bool value)
	{
		control.Enabled = value;
	}
	
	private static void SetCheckBoxChecked(CheckBox checkBox, bool value)
	{
		checkBox.Checked = value;
	}
	
	private static ESUserRepo CreateUserRepo()
	{
		return new ESUserRepo();
	}
	
	private static ESUsers GetAllUsers(ESUserRepo repo)
	{
		return repo.GetAll();
	}
	
	private static int GetUserId(ESUser user)
	{
		return user.Id;
	}
	
	/// <summary>
	/// Delegates to Pubfunc; Load passes each user's id converted to a string.
	/// </summary>
	private static bool ItemExists(string item, string list, string separator)
	{
		return Pubfunc.f_itemExists(item, list, separator);
	}
	
	private static string GetUserName(ESUser user)
	{
		return user.Name;
	}
	
	/// <summary>
	/// The list is passed by ref, so the names field Load hands in grows in place.
	/// </summary>
	private static void AppendItemToList(string item, ref string list, string separator, bool flag)
	{
		Pubfunc.f_appItemToList(item, ref list, separator, flag);
	}
	
	private static void SetText(Control control, string text)
	{
		control.Text = text;
	}
	
	/// <summary>
	/// Null and empty both count as no list.
	/// </summary>
	private static bool IsNullOrEmptyText(string text)
	{
		return string.IsNullOrEmpty(text);
	}
	
	private static void DisposeComponent(IDisposable disposable)
	{
		disposable.Dispose();
	}
	
	private static Container CreateContainer()
	{
		return new Container();
	}
	
	private static MyGroupBox CreateGroupBox(IContainer container)
	{
		return new MyGroupBox(container);
	}
	
	private static MetroButton CreateButton()
	{
		return new MetroButton();
	}
	
	private static MetroTextBox CreateTextBox()
	{
		return new MetroTextBox();
	}
	
	private static MetroCheckBox CreateCheckBox()
	{
		return new MetroCheckBox();
	}
	
	private static MetroLabel CreateLabel()
	{
		return new MetroLabel();
	}
	
	private static MetroRadioButton CreateRadioButton()
	{
		return new MetroRadioButton();
	}
	
	private static MyNoEditCbo CreateComboBox()
	{
		return new MyNoEditCbo();
	}
	
	private static void SuspendControlLayout(Control control)
	{
		control.SuspendLayout();
	}
	
	private static void SuspendFormLayout(Control control)
	{
		control.SuspendLayout();
	}
	
	private static Control.ControlCollection GetControls(Control control)
	{
		return control.Controls;
	}
	
	private static void AddControl(Control.ControlCollection controls, Control control)
	{
		controls.Add(control);
	}
	
	private static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte gdiCharSet)
	{
		return new Font(familyName, emSize, style, unit, gdiCharSet);
	}
	
	private static void SetFont(Control control, Font font)
	{
		control.Font = font;
	}
	
	private static void SetLocation(Control control, Point location)
	{
		control.Location = location;
	}
	
	private static void SetControlName(Control control, string name)
	{
		control.Name = name;
	}
	
	private static void SetSize(Control control, Size size)
	{
		control.Size = size;
	}
	
	private static void SetTabIndex(Control control, int tabIndex)
	{
		control.TabIndex = tabIndex;
	}
	
	private static void SetGroupTabStop(GroupBox groupBox, bool value)
	{
		groupBox.TabStop = value;
	}
	
	private static void SetTag(Control control, object tag)
	{
		control.Tag = tag;
	}
	
	private static void SetButtonSelectable(MetroButton button, bool value)
	{
		button.UseSelectable = value;
	}
	
	private static void AddClickHandler(Control control, EventHandler handler)
	{
		control.Click += handler;
	}
	
	private static MetroTextBox.MetroTextButton GetCustomButton(MetroTextBox textBox)
	{
		return textBox.CustomButton;
	}
	
	private static void SetButtonImage(MetroTextBox.MetroTextButton button, Image image)
	{
		button.Image = image;
	}
	
	private static void SetButtonStyle(MetroTextBox.MetroTextButton button, MetroColorStyle style)
	{
		button.Style = style;
	}
	
	private static void SetButtonTheme(MetroTextBox.MetroTextButton button, MetroThemeStyle theme)
	{
		button.Theme = theme;
	}
	
	private static void SetCustomButtonSelectable(MetroTextBox.MetroTextButton button, bool value)
	{
		button.UseSelectable = value;
	}
	
	private static void SetVisible(Control control, bool value)
	{
		control.Visible = value;
	}
	
	private static void SetLines(MetroTextBox textBox, string[] lines)
	{
		textBox.Lines = lines;
	}
	
	private static void SetMaxLength(MetroTextBox textBox, int maxLength)
	{
		textBox.MaxLength = maxLength;
	}
	
	private static void SetPasswordChar(MetroTextBox textBox, char passwordChar)
	{
		textBox.PasswordChar = passwordChar;
	}
	
	private static void SetReadOnly(MetroTextBox textBox, bool value)
	{
		textBox.ReadOnly = value;
	}
	
	private static void SetScrollBars(MetroTextBox textBox, ScrollBars scrollBars)
	{
		textBox.ScrollBars = scrollBars;
	}
	
	private static void SetSelectedText(MetroTextBox textBox, string text)
	{
		textBox.SelectedText = text;
	}
	
	private static void SetSelectionLength(MetroTextBox textBox, int length)
	{
		textBox.SelectionLength = length;
	}

	private static void SetSelectionStart(MetroTextBox textBox, int start)
	{
		textBox.SelectionStart = start;
	}

	private static void SetShortcutsEnabled(MetroTextBox textBox, bool value)
	{
		textBox.ShortcutsEnabled = value;
	}

	private static void SetTextBoxSelectable(MetroTextBox textBox, bool value)
	{
		textBox.UseSelectable = value;
	}

	private static void SetWatermarkColor(MetroTextBox textBox, Color color)
	{
		textBox.WaterMarkColor = color;
	}

	/// <summary>
	/// Unlike CreateFont, this takes no character-set argument.
	/// </summary>
	private static Font CreateWatermarkFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit)
	{
		return new Font(familyName, emSize, style, unit);
	}
	
	private static void SetWatermarkFont(MetroTextBox textBox, Font font)
	{
		textBox.WaterMarkFont = font;
	}
	
	private static void SetWordWrap(MetroTextBox textBox, bool value)
	{
		textBox.WordWrap = value;
	}

	private static void SetBackColor(Control control, Color color)
	{
		control.BackColor = color;
	}

	private static Cursor GetDefaultCursor()
	{
		return Cursors.Default;
	}

	private static void SetCursor(Control control, Cursor cursor)
	{
		control.Cursor = cursor;
	}

	private static Color GetControlTextColor()
	{
		return SystemColors.ControlText;
	}

	private static void SetForeColor(Control control, Color color)
	{
		control.ForeColor = color;
	}

	private static void SetCheckBoxSelectable(MetroCheckBox checkBox, bool value)
	{
		checkBox.UseSelectable = value;
	}

	private static void AddCheckedChangedHandler(CheckBox checkBox, EventHandler handler)
	{
		checkBox.CheckedChanged += handler;
	}

	private static void SetRadioTabStop(RadioButton radio, bool value)
	{
		radio.TabStop = value;
	}

	private static void SetRadioSelectable(MetroRadioButton radio, bool value)
	{
		radio.UseSelectable = value;
	}

	private static void AddRadioCheckedHandler(RadioButton radio, EventHandler handler)
	{
		radio.CheckedChanged += handler;
	}

	private static void SetDisplayMember(ListControl listControl, string member)
	{
		listControl.DisplayMember = member;
	}

	private static void SetComboFontSize(MetroComboBox combo, MetroComboBoxSize size)
	{
		combo.FontSize = size;
	}

	private static void SetItemData(MyNoEditCbo combo, object itemData)
	{
		combo.ItemData = itemData;
	}

	private static void SetItemHeight(ComboBox combo, int height)
	{
		combo.ItemHeight = height;
	}

	private static void SetComboSelectable(MetroComboBox combo, bool value)
	{
		combo.UseSelectable = value;
	}

	private static void SetValueMember(ListControl listControl, string member)
	{
		listControl.ValueMember = member;
	}

	private static Color GetControlColor()
	{
		return SystemColors.Control;
	}

	private static void SetHighlight(MetroButton button, bool value)
	{
		button.Highlight = value;
	}

	private static void SetAutoScaleDimensions(ContainerControl control, SizeF dimensions)
	{
		control.AutoScaleDimensions = dimensions;
	}

	private static void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode)
	{
		control.AutoScaleMode = mode;
	}

	private static void SetClientSize(Form form, Size size)
	{
		form.ClientSize = size;
	}

	private static Control.ControlCollection GetFormControls(Control control)
	{
		return control.Controls;
	}

	private static void SetFormName(Control control, string name)
	{
		control.Name = name;
	}

	private static void SetFormTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	private static void AddLoadHandler(Form form, EventHandler handler)
	{
		form.Load += handler;
	}

	private static void ResumeControlLayout(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}

	private static void ResumeFormLayout(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}
	
	/// <summary>
	/// Created when the form is constructed; Load connects it and Save writes through it.
	/// </summary>
	private ESGlobalSafeRepo aclRepo = CreateAclRepo();
}
