/*
 * Edits one user account in a modal dialog. ShowUserDialog stores the user and department ids; the
 * Load handler then fills the controls from the user repository, or sets defaults for a new user,
 * where userId is 0. The OK handler validates the input, copies the controls into an ESUser,
 * checks uniqueness, saves the user and syncs it. While the user edits, checkbox handlers keep
 * related controls consistent: the IP and MAC limits enable their lists, the SMS and email verify
 * options exclude each other, and the exit-on-new-login option depends on the no-syn-login box.
 * The passwordChanged and settingPassword flags ensure the placeholder in the password box is
 * replaced, and saved, only once the user types into it. The static helpers at the end each wrap a
 * single property access, call or constructor.
 */
using CLDBCommon;
using ClESNfs;
using MetroFramework;
using MetroFramework.Controls;
using Ocx11;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

internal class UserEditDialog : BaseForm
{
    /// <summary>
    /// Id of the user being edited; 0 means a new user. It is set by ShowUserDialog before the form
    /// loads, and it is never changed afterwards, so btnOk_Click can still tell a new user from an
    /// existing one after saving.
    /// </summary>
    private int userId;
    /// <summary>
    /// User object loaded in Load for an existing user, or created in btnOk_Click for a new one.
    /// After a successful save it is replaced by the record read back by login.
    /// </summary>
    private ESUser user;
    /// <summary>
    /// Department id shown in txtDept. It starts as the caller's value and is overwritten by the
    /// loaded user's department or by the picker's selection. It is copied to the user on save only
    /// when txtDept is not blank.
    /// </summary>
    private int deptId;
    /// <summary>
    /// True once the user has typed into txtPassword. Only then is the password text assigned to
    /// the user on save.
    /// </summary>
    private bool passwordChanged;
    /// <summary>
    /// Raised while Load writes the placeholder text into txtPassword, so the KeyPress handler does
    /// not treat that write as an edit.
    /// </summary>
    private bool settingPassword;
    /// <summary>
    /// Passed by ref to the department picker each time, so whatever the picker writes back is
    /// handed to it again on the next open.
    /// </summary>
    private bool deptPickerFlag;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TabPage tabSecurity;
    private System.Windows.Forms.ToolTip toolTipEmail;
    private MetroFramework.Controls.MetroTextBox txtEmail;
    private System.Windows.Forms.ToolTip toolTipMobile;
    private MetroFramework.Controls.MetroTextBox txtMobile;
    private MetroFramework.Controls.MetroButton btnCancel;
    private MetroFramework.Controls.MetroButton btnOk;
    /// <summary>
    /// Image list created with the components container, so it is disposed together with it.
    /// </summary>
    internal System.Windows.Forms.ImageList iconList;
    private MetroFramework.Controls.MetroTextBox txtDingUserId;
    private MetroFramework.Controls.MetroTextBox txtWxUserId;
    private MetroFramework.Controls.MetroLabel lblWxUserId;
    private MetroFramework.Controls.MetroLabel lblDingUserId;
    private MetroFramework.Controls.MetroLabel lblFsUserId;
    private Ocx11.MyGroupBox groupThirdParty;
    internal System.Windows.Forms.TabPage tabAdvanced;
    private MetroFramework.Controls.MetroLabel lblLoginRequired;
    private MetroFramework.Controls.MetroLabel lblNameRequired;
    private MetroFramework.Controls.MetroTextBox txtStatusInfo;
    /// <summary>
    /// Account-state combo. Load fills it with item data 0, 1 and 2, and the selected item's data
    /// is saved as the user's AccState.
    /// </summary>
    private Ocx11.MyNoEditCbo cboAccState;
    private MetroFramework.Controls.MetroLabel lblStatusInfo;
    private MetroFramework.Controls.MetroLabel lblAccState;
    private MetroFramework.Controls.MetroTextBox txtPassword;
    private MetroFramework.Controls.MetroTextBox txtLogin;
    private MetroFramework.Controls.MetroTextBox txtDept;
    private MetroFramework.Controls.MetroButton btnSelectDept;
    private MetroFramework.Controls.MetroTextBox txtDispName;
    private MetroFramework.Controls.MetroTextBox txtLastName;
    private MetroFramework.Controls.MetroTextBox txtFirstName;
    private MetroFramework.Controls.MetroTextBox txtName;
    private MetroFramework.Controls.MetroLabel lblName;
    private MetroFramework.Controls.MetroLabel lblFirstName;
    private MetroFramework.Controls.MetroLabel lblLastName;
    private MetroFramework.Controls.MetroLabel lblDispName;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabGeneral;
    private MetroFramework.Controls.MetroLabel lblEmail;
    private MetroFramework.Controls.MetroLabel lblMobile;
    private MetroFramework.Controls.MetroLabel lblPassword;
    private MetroFramework.Controls.MetroLabel lblLogin;
    private MetroFramework.Controls.MetroLabel lblDept;
    private MetroFramework.Controls.MetroLabel lblRequiredNote;
    private Ocx11.MyGroupBox groupSecurity;
    /// <summary>
    /// Mutually exclusive with chkEmailVerify through the two CheckedChanged handlers. When
    /// checked, it requires a mobile number.
    /// </summary>
    private MetroFramework.Controls.MetroCheckBox chkSmsVerify;
    private MetroFramework.Controls.MetroTextBox txtIpList;
    private MetroFramework.Controls.MetroCheckBox chkNoAgent;
    /// <summary>
    /// Enabled only while chkNoSynLogin is checked. Unchecking chkNoSynLogin also unchecks this
    /// box.
    /// </summary>
    private MetroFramework.Controls.MetroCheckBox chkExitOnNewLogin;
    private MetroFramework.Controls.MetroCheckBox chkPwdNoChange;
    private MetroFramework.Controls.MetroCheckBox chkIpLimit;
    /// <summary>
    /// Inverted on save: a checked box stores SynLogin as false.
    /// </summary>
    private MetroFramework.Controls.MetroCheckBox chkNoSynLogin;
    private MetroFramework.Controls.MetroLabel lblIpHint;
    private MetroFramework.Controls.MetroLabel lblSmsHint;
    private MetroFramework.Controls.MetroTextBox txtMacList;
    private MetroFramework.Controls.MetroCheckBox chkMacLimit;
    private MetroFramework.Controls.MetroLabel lblMacHint;
    private MetroFramework.Controls.MetroTextBox txtWxAccount;
    private MetroFramework.Controls.MetroLabel lblWxAccount;
    private MetroFramework.Controls.MetroTextBox txtFsUserId;
    private MetroFramework.Controls.MetroLabel lblEmailHint;
    private MetroFramework.Controls.MetroCheckBox chkEmailVerify;
    /// <summary>
    /// Created by a field initializer, so each dialog instance has its own repository. It is
    /// connected again before each use in Load and btnOk_Click.
    /// </summary>
    private ESUserRepo userRepo = CreateUserRepo();
    /// <summary>
    /// Copied into the user's department number on save whenever txtDept is not blank.
    /// </summary>
    private string deptNo = "";
    /// <summary>
    /// Copied into the user's department full name on save whenever txtDept is not blank.
    /// </summary>
    private string deptFullName = "";

    /// <summary>
    /// Only builds the controls; the data is loaded later by the Load handler, once ShowUserDialog
    /// has set the ids.
    /// </summary>
    public UserEditDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Entry point for callers. The ids must be stored before ShowDialog runs, because the Load
    /// handler reads them. The call blocks until the dialog closes and returns the result set by OK
    /// (OK) or Cancel (Cancel).
    /// </summary>
    public DialogResult ShowUserDialog(Form owner, int userId, int deptId)
    {
        this.userId = userId;
        this.deptId = deptId;
        SetFormStartPosition(this, FormStartPosition.CenterParent);
        return ShowFormDialog(this, owner);
    }

