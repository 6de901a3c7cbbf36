/*
 * Shows a modal dialog for editing the stored SMTP mail settings. On load it parses server presets
 * from a text resource into the combo box, reads the saved setting from a settings repository and
 * fills the controls from it. Picking a preset copies its address, port, authentication code and
 * SSL flag into the server fields. Saving builds a new setting object from the controls and writes
 * it back through the same repository. Before saving, it runs a live connection test through a
 * mail queue object, but only when a server or account field differs from the loaded setting kept
 * in smtpSetting. The static helpers at the end are thin wrappers around single property,
 * constructor, operator or library calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Ocx11;

internal class SmtpSettingsForm : BaseForm
{
    private IContainer components;

    private MetroLabel lblMailSvrs;

    /// <summary>
    /// Holds one item per entry in profiles, added in the same order, so combo index i selects
    /// profiles[i].
    /// </summary>
    private MyNoEditCbo cbMailSvrs;

    private GroupBox gbMailServer;

    private MetroLabel lblSevAddress;

    private MetroTextBox txtSmtpSevAddress;

    private MetroTextBox txtSmtpPort;

    private MetroLabel lblSmtpPort;

    private MetroLabel lblMailAuth;

    private MetroRadioButton radioSmtp;

    private MetroRadioButton radioLogin;

    private MetroCheckBox ckbSSL;

    private MetroRadioButton radioSSL;

    private GroupBox gbMailInfo;

    private MetroTextBox txtAccountPW;

    private MetroLabel lblAccountPW;

    private MetroTextBox txtAccount;

    private MetroLabel lblAccount;

    private MetroTextBox txtEmail;

    private MetroLabel lblEmail;

    private GroupBox gbMailNotes;

    private MetroLabel lblUrl;

    private MetroLabel lblNote;

    private MetroTextBox txtSmtpMaxNum;

    private MetroLabel lblTtlSmtpMaxNum;

    private MetroCheckBox ckbMailUseSys;

    private MetroButton btnSaveSet;

    private MetroButton btnResetSet;

    private MetroButton btnTestConnSet;

    private MetroButton btnCancelSet;

    private MetroLabel lblAccountNote;

    private MetroTextBox txtNickName;

    private MetroLabel lblNickName;

    /// <summary>
    /// Replaced in Load by the repository's stored setting. IsServerSettingChanged compares the
    /// controls against it to decide whether Save needs a connection test.
    /// </summary>
    private ESSmtpSetting smtpSetting = NewSmtpSetting();

    /// <summary>
    /// Connected in Load and reused by Save. Its ErrNumber and ErrDescription supply the error
    /// dialog text after a failed load or save.
    /// </summary>
    private ESSysSettingRepo settingRepo = NewSettingsRepo();

    /// <summary>
    /// Filled by LoadProfiles with the resource presets followed by one extra blank entry, in combo
    /// order.
    /// </summary>
    private List<SmtpProfile> profiles = new List<SmtpProfile>();

    public SmtpSettingsForm()
    {
        InitializeComponent();
    }

    private void SmtpSettingsForm_Load(object sender, EventArgs e)
    {
        try
        {
            string serverAddress = "";
            // Presets are loaded before the repository connects, so the combo already has items
            // when the selection is set below.
            LoadProfiles();
            ConnectRepo(settingRepo, ConnectionHelper.pfo, "", "");
            smtpSetting = LoadSmtpSetting(settingRepo);
            // A nonzero error number after GetSmtp stops loading and leaves the controls at their
            // designer defaults.
            if (GetErrorNumber(settingRepo) != 0)
            {
                ErrorDialog.peu(this, GetErrorNumber(settingRepo), GetErrorDescription(settingRepo), GetText(this));
                return;
            }
            // With no stored server, the search key becomes the same resource text that labels the
            // blank preset appended by LoadProfiles.
            if (IsBlank(smtpSetting.SmtpServer))
            {
                serverAddress = TextResources.pcs(36525, "");
            }
            else
            {
                serverAddress = smtpSetting.SmtpServer;
            }
            // Defaults to the last entry, which is the blank preset. If the resource gave no
            // presets, the list is empty and the index is -1, meaning no selection. Setting the
            // index raises SelectedIndexChanged, which fills the server fields from that preset.
            SetSelectedIndex(cbMailSvrs, profiles.Count - 1);
            // The first preset whose address equals serverAddress replaces that default. For
            // example, a stored server equal to the second preset's address selects index 1. With
            // no match, the blank preset stays selected.
            for (int index = 0; index < profiles.Count; index++)
            {
                if (AreEqual(profiles[index].jqc, serverAddress))
                {
                    SetSelectedIndex(cbMailSvrs, index);
                    break;
                }
            }
            // Stored values are written after the selection, so they overwrite whatever the
            // selection handler put into the fields.
            SetText(txtSmtpSevAddress, smtpSetting.SmtpServer);
            // A stored port of 0 is shown as "-1"; any other port is shown as its number.
            SetText(txtSmtpPort, (smtpSetting.SmtpPort != 0) ? smtpSetting.SmtpPort.ToString() : "-1");
            // Auth codes 0, 1 and 2 check the SMTP, login and SSL radios. Any other code checks
            // none of them.
            if (smtpSetting.SmtpAuth == 0)
            {
                SetChecked(radioSmtp, true);
            }
            else if (smtpSetting.SmtpAuth == 1)
            {
                SetChecked(radioLogin, true);
            }
            else if (smtpSetting.SmtpAuth == 2)
            {
                SetChecked(radioSSL, true);
            }
            SetText(txtEmail, smtpSetting.EmailAddress);
            SetText(txtNickName, smtpSetting.NickName);
            SetText(txtAccount, smtpSetting.EmailAccount);
            SetText(txtAccountPW, smtpSetting.EmailPassword);
            SetCheckState(ckbSSL, smtpSetting.UseSSL ? true : false);
            SetText(txtSmtpMaxNum, smtpSetting.SmtpMaxNum.ToString());
            SetCheckState(ckbMailUseSys, smtpSetting.UseSmtp);
        }
        catch (Exception ex)
        {
            ErrorDialog.peu(this, -1, GetExceptionMessage(ex), GetText(this));
        }
    }

    /// <summary>
    /// Parses the preset resource into profiles. Each '\n'-separated line is one preset with five
    /// '|'-separated fields, stored in order into jqb to jqf. The fourth field goes through
    /// int.Parse, and the fifth becomes true only for exactly "Y". Returns false when the resource
    /// text is null or empty; in that case nothing is added, not even the blank entry, and the
    /// combo stays empty.
    /// </summary>
    private bool LoadProfiles()
    {
        string profileText = TextResources.pcs(36524, "");
        if (IsBlank(profileText))
        {
            return false;
        }
        string source = profileText;
        char[] lineSeparators = new char[1] { '\n' };
        string[] lines = SplitText(source, lineSeparators);
        int i;
        // A line with fewer than five fields throws IndexOutOfRangeException, and a non-numeric
        // fourth field throws FormatException. Either one ends in the Load handler's catch,
        // leaving profiles partly filled and the combo unfilled.
        for (i = 0; i < lines.Length; i++)
        {
            string line = lines[i];
            char[] fieldSeparators = new char[1] { '|' };
            string[] fields = SplitText(line, fieldSeparators);
            SmtpProfile entry = new SmtpProfile();
            entry.jqb = fields[0];
            entry.jqc = fields[1];
            entry.jqd = fields[2];
            entry.jqe = int.Parse(fields[3]);
            entry.jqf = ((AreEqual(fields[4], "Y")) ? true : false);
            profiles.Add(entry);
        }
        // The blank preset goes last: empty address, port "25", auth 0 and SSL off. Its label is
        // the resource text that Load and the combo handler compare against.
        SmtpProfile profile;
        profile = new SmtpProfile();
        profile.jqb = TextResources.pcs(36525, "");
        profile.jqc = "";
        profile.jqd = "25";
        profile.jqe = 0;
        profile.jqf = false;
        profiles.Add(profile);
        // Items are added in list order, which keeps combo indexes aligned with profiles.
        for (i = 0; i < profiles.Count; i++)
        {
            AddComboItem(cbMailSvrs, profiles[i].jqb, "", true);
        }
        return true;
    }

    /// <summary>
    /// Builds a temporary setting from the current control text and asks a newly connected mail
    /// queue to test it. Returns false after showing a message when the port check or the test
    /// fails. Unlike Save, it leaves UseSmtp and SmtpMaxNum at the new object's values.
    /// </summary>
    private bool TestConnection()
    {
        // The trimmed port text goes through ConnectionHelper.pgf before int.Parse below. On a
        // false result, a message saying the port must be numeric is shown and nothing is tested.
        if (!ConnectionHelper.pgf(TrimText(GetText(txtSmtpPort))))
        {
            ShowMessage("数据出错，邮件服务器端口号必须输入数字。");
            return false;
        }
        ESSmtpSetting setting = NewSmtpSetting();
        setting.SmtpServer = TrimText(GetText(txtSmtpSevAddress));
        setting.SmtpPort = int.Parse(TrimText(GetText(txtSmtpPort)));
        setting.EmailAccount = TrimText(GetText(txtAccount));
        setting.EmailPassword = TrimText(GetText(txtAccountPW));
        setting.EmailAddress = TrimText(GetText(txtEmail));
        setting.NickName = TrimText(GetText(txtNickName));
        // If no radio is checked, SmtpAuth keeps whatever value the new setting object starts
        // with.
        if (IsChecked(radioSmtp))
        {
            setting.SmtpAuth = 0;
        }
        else if (IsChecked(radioLogin))
        {
            setting.SmtpAuth = 1;
        }
        else if (IsChecked(radioSSL))
        {
            setting.SmtpAuth = 2;
        }
        setting.UseSSL = IsBoxChecked(ckbSSL);
        ESMailQ mailQueue = NewMailQueue();
        ConnectMailQueue(mailQueue, ConnectionHelper.pfo, "", "");
        if (!TestMailConnection(mailQueue, setting))
        {
            // The dialog text joins three parts in order: the resource message, a fixed warning
            // not to save the settings when leaving, and the mail queue's error description.
            ErrorDialog.peu(this, 1, JoinErrorText(TextResources.pcs(36527, ""), "，“退出”注意不要去保存设置～", GetErrorDescription(mailQueue)), GetText(this));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Accepts only digits '0' to '9' (codes 48 to 57) and backspace (8). Any other key has its
    /// KeyChar replaced by '\0', which suppresses it.
    /// </summary>
    private void txtSmtpMaxNum_KeyPress(object sender, KeyPressEventArgs e)
    {
        // The char is cut to its low byte before the range test.
        int keyCode = (byte)GetKeyChar(e);
        if ((keyCode < 48 || keyCode > 57) && keyCode != 8)
        {
            SetKeyChar(e, '\0');
        }
    }

    private void btnTestConnSet_Click(object sender, EventArgs e)
    {
        if (TestConnection())
        {
            ShowInfoMessage(TextResources.pcs(36526, ""), "", MessageBoxButtons.OK);
        }
    }

    /// <summary>
    /// Same digit-and-backspace filter as txtSmtpMaxNum_KeyPress.
    /// </summary>
    private void txtSmtpPort_KeyPress(object sender, KeyPressEventArgs e)
    {
        int keyCode = (byte)GetKeyChar(e);
        if ((keyCode < 48 || keyCode > 57) && keyCode != 8)
        {
            SetKeyChar(e, '\0');
        }
    }

    /// <summary>
    /// Passes the form's Tag text ("SvrSetMail", set in InitializeComponent) to HelpLauncher.pai.
    /// The form stays open. TagToString throws if the Tag is null.
    /// </summary>
    private void btnCancelSet_Click(object sender, EventArgs e)
    {
        HelpLauncher.pai(TagToString(GetTag(this)), null);
    }

    /// <summary>
    /// Only closes the form; no field value is changed or saved, and DialogResult is not set here.
    /// </summary>
    private void btnResetSet_Click(object sender, EventArgs e)
    {
        CloseForm(this);
    }

    /// <summary>
    /// Saves the settings shown in the controls, closing the dialog with OK on success and keeping
    /// it open on any failure.
    /// </summary>
    private void btnSaveSet_Click(object sender, EventArgs e)
    {
        try
        {
            // The connection test runs only when IsServerSettingChanged reports a difference. A
            // failed test returns here, keeping the dialog open with nothing saved. Changes only
            // to the nickname, the max-count box or the use-system box never trigger a test.
            if (IsServerSettingChanged() && !TestConnection())
            {
                return;
            }
            ESSmtpSetting setting = NewSmtpSetting();
            setting.SmtpServer = TrimText(GetText(txtSmtpSevAddress));
            // int.Parse throws on an empty or non-numeric port or max-count text. The catch below
            // shows the exception message, and nothing is saved.
            setting.SmtpPort = int.Parse(TrimText(GetText(txtSmtpPort)));
            setting.EmailAccount = TrimText(GetText(txtAccount));
            setting.EmailPassword = TrimText(GetText(txtAccountPW));
            setting.EmailAddress = TrimText(GetText(txtEmail));
            setting.NickName = TrimText(GetText(txtNickName));
            if (IsChecked(radioSmtp))
            {
                setting.SmtpAuth = 0;
            }
            else if (IsChecked(radioLogin))
            {
                setting.SmtpAuth = 1;
            }
            else if (IsChecked(radioSSL))
            {
                setting.SmtpAuth = 2;
            }
            setting.UseSSL = IsBoxChecked(ckbSSL);
            setting.UseSmtp = IsBoxChecked(ckbMailUseSys);
            setting.SmtpMaxNum = int.Parse(TrimText(GetText(txtSmtpMaxNum)));
            // A false result from SetSmtp shows the repository's error and leaves the dialog open
            // for another attempt.
            if (!SaveSmtpSetting(settingRepo, setting))
            {
                ErrorDialog.peu(this, GetErrorNumber(settingRepo), GetErrorDescription(settingRepo), GetText(this));
            }
            else
            {
                CloseForm(this);
                // This OK is what ShowWithOwner returns to its caller after a successful save.
                SetDialogResult(this, DialogResult.OK);
            }
        }
        catch (Exception ex)
        {
            ErrorDialog.peu(this, -1, GetExceptionMessage(ex), GetText(this));
        }
    }

    /// <summary>
    /// Returns true at the first difference between the trimmed control text and the loaded
    /// setting. Fields are checked in this order: address, port, auth mode, SSL flag, account,
    /// email address, password. Only the control side is trimmed. Example: a loaded port of 25 and
    /// a port box holding "465" compare "465" with "25", so the result is true.
    /// </summary>
    private bool IsServerSettingChanged()
    {
        if (IsDifferent(TrimText(GetText(txtSmtpSevAddress)), smtpSetting.SmtpServer))
        {
            return true;
        }
        if (IsDifferent(TrimText(GetText(txtSmtpPort)), smtpSetting.SmtpPort.ToString()))
        {
            return true;
        }
        // Each auth check fires only for its own stored code, so a stored code outside 0 to 2
        // never counts as a change here.
        if (smtpSetting.SmtpAuth == 0 && !IsChecked(radioSmtp))
        {
            return true;
        }
        if (smtpSetting.SmtpAuth == 1 && !IsChecked(radioLogin))
        {
            return true;
        }
        if (smtpSetting.SmtpAuth == 2 && !IsChecked(radioSSL))
        {
            return true;
        }
        if (smtpSetting.UseSSL != IsBoxChecked(ckbSSL))
        {
            return true;
        }
        if (IsDifferent(TrimText(GetText(txtAccount)), smtpSetting.EmailAccount))
        {
            return true;
        }
        if (IsDifferent(TrimText(GetText(txtEmail)), smtpSetting.EmailAddress))
        {
            return true;
        }
        if (IsDifferent(TrimText(GetText(txtAccountPW)), smtpSetting.EmailPassword))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Copies the selected preset's values into the server fields and shows or hides the account
    /// note.
    /// </summary>
    private void cbMailSvrs_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // For the blank preset's label, the fields are cleared first. The loop below then also
            // matches the blank preset itself and sets port "25", the SMTP radio and SSL off, so
            // the port box ends at "25", not empty.
            if (AreEqual(GetComboText(cbMailSvrs), TextResources.pcs(36525, "")))
            {
                SetText(txtSmtpSevAddress, "");
                SetText(txtSmtpPort, "");
                SetChecked(radioSmtp, true);
                SetCheckState(ckbSSL, false);
            }
            // The loop does not stop at a match, so if two presets share a label, the last one's
            // values remain.
            foreach (SmtpProfile item in profiles)
            {
                if (!AreEqual(item.jqb, GetComboText(cbMailSvrs)))
                {
                    continue;
                }
                SetText(txtSmtpSevAddress, item.jqc);
                SetText(txtSmtpPort, item.jqd);
                switch (item.jqe)
                {
                    case 0:
                        SetChecked(radioSmtp, true);
                        break;
                    case 1:
                        SetChecked(radioLogin, true);
                        break;
                    case 2:
                        SetChecked(radioSSL, true);
                        break;
                }
                SetCheckState(ckbSSL, item.jqf);
                // The account note is shown only when the preset address ends in "gmail.com" or
                // "outlook.com"; every other matched preset hides it. EndsWith(string) compares
                // case-sensitively using the current culture.
                if (EndsWithText(item.jqc, "gmail.com") || EndsWithText(item.jqc, "outlook.com"))
                {
                    SetVisible(lblAccountNote, true);
                }
                else
                {
                    SetVisible(lblAccountNote, false);
                }
            }
        }
        catch (Exception ex)
        {
            ErrorDialog.peu(this, -1, GetExceptionMessage(ex), GetText(this));
        }
    }

    /// <summary>
    /// Centers the dialog on owner and runs it modally, returning the dialog result; a successful
    /// save sets OK before closing.
    /// </summary>
    public DialogResult ShowWithOwner(Form owner)
    {
        SetStartPosition(this, FormStartPosition.CenterParent);
        return ShowDialogOn(this, owner);
    }

    /// <summary>
    /// Disposes the components container when disposing and it is set, then lets the base form
    /// release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            DisposeResource(components);
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control and suspends layout on the three group boxes and the form. It then
    /// sets positions, sizes, texts and tab order, nests the server, account and notes controls
    /// into their group boxes, and wires the click, key-press, selection-changed and Load handlers.
    /// The password box masks input with '*', and the account note starts hidden until the combo
    /// handler shows it. Layout is resumed for each group box and then for the form.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = NewResourceManager(GetTypeFromHandle(typeof(SmtpSettingsForm).TypeHandle));
        btnCancelSet = NewMetroButton();
        btnTestConnSet = NewMetroButton();
        btnResetSet = NewMetroButton();
        btnSaveSet = NewMetroButton();
        ckbMailUseSys = NewMetroCheckBox();
        gbMailNotes = NewGroupBox();
        lblUrl = NewMetroLabel();
        lblNote = NewMetroLabel();
        txtSmtpMaxNum = NewMetroTextBox();
        lblTtlSmtpMaxNum = NewMetroLabel();
        gbMailInfo = NewGroupBox();
        txtNickName = NewMetroTextBox();
        lblNickName = NewMetroLabel();
        lblAccountNote = NewMetroLabel();
        txtAccountPW = NewMetroTextBox();
        lblAccountPW = NewMetroLabel();
        txtAccount = NewMetroTextBox();
        lblAccount = NewMetroLabel();
        txtEmail = NewMetroTextBox();
        lblEmail = NewMetroLabel();
        gbMailServer = NewGroupBox();
        ckbSSL = NewMetroCheckBox();
        radioSSL = NewMetroRadioButton();
        radioLogin = NewMetroRadioButton();
        radioSmtp = NewMetroRadioButton();
        lblMailAuth = NewMetroLabel();
        txtSmtpPort = NewMetroTextBox();
        lblSmtpPort = NewMetroLabel();
        txtSmtpSevAddress = NewMetroTextBox();
        lblSevAddress = NewMetroLabel();
        cbMailSvrs = NewProfileCombo();
        lblMailSvrs = NewMetroLabel();
        SuspendGroupLayout(gbMailNotes);
        SuspendGroupLayout(gbMailInfo);
        SuspendGroupLayout(gbMailServer);
        SuspendFormLayout(this);
        SetLocation(btnCancelSet, new Point(546, 524));
        SetName(btnCancelSet, "btnCancelSet");
        SetSize(btnCancelSet, new Size(75, 25));
        SetTabIndex(btnCancelSet, 9);
        SetTag(btnCancelSet, "btnCancelSet");
        SetText(btnCancelSet, "退出");
        SetButtonSelectable(btnCancelSet, true);
        AddClickHandler(btnCancelSet, btnCancelSet_Click);
        SetLocation(btnTestConnSet, new Point(546, 493));
        SetName(btnTestConnSet, "btnTestConnSet");
        SetSize(btnTestConnSet, new Size(75, 25));
        SetTabIndex(btnTestConnSet, 8);
        SetTag(btnTestConnSet, "btnTestConnSet");
        SetText(btnTestConnSet, "测试连接");
        SetButtonSelectable(btnTestConnSet, true);
        AddClickHandler(btnTestConnSet, btnTestConnSet_Click);
        SetLocation(btnResetSet, new Point(546, 121));
        SetName(btnResetSet, "btnResetSet");
        SetSize(btnResetSet, new Size(75, 25));
        SetTabIndex(btnResetSet, 7);
        SetTag(btnResetSet, "btnRestSet");
        SetText(btnResetSet, "恢复默认");
        SetButtonSelectable(btnResetSet, true);
        AddClickHandler(btnResetSet, btnResetSet_Click);
        SetHighlight(btnSaveSet, true);
        SetLocation(btnSaveSet, new Point(546, 90));
        SetName(btnSaveSet, "btnSaveSet");
        SetSize(btnSaveSet, new Size(75, 25));
        SetTabIndex(btnSaveSet, 6);
        SetTag(btnSaveSet, "btnSaveSet");
        SetText(btnSaveSet, "保存并退出");
        SetButtonSelectable(btnSaveSet, true);
        AddClickHandler(btnSaveSet, btnSaveSet_Click);
        SetAutoSize(ckbMailUseSys, true);
        SetLocation(ckbMailUseSys, new Point(15, 555));
        SetName(ckbMailUseSys, "ckbMailUseSys");
        SetSize(ckbMailUseSys, new Size(120, 17));
        SetTabIndex(ckbMailUseSys, 5);
        SetTag(ckbMailUseSys, "ckbMailUseSys");
        SetText(ckbMailUseSys, "使用系统邮件发送");
        SetCheckBoxSelectable(ckbMailUseSys, true);
        SetBackColor(gbMailNotes, Color.Transparent);
        AddControl(GetControls(gbMailNotes), lblUrl);
        AddControl(GetControls(gbMailNotes), lblNote);
        AddControl(GetControls(gbMailNotes), txtSmtpMaxNum);
        AddControl(GetControls(gbMailNotes), lblTtlSmtpMaxNum);
        SetLocation(gbMailNotes, new Point(15, 458));
        SetName(gbMailNotes, "gbMailNotes");
        SetSize(gbMailNotes, new Size(515, 91));
        SetTabIndex(gbMailNotes, 4);
        SetTabStop(gbMailNotes, false);
        SetTag(gbMailNotes, "gbMailNotes");
        SetText(gbMailNotes, "说明：");
        SetAutoSize(lblUrl, true);
        SetForeColor(lblUrl, GetHighlightColor());
        SetLocation(lblUrl, new Point(241, 57));
        SetName(lblUrl, "lblUrl");
        SetSize(lblUrl, new Size(111, 20));
        SetTabIndex(lblUrl, 3);
        SetTag(lblUrl, "lblUrl");
        SetText(lblUrl, "http://www.norlavan.com/");
        SetUseCustomForeColor(lblUrl, true);
        SetAutoSize(lblNote, true);
        SetBackColor(lblNote, Color.Transparent);
        SetLocation(lblNote, new Point(338, 23));
        SetName(lblNote, "lblNote");
        SetSize(lblNote, new Size(23, 20));
        SetTabIndex(lblNote, 2);
        SetTag(lblNote, "lblNote");
        SetText(lblNote, "");
        SetButtonImage(GetCustomButton(txtSmtpMaxNum), null);
        SetLocation(GetCustomButton(txtSmtpMaxNum), new Point(63, 1));
        SetName(GetCustomButton(txtSmtpMaxNum), "");
        SetSize(GetCustomButton(txtSmtpMaxNum), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtSmtpMaxNum), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(txtSmtpMaxNum), 1);
        SetButtonTheme(GetCustomButton(txtSmtpMaxNum), MetroThemeStyle.Light);
        SetButtonUseSelectable(GetCustomButton(txtSmtpMaxNum), true);
        SetVisible(GetCustomButton(txtSmtpMaxNum), false);
        SetLines(txtSmtpMaxNum, new string[0]);
        SetLocation(txtSmtpMaxNum, new Point(245, 21));
        SetMaxLength(txtSmtpMaxNum, 32767);
        SetName(txtSmtpMaxNum, "titSmtpMaxNum");
        SetPasswordChar(txtSmtpMaxNum, '\0');
        SetScrollBars(txtSmtpMaxNum, ScrollBars.None);
        SetSelectedText(txtSmtpMaxNum, "");
        SetSelectionLength(txtSmtpMaxNum, 0);
        SetSelectionStart(txtSmtpMaxNum, 0);
        SetShortcutsEnabled(txtSmtpMaxNum, true);
        SetSize(txtSmtpMaxNum, new Size(87, 25));
        SetTabIndex(txtSmtpMaxNum, 1);
        SetTextBoxSelectable(txtSmtpMaxNum, true);
        SetWaterMarkColor(txtSmtpMaxNum, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(txtSmtpMaxNum, CreateFont("微软雅黑", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetWordWrap(txtSmtpMaxNum, true);
        AddKeyPressHandler(txtSmtpMaxNum, txtSmtpMaxNum_KeyPress);
        SetAutoSize(lblTtlSmtpMaxNum, true);
        SetBackColor(lblTtlSmtpMaxNum, Color.Transparent);
        SetLocation(lblTtlSmtpMaxNum, new Point(22, 23));
        SetName(lblTtlSmtpMaxNum, "lblTtlSmtpMaxNum");
        SetSize(lblTtlSmtpMaxNum, new Size(107, 20));
        SetTabIndex(lblTtlSmtpMaxNum, 0);
        SetTag(lblTtlSmtpMaxNum, "lblTtlSmtpMaxNum");
        SetText(lblTtlSmtpMaxNum, "邮件每次发送数量：");
        SetBackColor(gbMailInfo, Color.Transparent);
        AddControl(GetControls(gbMailInfo), txtNickName);
        AddControl(GetControls(gbMailInfo), lblNickName);
        AddControl(GetControls(gbMailInfo), lblAccountNote);
        AddControl(GetControls(gbMailInfo), txtAccountPW);
        AddControl(GetControls(gbMailInfo), lblAccountPW);
        AddControl(GetControls(gbMailInfo), txtAccount);
        AddControl(GetControls(gbMailInfo), lblAccount);
        AddControl(GetControls(gbMailInfo), txtEmail);
        AddControl(GetControls(gbMailInfo), lblEmail);
        SetLocation(gbMailInfo, new Point(15, 269));
        SetName(gbMailInfo, "gbMailInfo");
        SetSize(gbMailInfo, new Size(515, 183));
        SetTabIndex(gbMailInfo, 3);
        SetTabStop(gbMailInfo, false);
        SetTag(gbMailInfo, "gbMailInfo");
        SetText(gbMailInfo, "邮件帐户信息：");
        SetButtonImage(GetCustomButton(txtNickName), null);
        SetLocation(GetCustomButton(txtNickName), new Point(223, 1));
        SetName(GetCustomButton(txtNickName), "");
        SetSize(GetCustomButton(txtNickName), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtNickName), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(txtNickName), 1);
        SetButtonTheme(GetCustomButton(txtNickName), MetroThemeStyle.Light);
        SetButtonUseSelectable(GetCustomButton(txtNickName), true);
        SetVisible(GetCustomButton(txtNickName), false);
        SetLines(txtNickName, new string[0]);
        SetLocation(txtNickName, new Point(243, 121));
        SetMaxLength(txtNickName, 32767);
        SetName(txtNickName, "txtNickName");
        SetPasswordChar(txtNickName, '\0');
        SetScrollBars(txtNickName, ScrollBars.None);
        SetSelectedText(txtNickName, "");
        SetSelectionLength(txtNickName, 0);
        SetSelectionStart(txtNickName, 0);
        SetShortcutsEnabled(txtNickName, true);
        SetSize(txtNickName, new Size(247, 25));
        SetTabIndex(txtNickName, 8);
        SetTextBoxSelectable(txtNickName, true);
        SetWaterMarkColor(txtNickName, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(txtNickName, CreateFont("微软雅黑", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetWordWrap(txtNickName, true);
        SetAutoSize(lblNickName, true);
        SetLocation(lblNickName, new Point(24, 123));
        SetName(lblNickName, "lblNickName");
        SetSize(lblNickName, new Size(51, 20));
        SetTabIndex(lblNickName, 7);
        SetTag(lblNickName, "lblNickName");
        SetText(lblNickName, "昵称：");
        SetAutoSize(lblAccountNote, true);
        SetForeColor(lblAccountNote, GetHighlightColor());
        SetLocation(lblAccountNote, new Point(24, 152));
        SetName(lblAccountNote, "lblAccountNote");
        SetSize(lblAccountNote, new Size(219, 20));
        SetTabIndex(lblAccountNote, 6);
        SetTag(lblAccountNote, "lblAccountNote");
        SetText(lblAccountNote, "gmail、hotmail邮箱需用授权码");
        SetUseCustomForeColor(lblAccountNote, true);
        SetVisible(lblAccountNote, false);
        SetButtonImage(GetCustomButton(txtAccountPW), null);
        SetLocation(GetCustomButton(txtAccountPW), new Point(223, 1));
        SetName(GetCustomButton(txtAccountPW), "");
        SetSize(GetCustomButton(txtAccountPW), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtAccountPW), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(txtAccountPW), 1);
        SetButtonTheme(GetCustomButton(txtAccountPW), MetroThemeStyle.Light);
        SetButtonUseSelectable(GetCustomButton(txtAccountPW), true);
        SetVisible(GetCustomButton(txtAccountPW), false);
        SetLines(txtAccountPW, new string[0]);
        SetLocation(txtAccountPW, new Point(243, 90));
        SetMaxLength(txtAccountPW, 32767);
        SetName(txtAccountPW, "txtAccountPW");
        SetPasswordChar(txtAccountPW, '*');
        SetScrollBars(txtAccountPW, ScrollBars.None);
        SetSelectedText(txtAccountPW, "");
        SetSelectionLength(txtAccountPW, 0);
        SetSelectionStart(txtAccountPW, 0);
        SetShortcutsEnabled(txtAccountPW, true);
        SetSize(txtAccountPW, new Size(247, 25));
        SetTabIndex(txtAccountPW, 5);
        SetTextBoxSelectable(txtAccountPW, true);
        SetWaterMarkColor(txtAccountPW, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(txtAccountPW, CreateFont("微软雅黑", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetWordWrap(txtAccountPW, true);
        SetLocation(lblAccountPW, new Point(21, 90));
        SetName(lblAccountPW, "lblAccountPW");
        SetSize(lblAccountPW, new Size(216, 25));
        SetTabIndex(lblAccountPW, 4);
        SetTag(lblAccountPW, "lblAccountPW");
        SetText(lblAccountPW, "邮箱密码：");
        SetTextAlign(lblAccountPW, ContentAlignment.MiddleLeft);
        SetButtonImage(GetCustomButton(txtAccount), null);
        SetLocation(GetCustomButton(txtAccount), new Point(223, 1));
        SetName(GetCustomButton(txtAccount), "");
        SetSize(GetCustomButton(txtAccount), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtAccount), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(txtAccount), 1);
        SetButtonTheme(GetCustomButton(txtAccount), MetroThemeStyle.Light);
        SetButtonUseSelectable(GetCustomButton(txtAccount), true);
        SetVisible(GetCustomButton(txtAccount), false);
        SetLines(txtAccount, new string[0]);
        SetLocation(txtAccount, new Point(243, 59));
        SetMaxLength(txtAccount, 32767);
        SetName(txtAccount, "txtAccount");
        SetPasswordChar(txtAccount, '\0');
        SetScrollBars(txtAccount, ScrollBars.None);
        SetSelectedText(txtAccount, "");
        SetSelectionLength(txtAccount, 0);
        SetSelectionStart(txtAccount, 0);
        SetShortcutsEnabled(txtAccount, true);
        SetSize(txtAccount, new Size(247, 25));
        SetTabIndex(txtAccount, 3);
        SetTextBoxSelectable(txtAccount, true);
        SetWaterMarkColor(txtAccount, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(txtAccount, CreateFont("Arial Unicode MS", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetWordWrap(txtAccount, true);
        SetAutoSize(lblAccount, true);
        SetLocation(lblAccount, new Point(22, 61));
        SetName(lblAccount, "lblAccount");
        SetSize(lblAccount, new Size(65, 20));
        SetTabIndex(lblAccount, 2);
        SetTag(lblAccount, "lblAccount");
        SetText(lblAccount, "邮箱账户：");
        SetButtonImage(GetCustomButton(txtEmail), null);
        SetLocation(GetCustomButton(txtEmail), new Point(223, 1));
        SetName(GetCustomButton(txtEmail), "");
        SetSize(GetCustomButton(txtEmail), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtEmail), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(txtEmail), 1);
        SetButtonTheme(GetCustomButton(txtEmail), MetroThemeStyle.Light);
        SetButtonUseSelectable(GetCustomButton(txtEmail), true);
        SetVisible(GetCustomButton(txtEmail), false);
        SetLines(txtEmail, new string[0]);
        SetLocation(txtEmail, new Point(243, 28));
        SetMaxLength(txtEmail, 32767);
        SetName(txtEmail, "txtEmail");
        SetPasswordChar(txtEmail, '\0');
        SetScrollBars(txtEmail, ScrollBars.None);
        SetSelectedText(txtEmail, "");
        SetSelectionLength(txtEmail, 0);
        SetSelectionStart(txtEmail, 0);
        SetShortcutsEnabled(txtEmail, true);
        SetSize(txtEmail, new Size(247, 25));
        SetTabIndex(txtEmail, 1);
        SetTextBoxSelectable(txtEmail, true);
        SetWaterMarkColor(txtEmail, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(txtEmail, CreateFont("微软雅黑", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetWordWrap(txtEmail, true);
        SetAutoSize(lblEmail, true);
        SetLocation(lblEmail, new Point(22, 30));
        SetName(lblEmail, "lblEmail");
        SetSize(lblEmail, new Size(79, 20));
        SetTabIndex(lblEmail, 0);
        SetTag(lblEmail, "lblEmail");
        SetText(lblEmail, "email地址：");
        SetBackColor(gbMailServer, Color.Transparent);
        AddControl(GetControls(gbMailServer), ckbSSL);
        AddControl(GetControls(gbMailServer), radioSSL);
        AddControl(GetControls(gbMailServer), radioLogin);
        AddControl(GetControls(gbMailServer), radioSmtp);
        AddControl(GetControls(gbMailServer), lblMailAuth);
        AddControl(GetControls(gbMailServer), txtSmtpPort);
        AddControl(GetControls(gbMailServer), lblSmtpPort);
        AddControl(GetControls(gbMailServer), txtSmtpSevAddress);
        AddControl(GetControls(gbMailServer), lblSevAddress);
        SetLocation(gbMailServer, new Point(15, 80));
        SetName(gbMailServer, "gbMailServer");
        SetSize(gbMailServer, new Size(515, 183));
        SetTabIndex(gbMailServer, 2);
        SetTabStop(gbMailServer, false);
        SetTag(gbMailServer, "gbMailServer");
        SetText(gbMailServer, "邮件服务器：");
        SetLocation(ckbSSL, new Point(152, 121));
        SetName(ckbSSL, "ckbSSL");
        SetSize(ckbSSL, new Size(357, 56));
        SetTabIndex(ckbSSL, 8);
        SetTag(ckbSSL, "ckbSSL");
        SetText(ckbSSL, "启用加密传输(SSL)连接(端口号因服务器会更改)");
        SetCheckBoxSelectable(ckbSSL, true);
        SetAutoSize(radioSSL, true);
        SetLocation(radioSSL, new Point(152, 98));
        SetName(radioSSL, "radioSSL");
        SetSize(radioSSL, new Size(149, 17));
        SetTabIndex(radioSSL, 7);
        SetRadioTabStop(radioSSL, true);
        SetTag(radioSSL, "radioSSL");
        SetText(radioSSL, "服务器支持 SSL");
        SetRadioSelectable(radioSSL, true);
        SetAutoSize(radioLogin, true);
        SetLocation(radioLogin, new Point(152, 75));
        SetName(radioLogin, "radioLogin");
        SetSize(radioLogin, new Size(96, 17));
        SetTabIndex(radioLogin, 6);
        SetRadioTabStop(radioLogin, true);
        SetTag(radioLogin, "radioLogin");
        SetText(radioLogin, "登录验证(POP3)");
        SetRadioSelectable(radioLogin, true);
        SetAutoSize(radioSmtp, true);
        SetLocation(radioSmtp, new Point(152, 52));
        SetName(radioSmtp, "radioSmtp");
        SetSize(radioSmtp, new Size(72, 17));
        SetTabIndex(radioSmtp, 5);
        SetRadioTabStop(radioSmtp, true);
        SetTag(radioSmtp, "radioSmtp");
        SetText(radioSmtp, "SMTP");
        SetRadioSelectable(radioSmtp, true);
        SetAutoSize(lblMailAuth, true);
        SetLocation(lblMailAuth, new Point(13, 50));
        SetName(lblMailAuth, "lblMailAuth");
        SetSize(lblMailAuth, new Size(65, 20));
        SetTabIndex(lblMailAuth, 4);
        SetTag(lblMailAuth, "lblMailAuth");
        SetText(lblMailAuth, "身份验证：");
        SetButtonImage(GetCustomButton(txtSmtpPort), null);
        SetLocation(GetCustomButton(txtSmtpPort), new Point(30, 1));
        SetName(GetCustomButton(txtSmtpPort), "");
        SetSize(GetCustomButton(txtSmtpPort), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtSmtpPort), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(txtSmtpPort), 1);
        SetButtonTheme(GetCustomButton(txtSmtpPort), MetroThemeStyle.Light);
        SetButtonUseSelectable(GetCustomButton(txtSmtpPort), true);
        SetVisible(GetCustomButton(txtSmtpPort), false);
        SetLines(txtSmtpPort, new string[0]);
        SetLocation(txtSmtpPort, new Point(404, 18));
        SetMaxLength(txtSmtpPort, 32767);
        SetName(txtSmtpPort, "txtSmtpPort");
        SetPasswordChar(txtSmtpPort, '\0');
        SetScrollBars(txtSmtpPort, ScrollBars.None);
        SetSelectedText(txtSmtpPort, "");
        SetSelectionLength(txtSmtpPort, 0);
        SetSelectionStart(txtSmtpPort, 0);
        SetShortcutsEnabled(txtSmtpPort, true);
        SetSize(txtSmtpPort, new Size(54, 25));
        SetTabIndex(txtSmtpPort, 3);
        SetTextBoxSelectable(txtSmtpPort, true);
        SetWaterMarkColor(txtSmtpPort, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(txtSmtpPort, CreateFont("微软雅黑", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetWordWrap(txtSmtpPort, true);
        AddKeyPressHandler(txtSmtpPort, txtSmtpPort_KeyPress);
        SetAutoSize(lblSmtpPort, true);
        SetLocation(lblSmtpPort, new Point(333, 20));
        SetName(lblSmtpPort, "lblSmtpPort");
        SetSize(lblSmtpPort, new Size(65, 20));
        SetTabIndex(lblSmtpPort, 2);
        SetTag(lblSmtpPort, "lblSmtpPort");
        SetText(lblSmtpPort, "端口：");
        SetButtonImage(GetCustomButton(txtSmtpSevAddress), null);
        SetLocation(GetCustomButton(txtSmtpSevAddress), new Point(146, 1));
        SetName(GetCustomButton(txtSmtpSevAddress), "");
        SetSize(GetCustomButton(txtSmtpSevAddress), new Size(23, 23));
        SetButtonStyle(GetCustomButton(txtSmtpSevAddress), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(txtSmtpSevAddress), 1);
        SetButtonTheme(GetCustomButton(txtSmtpSevAddress), MetroThemeStyle.Light);
        SetButtonUseSelectable(GetCustomButton(txtSmtpSevAddress), true);
        SetVisible(GetCustomButton(txtSmtpSevAddress), false);
        SetLines(txtSmtpSevAddress, new string[0]);
        SetLocation(txtSmtpSevAddress, new Point(152, 18));
        SetMaxLength(txtSmtpSevAddress, 32767);
        SetName(txtSmtpSevAddress, "txtSmtpSevAddress");
        SetPasswordChar(txtSmtpSevAddress, '\0');
        SetScrollBars(txtSmtpSevAddress, ScrollBars.None);
        SetSelectedText(txtSmtpSevAddress, "");
        SetSelectionLength(txtSmtpSevAddress, 0);
        SetSelectionStart(txtSmtpSevAddress, 0);
        SetShortcutsEnabled(txtSmtpSevAddress, true);
        SetSize(txtSmtpSevAddress, new Size(170, 25));
        SetTabIndex(txtSmtpSevAddress, 1);
        SetTextBoxSelectable(txtSmtpSevAddress, true);
        SetWaterMarkColor(txtSmtpSevAddress, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(txtSmtpSevAddress, CreateFont("微软雅黑", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetWordWrap(txtSmtpSevAddress, true);
        SetAutoSize(lblSevAddress, true);
        SetLocation(lblSevAddress, new Point(13, 20));
        SetName(lblSevAddress, "lblSevAddress");
        SetSize(lblSevAddress, new Size(93, 20));
        SetTabIndex(lblSevAddress, 0);
        SetTag(lblSevAddress, "lblSevAddress");
        SetText(lblSevAddress, "邮箱服务器：");
        SetDisplayMember(cbMailSvrs, "eKeyText");
        SetFont(cbMailSvrs, CreateFontWithCharset("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
        SetFormattingEnabled(cbMailSvrs, true);
        SetItemData(cbMailSvrs, null);
        SetItemHeight(cbMailSvrs, 22);
        SetLocation(cbMailSvrs, new Point(132, 43));
        SetName(cbMailSvrs, "cbMailSvrs");
        SetSize(cbMailSvrs, new Size(398, 28));
        SetTabIndex(cbMailSvrs, 1);
        SetComboSelectable(cbMailSvrs, true);
        SetValueMember(cbMailSvrs, "eKey");
        AddSelectedIndexChanged(cbMailSvrs, cbMailSvrs_SelectedIndexChanged);
        SetAutoSize(lblMailSvrs, true);
        SetBackColor(lblMailSvrs, Color.Transparent);
        SetLocation(lblMailSvrs, new Point(12, 46));
        SetName(lblMailSvrs, "lblMailSvrs");
        SetSize(lblMailSvrs, new Size(121, 20));
        SetTabIndex(lblMailSvrs, 0);
        SetTag(lblMailSvrs, "lblMailSvrs");
        SetText(lblMailSvrs, "选择邮箱服务器");
        SetAutoScaleDimensions(this, new SizeF(6f, 12f));
        SetAutoScaleMode(this, AutoScaleMode.Font);
        SetClientSize(this, new Size(636, 588));
        AddControl(GetFormControls(this), btnCancelSet);
        AddControl(GetFormControls(this), btnTestConnSet);
        AddControl(GetFormControls(this), btnResetSet);
        AddControl(GetFormControls(this), btnSaveSet);
        AddControl(GetFormControls(this), ckbMailUseSys);
        AddControl(GetFormControls(this), gbMailNotes);
        AddControl(GetFormControls(this), gbMailInfo);
        AddControl(GetFormControls(this), gbMailServer);
        AddControl(GetFormControls(this), cbMailSvrs);
        AddControl(GetFormControls(this), lblMailSvrs);
        SetIcon(this, (Icon)GetResourceObject(resources, "DorreRen"));
        SetControlName(this, "SvrSetMail");
        SetControlTag(this, "SvrSetMail");
        SetText(this, "邮箱服务设置");
        AddLoadHandler(this, SmtpSettingsForm_Load);
        ResumeGroupLayout(gbMailNotes, false);
        PerformGroupLayout(gbMailNotes);
        ResumeGroupLayout(gbMailInfo, false);
        PerformGroupLayout(gbMailInfo);
        ResumeGroupLayout(gbMailServer, false);
        PerformGroupLayout(gbMailServer);
        ResumeFormLayout(this, false);
        PerformFormLayout(this);
    }

    internal static ESSmtpSetting NewSmtpSetting()
    {
        return new ESSmtpSetting();
    }

    internal static ESSysSettingRepo NewSettingsRepo()
    {
        return new ESSysSettingRepo();
    }

    internal static void ConnectRepo(ESSysSettingRepo repo, CESTypeConnState state, string server, string database)
    {
        repo.Connect(state, server, database);
    }

    internal static ESSmtpSetting LoadSmtpSetting(ESSysSettingRepo repo)
    {
        return repo.GetSmtp();
    }

    internal static int GetErrorNumber(ESBaseObj source)
    {
        return source.ErrNumber;
    }

    internal static string GetErrorDescription(ESBaseObj source)
    {
        return source.ErrDescription;
    }

    internal static string GetText(Control control)
    {
        return control.Text;
    }

    /// <summary>
    /// Only null or zero-length text counts as blank; whitespace-only text does not.
    /// </summary>
    internal static bool IsBlank(string text)
    {
        return string.IsNullOrEmpty(text);
    }

    internal static void SetSelectedIndex(MyNoEditCbo combo, int index)
    {
        combo.SelectedIndex = index;
    }

    /// <summary>
    /// Uses string ==, an ordinal, case-sensitive comparison in which two nulls are equal.
    /// </summary>
    internal static bool AreEqual(string left, string right)
    {
        return left == right;
    }

    internal static void SetText(Control control, string text)
    {
        control.Text = text;
    }

    internal static void SetChecked(RadioButton radio, bool value)
    {
        radio.Checked = value;
    }

    internal static void SetCheckState(CheckBox checkBox, bool value)
    {
        checkBox.Checked = value;
    }

    internal static string GetExceptionMessage(Exception ex)
    {
        return ex.Message;
    }

    /// <summary>
    /// Splitting on '\n' alone leaves any '\r' at the end of each line of CRLF text, and empty
    /// entries are kept.
    /// </summary>
    internal static string[] SplitText(string text, char[] separators)
    {
        return text.Split(separators);
    }

    internal static int AddComboItem(MyNoEditCbo combo, object item, string data, bool flag)
    {
        return combo.AddItem(item, data, flag);
    }

    /// <summary>
    /// Throws NullReferenceException when the text is null.
    /// </summary>
    internal static string TrimText(string text)
    {
        return text.Trim();
    }

    internal static DialogResult ShowMessage(string text)
    {
        return MessageBox.Show(text);
    }

    internal static bool IsChecked(RadioButton radio)
    {
        return radio.Checked;
    }

    internal static bool IsBoxChecked(CheckBox checkBox)
    {
        return checkBox.Checked;
    }

    internal static ESMailQ NewMailQueue()
    {
        return new ESMailQ();
    }

    internal static void ConnectMailQueue(ESMailQ mailQueue, CESTypeConnState state, string server, string database)
    {
        mailQueue.Connect(state, server, database);
    }

    internal static bool TestMailConnection(ESMailQ mailQueue, ESSmtpSetting setting)
    {
        return mailQueue.TestConnect(setting);
    }

    internal static string JoinErrorText(string first, string second, string third)
    {
        return first + second + third;
    }

    internal static char GetKeyChar(KeyPressEventArgs e)
    {
        return e.KeyChar;
    }

    internal static void SetKeyChar(KeyPressEventArgs e, char value)
    {
        e.KeyChar = value;
    }

    internal static DialogResult ShowInfoMessage(string text, string caption, MessageBoxButtons buttons)
    {
        return MessageBox.Show(text, caption, buttons);
    }

    internal static object GetTag(Control control)
    {
        return control.Tag;
    }

    internal static string TagToString(object value)
    {
        // Throws NullReferenceException when the tag is null.
        return value.ToString();
    }

    internal static void CloseForm(Form form)
    {
        form.Close();
    }

    internal static bool SaveSmtpSetting(ESSysSettingRepo repo, ESSmtpSetting setting)
    {
        return repo.SetSmtp(setting);
    }

    internal static void SetDialogResult(Form form, DialogResult result)
    {
        form.DialogResult = result;
    }

    internal static bool IsDifferent(string left, string right)
    {
        // Ordinal, case-sensitive inequality; null and empty string count as different.
        return left != right;
    }

    internal static string GetComboText(MyNoEditCbo combo)
    {
        return combo.Text;
    }

    internal static bool EndsWithText(string text, string suffix)
    {
        return text.EndsWith(suffix);
    }

    internal static void SetVisible(Control control, bool value)
    {
        control.Visible = value;
    }

    internal static void SetStartPosition(Form form, FormStartPosition position)
    {
        form.StartPosition = position;
    }

    internal static DialogResult ShowDialogOn(Form form, IWin32Window owner)
    {
        // Blocks until the dialog closes and returns the form's DialogResult at that point.
        return form.ShowDialog(owner);
    }

    internal static void DisposeResource(IDisposable resource)
    {
        resource.Dispose();
    }

    internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
    {
        return Type.GetTypeFromHandle(handle);
    }

    internal static ComponentResourceManager NewResourceManager(Type type)
    {
        return new ComponentResourceManager(type);
    }

    internal static MetroButton NewMetroButton()
    {
        return new MetroButton();
    }

    internal static MetroCheckBox NewMetroCheckBox()
    {
        return new MetroCheckBox();
    }

    internal static GroupBox NewGroupBox()
    {
        return new GroupBox();
    }

    internal static MetroLabel NewMetroLabel()
    {
        return new MetroLabel();
    }

    internal static MetroTextBox NewMetroTextBox()
    {
        return new MetroTextBox();
    }

    internal static MetroRadioButton NewMetroRadioButton()
    {
        return new MetroRadioButton();
    }

    internal static MyNoEditCbo NewProfileCombo()
    {
        return new MyNoEditCbo();
    }

    internal static void SuspendGroupLayout(Control control)
    {
        control.SuspendLayout();
    }

    internal static void SuspendFormLayout(Control control)
    {
        control.SuspendLayout();
    }

    internal static void SetLocation(Control control, Point location)
    {
        control.Location = location;
    }

    internal static void SetName(Control control, string name)
    {
        control.Name = name;
    }

    internal static void SetSize(Control control, Size size)
    {
        control.Size = size;
    }

    internal static void SetTabIndex(Control control, int index)
    {
        control.TabIndex = index;
    }

    internal static void SetTag(Control control, object tag)
    {
        control.Tag = tag;
    }

    internal static void SetButtonSelectable(MetroButton button, bool value)
    {
        button.UseSelectable = value;
    }

    internal static void AddClickHandler(Control control, EventHandler handler)
    {
        control.Click += handler;
    }

    internal static void SetHighlight(MetroButton button, bool value)
    {
        button.Highlight = value;
    }

    internal static void SetAutoSize(Control control, bool value)
    {
        control.AutoSize = value;
    }

    internal static void SetCheckBoxSelectable(MetroCheckBox checkBox, bool value)
    {
        checkBox.UseSelectable = value;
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

    internal static void SetTabStop(GroupBox groupBox, bool value)
    {
        groupBox.TabStop = value;
    }

    internal static Color GetHighlightColor()
    {
        return SystemColors.Highlight;
    }

    internal static void SetForeColor(Control control, Color color)
    {
        control.ForeColor = color;
    }

    internal static void SetUseCustomForeColor(MetroLabel label, bool value)
    {
        label.UseCustomForeColor = value;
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

    internal static void SetButtonUseSelectable(MetroTextBox.MetroTextButton button, bool value)
    {
        button.UseSelectable = value;
    }

    internal static void SetLines(MetroTextBox textBox, string[] lines)
    {
        textBox.Lines = lines;
    }

    internal static void SetMaxLength(MetroTextBox textBox, int length)
    {
        textBox.MaxLength = length;
    }

    internal static void SetPasswordChar(MetroTextBox textBox, char value)
    {
        textBox.PasswordChar = value;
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

    internal static void SetShortcutsEnabled(MetroTextBox textBox, bool value)
    {
        textBox.ShortcutsEnabled = value;
    }

    internal static void SetTextBoxSelectable(MetroTextBox textBox, bool value)
    {
        textBox.UseSelectable = value;
    }

    internal static void SetWaterMarkColor(MetroTextBox textBox, Color color)
    {
        textBox.WaterMarkColor = color;
    }

    internal static Font CreateFont(string familyName, float size, FontStyle style, GraphicsUnit unit)
    {
        return new Font(familyName, size, style, unit);
    }

    internal static void SetWaterMarkFont(MetroTextBox textBox, Font font)
    {
        textBox.WaterMarkFont = font;
    }

    internal static void SetWordWrap(MetroTextBox textBox, bool value)
    {
        textBox.WordWrap = value;
    }

    internal static void AddKeyPressHandler(Control control, KeyPressEventHandler handler)
    {
        control.KeyPress += handler;
    }

    internal static void SetTextAlign(Label label, ContentAlignment alignment)
    {
        label.TextAlign = alignment;
    }

    internal static void SetRadioTabStop(RadioButton radio, bool value)
    {
        radio.TabStop = value;
    }

    internal static void SetRadioSelectable(MetroRadioButton radio, bool value)
    {
        radio.UseSelectable = value;
    }

    internal static void SetDisplayMember(ListControl listControl, string member)
    {
        listControl.DisplayMember = member;
    }

    internal static Font CreateFontWithCharset(string familyName, float size, FontStyle style, GraphicsUnit unit, byte charset)
    {
        return new Font(familyName, size, style, unit, charset);
    }

    internal static void SetFont(Control control, Font font)
    {
        control.Font = font;
    }

    internal static void SetFormattingEnabled(ListControl listControl, bool value)
    {
        listControl.FormattingEnabled = value;
    }

    internal static void SetItemData(MyNoEditCbo combo, object data)
    {
        combo.ItemData = data;
    }

    internal static void SetItemHeight(ComboBox combo, int height)
    {
        combo.ItemHeight = height;
    }

    internal static void SetComboSelectable(MetroComboBox combo, bool value)
    {
        combo.UseSelectable = value;
    }

    internal static void SetValueMember(ListControl listControl, string member)
    {
        listControl.ValueMember = member;
    }

    internal static void AddSelectedIndexChanged(ComboBox combo, EventHandler handler)
    {
        combo.SelectedIndexChanged += handler;
    }

    internal static void SetAutoScaleDimensions(ContainerControl container, SizeF dimensions)
    {
        container.AutoScaleDimensions = dimensions;
    }

    internal static void SetAutoScaleMode(ContainerControl container, AutoScaleMode mode)
    {
        container.AutoScaleMode = mode;
    }

    internal static void SetClientSize(Form form, Size size)
    {
        form.ClientSize = size;
    }

    internal static Control.ControlCollection GetFormControls(Control control)
    {
        return control.Controls;
    }

    /// <summary>
    /// ResourceManager.GetObject returns null when no resource has that name. InitializeComponent
    /// casts the result to Icon.
    /// </summary>
    internal static object GetResourceObject(System.Resources.ResourceManager resources, string name)
    {
        return resources.GetObject(name);
    }

    internal static void SetIcon(Form form, Icon icon)
    {
        form.Icon = icon;
    }

    internal static void SetControlName(Control control, string name)
    {
        control.Name = name;
    }

    internal static void SetControlTag(Control control, object tag)
    {
        control.Tag = tag;
    }

    internal static void AddLoadHandler(Form form, EventHandler handler)
    {
        form.Load += handler;
    }

    internal static void ResumeGroupLayout(Control control, bool performLayout)
    {
        // Passing false defers layout, so InitializeComponent calls PerformLayout right after each
        // resume.
        control.ResumeLayout(performLayout);
    }

    internal static void PerformGroupLayout(Control control)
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