    /// <summary>
    /// Sets the Cancel result and closes without touching the repository. No user fields are
    /// written.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        SetFormDialogResult(this, DialogResult.Cancel);
        CloseForm(this);
    }

    /// <summary>
    /// Checks one dot-separated part of an IPv4 address. Every part must be a whole number of at
    /// most three characters in the range 0 to 255. For example, "10" passes and "256" fails. The
    /// short-circuit order means ParseInt is reached only after the integer and length checks pass,
    /// so Convert.ToInt32 never sees long input here.
    /// </summary>
    private bool IsValidIpPart(string part, bool isLast = false)
    {
        string trimmedPart = TrimText(part);
        bool valid = false;
        if (AppState.IsInteger(trimmedPart) && GetTextLength(trimmedPart) <= 3 && ParseInt(trimmedPart) >= 0 && ParseInt(trimmedPart) <= 255)
        {
            valid = true;
        }
        // Parts other than the last one may only be plain numbers, so the check stops here.
        if (!isLast)
        {
            return valid;
        }
        // The last part may also be a fixed token taken from Module.fy, which is accepted as it
        // stands.
        if (IsTextEqual(trimmedPart, Module.fy<string>(3566782032)))
        {
            valid = true;
        }
        else
        {
            // Otherwise the last part may be a range "from-to". For example, "1-100" splits into
            // "1" and "100" and passes. "100-1" and "5-5" fail, because from must be strictly less
            // than to. Input without exactly one '-' gives a length other than 2 and keeps the
            // earlier result.
            string[] range = SplitText(trimmedPart, new char[] { '-' });
            if (range.Length == 2)
            {
                string fromText = range[0];
                string toText = range[1];
                if (AppState.IsInteger(fromText) && GetTextLength(fromText) <= 3 && AppState.IsInteger(toText) && GetTextLength(toText) <= 3)
                {
                    int from = ParseInt(fromText);
                    int to = ParseInt(toText);
                    if (from >= 0 && from <= 255 && to >= 0 && to <= 255 && from < to)
                    {
                        valid = true;
                    }
                }
            }
        }
        return valid;
    }

    /// <summary>
    /// An address must split into exactly four parts. For example, "192.168.1" gives 3 and fails,
    /// and "1.2.3.4." gives 5 (the last one empty) and fails. Only the fourth part is validated
    /// with the range and token rules.
    /// </summary>
    private bool IsValidIp(string ip)
    {
        string[] parts = SplitText(ip, new char[] { '.' });
        if (parts.Length != 4)
        {
            return false;
        }
        for (int i = 0; i < parts.Length; i++)
        {
            if (!IsValidIpPart(parts[i], i == parts.Length - 1))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Validates a '|'-separated list of addresses and reports every bad entry, not just the first.
    /// Each item is trimmed before the check. An empty item, as produced by "a||b" or a trailing
    /// '|', splits into a single part and fails. The loop keeps going after a failure so that
    /// invalidIps collects all bad items, joined with a separator from Module.fw.
    /// </summary>
    public bool ValidateIpList(string ipList, ref string invalidIps)
    {
        string[] items = SplitText(ipList, new char[] { '|' });
        bool valid = true;
        for (int i = 0; i < items.Length; i++)
        {
            string ip = TrimText(items[i]);
            if (!IsValidIp(ip))
            {
                valid = false;
                // The first bad entry is stored as it is; later ones are appended after the
                // separator, so the result never starts with one.
                if (IsTextEqual(invalidIps, ""))
                {
                    invalidIps = ip;
                }
                else
                {
                    invalidIps = JoinThree(invalidIps, Module.fw<string>(325575705), ip);
                }
            }
        }
        return valid;
    }

    /// <summary>
    /// Runs every input rule in order and stops at the first failure. It shows a translated warning
    /// and returns false, so the OK handler saves nothing. Any exception is shown in an error
    /// dialog with code -1 and also counts as a failure.
    /// </summary>
    private bool ValidateInput()
    {
        try
        {
            // The sanitised text is written back into the controls, so the user sees the cleaned
            // value and the later checks and the save use it. Writing txtName can raise
            // txtName_TextChanged, which outside en mode copies the name into txtDispName before
            // that field is sanitised in turn.
            SetControlText(txtName, AppState.SanitizeInput(GetControlText(txtName)));
            SetControlText(txtLogin, AppState.SanitizeInput(GetControlText(txtLogin)));
            SetControlText(txtDispName, AppState.SanitizeInput(GetControlText(txtDispName)));
            SetControlText(txtIpList, AppState.SanitizeInput(GetControlText(txtIpList)));
            SetControlText(txtMacList, AppState.SanitizeInput(GetControlText(txtMacList)));
            SetControlText(txtEmail, AppState.SanitizeInput(GetControlText(txtEmail)));
            // Name and login are the two required fields, matching the red markers beside them.
            // The check is an exact comparison with "", and it runs after sanitising.
            if (IsTextEqual(GetControlText(txtName), "") || IsTextEqual(GetControlText(txtLogin), ""))
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fv<string>(3949837304), Module.fw<string>(3880633624)), false, "");
                return false;
            }
            // Each character of the password is tested on its own against the pattern from
            // Module.fz. On the first match the field is cleared and the save is refused, so the
            // user has to type the password again.
            int length = GetTextLength(GetControlText(txtPassword));
            if (length > 0)
            {
                Regex invalidChar = CreateRegex(Module.fz<string>(859880311));
                for (int i = 0; i < length; i++)
                {
                    if (RegexIsMatch(invalidChar, GetSubstring(GetControlText(txtPassword), i, 1)))
                    {
                        SetControlText(txtPassword, "");
                        MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fz<string>(3514191227), Module.fx<string>(3693365597)), false, "");
                        return false;
                    }
                }
            }
            // An enabled IP limit with an empty list is rejected. Otherwise the account would be
            // saved with an empty IP list, the same as having no limit.
            if (IsCheckBoxChecked(chkIpLimit) && IsTextEqual(GetControlText(txtIpList), ""))
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fy<string>(1079897894), Module.fy<string>(1882352335)), false, "");
                return false;
            }
            string invalidIps = "";
            // A non-blank list is validated even if the box is unchecked; the unchecked handler
            // normally empties the list anyway. The warning is formatted with the full list text.
            if (!IsTextBlank(GetControlText(txtIpList)) && !ValidateIpList(GetControlText(txtIpList), ref invalidIps))
            {
                string format = LocalizationHelper.TranslateKey(Module.fz<string>(242206908), Module.fx<string>(2539126940));
                MessageHelper.ShowWarning(MessageHelper.FormatString(format, new object[] { GetControlText(txtIpList) }), false, "");
                return false;
            }
            // Same rule as for the IP limit: a checked MAC limit requires some text.
            if (IsCheckBoxChecked(chkMacLimit) && IsTextEqual(GetControlText(txtMacList), ""))
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fv<string>(3337952393), Module.fz<string>(2255333018)), false, "");
                return false;
            }
            if (!IsTextBlank(GetControlText(txtMacList)))
            {
                // The whole MAC list text is matched once, case-insensitively, against the pattern
                // from Module.fw, rather than item by item.
                if (!IsRegexMatchText(GetControlText(txtMacList), Module.fw<string>(1066076386), RegexOptions.IgnoreCase))
                {
                    MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fx<string>(3735204855), Module.fz<string>(2113883999)), false, "");
                    return false;
                }
            }
            // SMS verification cannot be switched on without a mobile number.
            if (IsCheckBoxChecked(chkSmsVerify) && IsTextEqual(GetControlText(txtMobile), ""))
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fw<string>(1385252980), Module.fx<string>(2965712417)), false, "");
                return false;
            }
            // Email verification cannot be switched on without an email address.
            if (IsCheckBoxChecked(chkEmailVerify) && IsTextEqual(GetControlText(txtEmail), ""))
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fz<string>(1576453847), Module.fv<string>(2124571362)), false, "");
                return false;
            }
            return true;
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), "");
            return false;
        }
    }

    /// <summary>
    /// Saves the dialog. The steps are: connect, validate, build the user from the controls, check
    /// uniqueness, connect again with a second argument from Module.fv, save, read the user back by
    /// login, sync, then close with OK. Any failing step shows a message and leaves the dialog
    /// open, so the user can correct the input and press OK again.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
        ConnectRepo(userRepo, AppState.ConnectionState, "", "");
        if (!ValidateInput())
        {
            return;
        }
        // A new user gets a fresh ESUser with Id 0. An existing user reuses the object loaded in
        // Load, so fields not edited here keep their stored values.
        if (userId == 0)
        {
            user = CreateUser();
            SetUserId(user, userId);
        }
        // The department id is read before the department fields are overwritten, so
        // SyncGlobalUser receives both the old id (as an argument) and the new one (on the user).
        int oldDeptId = GetUserDeptId(user);
        // A blank department text leaves the user's department fields unchanged.
        if (!IsTextBlank(GetControlText(txtDept)))
        {
            SetUserDeptName(user, GetControlText(txtDept));
            SetUserDeptFullName(user, deptFullName);
            SetUserDeptId(user, deptId);
            SetUserDeptNo(user, deptNo);
        }
        SetUserEmail(user, GetControlText(txtEmail));
        SetUserFirstName(user, GetControlText(txtFirstName));
        SetUserWxAccount(user, GetControlText(txtWxAccount));
        SetUserLastName(user, GetControlText(txtLastName));
        SetUserName(user, GetControlText(txtName));
        SetUserDispName(user, GetControlText(txtDispName));
        // With a box unchecked, an empty list is saved whatever the text box holds.
        SetUserIpList(user, IsCheckBoxChecked(chkIpLimit) ? GetControlText(txtIpList) : "");
        SetUserMacList(user, IsCheckBoxChecked(chkMacLimit) ? GetControlText(txtMacList) : "");
        SetUserLogin(user, GetControlText(txtLogin));
        // Without a keystroke in the password box, the placeholder written in Load never reaches
        // the user, and the stored password is kept.
        if (passwordChanged)
        {
            SetUserPwd(user, GetControlText(txtPassword));
        }
        // Saves the selected item's data (0, 1 or 2). If nothing is selected, the item data is
        // null, and Convert.ToInt32(null) gives 0.
        SetUserAccState(user, ToInt(GetComboItemData(cboAccState)));
        SetUserMobilePhone(user, GetControlText(txtMobile));
        // The checkbox holds the inverse: checked "no syn login" stores SynLogin = false.
        SetUserSynLogin(user, !IsCheckBoxChecked(chkNoSynLogin));
        SetUserPwdNoChange(user, IsCheckBoxChecked(chkPwdNoChange));
        SetUserExitOnNewLogin(user, IsCheckBoxChecked(chkExitOnNewLogin));
        SetUserNoAgent(user, IsCheckBoxChecked(chkNoAgent));
        SetUserSmsVerify(user, IsCheckBoxChecked(chkSmsVerify));
        SetUserEmailVerify(user, IsCheckBoxChecked(chkEmailVerify));
        // The third-party ids are written only at feature level 3 or higher, the same threshold
        // Load uses to fill those boxes. Below it, the loaded user's values stay as they were.
        if (AppState.ConnectionState.loginInfo.feature >= 3)
        {
            SetUserWxUserId(user, GetControlText(txtWxUserId));
            SetUserDingUserId(user, GetControlText(txtDingUserId));
            SetUserFsUserId(user, GetControlText(txtFsUserId));
        }
        string message = "";
        // Uniqueness is checked before saving. On failure the repository's message goes into a
        // translated format, and the user's ErrNumber is shown as the error code.
        if (!CheckUserUnique(userRepo, user, ref message))
        {
            string format = LocalizationHelper.TranslateKey(Module.fx<string>(3898319643), Module.fv<string>(2070897247));
            MessageHelper.OpenErrorDialog(this, GetErrNumber(user), MessageHelper.FormatString(format, new object[] { message }), "");
            return;
        }
        ConnectRepo(userRepo, AppState.ConnectionState, Module.fv<string>(610615287), "");
        if (!SaveGlobalUser(userRepo, ref user, null, true, false))
        {
            MessageHelper.OpenErrorDialog(this, -1, GetErrDescription(userRepo), "");
            return;
        }
        // Reads the stored record back by the login text, so that SyncGlobalUser receives what the
        // repository returns rather than the edited copy.
        user = GetUserByLogin(userRepo, GetControlText(txtLogin), CESEnum_KeyName.Login, null, false, false, false, false, "");
        // userId is still 0 for a new user here, so isNew is true exactly when the dialog was
        // opened for creation.
        SyncGlobalUser(userRepo, user, oldDeptId, userId == 0);
        SetFormDialogResult(this, DialogResult.OK);
        CloseForm(this);
    }

    /// <summary>
    /// Opens the department picker with the current deptId. An OK result returns a '|'-separated
    /// selection: field 0 is the id, field 1 is the name and field 3 is read. A blank selection or
    /// a blank id leaves the department unchanged; otherwise the name is shown and deptId is parsed
    /// from the id.
    /// </summary>
    private void btnSelectDept_Click(object sender, EventArgs e)
    {
        string filter = "";
        string selection = "";
        DeptPickerDialog picker = new DeptPickerDialog(false);
        string selectedId = deptId.ToString();
        if (picker.ShowPicker(ref selectedId, ref selection, ref deptPickerFlag, false, filter, false, false, false) == DialogResult.OK)
        {
            if (IsTextBlank(selection))
            {
                return;
            }
            string[] parts = SplitText(selection, new char[] { '|' });
            string idText = parts[0];
            string name = parts[1];
            _ = parts[3];
            if (IsTextBlank(idText))
            {
                return;
            }
            SetControlText(txtDept, name);
            deptId = ParseInt(idText);
        }
    }

    /// <summary>
    /// Removes the empty gap left by the hidden WeChat-style account row (lblWxAccount and
    /// txtWxAccount) by moving every control below it up 35 pixels and shrinking the tab control
    /// and the form by the same amount. The offsets are relative to the current positions, so a
    /// second call would shift everything again; Load calls it at most once.
    /// </summary>
    private void HideWxAccountRow()
    {
        SetControlVisible(lblWxAccount, false);
        SetControlVisible(txtWxAccount, false);
        SetControlTop(lblAccState, GetControlTop(lblAccState) - 35);
        SetControlTop(cboAccState, GetControlTop(cboAccState) - 35);
        SetControlTop(lblStatusInfo, GetControlTop(lblStatusInfo) - 35);
        SetControlTop(txtStatusInfo, GetControlTop(txtStatusInfo) - 35);
        SetControlHeight(tabControl, GetControlHeight(tabControl) - 35);
        SetControlTop(lblRequiredNote, GetControlTop(lblRequiredNote) - 35);
        SetControlTop(btnOk, GetControlTop(btnOk) - 35);
        SetControlTop(btnCancel, GetControlTop(btnCancel) - 35);
        SetFormHeight(this, GetFormHeight(this) - 35);
    }

    /// <summary>
    /// Prepares the form before it is shown. It applies the mode and feature visibility rules,
    /// fills the account-state combo, reads the home settings for the verify options, and then
    /// either applies defaults for a new user or copies an existing user into the controls. Any
    /// exception goes to an error dialog with code -1, and the form stays open with whatever was
    /// filled in so far.
    /// </summary>
    private void UserEditDialog_Load(object sender, EventArgs e)
    {
        // First and last name are only shown in en mode.
        if (AppState.ConnectionMode != AppMode.en)
        {
            SetControlVisible(lblFirstName, false);
            SetControlVisible(lblLastName, false);
            SetControlVisible(txtFirstName, false);
            SetControlVisible(txtLastName, false);
        }
        try
        {
            // Below feature level 3, the account row is hidden and the tab page whose key comes
            // from Module.fz is removed. If no page has that key, the lookup yields null.
            if (AppState.ConnectionState.loginInfo.feature < 3)
            {
                HideWxAccountRow();
                RemoveTabPage(GetTabPages(tabControl), GetTabPageByName(GetTabPages(tabControl), Module.fz<string>(2896517824)));
            }
            passwordChanged = false;
            FocusControl(txtFirstName);
            SetToolTipTitle(toolTipMobile, LocalizationHelper.TranslateKey(Module.fy<string>(2242869791), Module.fv<string>(2017223132)));
            SetToolTipTitle(toolTipEmail, LocalizationHelper.TranslateKey(Module.fv<string>(3423830977), Module.fy<string>(1967369028)));
            // Item data 0, 1 and 2 are the values btnOk_Click stores as AccState, and the same
            // values SetComboItemData selects for an existing user.
            AddComboItem(cboAccState, 0, LocalizationHelper.TranslateKey(Module.fw<string>(4069829279), Module.fw<string>(4113353360)), true);
            AddComboItem(cboAccState, 1, LocalizationHelper.TranslateKey(Module.fy<string>(2192692438), Module.fx<string>(1326371640)), true);
            AddComboItem(cboAccState, 2, LocalizationHelper.TranslateKey(Module.fw<string>(4127861387), Module.fy<string>(1629383913)), true);
            ESHomeRepo homeRepo = CreateHomeRepo();
            ConnectRepo(homeRepo, AppState.ConnectionState, "", "");
            ESHome home = GetHome(homeRepo, false, false);
            // Each verify option and its hint are shown only when the home settings enable SMS or
            // SMTP.
            SetControlVisible(chkSmsVerify, GetUseSms(home));
            SetControlVisible(lblSmsHint, GetUseSms(home));
            SetControlVisible(chkEmailVerify, GetUseSmtp(home));
            SetControlVisible(lblEmailHint, GetUseSmtp(home));
            // When only SMTP is enabled, the email controls take the SMS controls' positions, so
            // no empty gap is left above them.
            if (GetUseSmtp(home) && !GetUseSms(home))
            {
                SetControlLocation(chkEmailVerify, GetControlLocation(chkSmsVerify));
                SetControlLocation(lblEmailHint, GetControlLocation(lblSmsHint));
            }
            CreateDepts();
            // For a new user, a positive deptId preloads the department name. If the department is
            // not found, the box stays empty and deptId keeps the caller's value.
            if (userId == 0)
            {
                if (deptId > 0)
                {
                    ESDeptRepo deptRepo = CreateDeptRepo();
                    ConnectRepo(deptRepo, AppState.ConnectionState, "", "");
                    ESDept dept = GetDept(deptRepo, deptId, false);
                    if (dept != null)
                    {
                        deptId = GetDeptId(dept);
                        SetControlText(txtDept, GetDeptName(dept));
                    }
                }
                // New users start on the item with data 0.
                SetComboSelectedIndex(cboAccState, 0);
            }
            else
            {
                // For an existing user, a null result leaves every control empty, and user stays
                // null.
                ConnectRepo(userRepo, AppState.ConnectionState, "", "");
                user = GetUserById(userRepo, userId, null, false, false, false, false, null);
                if (user != null)
                {
                    SetControlText(txtFirstName, GetFirstName(user));
                    SetControlText(txtLastName, GetLastName(user));
                    // The name is set before the display name. Setting txtName fires
                    // txtName_TextChanged, which outside en mode copies the name into txtDispName;
                    // the next line then writes the real display name over it.
                    SetControlText(txtName, GetName(user));
                    // An empty stored display name falls back to the name.
                    SetControlText(txtDispName, IsTextEqual(GetDispName(user), "") ? GetName(user) : GetDispName(user));
                    SetControlText(txtDept, GetDeptNameOfUser(user));
                    deptId = GetUserDeptId(user);
                    SetControlText(txtLogin, GetLogin(user));
                    SetControlText(txtMobile, GetMobilePhone(user));
                    SetControlText(txtEmail, GetEmail(user));
                    SetControlText(txtWxAccount, GetWxAccount(user));
                    SetComboItemData(cboAccState, GetAccState(user));
                    if (AppState.ConnectionState.loginInfo.feature >= 3)
                    {
                        SetControlText(txtWxUserId, GetWxUserId(user));
                        SetControlText(txtDingUserId, GetDingUserId(user));
                        SetControlText(txtFsUserId, GetFsUserId(user));
                        // A blank third-party id is prefilled with the login, so saving without
                        // edits stores the login as that id.
                        if (IsTextEqual(GetWxUserId(user), ""))
                        {
                            SetControlText(txtWxUserId, GetLogin(user));
                        }
                        if (IsTextEqual(GetDingUserId(user), ""))
                        {
                            SetControlText(txtDingUserId, GetLogin(user));
                        }
                        if (IsTextEqual(GetFsUserId(user), ""))
                        {
                            SetControlText(txtFsUserId, GetLogin(user));
                        }
                    }
                    // A non-empty list checks the box first. Its CheckedChanged handler enables
                    // the text box before the list text is written into it.
                    if (IsTextDifferent(GetIpList(user), ""))
                    {
                        SetCheckBoxChecked(chkIpLimit, true);
                        SetControlText(txtIpList, GetIpList(user));
                    }
                    // IsTextEmpty does not treat whitespace as empty, so a list of spaces also
                    // checks the box, unlike the IsTextBlank checks in ValidateInput.
                    if (!IsTextEmpty(GetMacList(user)))
                    {
                        SetCheckBoxChecked(chkMacLimit, true);
                        SetControlText(txtMacList, GetMacList(user));
                    }
                    SetCheckBoxChecked(chkNoSynLogin, !GetSynLogin(user));
                    // Only true values are applied. Checking one verify box unchecks the other
                    // through the handlers, so if both are stored as true, email wins because it
                    // is set second.
                    if (GetSmsVerify(user))
                    {
                        SetCheckBoxChecked(chkSmsVerify, true);
                    }
                    if (GetEmailVerify(user))
                    {
                        SetCheckBoxChecked(chkEmailVerify, true);
                    }
                    SetCheckBoxChecked(chkPwdNoChange, GetPwdNoChange(user));
                    SetCheckBoxChecked(chkNoAgent, GetNoAgent(user));
                    SetControlText(txtStatusInfo, LocalizationHelper.TranslateKey(Module.fv<string>(4272228026), Module.fy<string>(1854707323)));
                    SetCheckBoxChecked(chkExitOnNewLogin, GetExitOnNewLogin(user));
                    // The enabled state is set explicitly, because the CheckedChanged handler of
                    // chkNoSynLogin fires only when the value actually changes.
                    SetControlEnabled(chkExitOnNewLogin, IsCheckBoxChecked(chkNoSynLogin));
                }
            }
            SetControlEnabled(txtName, true);
            // The flag is held around the placeholder write, so the KeyPress handler cannot
            // mistake it for typing. passwordChanged stays false until a real key press.
            settingPassword = true;
            SetControlText(txtPassword, Module.fy<string>(1246334116));
            settingPassword = false;
            SetTabSelectedIndex(tabControl, 0);
            // Runs for both new and existing users, and replaces any status text set above.
            SetControlText(txtStatusInfo, LocalizationHelper.TranslateKey(Module.fw<string>(3533032280), Module.fz<string>(1406638904)));
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), "");
        }
    }

    /// <summary>
    /// Enables the IP list only while the limit is on. Unchecking also clears the list, so no stale
    /// addresses are validated or kept.
    /// </summary>
    private void chkIpLimit_CheckedChanged(object sender, EventArgs e)
    {
        SetControlEnabled(txtIpList, IsCheckBoxChecked(chkIpLimit));
        if (!IsCheckBoxChecked(chkIpLimit))
        {
            SetControlText(txtIpList, "");
        }
    }

    /// <summary>
    /// Exit-on-new-login is only available with the no-syn-login option. Turning that option off
    /// disables the box and unchecks it, so btnOk_Click never saves it as true on its own.
    /// </summary>
    private void chkNoSynLogin_CheckedChanged(object sender, EventArgs e)
    {
        if (IsCheckBoxChecked(chkNoSynLogin))
        {
            SetControlEnabled(chkExitOnNewLogin, true);
            return;
        }
        SetControlEnabled(chkExitOnNewLogin, false);
        SetCheckBoxChecked(chkExitOnNewLogin, false);
    }

    /// <summary>
    /// Outside en mode the display name mirrors the name on every change, overwriting any display
    /// name the user typed.
    /// </summary>
    private void txtName_TextChanged(object sender, EventArgs e)
    {
        if (AppState.ConnectionMode == AppMode.en)
        {
            return;
        }
        SetControlText(txtDispName, GetControlText(txtName));
    }

    /// <summary>
    /// KeyPress is raised before the character is inserted. On the first real key press the
    /// placeholder is cleared, so the typed character lands in an empty box and only typed text is
    /// saved. Later key presses return at once.
    /// </summary>
    private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (passwordChanged)
        {
            return;
        }
        if (!settingPassword)
        {
            SetControlText(txtPassword, "");
            UpdateControl(txtPassword);
            passwordChanged = true;
        }
    }

    /// <summary>
    /// Same rule as for the IP limit: the MAC list is enabled only while its box is checked, and
    /// cleared when it is unchecked.
    /// </summary>
    private void chkMacLimit_CheckedChanged(object sender, EventArgs e)
    {
        SetControlEnabled(txtMacList, IsCheckBoxChecked(chkMacLimit));
        if (!IsCheckBoxChecked(chkMacLimit))
        {
            SetControlText(txtMacList, "");
        }
    }

    /// <summary>
    /// Checking SMS verification unchecks email verification. Setting the other box raises its
    /// handler, but that handler acts only on a checked box, so the two do not loop.
    /// </summary>
    private void chkSmsVerify_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (IsCheckBoxChecked(chkSmsVerify))
            {
                SetCheckBoxChecked(chkEmailVerify, false);
            }
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), "");
        }
    }

    /// <summary>
    /// Mirror of the SMS handler: checking email verification unchecks SMS verification.
    /// </summary>
    private void chkEmailVerify_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (IsCheckBoxChecked(chkEmailVerify))
            {
                SetCheckBoxChecked(chkSmsVerify, false);
            }
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), "");
        }
    }

    // Form override dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
        // The components container owns the tooltips, the image list and the group boxes created
        // with it, so disposing it releases them. The tab pages and the other controls are
        // released through the form's own control tree in base.Dispose.
        if (disposing && components != null)
        {
            DisposeComponent(components);
        }
        base.Dispose(disposing);
    }

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.
    // Do not modify it using the code editor.
    private void InitializeComponent()
    {
        components = CreateContainer();
        tabSecurity = CreateTabPage();
        toolTipEmail = CreateToolTip(components);
        txtEmail = CreateTextBox();
        toolTipMobile = CreateToolTip(components);
        txtMobile = CreateTextBox();
        btnCancel = CreateButton();
        btnOk = CreateButton();
        iconList = CreateImageList(components);
        tabAdvanced = CreateTabPage();
        txtWxAccount = CreateTextBox();
        lblWxAccount = CreateLabel();
        lblLoginRequired = CreateLabel();
        lblNameRequired = CreateLabel();
        txtStatusInfo = CreateTextBox();
        lblStatusInfo = CreateLabel();
        lblAccState = CreateLabel();
        txtPassword = CreateTextBox();
        txtLogin = CreateTextBox();
        txtDept = CreateTextBox();
        btnSelectDept = CreateButton();
        txtDispName = CreateTextBox();
        txtLastName = CreateTextBox();
        txtFirstName = CreateTextBox();
        txtName = CreateTextBox();
        lblName = CreateLabel();
        lblFirstName = CreateLabel();
        lblLastName = CreateLabel();
        lblDispName = CreateLabel();
        tabControl = CreateTabControl();
        tabGeneral = CreateTabPage();
        lblEmail = CreateLabel();
        lblMobile = CreateLabel();
        lblPassword = CreateLabel();
        lblLogin = CreateLabel();
        lblDept = CreateLabel();
        lblRequiredNote = CreateLabel();
        cboAccState = CreateAccStateCombo();
        groupSecurity = CreateGroupBox(components);
        lblEmailHint = CreateLabel();
        chkEmailVerify = CreateCheckBox();
        txtMacList = CreateTextBox();
        chkMacLimit = CreateCheckBox();
        lblMacHint = CreateLabel();
        lblSmsHint = CreateLabel();
        chkSmsVerify = CreateCheckBox();
        txtIpList = CreateTextBox();
        chkNoAgent = CreateCheckBox();
        chkExitOnNewLogin = CreateCheckBox();
        chkPwdNoChange = CreateCheckBox();
        chkIpLimit = CreateCheckBox();
        chkNoSynLogin = CreateCheckBox();
        lblIpHint = CreateLabel();
        groupThirdParty = CreateGroupBox(components);
        txtDingUserId = CreateTextBox();
        txtWxUserId = CreateTextBox();
        lblWxUserId = CreateLabel();
        lblDingUserId = CreateLabel();
        lblFsUserId = CreateLabel();
        txtFsUserId = CreateTextBox();
        SuspendControlLayout(tabSecurity);
        SuspendControlLayout(tabAdvanced);
        SuspendControlLayout(tabControl);
        SuspendControlLayout(tabGeneral);
        SuspendControlLayout(groupSecurity);
        SuspendControlLayout(groupThirdParty);
        SuspendFormLayout(this);
        SetControlBackColor(tabSecurity, GetWindowColor());
        AddControlTo(GetControlCollection(tabSecurity), groupSecurity);
        SetTabPageLocation(tabSecurity, new Point(4, 26));
        SetControlName(tabSecurity, Module.fv<string>(1351664106));
        SetControlPadding(tabSecurity, new Padding(3));
        SetControlSize(tabSecurity, new Size(623, 452));
        SetTabPageIndex(tabSecurity, 5);
        SetControlTag(tabSecurity, Module.fw<string>(3562048334));
        SetControlText(tabSecurity, Module.fw<string>(3721636631));
        SetButtonImage(GetCustomButton(txtEmail), null);
        SetControlLocation(GetCustomButton(txtEmail), new Point(306, 1));
        SetControlName(GetCustomButton(txtEmail), "");
        SetControlSize(GetCustomButton(txtEmail), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtEmail), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtEmail), 1);
        SetButtonTheme(GetCustomButton(txtEmail), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtEmail), true);
        SetControlVisible(GetCustomButton(txtEmail), false);
        SetTextBoxLines(txtEmail, new string[0]);
        SetControlLocation(txtEmail, new Point(113, 238));
        SetTextBoxMaxLength(txtEmail, 200);
        SetControlName(txtEmail, Module.fv<string>(2345504229));
        SetTextBoxPasswordChar(txtEmail, '\0');
        SetTextBoxScrollBars(txtEmail, ScrollBars.None);
        SetTextBoxSelectedText(txtEmail, "");
        SetTextBoxSelectionLength(txtEmail, 0);
        SetTextBoxSelectionStart(txtEmail, 0);
        SetTextBoxShortcuts(txtEmail, true);
        SetControlSize(txtEmail, new Size(330, 25));
        SetControlTabIndex(txtEmail, 10);
        SetToolTipText(toolTipEmail, txtEmail, Module.fy<string>(366623460));
        SetTextBoxSelectable(txtEmail, true);
        SetTextBoxWaterMarkColor(txtEmail, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtEmail, CreateFont(Module.fv<string>(3818251172), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtEmail, true);
        SetToolTipTag(toolTipMobile, "");
        SetButtonImage(GetCustomButton(txtMobile), null);
        SetControlLocation(GetCustomButton(txtMobile), new Point(306, 1));
        SetControlName(GetCustomButton(txtMobile), "");
        SetControlSize(GetCustomButton(txtMobile), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtMobile), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtMobile), 1);
        SetButtonTheme(GetCustomButton(txtMobile), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtMobile), true);
        SetControlVisible(GetCustomButton(txtMobile), false);
        SetTextBoxLines(txtMobile, new string[0]);
        SetControlLocation(txtMobile, new Point(113, 205));
        SetTextBoxMaxLength(txtMobile, 200);
        SetControlName(txtMobile, Module.fv<string>(2758271951));
        SetTextBoxPasswordChar(txtMobile, '\0');
        SetTextBoxScrollBars(txtMobile, ScrollBars.None);
        SetTextBoxSelectedText(txtMobile, "");
        SetTextBoxSelectionLength(txtMobile, 0);
        SetTextBoxSelectionStart(txtMobile, 0);
        SetTextBoxShortcuts(txtMobile, true);
        SetControlSize(txtMobile, new Size(330, 25));
        SetControlTabIndex(txtMobile, 9);
        SetToolTipText(toolTipMobile, txtMobile, Module.fv<string>(1026159096));
        SetTextBoxSelectable(txtMobile, true);
        SetTextBoxWaterMarkColor(txtMobile, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtMobile, CreateFont(Module.fw<string>(2611930931), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtMobile, true);
        SetControlAnchor(btnCancel, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        SetControlBackColor(btnCancel, Color.Transparent);
        SetControlCursor(btnCancel, GetDefaultCursor());
        SetButtonDialogResult(btnCancel, DialogResult.Cancel);
        SetControlForeColor(btnCancel, GetControlTextColor());
        SetControlLocation(btnCancel, new Point(574, 531));
        SetControlName(btnCancel, Module.fx<string>(1700071));
        SetControlSize(btnCancel, new Size(75, 25));
        SetControlTabIndex(btnCancel, 86);
        SetControlTag(btnCancel, Module.fx<string>(2177049896));
        SetControlText(btnCancel, Module.fy<string>(1975129506));
        SetMetroButtonSelectable(btnCancel, true);
        AddClickHandler(btnCancel, new EventHandler(btnCancel_Click));
        SetControlAnchor(btnOk, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        SetControlBackColor(btnOk, GetControlColor());
        SetControlTabIndex(btnOk, 85);
        SetControlCursor(btnOk, GetDefaultCursor());
        SetControlForeColor(btnOk, GetControlTextColor());
        SetButtonHighlight(btnOk, true);
        SetControlTag(btnOk, Module.fw<string>(1032921204));
        SetControlText(btnOk, Module.fz<string>(174243614));
        SetMetroButtonSelectable(btnOk, true);
        AddClickHandler(btnOk, new EventHandler(btnOk_Click));
        SetControlLocation(btnOk, new Point(493, 531));
        SetControlName(btnOk, Module.fv<string>(424662976));
        SetControlSize(btnOk, new Size(75, 25));
        SetImageListDepth(iconList, ColorDepth.Depth8Bit);
        SetImageListSize(iconList, new Size(125, 125));
        SetImageListTransparentColor(iconList, Color.Transparent);
        SetControlBackColor(tabAdvanced, GetWindowColor());
        AddControlTo(GetControlCollection(tabAdvanced), groupThirdParty);
        SetTabPageLocation(tabAdvanced, new Point(4, 26));
        SetControlName(tabAdvanced, Module.fx<string>(1426727541));
        SetControlPadding(tabAdvanced, new Padding(3));
        SetControlSize(tabAdvanced, new Size(623, 452));
        SetTabPageIndex(tabAdvanced, 7);
        SetControlTag(tabAdvanced, Module.fv<string>(2769006774));
        SetControlText(tabAdvanced, Module.fw<string>(3852208874));
        SetButtonImage(GetCustomButton(txtWxAccount), null);
        SetControlLocation(GetCustomButton(txtWxAccount), new Point(306, 1));
        SetControlName(GetCustomButton(txtWxAccount), "");
        SetControlSize(GetCustomButton(txtWxAccount), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtWxAccount), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtWxAccount), 1);
        SetButtonTheme(GetCustomButton(txtWxAccount), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtWxAccount), true);
        SetControlVisible(GetCustomButton(txtWxAccount), false);
        SetTextBoxLines(txtWxAccount, new string[0]);
        SetControlLocation(txtWxAccount, new Point(113, 272));
        SetTextBoxMaxLength(txtWxAccount, 32767);
        SetControlName(txtWxAccount, Module.fw<string>(587311495));
        SetTextBoxPasswordChar(txtWxAccount, '\0');
        SetTextBoxScrollBars(txtWxAccount, ScrollBars.None);
        SetTextBoxSelectedText(txtWxAccount, "");
        SetTextBoxSelectionLength(txtWxAccount, 0);
        SetTextBoxSelectionStart(txtWxAccount, 0);
        SetTextBoxShortcuts(txtWxAccount, true);
        SetControlSize(txtWxAccount, new Size(330, 25));
        SetControlTabIndex(txtWxAccount, 80);
        SetTextBoxSelectable(txtWxAccount, true);
        SetTextBoxWaterMarkColor(txtWxAccount, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtWxAccount, CreateFont(Module.fx<string>(2109465583), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtWxAccount, true);
        SetControlAutoSize(lblWxAccount, true);
        SetControlLocation(lblWxAccount, new Point(11, 274));
        SetControlName(lblWxAccount, Module.fy<string>(3499568216));
        SetControlSize(lblWxAccount, new Size(54, 20));
        SetControlTabIndex(lblWxAccount, 79);
        SetControlTag(lblWxAccount, Module.fx<string>(4224549219));
        SetControlText(lblWxAccount, Module.fx<string>(3312861622));
        SetControlAutoSize(lblLoginRequired, true);
        SetControlForeColor(lblLoginRequired, Color.Red);
        SetControlLocation(lblLoginRequired, new Point(449, 141));
        SetControlName(lblLoginRequired, Module.fv<string>(1711457608));
        SetControlSize(lblLoginRequired, new Size(15, 20));
        SetControlTabIndex(lblLoginRequired, 78);
        SetControlText(lblLoginRequired, Module.fv<string>(2785285940));
        SetLabelCustomForeColor(lblLoginRequired, true);
        SetControlAutoSize(lblNameRequired, true);
        SetControlForeColor(lblNameRequired, Color.Red);
        SetControlLocation(lblNameRequired, new Point(449, 47));
        SetControlName(lblNameRequired, Module.fz<string>(2356423465));
        SetControlSize(lblNameRequired, new Size(15, 20));
        SetControlTabIndex(lblNameRequired, 77);
        SetControlText(lblNameRequired, Module.fv<string>(2785285940));
        SetLabelCustomForeColor(lblNameRequired, true);
        SetButtonImage(GetCustomButton(txtStatusInfo), null);
        SetControlLocation(GetCustomButton(txtStatusInfo), new Point(112, 1));
        SetControlName(GetCustomButton(txtStatusInfo), "");
        SetControlSize(GetCustomButton(txtStatusInfo), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtStatusInfo), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtStatusInfo), 1);
        SetButtonTheme(GetCustomButton(txtStatusInfo), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtStatusInfo), true);
        SetControlVisible(GetCustomButton(txtStatusInfo), false);
        SetControlEnabled(txtStatusInfo, false);
        SetTextBoxLines(txtStatusInfo, new string[0]);
        SetControlLocation(txtStatusInfo, new Point(113, 338));
        SetTextBoxMaxLength(txtStatusInfo, 32767);
        SetControlName(txtStatusInfo, Module.fw<string>(688867684));
        SetTextBoxPasswordChar(txtStatusInfo, '\0');
        SetTextBoxScrollBars(txtStatusInfo, ScrollBars.None);
        SetTextBoxSelectedText(txtStatusInfo, "");
        SetTextBoxSelectionLength(txtStatusInfo, 0);
        SetTextBoxSelectionStart(txtStatusInfo, 0);
        SetTextBoxShortcuts(txtStatusInfo, true);
        SetControlSize(txtStatusInfo, new Size(136, 25));
        SetControlTabIndex(txtStatusInfo, 12);
        SetTextBoxSelectable(txtStatusInfo, true);
        SetTextBoxWaterMarkColor(txtStatusInfo, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtStatusInfo, CreateFont(Module.fv<string>(3818251172), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtStatusInfo, true);
        SetControlAutoSize(lblStatusInfo, true);
        SetControlLocation(lblStatusInfo, new Point(11, 340));
        SetControlName(lblStatusInfo, Module.fy<string>(3003856714));
        SetControlSize(lblStatusInfo, new Size(68, 20));
        SetControlTabIndex(lblStatusInfo, 72);
        SetControlTag(lblStatusInfo, Module.fy<string>(3116518419));
        SetControlText(lblStatusInfo, Module.fx<string>(1631681587));
        SetControlAutoSize(lblAccState, true);
        SetControlLocation(lblAccState, new Point(11, 308));
        SetControlName(lblAccState, Module.fv<string>(3080316641));
        SetControlSize(lblAccState, new Size(40, 20));
        SetControlTabIndex(lblAccState, 71);
        SetControlTag(lblAccState, Module.fv<string>(170487544));
        SetControlText(lblAccState, Module.fw<string>(166578712));
        SetButtonImage(GetCustomButton(txtPassword), null);
        SetControlLocation(GetCustomButton(txtPassword), new Point(306, 1));
        SetControlName(GetCustomButton(txtPassword), "");
        SetControlSize(GetCustomButton(txtPassword), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtPassword), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtPassword), 1);
        SetButtonTheme(GetCustomButton(txtPassword), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtPassword), true);
        SetControlVisible(GetCustomButton(txtPassword), false);
        SetTextBoxLines(txtPassword, new string[] { Module.fx<string>(3455056781) });
        SetControlLocation(txtPassword, new Point(113, 173));
        SetTextBoxMaxLength(txtPassword, 200);
        SetControlName(txtPassword, Module.fx<string>(1510406057));
        SetTextBoxPasswordChar(txtPassword, '*');
        SetTextBoxScrollBars(txtPassword, ScrollBars.None);
        SetTextBoxSelectedText(txtPassword, "");
        SetTextBoxSelectionLength(txtPassword, 0);
        SetTextBoxSelectionStart(txtPassword, 0);
        SetTextBoxShortcuts(txtPassword, true);
        SetControlSize(txtPassword, new Size(330, 25));
        SetControlTabIndex(txtPassword, 8);
        SetControlText(txtPassword, Module.fy<string>(2733468622));
        SetTextBoxSelectable(txtPassword, true);
        SetTextBoxWaterMarkColor(txtPassword, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtPassword, CreateFont(Module.fx<string>(2109465583), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtPassword, true);
        AddKeyPressHandler(txtPassword, new KeyPressEventHandler(txtPassword_KeyPress));
        SetButtonImage(GetCustomButton(txtLogin), null);
        SetControlLocation(GetCustomButton(txtLogin), new Point(306, 1));
        SetControlName(GetCustomButton(txtLogin), "");
        SetControlSize(GetCustomButton(txtLogin), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtLogin), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtLogin), 1);
        SetButtonTheme(GetCustomButton(txtLogin), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtLogin), true);
        SetControlVisible(GetCustomButton(txtLogin), false);
        SetTextBoxLines(txtLogin, new string[0]);
        SetControlLocation(txtLogin, new Point(113, 139));
        SetTextBoxMaxLength(txtLogin, 50);
        SetControlName(txtLogin, Module.fv<string>(3026642526));
        SetTextBoxPasswordChar(txtLogin, '\0');
        SetTextBoxScrollBars(txtLogin, ScrollBars.None);
        SetTextBoxSelectedText(txtLogin, "");
        SetTextBoxSelectionLength(txtLogin, 0);
        SetTextBoxSelectionStart(txtLogin, 0);
        SetTextBoxShortcuts(txtLogin, true);
        SetControlSize(txtLogin, new Size(330, 25));
        SetControlTabIndex(txtLogin, 7);
        SetTextBoxSelectable(txtLogin, true);
        SetTextBoxWaterMarkColor(txtLogin, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtLogin, CreateFont(Module.fx<string>(2109465583), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtLogin, true);
        SetButtonImage(GetCustomButton(txtDept), null);
        SetControlLocation(GetCustomButton(txtDept), new Point(306, 1));
        SetControlName(GetCustomButton(txtDept), "");
        SetControlSize(GetCustomButton(txtDept), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtDept), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtDept), 1);
        SetButtonTheme(GetCustomButton(txtDept), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtDept), true);
        SetControlVisible(GetCustomButton(txtDept), false);
        SetControlEnabled(txtDept, false);
        SetTextBoxLines(txtDept, new string[0]);
        SetControlLocation(txtDept, new Point(113, 109));
        SetTextBoxMaxLength(txtDept, 32767);
        SetControlName(txtDept, Module.fz<string>(779637060));
        SetTextBoxPasswordChar(txtDept, '\0');
        SetTextBoxScrollBars(txtDept, ScrollBars.None);
        SetTextBoxSelectedText(txtDept, "");
        SetTextBoxSelectionLength(txtDept, 0);
        SetTextBoxSelectionStart(txtDept, 0);
        SetTextBoxShortcuts(txtDept, true);
        SetControlSize(txtDept, new Size(330, 25));
        SetControlTabIndex(txtDept, 5);
        SetTextBoxSelectable(txtDept, true);
        SetTextBoxWaterMarkColor(txtDept, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtDept, CreateFont(Module.fz<string>(56305998), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtDept, true);
        SetControlBackColor(btnSelectDept, Color.Transparent);
        SetControlCursor(btnSelectDept, GetDefaultCursor());
        SetControlForeColor(btnSelectDept, GetControlTextColor());
        SetControlLocation(btnSelectDept, new Point(449, 109));
        SetControlName(btnSelectDept, Module.fz<string>(3292498957));
        SetControlSize(btnSelectDept, new Size(33, 25));
        SetControlTabIndex(btnSelectDept, 6);
        SetControlTag(btnSelectDept, Module.fx<string>(1652601216));
        SetControlText(btnSelectDept, Module.fy<string>(2598274576));
        SetMetroButtonSelectable(btnSelectDept, true);
        AddClickHandler(btnSelectDept, new EventHandler(btnSelectDept_Click));
        SetButtonImage(GetCustomButton(txtDispName), null);
        SetControlLocation(GetCustomButton(txtDispName), new Point(306, 1));
        SetControlName(GetCustomButton(txtDispName), "");
        SetControlSize(GetCustomButton(txtDispName), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtDispName), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtDispName), 1);
        SetButtonTheme(GetCustomButton(txtDispName), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtDispName), true);
        SetControlVisible(GetCustomButton(txtDispName), false);
        SetTextBoxLines(txtDispName, new string[0]);
        SetControlLocation(txtDispName, new Point(113, 77));
        SetTextBoxMaxLength(txtDispName, 50);
        SetControlName(txtDispName, Module.fv<string>(2972968411));
        SetTextBoxPasswordChar(txtDispName, '\0');
        SetTextBoxScrollBars(txtDispName, ScrollBars.None);
        SetTextBoxSelectedText(txtDispName, "");
        SetTextBoxSelectionLength(txtDispName, 0);
        SetTextBoxSelectionStart(txtDispName, 0);
        SetTextBoxShortcuts(txtDispName, true);
        SetControlSize(txtDispName, new Size(330, 25));
        SetControlTabIndex(txtDispName, 4);
        SetTextBoxSelectable(txtDispName, true);
        SetTextBoxWaterMarkColor(txtDispName, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtDispName, CreateFont(Module.fx<string>(2109465583), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtDispName, true);
        SetButtonImage(GetCustomButton(txtLastName), null);
        SetControlLocation(GetCustomButton(txtLastName), new Point(89, 1));
        SetControlName(GetCustomButton(txtLastName), "");
        SetControlSize(GetCustomButton(txtLastName), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtLastName), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtLastName), 1);
        SetButtonTheme(GetCustomButton(txtLastName), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtLastName), true);
        SetControlVisible(GetCustomButton(txtLastName), false);
        SetTextBoxLines(txtLastName, new string[0]);
        SetControlLocation(txtLastName, new Point(331, 13));
        SetTextBoxMaxLength(txtLastName, 50);
        SetControlName(txtLastName, Module.fx<string>(2827759502));
        SetTextBoxPasswordChar(txtLastName, '\0');
        SetTextBoxScrollBars(txtLastName, ScrollBars.None);
        SetTextBoxSelectedText(txtLastName, "");
        SetTextBoxSelectionLength(txtLastName, 0);
        SetTextBoxSelectionStart(txtLastName, 0);
        SetTextBoxShortcuts(txtLastName, true);
        SetControlSize(txtLastName, new Size(113, 25));
        SetControlTabIndex(txtLastName, 2);
        SetTextBoxSelectable(txtLastName, true);
        SetTextBoxWaterMarkColor(txtLastName, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtLastName, CreateFont(Module.fv<string>(3818251172), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtLastName, true);
        SetButtonImage(GetCustomButton(txtFirstName), null);
        SetControlLocation(GetCustomButton(txtFirstName), new Point(73, 1));
        SetControlName(GetCustomButton(txtFirstName), "");
        SetControlSize(GetCustomButton(txtFirstName), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtFirstName), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtFirstName), 1);
        SetButtonTheme(GetCustomButton(txtFirstName), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtFirstName), true);
        SetControlVisible(GetCustomButton(txtFirstName), false);
        SetTextBoxLines(txtFirstName, new string[0]);
        SetControlLocation(txtFirstName, new Point(113, 13));
        SetTextBoxMaxLength(txtFirstName, 50);
        SetControlName(txtFirstName, Module.fz<string>(3905317839));
        SetTextBoxPasswordChar(txtFirstName, '\0');
        SetTextBoxScrollBars(txtFirstName, ScrollBars.None);
        SetTextBoxSelectedText(txtFirstName, "");
        SetTextBoxSelectionLength(txtFirstName, 0);
        SetTextBoxSelectionStart(txtFirstName, 0);
        SetTextBoxShortcuts(txtFirstName, true);
        SetControlSize(txtFirstName, new Size(97, 25));
        SetControlTabIndex(txtFirstName, 1);
        SetTextBoxSelectable(txtFirstName, true);
        SetTextBoxWaterMarkColor(txtFirstName, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtFirstName, CreateFont(Module.fw<string>(2611930931), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtFirstName, true);
        SetButtonImage(GetCustomButton(txtName), null);
        SetControlLocation(GetCustomButton(txtName), new Point(306, 1));
        SetControlName(GetCustomButton(txtName), "");
        SetControlSize(GetCustomButton(txtName), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtName), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtName), 1);
        SetButtonTheme(GetCustomButton(txtName), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtName), true);
        SetControlVisible(GetCustomButton(txtName), false);
        SetTextBoxLines(txtName, new string[0]);
        SetControlLocation(txtName, new Point(113, 45));
        SetTextBoxMaxLength(txtName, 50);
        SetControlName(txtName, Module.fw<string>(2256325904));
        SetTextBoxPasswordChar(txtName, '\0');
        SetTextBoxScrollBars(txtName, ScrollBars.None);
        SetTextBoxSelectedText(txtName, "");
        SetTextBoxSelectionLength(txtName, 0);
        SetTextBoxSelectionStart(txtName, 0);
        SetTextBoxShortcuts(txtName, true);
        SetControlSize(txtName, new Size(330, 25));
        SetControlTabIndex(txtName, 3);
        SetTextBoxSelectable(txtName, true);
        SetTextBoxWaterMarkColor(txtName, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtName, CreateFont(Module.fv<string>(3818251172), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtName, true);
        AddTextChangedHandler(txtName, new EventHandler(txtName_TextChanged));
        SetControlAutoSize(lblName, true);
        SetControlBackColor(lblName, Color.Transparent);
        SetControlCursor(lblName, GetDefaultCursor());
        SetControlForeColor(lblName, GetControlTextColor());
        SetControlLocation(lblName, new Point(11, 47));
        SetControlName(lblName, Module.fy<string>(3580987745));
        SetControlSize(lblName, new Size(40, 20));
        SetControlTabIndex(lblName, 70);
        SetControlTag(lblName, Module.fx<string>(234891870));
        SetControlText(lblName, Module.fv<string>(2425492438));
        SetControlAutoSize(lblFirstName, true);
        SetControlBackColor(lblFirstName, Color.Transparent);
        SetControlCursor(lblFirstName, GetDefaultCursor());
        SetControlForeColor(lblFirstName, GetControlTextColor());
        SetControlLocation(lblFirstName, new Point(11, 15));
        SetControlName(lblFirstName, Module.fv<string>(3810630637));
        SetControlSize(lblFirstName, new Size(140, 20));
        SetControlTabIndex(lblFirstName, 68);
        SetControlTag(lblFirstName, Module.fw<string>(2401406174));
        SetControlText(lblFirstName, Module.fz<string>(3033112322));
        SetControlAutoSize(lblLastName, true);
        SetControlBackColor(lblLastName, Color.Transparent);
        SetControlCursor(lblLastName, GetDefaultCursor());
        SetControlForeColor(lblLastName, GetControlTextColor());
        SetControlLocation(lblLastName, new Point(265, 15));
        SetControlName(lblLastName, Module.fw<string>(1603464689));
        SetControlSize(lblLastName, new Size(135, 20));
        SetControlTabIndex(lblLastName, 67);
        SetControlTag(lblLastName, Module.fw<string>(1777561013));
        SetControlText(lblLastName, Module.fw<string>(1705020878));
        SetControlAutoSize(lblDispName, true);
        SetControlBackColor(lblDispName, Color.Transparent);
        SetControlCursor(lblDispName, GetDefaultCursor());
        SetControlForeColor(lblDispName, GetControlTextColor());
        SetControlLocation(lblDispName, new Point(11, 79));
        SetControlName(lblDispName, Module.fw<string>(1976534263));
        SetControlSize(lblDispName, new Size(54, 20));
        SetControlTabIndex(lblDispName, 64);
        SetControlTag(lblDispName, Module.fy<string>(2229047285));
        SetControlText(lblDispName, Module.fz<string>(3674297128));
        SetControlAnchor(tabControl, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        AddControlTo(GetControlCollection(tabControl), tabGeneral);
        AddControlTo(GetControlCollection(tabControl), tabSecurity);
        AddControlTo(GetControlCollection(tabControl), tabAdvanced);
        SetControlFont(tabControl, CreateFontWithCharset(Module.fz<string>(56305998), 12f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134))));
        SetControlLocation(tabControl, new Point(18, 42));
        SetControlName(tabControl, Module.fx<string>(1430969785));
        SetTabSelectedIndex(tabControl, 0);
        SetControlSize(tabControl, new Size(631, 482));
        SetControlTabIndex(tabControl, 84);
        SetControlBackColor(tabGeneral, GetWindowColor());
        AddControlTo(GetControlCollection(tabGeneral), txtWxAccount);
        AddControlTo(GetControlCollection(tabGeneral), lblWxAccount);
        AddControlTo(GetControlCollection(tabGeneral), lblLoginRequired);
        AddControlTo(GetControlCollection(tabGeneral), lblNameRequired);
        AddControlTo(GetControlCollection(tabGeneral), txtStatusInfo);
        AddControlTo(GetControlCollection(tabGeneral), cboAccState);
        AddControlTo(GetControlCollection(tabGeneral), lblStatusInfo);
        AddControlTo(GetControlCollection(tabGeneral), lblAccState);
        AddControlTo(GetControlCollection(tabGeneral), txtEmail);
        AddControlTo(GetControlCollection(tabGeneral), txtMobile);
        AddControlTo(GetControlCollection(tabGeneral), txtPassword);
        AddControlTo(GetControlCollection(tabGeneral), txtLogin);
        AddControlTo(GetControlCollection(tabGeneral), txtDept);
        AddControlTo(GetControlCollection(tabGeneral), btnSelectDept);
        AddControlTo(GetControlCollection(tabGeneral), txtDispName);
        AddControlTo(GetControlCollection(tabGeneral), txtLastName);
        AddControlTo(GetControlCollection(tabGeneral), txtFirstName);
        AddControlTo(GetControlCollection(tabGeneral), txtName);
        AddControlTo(GetControlCollection(tabGeneral), lblName);
        AddControlTo(GetControlCollection(tabGeneral), lblFirstName);
        AddControlTo(GetControlCollection(tabGeneral), lblLastName);
        AddControlTo(GetControlCollection(tabGeneral), lblDispName);
        AddControlTo(GetControlCollection(tabGeneral), lblEmail);
        AddControlTo(GetControlCollection(tabGeneral), lblMobile);
        AddControlTo(GetControlCollection(tabGeneral), lblPassword);
        AddControlTo(GetControlCollection(tabGeneral), lblLogin);
        AddControlTo(GetControlCollection(tabGeneral), lblDept);
        SetTabPageLocation(tabGeneral, new Point(4, 26));
        SetControlName(tabGeneral, Module.fw<string>(1922641283));
        SetControlPadding(tabGeneral, new Padding(3));
        SetControlSize(tabGeneral, new Size(623, 452));
        SetTabPageIndex(tabGeneral, 0);
        SetControlTag(tabGeneral, Module.fy<string>(2521967718));
        SetControlText(tabGeneral, Module.fz<string>(2682250990));
        SetControlAutoSize(lblEmail, true);
        SetControlBackColor(lblEmail, Color.Transparent);
        SetControlCursor(lblEmail, GetDefaultCursor());
        SetControlForeColor(lblEmail, GetControlTextColor());
        SetControlLocation(lblEmail, new Point(11, 240));
        SetControlName(lblEmail, Module.fx<string>(2869598760));
        SetControlSize(lblEmail, new Size(68, 20));
        SetControlTabIndex(lblEmail, 61);
        SetControlTag(lblEmail, Module.fw<string>(2967219227));
        SetControlText(lblEmail, Module.fx<string>(1694440474));
        SetControlAutoSize(lblMobile, true);
        SetControlBackColor(lblMobile, Color.Transparent);
        SetControlCursor(lblMobile, GetDefaultCursor());
        SetControlForeColor(lblMobile, GetControlTextColor());
        SetControlLocation(lblMobile, new Point(11, 207));
        SetControlName(lblMobile, Module.fv<string>(1244315876));
        SetControlSize(lblMobile, new Size(40, 20));
        SetControlTabIndex(lblMobile, 60);
        SetControlTag(lblMobile, Module.fx<string>(276731128));
        SetControlText(lblMobile, Module.fw<string>(3199347659));
        SetControlAutoSize(lblPassword, true);
        SetControlBackColor(lblPassword, Color.Transparent);
        SetControlCursor(lblPassword, GetDefaultCursor());
        SetControlForeColor(lblPassword, GetControlTextColor());
        SetControlLocation(lblPassword, new Point(11, 175));
        SetControlName(lblPassword, Module.fx<string>(3396540138));
        SetControlSize(lblPassword, new Size(40, 20));
        SetControlTabIndex(lblPassword, 59);
        SetControlTag(lblPassword, Module.fy<string>(299975794));
        SetControlText(lblPassword, Module.fv<string>(1190641761));
        SetControlAutoSize(lblLogin, true);
        SetControlBackColor(lblLogin, Color.Transparent);
        SetControlCursor(lblLogin, GetDefaultCursor());
        SetControlForeColor(lblLogin, GetControlTextColor());
        SetControlLocation(lblLogin, new Point(11, 143));
        SetControlName(lblLogin, Module.fv<string>(2575779960));
        SetControlSize(lblLogin, new Size(54, 20));
        SetControlTabIndex(lblLogin, 58);
        SetControlTag(lblLogin, Module.fw<string>(2604518552));
        SetControlText(lblLogin, Module.fz<string>(3316010360));
        SetControlAutoSize(lblDept, true);
        SetControlBackColor(lblDept, Color.Transparent);
        SetControlCursor(lblDept, GetDefaultCursor());
        SetControlForeColor(lblDept, GetControlTextColor());
        SetControlLocation(lblDept, new Point(11, 111));
        SetControlName(lblDept, Module.fz<string>(482556060));
        SetControlSize(lblDept, new Size(40, 20));
        SetControlTabIndex(lblDept, 57);
        SetControlTag(lblDept, Module.fx<string>(1330613884));
        SetControlText(lblDept, Module.fw<string>(2793122903));
        SetControlAnchor(lblRequiredNote, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        SetControlAutoSize(lblRequiredNote, true);
        SetControlForeColor(lblRequiredNote, Color.Red);
        SetControlLocation(lblRequiredNote, new Point(20, 536));
        SetControlName(lblRequiredNote, Module.fy<string>(2389987629));
        SetControlSize(lblRequiredNote, new Size(153, 20));
        SetControlTabIndex(lblRequiredNote, 88);
        SetControlTag(lblRequiredNote, Module.fv<string>(4225136350));
        SetControlText(lblRequiredNote, Module.fw<string>(698053975));
        SetLabelCustomForeColor(lblRequiredNote, true);
        SetListDisplayMember(cboAccState, Module.fy<string>(3498618859));
        SetControlFont(cboAccState, CreateFontWithCharset(Module.fv<string>(3818251172), 14f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134))));
        SetListFormatting(cboAccState, true);
        SetComboItemData(cboAccState, null);
        SetComboItemHeight(cboAccState, 22);
        SetControlLocation(cboAccState, new Point(113, 304));
        SetControlName(cboAccState, Module.fy<string>(3671117109));
        SetControlSize(cboAccState, new Size(136, 28));
        SetControlTabIndex(cboAccState, 11);
        SetComboSelectable(cboAccState, true);
        SetListValueMember(cboAccState, Module.fy<string>(2845180970));
        SetControlAnchor(groupSecurity, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        SetControlBackColor(groupSecurity, Color.Transparent);
        AddControlTo(GetControlCollection(groupSecurity), lblEmailHint);
        AddControlTo(GetControlCollection(groupSecurity), chkEmailVerify);
        AddControlTo(GetControlCollection(groupSecurity), txtMacList);
        AddControlTo(GetControlCollection(groupSecurity), chkMacLimit);
        AddControlTo(GetControlCollection(groupSecurity), lblMacHint);
        AddControlTo(GetControlCollection(groupSecurity), lblSmsHint);
        AddControlTo(GetControlCollection(groupSecurity), chkSmsVerify);
        AddControlTo(GetControlCollection(groupSecurity), txtIpList);
        AddControlTo(GetControlCollection(groupSecurity), chkNoAgent);
        AddControlTo(GetControlCollection(groupSecurity), chkExitOnNewLogin);
        AddControlTo(GetControlCollection(groupSecurity), chkPwdNoChange);
        AddControlTo(GetControlCollection(groupSecurity), chkIpLimit);
        AddControlTo(GetControlCollection(groupSecurity), chkNoSynLogin);
        AddControlTo(GetControlCollection(groupSecurity), lblIpHint);
        SetControlFont(groupSecurity, CreateFontWithCharset(Module.fx<string>(2109465583), 14f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134))));
        SetControlForeColor(groupSecurity, GetControlTextColor());
        SetControlLocation(groupSecurity, new Point(14, 20));
        SetControlName(groupSecurity, Module.fy<string>(3783778814));
        SetControlSize(groupSecurity, new Size(589, 404));
        SetControlTabIndex(groupSecurity, 55);
        SetGroupTabStop(groupSecurity, false);
        SetControlTag(groupSecurity, Module.fy<string>(3896440519));
        SetControlText(groupSecurity, Module.fy<string>(4009102224));
        SetLabelFontSize(lblEmailHint, MetroFramework.MetroLabelSize.Small);
        SetControlLocation(lblEmailHint, new Point(39, 353));
        SetControlMaxSize(lblEmailHint, new Size(529, 60));
        SetControlName(lblEmailHint, Module.fx<string>(1350950331));
        SetControlSize(lblEmailHint, new Size(529, 41));
        SetControlTabIndex(lblEmailHint, 44);
        SetControlTag(lblEmailHint, Module.fz<string>(2213164733));
        SetControlText(lblEmailHint, Module.fv<string>(4037100016));
        SetLabelWrap(lblEmailHint, true);
        SetControlAutoSize(chkEmailVerify, true);
        SetControlLocation(chkEmailVerify, new Point(24, 330));
        SetControlName(chkEmailVerify, Module.fw<string>(1819311182));
        SetControlSize(chkEmailVerify, new Size(168, 17));
        SetControlTabIndex(chkEmailVerify, 43);
        SetControlTag(chkEmailVerify, Module.fz<string>(3872097394));
        SetControlText(chkEmailVerify, Module.fw<string>(3069958024));
        SetCheckBoxSelectable(chkEmailVerify, true);
        AddCheckedChangedHandler(chkEmailVerify, new EventHandler(chkEmailVerify_CheckedChanged));
        SetButtonImage(GetCustomButton(txtMacList), null);
        SetControlLocation(GetCustomButton(txtMacList), new Point(502, 1));
        SetControlName(GetCustomButton(txtMacList), "");
        SetControlSize(GetCustomButton(txtMacList), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtMacList), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtMacList), 1);
        SetButtonTheme(GetCustomButton(txtMacList), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtMacList), true);
        SetControlVisible(GetCustomButton(txtMacList), false);
        SetControlEnabled(txtMacList, false);
        SetTextBoxLines(txtMacList, new string[0]);
        SetControlLocation(txtMacList, new Point(42, 103));
        SetTextBoxMaxLength(txtMacList, 32767);
        SetControlName(txtMacList, Module.fx<string>(338906833));
        SetTextBoxPasswordChar(txtMacList, '\0');
        SetTextBoxScrollBars(txtMacList, ScrollBars.None);
        SetTextBoxSelectedText(txtMacList, "");
        SetTextBoxSelectionLength(txtMacList, 0);
        SetTextBoxSelectionStart(txtMacList, 0);
        SetTextBoxShortcuts(txtMacList, true);
        SetControlSize(txtMacList, new Size(526, 25));
        SetControlTabIndex(txtMacList, 41);
        SetTextBoxSelectable(txtMacList, true);
        SetTextBoxWaterMarkColor(txtMacList, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtMacList, CreateFont(Module.fz<string>(56305998), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtMacList, true);
        SetControlBackColor(chkMacLimit, Color.Transparent);
        SetControlCursor(chkMacLimit, GetDefaultCursor());
        SetControlForeColor(chkMacLimit, GetControlTextColor());
        SetControlLocation(chkMacLimit, new Point(24, 83));
        SetControlName(chkMacLimit, Module.fw<string>(1935375398));
        SetControlSize(chkMacLimit, new Size(544, 20));
        SetControlTabIndex(chkMacLimit, 40);
        SetControlTag(chkMacLimit, Module.fv<string>(3865342848));
        SetControlText(chkMacLimit, Module.fy<string>(2471790365));
        SetCheckBoxSelectable(chkMacLimit, true);
        AddCheckedChangedHandler(chkMacLimit, new EventHandler(chkMacLimit_CheckedChanged));
        SetControlBackColor(lblMacHint, Color.Transparent);
        SetControlCursor(lblMacHint, GetDefaultCursor());
        SetLabelFontSize(lblMacHint, MetroFramework.MetroLabelSize.Small);
        SetControlForeColor(lblMacHint, GetControlTextColor());
        SetControlLocation(lblMacHint, new Point(44, 128));
        SetControlName(lblMacHint, Module.fz<string>(2993514952));
        SetControlSize(lblMacHint, new Size(524, 21));
        SetControlTabIndex(lblMacHint, 42);
        SetControlTag(lblMacHint, Module.fw<string>(3168557693));
        SetControlText(lblMacHint, Module.fx<string>(1129318900));
        SetLabelFontSize(lblSmsHint, MetroFramework.MetroLabelSize.Small);
        SetControlLocation(lblSmsHint, new Point(39, 286));
        SetControlMaxSize(lblSmsHint, new Size(529, 60));
        SetControlName(lblSmsHint, Module.fv<string>(1374171848));
        SetControlSize(lblSmsHint, new Size(529, 41));
        SetControlTabIndex(lblSmsHint, 39);
        SetControlTag(lblSmsHint, Module.fw<string>(3313637963));
        SetControlText(lblSmsHint, Module.fw<string>(3357162044));
        SetLabelWrap(lblSmsHint, true);
        SetControlAutoSize(chkSmsVerify, true);
        SetControlLocation(chkSmsVerify, new Point(24, 263));
        SetControlName(chkSmsVerify, Module.fw<string>(2965445315));
        SetControlSize(chkSmsVerify, new Size(168, 17));
        SetControlTabIndex(chkSmsVerify, 7);
        SetControlTag(chkSmsVerify, Module.fw<string>(3316594483));
        SetControlText(chkSmsVerify, Module.fy<string>(634363745));
        SetCheckBoxSelectable(chkSmsVerify, true);
        AddCheckedChangedHandler(chkSmsVerify, new EventHandler(chkSmsVerify_CheckedChanged));
        SetButtonImage(GetCustomButton(txtIpList), null);
        SetControlLocation(GetCustomButton(txtIpList), new Point(502, 1));
        SetControlName(GetCustomButton(txtIpList), "");
        SetControlSize(GetCustomButton(txtIpList), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtIpList), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtIpList), 1);
        SetButtonTheme(GetCustomButton(txtIpList), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtIpList), true);
        SetControlVisible(GetCustomButton(txtIpList), false);
        SetControlEnabled(txtIpList, false);
        SetTextBoxLines(txtIpList, new string[0]);
        SetControlLocation(txtIpList, new Point(42, 40));
        SetTextBoxMaxLength(txtIpList, 32767);
        SetControlName(txtIpList, Module.fz<string>(545952142));
        SetTextBoxPasswordChar(txtIpList, '\0');
        SetTextBoxScrollBars(txtIpList, ScrollBars.None);
        SetTextBoxSelectedText(txtIpList, "");
        SetTextBoxSelectionLength(txtIpList, 0);
        SetTextBoxSelectionStart(txtIpList, 0);
        SetTextBoxShortcuts(txtIpList, true);
        SetControlSize(txtIpList, new Size(526, 25));
        SetControlTabIndex(txtIpList, 2);
        SetTextBoxSelectable(txtIpList, true);
        SetTextBoxWaterMarkColor(txtIpList, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtIpList, CreateFont(Module.fz<string>(56305998), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtIpList, true);
        SetControlBackColor(chkNoAgent, Color.Transparent);
        SetControlCursor(chkNoAgent, GetDefaultCursor());
        SetControlForeColor(chkNoAgent, GetControlTextColor());
        SetControlLocation(chkNoAgent, new Point(24, 232));
        SetControlName(chkNoAgent, Module.fz<string>(2788289250));
        SetControlSize(chkNoAgent, new Size(544, 25));
        SetControlTabIndex(chkNoAgent, 6);
        SetControlTag(chkNoAgent, Module.fz<string>(3051769204));
        SetControlText(chkNoAgent, Module.fy<string>(499169699));
        SetCheckBoxSelectable(chkNoAgent, true);
        SetControlBackColor(chkExitOnNewLogin, Color.Transparent);
        SetControlCursor(chkExitOnNewLogin, GetDefaultCursor());
        SetControlForeColor(chkExitOnNewLogin, GetControlTextColor());
        SetControlLocation(chkExitOnNewLogin, new Point(46, 173));
        SetControlName(chkExitOnNewLogin, Module.fx<string>(2731062663));
        SetControlSize(chkExitOnNewLogin, new Size(522, 24));
        SetControlTabIndex(chkExitOnNewLogin, 4);
        SetControlTag(chkExitOnNewLogin, Module.fy<string>(4217005964));
        SetControlText(chkExitOnNewLogin, Module.fw<string>(1444467696));
        SetCheckBoxSelectable(chkExitOnNewLogin, true);
        SetControlBackColor(chkPwdNoChange, Color.Transparent);
        SetControlCursor(chkPwdNoChange, GetDefaultCursor());
        SetControlForeColor(chkPwdNoChange, GetControlTextColor());
        SetControlLocation(chkPwdNoChange, new Point(24, 203));
        SetControlName(chkPwdNoChange, Module.fz<string>(3198453345));
        SetControlSize(chkPwdNoChange, new Size(425, 24));
        SetControlTabIndex(chkPwdNoChange, 5);
        SetControlTag(chkPwdNoChange, Module.fw<string>(1473483750));
        SetControlText(chkPwdNoChange, Module.fy<string>(3856488508));
        SetCheckBoxSelectable(chkPwdNoChange, true);
        SetControlBackColor(chkIpLimit, Color.Transparent);
        SetControlCursor(chkIpLimit, GetDefaultCursor());
        SetControlForeColor(chkIpLimit, GetControlTextColor());
        SetControlLocation(chkIpLimit, new Point(24, 20));
        SetControlName(chkIpLimit, Module.fy<string>(2368970795));
        SetControlSize(chkIpLimit, new Size(341, 20));
        SetControlTabIndex(chkIpLimit, 1);
        SetControlTag(chkIpLimit, Module.fw<string>(3950217239));
        SetControlText(chkIpLimit, Module.fv<string>(2168894782));
        SetCheckBoxSelectable(chkIpLimit, true);
        AddCheckedChangedHandler(chkIpLimit, new EventHandler(chkIpLimit_CheckedChanged));
        SetControlBackColor(chkNoSynLogin, Color.Transparent);
        SetControlCursor(chkNoSynLogin, GetDefaultCursor());
        SetControlForeColor(chkNoSynLogin, GetControlTextColor());
        SetControlLocation(chkNoSynLogin, new Point(24, 150));
        SetControlName(chkNoSynLogin, Module.fy<string>(263620947));
        SetControlSize(chkNoSynLogin, new Size(417, 21));
        SetControlTabIndex(chkNoSynLogin, 3);
        SetControlTag(chkNoSynLogin, Module.fx<string>(1823908901));
        SetControlText(chkNoSynLogin, Module.fy<string>(331217970));
        SetCheckBoxSelectable(chkNoSynLogin, true);
        AddCheckedChangedHandler(chkNoSynLogin, new EventHandler(chkNoSynLogin_CheckedChanged));
        SetControlBackColor(lblIpHint, Color.Transparent);
        SetControlCursor(lblIpHint, GetDefaultCursor());
        SetLabelFontSize(lblIpHint, MetroFramework.MetroLabelSize.Small);
        SetControlForeColor(lblIpHint, GetControlTextColor());
        SetControlLocation(lblIpHint, new Point(44, 65));
        SetControlName(lblIpHint, Module.fy<string>(1895791634));
        SetControlSize(lblIpHint, new Size(524, 21));
        SetControlTabIndex(lblIpHint, 36);
        SetControlTag(lblIpHint, Module.fw<string>(4022757374));
        SetControlText(lblIpHint, Module.fy<string>(4085409082));
        SetControlBackColor(groupThirdParty, Color.Transparent);
        AddControlTo(GetControlCollection(groupThirdParty), txtDingUserId);
        AddControlTo(GetControlCollection(groupThirdParty), txtWxUserId);
        AddControlTo(GetControlCollection(groupThirdParty), lblWxUserId);
        AddControlTo(GetControlCollection(groupThirdParty), lblDingUserId);
        AddControlTo(GetControlCollection(groupThirdParty), lblFsUserId);
        AddControlTo(GetControlCollection(groupThirdParty), txtFsUserId);
        SetControlFont(groupThirdParty, CreateFontWithCharset(Module.fy<string>(2800116288), 14f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134))));
        SetControlForeColor(groupThirdParty, GetControlTextColor());
        SetControlLocation(groupThirdParty, new Point(32, 17));
        SetControlName(groupThirdParty, Module.fz<string>(1521912313));
        SetControlSize(groupThirdParty, new Size(555, 152));
        SetControlTabIndex(groupThirdParty, 75);
        SetGroupTabStop(groupThirdParty, false);
        SetControlTag(groupThirdParty, Module.fx<string>(2643725085));
        SetControlText(groupThirdParty, Module.fv<string>(4154144973));
        SetButtonImage(GetCustomButton(txtDingUserId), null);
        SetControlLocation(GetCustomButton(txtDingUserId), new Point(299, 1));
        SetControlName(GetCustomButton(txtDingUserId), "");
        SetControlSize(GetCustomButton(txtDingUserId), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtDingUserId), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtDingUserId), 1);
        SetButtonTheme(GetCustomButton(txtDingUserId), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtDingUserId), true);
        SetControlVisible(GetCustomButton(txtDingUserId), false);
        SetTextBoxLines(txtDingUserId, new string[0]);
        SetControlLocation(txtDingUserId, new Point(147, 68));
        SetTextBoxMaxLength(txtDingUserId, 256);
        SetControlName(txtDingUserId, Module.fw<string>(4286267076));
        SetTextBoxPasswordChar(txtDingUserId, '\0');
        SetTextBoxScrollBars(txtDingUserId, ScrollBars.None);
        SetTextBoxSelectedText(txtDingUserId, "");
        SetTextBoxSelectionLength(txtDingUserId, 0);
        SetTextBoxSelectionStart(txtDingUserId, 0);
        SetTextBoxShortcuts(txtDingUserId, true);
        SetControlSize(txtDingUserId, new Size(323, 25));
        SetControlTabIndex(txtDingUserId, 2);
        SetTextBoxSelectable(txtDingUserId, true);
        SetTextBoxWaterMarkColor(txtDingUserId, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtDingUserId, CreateFont(Module.fy<string>(2800116288), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtDingUserId, true);
        SetButtonImage(GetCustomButton(txtWxUserId), null);
        SetControlLocation(GetCustomButton(txtWxUserId), new Point(299, 1));
        SetControlName(GetCustomButton(txtWxUserId), "");
        SetControlSize(GetCustomButton(txtWxUserId), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtWxUserId), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtWxUserId), 1);
        SetButtonTheme(GetCustomButton(txtWxUserId), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtWxUserId), true);
        SetControlVisible(GetCustomButton(txtWxUserId), false);
        SetTextBoxLines(txtWxUserId, new string[0]);
        SetControlLocation(txtWxUserId, new Point(147, 37));
        SetTextBoxMaxLength(txtWxUserId, 256);
        SetControlName(txtWxUserId, Module.fw<string>(63839915));
        SetTextBoxPasswordChar(txtWxUserId, '\0');
        SetTextBoxScrollBars(txtWxUserId, ScrollBars.None);
        SetTextBoxSelectedText(txtWxUserId, "");
        SetTextBoxSelectionLength(txtWxUserId, 0);
        SetTextBoxSelectionStart(txtWxUserId, 0);
        SetTextBoxShortcuts(txtWxUserId, true);
        SetControlSize(txtWxUserId, new Size(323, 25));
        SetControlTabIndex(txtWxUserId, 1);
        SetTextBoxSelectable(txtWxUserId, true);
        SetTextBoxWaterMarkColor(txtWxUserId, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtWxUserId, CreateFont(Module.fz<string>(56305998), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtWxUserId, true);
        SetControlAutoSize(lblWxUserId, true);
        SetControlBackColor(lblWxUserId, Color.Transparent);
        SetControlCursor(lblWxUserId, GetDefaultCursor());
        SetControlForeColor(lblWxUserId, GetControlTextColor());
        SetControlLocation(lblWxUserId, new Point(32, 39));
        SetControlName(lblWxUserId, Module.fx<string>(1971804259));
        SetControlSize(lblWxUserId, new Size(96, 20));
        SetControlTabIndex(lblWxUserId, 28);
        SetControlTag(lblWxUserId, Module.fv<string>(1975667968));
        SetControlText(lblWxUserId, Module.fv<string>(1986402791));
        SetControlAutoSize(lblDingUserId, true);
        SetControlBackColor(lblDingUserId, Color.Transparent);
        SetControlCursor(lblDingUserId, GetDefaultCursor());
        SetControlForeColor(lblDingUserId, GetControlTextColor());
        SetControlLocation(lblDingUserId, new Point(32, 71));
        SetControlName(lblDingUserId, Module.fw<string>(1321307832));
        SetControlSize(lblDingUserId, new Size(82, 20));
        SetControlTabIndex(lblDingUserId, 27);
        SetControlTag(lblDingUserId, Module.fy<string>(1976078863));
        SetControlText(lblDingUserId, Module.fz<string>(2340430790));
        SetControlAutoSize(lblFsUserId, true);
        SetControlBackColor(lblFsUserId, Color.Transparent);
        SetControlCursor(lblFsUserId, GetDefaultCursor());
        SetControlForeColor(lblFsUserId, GetControlTextColor());
        SetControlLocation(lblFsUserId, new Point(32, 103));
        SetControlName(lblFsUserId, Module.fx<string>(4211530896));
        SetControlSize(lblFsUserId, new Size(81, 20));
        SetControlTabIndex(lblFsUserId, 81);
        SetControlTag(lblFsUserId, Module.fx<string>(3831318512));
        SetControlText(lblFsUserId, Module.fy<string>(2268999296));
        SetButtonImage(GetCustomButton(txtFsUserId), null);
        SetControlLocation(GetCustomButton(txtFsUserId), new Point(299, 1));
        SetControlName(GetCustomButton(txtFsUserId), "");
        SetControlSize(GetCustomButton(txtFsUserId), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtFsUserId), MetroFramework.MetroColorStyle.Blue);
        SetControlTabIndex(GetCustomButton(txtFsUserId), 1);
        SetButtonTheme(GetCustomButton(txtFsUserId), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(txtFsUserId), true);
        SetControlVisible(GetCustomButton(txtFsUserId), false);
        SetTextBoxLines(txtFsUserId, new string[0]);
        SetControlLocation(txtFsUserId, new Point(147, 99));
        SetTextBoxMaxLength(txtFsUserId, 256);
        SetControlName(txtFsUserId, Module.fw<string>(1529150642));
        SetTextBoxPasswordChar(txtFsUserId, '\0');
        SetTextBoxScrollBars(txtFsUserId, ScrollBars.None);
        SetTextBoxSelectedText(txtFsUserId, "");
        SetTextBoxSelectionLength(txtFsUserId, 0);
        SetTextBoxSelectionStart(txtFsUserId, 0);
        SetTextBoxShortcuts(txtFsUserId, true);
        SetControlSize(txtFsUserId, new Size(323, 25));
        SetControlTabIndex(txtFsUserId, 82);
        SetTextBoxSelectable(txtFsUserId, true);
        SetTextBoxWaterMarkColor(txtFsUserId, Color.FromArgb(109, 109, 109));
        SetTextBoxWaterMarkFont(txtFsUserId, CreateFont(Module.fx<string>(2109465583), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetTextBoxWordWrap(txtFsUserId, true);
        SetFormAutoScaleDimensions(this, new SizeF(6f, 12f));
        SetFormAutoScaleMode(this, AutoScaleMode.Font);
        SetFormClientSize(this, new Size(672, 572));
        AddControlTo(GetFormControls(this), btnCancel);
        AddControlTo(GetFormControls(this), btnOk);
        AddControlTo(GetFormControls(this), tabControl);
        AddControlTo(GetFormControls(this), lblRequiredNote);
        SetFormName(this, Module.fy<string>(1705690771));
        SetFormTag(this, Module.fw<string>(1645214858));
        SetControlText(this, Module.fz<string>(3712372094));
        AddFormLoadHandler(this, new EventHandler(UserEditDialog_Load));
        ResumeControlLayout(tabSecurity, false);
        ResumeControlLayout(tabAdvanced, false);
        ResumeControlLayout(tabControl, false);
        ResumeControlLayout(tabGeneral, false);
        PerformControlLayout(tabGeneral);
        ResumeControlLayout(groupSecurity, false);
        PerformControlLayout(groupSecurity);
        ResumeControlLayout(groupThirdParty, false);
        PerformControlLayout(groupThirdParty);
        ResumeFormLayout(this, false);
        PerformFormLayout(this);
    }

    /// <summary>
    /// Used by the userRepo field initializer, so each dialog creates its own repository.
    /// </summary>
    internal static ESUserRepo CreateUserRepo()
    {
        return new ESUserRepo();
    }

    internal static void SetFormStartPosition(Form form, FormStartPosition position)
    {
        form.StartPosition = position;
    }

    /// <summary>
    /// ShowDialog is modal: the call returns only when the form closes, with its DialogResult.
    /// </summary>
    internal static DialogResult ShowFormDialog(Form form, IWin32Window owner)
    {
        return form.ShowDialog(owner);
    }

    /// <summary>
    /// On a form shown with ShowDialog, setting DialogResult to a value other than None also ends
    /// the modal loop.
    /// </summary>
    internal static void SetFormDialogResult(Form form, DialogResult result)
    {
        form.DialogResult = result;
    }

    internal static void CloseForm(Form form)
    {
        form.Close();
    }

    /// <summary>
    /// Throws on null, like string.Trim.
    /// </summary>
    internal static string TrimText(string text)
    {
        return text.Trim();
    }

    internal static int GetTextLength(string text)
    {
        return text.Length;
    }

    /// <summary>
    /// Convert.ToInt32 throws FormatException for non-numeric text and OverflowException for values
    /// outside the Int32 range; callers check the text first. For a null string it returns 0.
    /// </summary>
    internal static int ParseInt(string text)
    {
        return System.Convert.ToInt32(text);
    }

    /// <summary>
    /// Ordinal == comparison: null equals only null, and "" does not equal null.
    /// </summary>
    internal static bool IsTextEqual(string text, string other)
    {
        return text == other;
    }

    /// <summary>
    /// Empty entries are kept. For example, "a||b" split on '|' gives three items, and the middle
    /// one is "".
    /// </summary>
    internal static string[] SplitText(string text, char[] separators)
    {
        return text.Split(separators);
    }

    internal static string JoinThree(string first, string second, string third)
    {
        return first + second + third;
    }

    internal static string GetControlText(Control control)
    {
        return control.Text;
    }

    internal static void SetControlText(Control control, string text)
    {
        control.Text = text;
    }

    internal static Regex CreateRegex(string pattern)
    {
        return new Regex(pattern);
    }

    /// <summary>
    /// Substring throws if start plus length runs past the end; ValidateInput only asks for one
    /// character at indexes below the length.
    /// </summary>
    internal static string GetSubstring(string text, int start, int length)
    {
        return text.Substring(start, length);
    }

    internal static bool RegexIsMatch(Regex regex, string text)
    {
        return regex.IsMatch(text);
    }

    internal static bool IsCheckBoxChecked(CheckBox checkBox)
    {
        return checkBox.Checked;
    }

    /// <summary>
    /// True for null, "" and whitespace-only text. Used where a field of spaces should count as
    /// empty.
    /// </summary>
    internal static bool IsTextBlank(string text)
    {
        return System.String.IsNullOrWhiteSpace(text);
    }

    /// <summary>
    /// The static Regex.IsMatch builds, or reuses from its cache, a regex for the pattern on each
    /// call.
    /// </summary>
    internal static bool IsRegexMatchText(string text, string pattern, RegexOptions options)
    {
        return System.Text.RegularExpressions.Regex.IsMatch(text, pattern, options);
    }

    internal static string GetExceptionMessage(Exception ex)
    {
        return ex.Message;
    }

    /// <summary>
    /// Every repository use in the dialog goes through here. The last two arguments are passed
    /// through unchanged.
    /// </summary>
    internal static void ConnectRepo(BOSet repo, CESTypeConnState connState, string database, string extra)
    {
        repo.Connect(connState, database, extra);
    }

    internal static ESUser CreateUser()
    {
        return new ESUser();
    }

    internal static void SetUserId(ESUser user, int value)
    {
        user.Id = value;
    }

    internal static int GetUserDeptId(ESUser user)
    {
        return user.DeptId;
    }

    internal static void SetUserDeptName(ESUser user, string value)
    {
        user.DeptName = value;
    }

    internal static void SetUserDeptFullName(ESUser user, string value)
    {
        user.DeptFullName = value;
    }

    internal static void SetUserDeptId(ESUser user, int value)
    {
        user.DeptId = value;
    }

    internal static void SetUserDeptNo(ESUser user, string value)
    {
        user.DeptNo = value;
    }

    internal static void SetUserEmail(ESUser user, string value)
    {
        user.Email = value;
    }

    internal static void SetUserFirstName(ESUser user, string value)
    {
        user.FirstName = value;
    }

    internal static void SetUserWxAccount(ESUser user, string value)
    {
        user.WxAccount = value;
    }

    internal static void SetUserLastName(ESUser user, string value)
    {
        user.LastName = value;
    }

    internal static void SetUserName(ESUser user, string value)
    {
        user.Name = value;
    }

    internal static void SetUserDispName(ESUser user, string value)
    {
        user.DispName = value;
    }

    internal static void SetUserIpList(ESUser user, string value)
    {
        user.IpList = value;
    }

    internal static void SetUserMacList(ESUser user, string value)
    {
        user.MacList = value;
    }

    internal static void SetUserLogin(ESUser user, string value)
    {
        user.Login = value;
    }

    internal static void SetUserPwd(ESUser user, string value)
    {
        user.Pwd = value;
    }

    internal static object GetComboItemData(MyNoEditCbo combo)
    {
        return combo.ItemData;
    }

    /// <summary>
    /// Convert.ToInt32(object) returns 0 for null, which is the value saved when the combo has no
    /// item data.
    /// </summary>
    internal static int ToInt(object value)
    {
        return System.Convert.ToInt32(value);
    }

    internal static void SetUserAccState(ESUser user, int value)
    {
        user.AccState = value;
    }

    internal static void SetUserMobilePhone(ESUser user, string value)
    {
        user.MobilePhone = value;
    }

    internal static void SetUserSynLogin(ESUser user, bool value)
    {
        user.SynLogin = value;
    }

    internal static void SetUserPwdNoChange(ESUser user, bool value)
    {
        user.PwdNoChange = value;
    }

    internal static void SetUserExitOnNewLogin(ESUser user, bool value)
    {
        user.ExitOnNewLogin = value;
    }

    internal static void SetUserNoAgent(ESUser user, bool value)
    {
        user.NoAgent = value;
    }

    internal static void SetUserSmsVerify(ESUser user, bool value)
    {
        user.SmsVerify = value;
    }

    internal static void SetUserEmailVerify(ESUser user, bool value)
    {
        user.EmailVerify = value;
    }

    internal static void SetUserWxUserId(ESUser user, string value)
    {
        user.WxUserId = value;
    }

    internal static void SetUserDingUserId(ESUser user, string value)
    {
        user.DingUserId = value;
    }

    internal static void SetUserFsUserId(ESUser user, string value)
    {
        user.FsUserId = value;
    }

    /// <summary>
    /// Returns false when the repository finds a conflict, and fills message with the text to show.
    /// </summary>
    internal static bool CheckUserUnique(ESUserRepo repo, ESUser user, ref string message)
    {
        return repo.CheckUnique(user, ref message);
    }

    internal static int GetErrNumber(ESBaseObj obj)
    {
        return obj.ErrNumber;
    }

    /// <summary>
    /// The user is passed by ref, so the repository may replace the caller's object.
    /// </summary>
    internal static bool SaveGlobalUser(ESUserRepo repo, ref ESUser user, IDBAccessor accessor, bool flag1, bool flag2)
    {
        return repo.SaveGlobalUser(ref user, accessor, flag1, flag2);
    }

    internal static string GetErrDescription(ESBaseObj obj)
    {
        return obj.ErrDescription;
    }

    /// <summary>
    /// Looks the user up by a key string, with keyName choosing which field the key is matched
    /// against (Login in this dialog).
    /// </summary>
    internal static ESUser GetUserByLogin(ESUserRepo repo, string key, CESEnum_KeyName keyName, IDBAccessor accessor, bool setPri, bool setAuth, bool setDept, bool app, string extra)
    {
        return repo.GetOne(key, keyName, accessor, setPri, setAuth, setDept, app, extra);
    }

    /// <summary>
    /// isNew and oldDeptId come from btnOk_Click, so the sync sees whether the user was created and
    /// whether the department changed.
    /// </summary>
    internal static void SyncGlobalUser(ESUserRepo repo, ESUser user, int oldDeptId, bool isNew)
    {
        repo.SyncGlobalUserToApp(user, oldDeptId, isNew);
    }

    internal static void SetControlVisible(Control control, bool visible)
    {
        control.Visible = visible;
    }

    internal static int GetControlTop(Control control)
    {
        return control.Top;
    }

    internal static void SetControlTop(Control control, int top)
    {
        control.Top = top;
    }

    internal static int GetControlHeight(Control control)
    {
        return control.Height;
    }

    internal static void SetControlHeight(Control control, int height)
    {
        control.Height = height;
    }

    /// <summary>
    /// Same as GetControlHeight; used for the form itself when a row is hidden.
    /// </summary>
    internal static int GetFormHeight(Control control)
    {
        return control.Height;
    }

    internal static void SetFormHeight(Control control, int height)
    {
        control.Height = height;
    }

    internal static TabControl.TabPageCollection GetTabPages(TabControl tabs)
    {
        return tabs.TabPages;
    }

    /// <summary>
    /// The string indexer of TabPageCollection finds a page by key and returns null when no page
    /// has that key.
    /// </summary>
    internal static TabPage GetTabPageByName(TabControl.TabPageCollection pages, string key)
    {
        return pages[key];
    }

    internal static void RemoveTabPage(TabControl.TabPageCollection pages, TabPage page)
    {
        pages.Remove(page);
    }

    internal static bool FocusControl(Control control)
    {
        return control.Focus();
    }

    internal static void SetToolTipTitle(ToolTip toolTip, string title)
    {
        toolTip.ToolTipTitle = title;
    }

    /// <summary>
    /// Adds an item with the given data and display text; Load uses data 0, 1 and 2 for the account
    /// states.
    /// </summary>
    internal static int AddComboItem(MyNoEditCbo combo, object itemData, string text, bool flag)
    {
        return combo.AddItem(itemData, text, flag);
    }

    internal static ESHomeRepo CreateHomeRepo()
    {
        return new ESHomeRepo();
    }

    /// <summary>
    /// The two flags are passed straight to the repository's GetOne; Load passes false for both.
    /// </summary>
    internal static ESHome GetHome(ESHomeRepo repo, bool global, bool reload)
    {
        return repo.GetOne(global, reload);
    }

    internal static bool GetUseSms(ESHome home)
    {
        return home.UseSms;
    }

    internal static bool GetUseSmtp(ESHome home)
    {
        return home.UseSmtp;
    }

    internal static Point GetControlLocation(Control control)
    {
        return control.Location;
    }

    internal static void SetControlLocation(Control control, Point location)
    {
        control.Location = location;
    }

    internal static ESDepts CreateDepts()
    {
        return new ESDepts();
    }

    internal static ESDeptRepo CreateDeptRepo()
    {
        return new ESDeptRepo();
    }

    /// <summary>
    /// Fetches one department by id; Load treats a null result as "not found".
    /// </summary>
    internal static ESDept GetDept(ESDeptRepo repo, int id, bool reload)
    {
        return repo.GetOne(id, reload);
    }

    internal static int GetDeptId(ESDept dept)
    {
        return dept.Id;
    }

    internal static string GetDeptName(ESDept dept)
    {
        return dept.Name;
    }

    internal static void SetComboSelectedIndex(MyNoEditCbo combo, int index)
    {
        combo.SelectedIndex = index;
    }

    /// <summary>
    /// Fetches one user by id; Load treats a null result as "no user to show".
    /// </summary>
    internal static ESUser GetUserById(ESUserRepo repo, int id, IDBAccessor accessor, bool setPri, bool setAuth, bool setDept, bool app, ESAddPropSettings settings)
    {
        return repo.GetOne(id, accessor, setPri, setAuth, setDept, app, settings);
    }

    internal static string GetFirstName(ESUser user)
    {
        return user.FirstName;
    }

    internal static string GetLastName(ESUser user)
    {
        return user.LastName;
    }

    internal static string GetName(ESUser user)
    {
        return user.Name;
    }

    internal static string GetDispName(ESUser user)
    {
        return user.DispName;
    }

    internal static string GetDeptNameOfUser(ESUser user)
    {
        return user.DeptName;
    }

    internal static string GetLogin(ESUser user)
    {
        return user.Login;
    }

    internal static string GetMobilePhone(ESUser user)
    {
        return user.MobilePhone;
    }

    internal static string GetEmail(ESUser user)
    {
        return user.Email;
    }

    internal static string GetWxAccount(ESUser user)
    {
        return user.WxAccount;
    }

    internal static int GetAccState(ESUser user)
    {
        return user.AccState;
    }

    /// <summary>
    /// Used both in the designer setup, with null, and in Load, with the stored AccState.
    /// </summary>
    internal static void SetComboItemData(MyNoEditCbo combo, object itemData)
    {
        combo.ItemData = itemData;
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

    internal static string GetIpList(ESUser user)
    {
        return user.IpList;
    }

    /// <summary>
    /// Ordinal != comparison, so a null list counts as different from "" and checks the IP box.
    /// </summary>
    internal static bool IsTextDifferent(string text, string other)
    {
        return text != other;
    }

    /// <summary>
    /// Setting Checked to a new value raises CheckedChanged, which is how the dialog's handlers
    /// enable, disable and clear the related controls.
    /// </summary>
    internal static void SetCheckBoxChecked(CheckBox checkBox, bool value)
    {
        checkBox.Checked = value;
    }

    internal static string GetMacList(ESUser user)
    {
        return user.MacList;
    }

    /// <summary>
    /// Unlike IsTextBlank, whitespace-only text is not empty here.
    /// </summary>
    internal static bool IsTextEmpty(string text)
    {
        return System.String.IsNullOrEmpty(text);
    }

    internal static bool GetSynLogin(ESUser user)
    {
        return user.SynLogin;
    }

    internal static bool GetSmsVerify(ESUser user)
    {
        return user.SmsVerify;
    }

    internal static bool GetEmailVerify(ESUser user)
    {
        return user.EmailVerify;
    }

    internal static bool GetPwdNoChange(ESUser user)
    {
        return user.PwdNoChange;
    }

    internal static bool GetNoAgent(ESUser user)
    {
        return user.NoAgent;
    }

    internal static bool GetExitOnNewLogin(ESUser user)
    {
        return user.ExitOnNewLogin;
    }

    internal static void SetControlEnabled(Control control, bool enabled)
    {
        control.Enabled = enabled;
    }

    internal static void SetTabSelectedIndex(TabControl tabs, int index)
    {
        tabs.SelectedIndex = index;
    }

    /// <summary>
    /// Control.Update repaints any invalidated area right away, so the cleared password box is
    /// drawn before the key is processed.
    /// </summary>
    internal static void UpdateControl(Control control)
    {
        control.Update();
    }

    internal static void DisposeComponent(System.IDisposable component)
    {
        component.Dispose();
    }

    internal static System.ComponentModel.Container CreateContainer()
    {
        return new System.ComponentModel.Container();
    }

    internal static TabPage CreateTabPage()
    {
        return new TabPage();
    }

    internal static ToolTip CreateToolTip(IContainer container)
    {
        return new ToolTip(container);
    }

    internal static MetroFramework.Controls.MetroTextBox CreateTextBox()
    {
        return new MetroFramework.Controls.MetroTextBox();
    }

    internal static MetroFramework.Controls.MetroButton CreateButton()
    {
        return new MetroFramework.Controls.MetroButton();
    }

    internal static ImageList CreateImageList(IContainer container)
    {
        return new ImageList(container);
    }

    internal static MetroFramework.Controls.MetroLabel CreateLabel()
    {
        return new MetroFramework.Controls.MetroLabel();
    }

    internal static System.Windows.Forms.TabControl CreateTabControl()
    {
        return new System.Windows.Forms.TabControl();
    }

    internal static Ocx11.MyNoEditCbo CreateAccStateCombo()
    {
        return new Ocx11.MyNoEditCbo();
    }

    internal static Ocx11.MyGroupBox CreateGroupBox(IContainer container)
    {
        return new Ocx11.MyGroupBox(container);
    }

    internal static MetroFramework.Controls.MetroCheckBox CreateCheckBox()
    {
        return new MetroFramework.Controls.MetroCheckBox();
    }

    /// <summary>
    /// Layout stays suspended until the matching Resume call, which keeps the designer's many
    /// property changes from causing a layout pass each.
    /// </summary>
    internal static void SuspendControlLayout(Control control)
    {
        control.SuspendLayout();
    }

    internal static void SuspendFormLayout(Control control)
    {
        control.SuspendLayout();
    }

    internal static Color GetWindowColor()
    {
        return System.Drawing.SystemColors.Window;
    }

    internal static void SetControlBackColor(Control control, Color color)
    {
        control.BackColor = color;
    }

    internal static Control.ControlCollection GetControlCollection(Control control)
    {
        return control.Controls;
    }

    internal static void AddControlTo(Control.ControlCollection controls, Control control)
    {
        controls.Add(control);
    }

    internal static void SetTabPageLocation(TabPage page, Point location)
    {
        page.Location = location;
    }

    internal static void SetControlName(Control control, string name)
    {
        control.Name = name;
    }

    internal static void SetControlPadding(Control control, Padding padding)
    {
        control.Padding = padding;
    }

    internal static void SetControlSize(Control control, Size size)
    {
        control.Size = size;
    }

    internal static void SetTabPageIndex(TabPage page, int index)
    {
        page.TabIndex = index;
    }

    internal static void SetControlTag(Control control, object tag)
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

    internal static void SetControlTabIndex(Control control, int index)
    {
        control.TabIndex = index;
    }

    internal static void SetButtonTheme(MetroTextBox.MetroTextButton button, MetroThemeStyle theme)
    {
        button.Theme = theme;
    }

    internal static void SetButtonSelectable(MetroTextBox.MetroTextButton button, bool value)
    {
        button.UseSelectable = value;
    }

    internal static void SetTextBoxLines(MetroTextBox textBox, string[] lines)
    {
        textBox.Lines = lines;
    }

    internal static void SetTextBoxMaxLength(MetroTextBox textBox, int maxLength)
    {
        textBox.MaxLength = maxLength;
    }

    internal static void SetTextBoxPasswordChar(MetroTextBox textBox, char passwordChar)
    {
        textBox.PasswordChar = passwordChar;
    }

    internal static void SetTextBoxScrollBars(MetroTextBox textBox, ScrollBars scrollBars)
    {
        textBox.ScrollBars = scrollBars;
    }

    internal static void SetTextBoxSelectedText(MetroTextBox textBox, string text)
    {
        textBox.SelectedText = text;
    }

    internal static void SetTextBoxSelectionLength(MetroTextBox textBox, int length)
    {
        textBox.SelectionLength = length;
    }

    internal static void SetTextBoxSelectionStart(MetroTextBox textBox, int start)
    {
        textBox.SelectionStart = start;
    }

    internal static void SetTextBoxShortcuts(MetroTextBox textBox, bool enabled)
    {
        textBox.ShortcutsEnabled = enabled;
    }

    internal static void SetToolTipText(ToolTip toolTip, Control control, string text)
    {
        toolTip.SetToolTip(control, text);
    }

    internal static void SetTextBoxSelectable(MetroTextBox textBox, bool value)
    {
        textBox.UseSelectable = value;
    }

    internal static void SetTextBoxWaterMarkColor(MetroTextBox textBox, Color color)
    {
        textBox.WaterMarkColor = color;
    }

    internal static Font CreateFont(string familyName, float size, FontStyle style, GraphicsUnit unit)
    {
        return new Font(familyName, size, style, unit);
    }

    internal static void SetTextBoxWaterMarkFont(MetroTextBox textBox, Font font)
    {
        textBox.WaterMarkFont = font;
    }

    internal static void SetTextBoxWordWrap(MetroTextBox textBox, bool value)
    {
        textBox.WordWrap = value;
    }

    internal static void SetToolTipTag(ToolTip toolTip, object tag)
    {
        toolTip.Tag = tag;
    }

    internal static void SetControlAnchor(Control control, AnchorStyles anchor)
    {
        control.Anchor = anchor;
    }

    internal static Cursor GetDefaultCursor()
    {
        return System.Windows.Forms.Cursors.Default;
    }

    internal static void SetControlCursor(Control control, Cursor cursor)
    {
        control.Cursor = cursor;
    }

    internal static void SetButtonDialogResult(Button button, DialogResult result)
    {
        button.DialogResult = result;
    }

    internal static Color GetControlTextColor()
    {
        return System.Drawing.SystemColors.ControlText;
    }

    internal static void SetControlForeColor(Control control, Color color)
    {
        control.ForeColor = color;
    }

    internal static void SetMetroButtonSelectable(MetroButton button, bool value)
    {
        button.UseSelectable = value;
    }

    internal static void AddClickHandler(Control control, EventHandler handler)
    {
        control.Click += handler;
    }

    internal static Color GetControlColor()
    {
        return System.Drawing.SystemColors.Control;
    }

    internal static void SetButtonHighlight(MetroButton button, bool value)
    {
        button.Highlight = value;
    }

    internal static void SetImageListDepth(ImageList imageList, ColorDepth depth)
    {
        imageList.ColorDepth = depth;
    }

    internal static void SetImageListSize(ImageList imageList, Size size)
    {
        imageList.ImageSize = size;
    }

    internal static void SetImageListTransparentColor(ImageList imageList, Color color)
    {
        imageList.TransparentColor = color;
    }

    internal static void SetControlAutoSize(Control control, bool value)
    {
        control.AutoSize = value;
    }

    internal static void SetLabelCustomForeColor(MetroLabel label, bool value)
    {
        label.UseCustomForeColor = value;
    }

    internal static void AddKeyPressHandler(Control control, KeyPressEventHandler handler)
    {
        control.KeyPress += handler;
    }

    internal static void AddTextChangedHandler(Control control, EventHandler handler)
    {
        control.TextChanged += handler;
    }

    internal static Font CreateFontWithCharset(string familyName, float size, FontStyle style, GraphicsUnit unit, byte charset)
    {
        return new Font(familyName, size, style, unit, charset);
    }

    internal static void SetControlFont(Control control, Font font)
    {
        control.Font = font;
    }

    internal static void SetListDisplayMember(ListControl list, string member)
    {
        list.DisplayMember = member;
    }

    internal static void SetListFormatting(ListControl list, bool value)
    {
        list.FormattingEnabled = value;
    }

    internal static void SetComboItemHeight(ComboBox combo, int height)
    {
        combo.ItemHeight = height;
    }

    internal static void SetComboSelectable(MetroComboBox combo, bool value)
    {
        combo.UseSelectable = value;
    }

    internal static void SetListValueMember(ListControl list, string member)
    {
        list.ValueMember = member;
    }

    /// <summary>
    /// A group box with TabStop off is skipped by the Tab key while its child controls still
    /// receive focus.
    /// </summary>
    internal static void SetGroupTabStop(GroupBox group, bool value)
    {
        group.TabStop = value;
    }

    internal static void SetLabelFontSize(MetroLabel label, MetroLabelSize size)
    {
        label.FontSize = size;
    }

    internal static void SetControlMaxSize(Control control, Size size)
    {
        control.MaximumSize = size;
    }

    internal static void SetLabelWrap(MetroLabel label, bool value)
    {
        label.WrapToLine = value;
    }

    internal static void SetCheckBoxSelectable(MetroCheckBox checkBox, bool value)
    {
        checkBox.UseSelectable = value;
    }

    /// <summary>
    /// All checkbox handlers in this dialog are attached through this helper.
    /// </summary>
    internal static void AddCheckedChangedHandler(CheckBox checkBox, EventHandler handler)
    {
        checkBox.CheckedChanged += handler;
    }

    internal static void SetFormAutoScaleDimensions(ContainerControl control, SizeF dimensions)
    {
        control.AutoScaleDimensions = dimensions;
    }

    internal static void SetFormAutoScaleMode(ContainerControl control, AutoScaleMode mode)
    {
        control.AutoScaleMode = mode;
    }

    internal static void SetFormClientSize(Form form, Size size)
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

    /// <summary>
    /// The Load handler attached here runs once, before the dialog is first shown, after
    /// ShowUserDialog has stored the ids.
    /// </summary>
    internal static void AddFormLoadHandler(Form form, EventHandler handler)
    {
        form.Load += handler;
    }

    /// <summary>
    /// Resuming with false only lifts the suspension; the PerformLayout call that follows runs the
    /// actual layout pass.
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

    internal static void PerformFormLayout(Control control)
    {
        control.PerformLayout();
    }

}
