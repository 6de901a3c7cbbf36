/*
 * Loads the stored login rule into paired check boxes and numeric text boxes, lets a maintainer
 * edit it, and saves it back. On Load, repoSafe is connected and read, the controls are filled,
 * non-maintainers are locked out, and UiControl_Update syncs which boxes are enabled. The
 * CheckedChanged handlers keep each text box in step with its check box while the user edits. On
 * OK, ValidateInfo runs, a fresh rule is built from the controls and saved through the same
 * repoSafe, and the dialog closes with OK only when the save succeeds.
 */
using Ocx11;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 账号策略设置
/// </summary>
internal class LoginRuleDialog : BaseForm
{
    /// <summary>
    /// Connected in LoginRuleDialog_Load and reused by okButton_Click to save the rule and to read
    /// ErrNumber/ErrDescription, so Load must run before OK is pressed.
    /// </summary>
    private ESGlobalSafeRepo repoSafe = new ESGlobalSafeRepo();

    public LoginRuleDialog()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Blocks until the form closes, then returns the result set by the button handlers.
    /// </summary>
    public DialogResult ShowAndGetResult()
    {
        this.ShowDialog();
        return this.DialogResult;
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        // Stops before any rule object is built, leaving the dialog open so the user can correct
        // the value.
        if (!this.ValidateInfo())
        {
            return;
        }

        // Starts from a new object, so options whose check box is unchecked are saved with
        // whatever value this object holds after construction.
        CESType_LoginRule rule = new CESType_LoginRule();

        if (this.errTimesCheck.Checked) //限制最大错误登录次数
        {
            // A blank box is read as "0", e.g. an empty box gives 0, while "5" gives 5.
            rule.ErrTimesAllowed = Convert.ToInt32(this.errTimesBox.Text.Trim() == "" ? "0" : this.errTimesBox.Text);
        }

        // The auto-wake options are stored only when a positive error limit was entered; a checked
        // box holding "0" leaves them unset.
        if (rule.ErrTimesAllowed > 0)
        {
            rule.AwakeAutomatically = awakeAutoCheck.Checked;
            if (awakeAutoCheck.Checked)
            {
                rule.SleepMinutes = Convert.ToInt32(this.sleepMinutesBox.Text.Trim() == "" ? "0" : this.sleepMinutesBox.Text);
            }
        }

        // Stored regardless of whether an error limit is set.
        rule.AwakeManually = awakeManuallyCheck.Checked;

        if (this.pwdMinLenCheck.Checked)
        {
            rule.PwdMinLen = Convert.ToInt32(this.pwdMinLenBox.Text.Trim() == "" ? "0" : this.pwdMinLenBox.Text);
        }

        if (this.pwdMaxDayCheck.Checked)
        {
            rule.PwdMaxDay = Convert.ToInt32(this.pwdMaxDayBox.Text.Trim()== ""?"0":this.pwdMaxDayBox.Text);
        }
        rule.PwdCaseMixed = this.caseMixedCheck.Checked;
        rule.PwdNumCharMixed = this.numCharMixedCheck.Checked;
        rule.PwdHasSpecialChar = this.specialCharCheck.Checked;
        rule.ResetPwdBySMS = this.resetBySmsCheck.Checked;

        if (this.pwdCycleCheck.Checked)
        {
            rule.PwdCycle = Convert.ToInt32(this.pwdCycleBox.Text.Trim() == "" ? "0" : this.pwdCycleBox.Text);
        }
        rule.ChgPwdAtFstLogin = this.changePwdOnFirstLoginCheck.Checked;
        // The expire-not-login flag survives only alongside a positive max-day value, e.g. "30"
        // with the box checked gives true, while an unchecked max-day option gives false.
        rule.PwdExpNotLogin = rule.PwdMaxDay > 0 && this.pwdExpireNotLoginCheck.Checked;

        // On failure the repository's error number and text are shown and the dialog stays open
        // for another try.
        if (this.repoSafe.SetLoginRule(rule))
        {
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(52223, "OperateOk"), false, "");
        }
        else
        {
            MessageHelper.OpenErrorDialog(this, this.repoSafe.ErrNumber, this.repoSafe.ErrDescription, "");
            return;
        }

        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    private void LoginRuleDialog_Load(object sender, EventArgs e)
    {
        // Must connect before GetLoginRule; if the read returns null, the controls keep their
        // designer defaults and UiControl_Update is not reached.
        this.repoSafe.Connect(AppState.ConnectionState, "", "");
        CESType_LoginRule rule = this.repoSafe.GetLoginRule();
        if (rule == null)
        {
            MessageHelper.OpenErrorDialog(this, this.repoSafe.ErrNumber, this.repoSafe.ErrDescription, "");
            return;
        }

        // A value of 0 means the option is off; the box is filled only for a positive value.
        this.pwdMinLenCheck.Checked = rule.PwdMinLen > 0;
        if (pwdMinLenCheck.Checked)
        {
            this.pwdMinLenBox.Text = rule.PwdMinLen.ToString();
        }
        this.pwdMaxDayCheck.Checked = rule.PwdMaxDay >0;
        if (pwdMaxDayCheck.Checked)
        {
            this.pwdMaxDayBox.Text = rule.PwdMaxDay.ToString();
        }
        this.caseMixedCheck.Checked = rule.PwdCaseMixed;
        this.numCharMixedCheck.Checked = rule.PwdNumCharMixed;
        this.specialCharCheck.Checked = rule.PwdHasSpecialChar;
        this.pwdCycleCheck.Checked = rule.PwdCycle > 0;
        if (pwdCycleCheck.Checked)
        {
            this.pwdCycleBox.Text = rule.PwdCycle.ToString();
        }

        // The SMS option can be edited only when the home record has SMS enabled, but its checked
        // state still mirrors the stored rule.
        ESHomeRepo homeRepo = new ESHomeRepo();
        homeRepo.Connect(AppState.ConnectionState, "", "");
        ESHome home = homeRepo.GetOne(false,false);
        this.resetBySmsCheck.Enabled = home.UseSms;
        this.resetBySmsCheck.Checked = rule.ResetPwdBySMS;

        // Auto-wake and sleep minutes are shown only when a lockout count is set.
        this.errTimesCheck.Checked = rule.ErrTimesAllowed > 0;
        if (this.errTimesCheck.Checked)
        {
            this.errTimesBox.Text = rule.ErrTimesAllowed.ToString();
            this.awakeAutoCheck.Checked = rule.AwakeAutomatically;
            this.sleepMinutesBox.Text = rule.SleepMinutes.ToString();
        }
        this.awakeManuallyCheck.Checked = rule.AwakeManually;
        this.changePwdOnFirstLoginCheck.Checked = rule.ChgPwdAtFstLogin;
        this.pwdExpireNotLoginCheck.Checked = rule.PwdExpNotLogin;
        // Expire-not-login depends on a maximum password age, matching the PwdMaxDay > 0 rule
        // applied on save.
        this.pwdExpireNotLoginCheck.Enabled = this.pwdMaxDayCheck.Checked;


        //如果不是系统维护人员，就禁止操作
        if (!AppState.SystemSetting.MaintainUser)
        {
            // Clearing these fires their CheckedChanged handlers, which blank the length, max-day
            // and cycle boxes; disabling the tabs and OK prevents any save.
            this.pwdMinLenCheck.Checked = false;
            this.pwdMaxDayCheck.Checked = false;
            this.caseMixedCheck.Checked = false;
            this.numCharMixedCheck.Checked = false;
            this.specialCharCheck.Checked = false;
            this.pwdCycleCheck.Checked = false;
            this.changePwdOnFirstLoginCheck.Checked = false;
            this.resetBySmsCheck.Checked = false;
            this.errTimesCheck.Checked = false;
            this.awakeAutoCheck.Checked = false;
            this.extraOptionCheck.Checked = false;
            this.awakeManuallyCheck.Checked = false;
            this.ruleTabs.Enabled = false;
            this.okButton.Enabled = false;
            this.pwdExpireNotLoginCheck.Checked = false;
            this.pwdExpireNotLoginCheck.Enabled = false;
        }
        // CheckedChanged fires only when a value actually changes, so enable states left untouched
        // above are synced explicitly here.
        this.UiControl_Update();
    }

    /// <summary>
    /// The sleep-minutes box follows awakeAutoCheck, not this check box.
    /// </summary>
    private void errTimesCheck_CheckedChanged(object sender, EventArgs e)
    {
        this.errTimesBox.Enabled = this.errTimesCheck.Checked;
        this.awakeAutoCheck.Enabled = this.errTimesCheck.Checked;
    }

    /// <summary>
    /// Blanking the text means re-checking starts empty, and ValidateInfo then requires a value.
    /// </summary>
    private void pwdMaxDayCheck_CheckedChanged(object sender, EventArgs e)
    {
        this.pwdMaxDayBox.Enabled = this.pwdMaxDayCheck.Checked;
        if (!this.pwdMaxDayCheck.Checked)
        {
            this.pwdMaxDayBox.Text = "";
        }
        this.pwdExpireNotLoginCheck.Enabled = this.pwdMaxDayCheck.Checked;
    }

    private void pwdMinLenCheck_CheckedChanged(object sender, EventArgs e)
    {
        this.pwdMinLenBox.Enabled = this.pwdMinLenCheck.Checked;
        if (!this.pwdMinLenCheck.Checked)
        {
            this.pwdMinLenBox.Text = "";
        }
    }
    private void pwdCycleCheck_CheckedChanged(object sender, EventArgs e)
    {
        this.pwdCycleBox.Enabled = this.pwdCycleCheck.Checked;
        if (!this.pwdCycleCheck.Checked)
        {
            this.pwdCycleBox.Text = "";
        }
    }
    /// <summary>
    /// Only toggles whether the minutes box can be edited; its text is kept.
    /// </summary>
    private void awakeAutoCheck_CheckedChanged(object sender, EventArgs e)
    {
        this.sleepMinutesBox.Enabled = this.awakeAutoCheck.Checked;
    }

    private void UiControl_Update()
    {
        this.pwdMinLenBox.Enabled = this.pwdMinLenCheck.Checked;
        this.pwdMaxDayBox.Enabled = this.pwdMaxDayCheck.Checked;
        this.pwdCycleBox.Enabled = this.pwdCycleCheck.Checked;
        this.errTimesBox.Enabled = this.errTimesCheck.Checked;
        this.sleepMinutesBox.Enabled = this.awakeAutoCheck.Checked;
    }



    //只允许数字
    private void input_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Keys outside '0'..'9' are discarded, except backspace (8), which is let through so
        // digits can still be deleted.
        if (e.KeyChar < 48 || e.KeyChar > 57)
        {
            if (e.KeyChar == 8)     // 忽略删除（BackSpace）键
                return;
            e.KeyChar = '\0';       // 把按键清空，相当于不作处理
        }
    }

    //验证
    private bool ValidateInfo()
    {
        // Only the three password boxes are checked here; the error count and sleep minutes get no
        // range check. The limits are 99 for length, 1000 for days and 999 for cycle, e.g. "1000"
        // days passes and "1001" is rejected. A checked option with an empty box is rejected.
        if (this.pwdMinLenCheck.Checked)
        {
            if (this.pwdMinLenBox.Text == "")
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(52227, "PwdMinLenNotNull"), false, "");
                return false;
            }

            if (Convert.ToInt32(this.pwdMinLenBox.Text) > 99)
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(52224, "PwdMinLen2Long"), false, "");
                return false;
            }
        }

        if (this.pwdMaxDayCheck.Checked)
        {
            if (this.pwdMaxDayBox.Text == "")
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(52228, "PwdMaxDaysNotNull"), false, "");
                return false;
            }
            if (Convert.ToInt32(this.pwdMaxDayBox.Text) > 1000)
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(52225, "PwdMaxDays1000Max"), false, "");
                return false;
            }
        }

        if (this.pwdCycleCheck.Checked)
        {
            if (this.pwdCycleBox.Text == "")
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(52229, "PwdCycleNotNull"), false, "");
                return false;
            }
            if (Convert.ToInt32(this.pwdCycleBox.Text) > 999)
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(52226, "PwdCycle999Max"), false, "");
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Disposes the designer component container before the base form cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }


    #region 设计器生成代码
    private System.ComponentModel.IContainer components = null;
    public MetroFramework.Controls.MetroTextBox sleepMinutesBox;
    public MetroFramework.Controls.MetroTextBox errTimesBox;
    public MetroFramework.Controls.MetroCheckBox awakeManuallyCheck;
    public MetroFramework.Controls.MetroCheckBox awakeAutoCheck;
    public MetroFramework.Controls.MetroCheckBox errTimesCheck;
    public MetroFramework.Controls.MetroCheckBox extraOptionCheck;
    public MetroFramework.Controls.MetroLabel errTimesSuffixLabel;
    internal System.Windows.Forms.TabPage awakeTab;
    public MetroFramework.Controls.MetroLabel sleepMinutesLabel;
    public MetroFramework.Controls.MetroLabel pwdCycleLabel;
    public MetroFramework.Controls.MetroLabel pwdMaxDaySuffixLabel;
    public MetroFramework.Controls.MetroLabel pwdMinLenSuffixLabel;
    public MetroFramework.Controls.MetroCheckBox specialCharCheck;
    public MetroFramework.Controls.MetroCheckBox numCharMixedCheck;
    public MetroFramework.Controls.MetroCheckBox pwdMinLenCheck;
    public MetroFramework.Controls.MetroCheckBox caseMixedCheck;
    internal MetroFramework.Controls.MetroCheckBox resetBySmsCheck;
    internal MetroFramework.Controls.MetroCheckBox changePwdOnFirstLoginCheck;
    public MetroFramework.Controls.MetroTextBox pwdCycleBox;
    public MetroFramework.Controls.MetroTextBox pwdMaxDayBox;
    public MetroFramework.Controls.MetroTextBox pwdMinLenBox;
    public MetroFramework.Controls.MetroCheckBox pwdCycleCheck;
    public Ocx11.MyGroupBox passwordRuleGroup;
    internal System.Windows.Forms.TabPage passwordTab;
    public MetroFramework.Controls.MetroCheckBox pwdMaxDayCheck;
    public System.Windows.Forms.TabControl ruleTabs;
    public MetroFramework.Controls.MetroButton cancelButton;
    public MetroFramework.Controls.MetroButton okButton;
    public MetroFramework.Controls.MetroCheckBox pwdExpireNotLoginCheck;

    /// <summary>
    /// Builds the two tabs and attaches input_KeyPress to all five numeric boxes. It also wires the
    /// CheckedChanged handlers and the Load handler. awakeManuallyCheck starts checked but hidden,
    /// and extraOptionCheck is hidden.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.sleepMinutesBox = new MetroFramework.Controls.MetroTextBox();
        this.errTimesBox = new MetroFramework.Controls.MetroTextBox();
        this.awakeManuallyCheck = new MetroFramework.Controls.MetroCheckBox();
        this.awakeAutoCheck = new MetroFramework.Controls.MetroCheckBox();
        this.errTimesCheck = new MetroFramework.Controls.MetroCheckBox();
        this.extraOptionCheck = new MetroFramework.Controls.MetroCheckBox();
        this.errTimesSuffixLabel = new MetroFramework.Controls.MetroLabel();
        this.awakeTab = new System.Windows.Forms.TabPage();
        this.sleepMinutesLabel = new MetroFramework.Controls.MetroLabel();
        this.pwdCycleLabel = new MetroFramework.Controls.MetroLabel();
        this.pwdMaxDaySuffixLabel = new MetroFramework.Controls.MetroLabel();
        this.pwdMinLenSuffixLabel = new MetroFramework.Controls.MetroLabel();
        this.specialCharCheck = new MetroFramework.Controls.MetroCheckBox();
        this.numCharMixedCheck = new MetroFramework.Controls.MetroCheckBox();
        this.pwdMinLenCheck = new MetroFramework.Controls.MetroCheckBox();
        this.caseMixedCheck = new MetroFramework.Controls.MetroCheckBox();
        this.resetBySmsCheck = new MetroFramework.Controls.MetroCheckBox();
        this.changePwdOnFirstLoginCheck = new MetroFramework.Controls.MetroCheckBox();
        this.pwdCycleBox = new MetroFramework.Controls.MetroTextBox();
        this.pwdMaxDayBox = new MetroFramework.Controls.MetroTextBox();
        this.pwdMinLenBox = new MetroFramework.Controls.MetroTextBox();
        this.pwdCycleCheck = new MetroFramework.Controls.MetroCheckBox();
        this.passwordRuleGroup = new Ocx11.MyGroupBox(this.components);
        this.passwordTab = new System.Windows.Forms.TabPage();
        this.pwdExpireNotLoginCheck = new MetroFramework.Controls.MetroCheckBox();
        this.pwdMaxDayCheck = new MetroFramework.Controls.MetroCheckBox();
        this.ruleTabs = new System.Windows.Forms.TabControl();
        this.cancelButton = new MetroFramework.Controls.MetroButton();
        this.okButton = new MetroFramework.Controls.MetroButton();
        this.awakeTab.SuspendLayout();
        this.passwordRuleGroup.SuspendLayout();
        this.passwordTab.SuspendLayout();
        this.ruleTabs.SuspendLayout();
        this.SuspendLayout();
        // 
        // sleepMinutesBox
        // 
        this.sleepMinutesBox.CustomButton.Image = null;
        this.sleepMinutesBox.CustomButton.Location = new System.Drawing.Point(41, 1);
        this.sleepMinutesBox.CustomButton.Name = "";
        this.sleepMinutesBox.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.sleepMinutesBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.sleepMinutesBox.CustomButton.TabIndex = 1;
        this.sleepMinutesBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.sleepMinutesBox.CustomButton.UseSelectable = true;
        this.sleepMinutesBox.CustomButton.Visible = false;
        this.sleepMinutesBox.FontSize = MetroFramework.MetroTextBoxSize.Small;
        this.sleepMinutesBox.Lines = new string[0];
        this.sleepMinutesBox.Location = new System.Drawing.Point(36, 103);
        this.sleepMinutesBox.MaxLength = 32767;
        this.sleepMinutesBox.Name = "z_cl_tbSleepMinutes";
        this.sleepMinutesBox.PasswordChar = '\0';
        this.sleepMinutesBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.sleepMinutesBox.SelectedText = "";
        this.sleepMinutesBox.SelectionLength = 0;
        this.sleepMinutesBox.SelectionStart = 0;
        this.sleepMinutesBox.ShortcutsEnabled = true;
        this.sleepMinutesBox.Size = new System.Drawing.Size(65, 25);
        this.sleepMinutesBox.TabIndex = 17;
        this.sleepMinutesBox.UseSelectable = true;
        this.sleepMinutesBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.sleepMinutesBox.WaterMarkFont = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.sleepMinutesBox.WordWrap = true;
        this.sleepMinutesBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.input_KeyPress);
        // 
        // errTimesBox
        // 
        this.errTimesBox.CustomButton.Image = null;
        this.errTimesBox.CustomButton.Location = new System.Drawing.Point(41, 1);
        this.errTimesBox.CustomButton.Name = "";
        this.errTimesBox.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.errTimesBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.errTimesBox.CustomButton.TabIndex = 1;
        this.errTimesBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.errTimesBox.CustomButton.UseSelectable = true;
        this.errTimesBox.CustomButton.Visible = false;
        this.errTimesBox.FontSize = MetroFramework.MetroTextBoxSize.Small;
        this.errTimesBox.Lines = new string[0];
        this.errTimesBox.Location = new System.Drawing.Point(36, 43);
        this.errTimesBox.MaxLength = 32767;
        this.errTimesBox.Name = "z_cl_tbErrTimesAllowed";
        this.errTimesBox.PasswordChar = '\0';
        this.errTimesBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.errTimesBox.SelectedText = "";
        this.errTimesBox.SelectionLength = 0;
        this.errTimesBox.SelectionStart = 0;
        this.errTimesBox.ShortcutsEnabled = true;
        this.errTimesBox.Size = new System.Drawing.Size(65, 25);
        this.errTimesBox.TabIndex = 15;
        this.errTimesBox.UseSelectable = true;
        this.errTimesBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.errTimesBox.WaterMarkFont = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.errTimesBox.WordWrap = true;
        this.errTimesBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.input_KeyPress);
        // 
        // awakeManuallyCheck
        // 
        this.awakeManuallyCheck.BackColor = System.Drawing.Color.Transparent;
        this.awakeManuallyCheck.Checked = true;
        this.awakeManuallyCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.awakeManuallyCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.awakeManuallyCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.awakeManuallyCheck.Location = new System.Drawing.Point(16, 224);
        this.awakeManuallyCheck.Name = "z_cl_ckhAwakeUserManullay";
        this.awakeManuallyCheck.Size = new System.Drawing.Size(305, 20);
        this.awakeManuallyCheck.TabIndex = 18;
        this.awakeManuallyCheck.Tag = "0143";
        this.awakeManuallyCheck.Text = "可以手工解开账户锁定";
        this.awakeManuallyCheck.UseSelectable = true;
        this.awakeManuallyCheck.Visible = false;
        // 
        // awakeAutoCheck
        // 
        this.awakeAutoCheck.BackColor = System.Drawing.Color.Transparent;
        this.awakeAutoCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.awakeAutoCheck.Enabled = false;
        this.awakeAutoCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.awakeAutoCheck.Location = new System.Drawing.Point(16, 79);
        this.awakeAutoCheck.Name = "z_cl_cbAwakeByHour";
        this.awakeAutoCheck.Size = new System.Drawing.Size(225, 20);
        this.awakeAutoCheck.TabIndex = 16;
        this.awakeAutoCheck.Tag = "0141";
        this.awakeAutoCheck.Text = "在超过最大登录次数后进入休眠状态";
        this.awakeAutoCheck.UseSelectable = true;
        this.awakeAutoCheck.CheckedChanged += new System.EventHandler(this.awakeAutoCheck_CheckedChanged);
        // 
        // errTimesCheck
        // 
        this.errTimesCheck.BackColor = System.Drawing.Color.Transparent;
        this.errTimesCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.errTimesCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.errTimesCheck.Location = new System.Drawing.Point(16, 17);
        this.errTimesCheck.Name = "z_cl_ckhLimitErrTimes";
        this.errTimesCheck.Size = new System.Drawing.Size(345, 20);
        this.errTimesCheck.TabIndex = 14;
        this.errTimesCheck.Tag = "0138";
        this.errTimesCheck.Text = "超过最大登录次数锁定账户";
        this.errTimesCheck.UseSelectable = true;
        this.errTimesCheck.CheckedChanged += new System.EventHandler(this.errTimesCheck_CheckedChanged);
        // 
        // extraOptionCheck
        // 
        this.extraOptionCheck.BackColor = System.Drawing.Color.Transparent;
        this.extraOptionCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.extraOptionCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.extraOptionCheck.Location = new System.Drawing.Point(16, 200);
        this.extraOptionCheck.Name = "z_cl_cbAwakeByDay";
        this.extraOptionCheck.Size = new System.Drawing.Size(169, 20);
        this.extraOptionCheck.TabIndex = 13;
        this.extraOptionCheck.Tag = "0187";
        this.extraOptionCheck.Text = "次日0点自动清零并唤醒账户";
        this.extraOptionCheck.UseSelectable = true;
        this.extraOptionCheck.Visible = false;
        // 
        // errTimesSuffixLabel
        // 
        this.errTimesSuffixLabel.AutoSize = true;
        this.errTimesSuffixLabel.BackColor = System.Drawing.Color.Transparent;
        this.errTimesSuffixLabel.Cursor = System.Windows.Forms.Cursors.Default;
        this.errTimesSuffixLabel.FontSize = MetroFramework.MetroLabelSize.Small;
        this.errTimesSuffixLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.errTimesSuffixLabel.Location = new System.Drawing.Point(108, 45);
        this.errTimesSuffixLabel.Name = "metroLabel6";
        this.errTimesSuffixLabel.Size = new System.Drawing.Size(20, 17);
        this.errTimesSuffixLabel.TabIndex = 19;
        this.errTimesSuffixLabel.Tag = "0105";
        this.errTimesSuffixLabel.Text = "天";
        // 
        // awakeTab
        // 
        this.awakeTab.BackColor = System.Drawing.SystemColors.Window;
        this.awakeTab.Controls.Add(this.sleepMinutesBox);
        this.awakeTab.Controls.Add(this.errTimesBox);
        this.awakeTab.Controls.Add(this.awakeManuallyCheck);
        this.awakeTab.Controls.Add(this.awakeAutoCheck);
        this.awakeTab.Controls.Add(this.errTimesCheck);
        this.awakeTab.Controls.Add(this.extraOptionCheck);
        this.awakeTab.Controls.Add(this.sleepMinutesLabel);
        this.awakeTab.Controls.Add(this.errTimesSuffixLabel);
        this.awakeTab.Location = new System.Drawing.Point(4, 26);
        this.awakeTab.Name = "tabPage2";
        this.awakeTab.Padding = new System.Windows.Forms.Padding(3);
        this.awakeTab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.awakeTab.Size = new System.Drawing.Size(377, 362);
        this.awakeTab.TabIndex = 1;
        this.awakeTab.Tag = "0127";
        this.awakeTab.Text = "密码策略";
        // 
        // sleepMinutesLabel
        // 
        this.sleepMinutesLabel.AutoSize = true;
        this.sleepMinutesLabel.BackColor = System.Drawing.Color.Transparent;
        this.sleepMinutesLabel.Cursor = System.Windows.Forms.Cursors.Default;
        this.sleepMinutesLabel.FontSize = MetroFramework.MetroLabelSize.Small;
        this.sleepMinutesLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.sleepMinutesLabel.Location = new System.Drawing.Point(108, 105);
        this.sleepMinutesLabel.Name = "label11";
        this.sleepMinutesLabel.Size = new System.Drawing.Size(32, 17);
        this.sleepMinutesLabel.TabIndex = 20;
        this.sleepMinutesLabel.Tag = "0138";
        this.sleepMinutesLabel.Text = "分钟";
        // 
        // pwdCycleLabel
        // 
        this.pwdCycleLabel.AutoSize = true;
        this.pwdCycleLabel.BackColor = System.Drawing.Color.Transparent;
        this.pwdCycleLabel.Cursor = System.Windows.Forms.Cursors.Default;
        this.pwdCycleLabel.FontSize = MetroFramework.MetroLabelSize.Small;
        this.pwdCycleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.pwdCycleLabel.Location = new System.Drawing.Point(108, 281);
        this.pwdCycleLabel.Name = "label12";
        this.pwdCycleLabel.Size = new System.Drawing.Size(20, 17);
        this.pwdCycleLabel.TabIndex = 36;
        this.pwdCycleLabel.Tag = "0105";
        this.pwdCycleLabel.Text = "天";
        // 
        // pwdMaxDaySuffixLabel
        // 
        this.pwdMaxDaySuffixLabel.AutoSize = true;
        this.pwdMaxDaySuffixLabel.BackColor = System.Drawing.Color.Transparent;
        this.pwdMaxDaySuffixLabel.Cursor = System.Windows.Forms.Cursors.Default;
        this.pwdMaxDaySuffixLabel.FontSize = MetroFramework.MetroLabelSize.Small;
        this.pwdMaxDaySuffixLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.pwdMaxDaySuffixLabel.Location = new System.Drawing.Point(260, 51);
        this.pwdMaxDaySuffixLabel.Name = "label13";
        this.pwdMaxDaySuffixLabel.Size = new System.Drawing.Size(24, 17);
        this.pwdMaxDaySuffixLabel.TabIndex = 35;
        this.pwdMaxDaySuffixLabel.Tag = "0106";
        this.pwdMaxDaySuffixLabel.Text = "次数";
        // 
        // pwdMinLenSuffixLabel
        // 
        this.pwdMinLenSuffixLabel.AutoSize = true;
        this.pwdMinLenSuffixLabel.BackColor = System.Drawing.Color.Transparent;
        this.pwdMinLenSuffixLabel.Cursor = System.Windows.Forms.Cursors.Default;
        this.pwdMinLenSuffixLabel.FontSize = MetroFramework.MetroLabelSize.Small;
        this.pwdMinLenSuffixLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.pwdMinLenSuffixLabel.Location = new System.Drawing.Point(259, 21);
        this.pwdMinLenSuffixLabel.Name = "label8";
        this.pwdMinLenSuffixLabel.Size = new System.Drawing.Size(32, 17);
        this.pwdMinLenSuffixLabel.TabIndex = 34;
        this.pwdMinLenSuffixLabel.Tag = "0138";
        this.pwdMinLenSuffixLabel.Text = "分钟";
        // 
        // specialCharCheck
        // 
        this.specialCharCheck.BackColor = System.Drawing.Color.Transparent;
        this.specialCharCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.specialCharCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.specialCharCheck.Location = new System.Drawing.Point(17, 85);
        this.specialCharCheck.Name = "z_cl_ckPwdCharSplitorMixed";
        this.specialCharCheck.Size = new System.Drawing.Size(313, 20);
        this.specialCharCheck.TabIndex = 21;
        this.specialCharCheck.Tag = "1930";
        this.specialCharCheck.Text = "密码必须包含特殊字符: ~!@#$%^&+_";
        this.specialCharCheck.UseSelectable = true;
        // 
        // numCharMixedCheck
        // 
        this.numCharMixedCheck.BackColor = System.Drawing.Color.Transparent;
        this.numCharMixedCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.numCharMixedCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.numCharMixedCheck.Location = new System.Drawing.Point(17, 59);
        this.numCharMixedCheck.Name = "z_cl_ckbNumCharMixed";
        this.numCharMixedCheck.Size = new System.Drawing.Size(313, 20);
        this.numCharMixedCheck.TabIndex = 20;
        this.numCharMixedCheck.Tag = "1932";
        this.numCharMixedCheck.Text = "密码必须包含数字和字母";
        this.numCharMixedCheck.UseSelectable = true;
        // 
        // pwdMinLenCheck
        // 
        this.pwdMinLenCheck.BackColor = System.Drawing.Color.Transparent;
        this.pwdMinLenCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.pwdMinLenCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.pwdMinLenCheck.Location = new System.Drawing.Point(15, 21);
        this.pwdMinLenCheck.Name = "z_cl_cbSetPwdMinLen";
        this.pwdMinLenCheck.Size = new System.Drawing.Size(173, 20);
        this.pwdMinLenCheck.TabIndex = 27;
        this.pwdMinLenCheck.Tag = "0139";
        this.pwdMinLenCheck.Text = "密码最短长度";
        this.pwdMinLenCheck.UseSelectable = true;
        this.pwdMinLenCheck.CheckedChanged += new System.EventHandler(this.pwdMinLenCheck_CheckedChanged);
        // 
        // caseMixedCheck
        // 
        this.caseMixedCheck.BackColor = System.Drawing.Color.Transparent;
        this.caseMixedCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.caseMixedCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.caseMixedCheck.Location = new System.Drawing.Point(17, 33);
        this.caseMixedCheck.Name = "z_cl_ckhPwdCaseMixed";
        this.caseMixedCheck.Size = new System.Drawing.Size(313, 20);
        this.caseMixedCheck.TabIndex = 19;
        this.caseMixedCheck.Tag = "0136";
        this.caseMixedCheck.Text = "密码必须包含大小写";
        this.caseMixedCheck.UseSelectable = true;
        // 
        // resetBySmsCheck
        // 
        this.resetBySmsCheck.AutoSize = true;
        this.resetBySmsCheck.Location = new System.Drawing.Point(16, 330);
        this.resetBySmsCheck.Name = "z_cl_ckbResetPwdBySMS";
        this.resetBySmsCheck.Size = new System.Drawing.Size(296, 17);
        this.resetBySmsCheck.TabIndex = 38;
        this.resetBySmsCheck.Tag = "2280";
        this.resetBySmsCheck.Text = "允许重置密码时收取验证短信";
        this.resetBySmsCheck.UseSelectable = true;
        // 
        // changePwdOnFirstLoginCheck
        // 
        this.changePwdOnFirstLoginCheck.AutoSize = true;
        this.changePwdOnFirstLoginCheck.Location = new System.Drawing.Point(16, 307);
        this.changePwdOnFirstLoginCheck.Name = "z_cl_ckbChgPwdAtFstLogin";
        this.changePwdOnFirstLoginCheck.Size = new System.Drawing.Size(144, 17);
        this.changePwdOnFirstLoginCheck.TabIndex = 37;
        this.changePwdOnFirstLoginCheck.Tag = "0137";
        this.changePwdOnFirstLoginCheck.Text = "用户下次登录时必须修改密码";
        this.changePwdOnFirstLoginCheck.UseSelectable = true;
        // 
        // pwdCycleBox
        // 
        this.pwdCycleBox.CustomButton.Image = null;
        this.pwdCycleBox.CustomButton.Location = new System.Drawing.Point(41, 1);
        this.pwdCycleBox.CustomButton.Name = "";
        this.pwdCycleBox.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.pwdCycleBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.pwdCycleBox.CustomButton.TabIndex = 1;
        this.pwdCycleBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.pwdCycleBox.CustomButton.UseSelectable = true;
        this.pwdCycleBox.CustomButton.Visible = false;
        this.pwdCycleBox.FontSize = MetroFramework.MetroTextBoxSize.Small;
        this.pwdCycleBox.Lines = new string[0];
        this.pwdCycleBox.Location = new System.Drawing.Point(37, 276);
        this.pwdCycleBox.MaxLength = 32767;
        this.pwdCycleBox.Name = "z_cl_tbPwdCyle";
        this.pwdCycleBox.PasswordChar = '\0';
        this.pwdCycleBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.pwdCycleBox.SelectedText = "";
        this.pwdCycleBox.SelectionLength = 0;
        this.pwdCycleBox.SelectionStart = 0;
        this.pwdCycleBox.ShortcutsEnabled = true;
        this.pwdCycleBox.Size = new System.Drawing.Size(65, 25);
        this.pwdCycleBox.TabIndex = 33;
        this.pwdCycleBox.UseSelectable = true;
        this.pwdCycleBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.pwdCycleBox.WaterMarkFont = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.pwdCycleBox.WordWrap = true;
        this.pwdCycleBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.input_KeyPress);
        // 
        // pwdMaxDayBox
        // 
        this.pwdMaxDayBox.CustomButton.Image = null;
        this.pwdMaxDayBox.CustomButton.Location = new System.Drawing.Point(41, 1);
        this.pwdMaxDayBox.CustomButton.Name = "";
        this.pwdMaxDayBox.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.pwdMaxDayBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.pwdMaxDayBox.CustomButton.TabIndex = 1;
        this.pwdMaxDayBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.pwdMaxDayBox.CustomButton.UseSelectable = true;
        this.pwdMaxDayBox.CustomButton.Visible = false;
        this.pwdMaxDayBox.FontSize = MetroFramework.MetroTextBoxSize.Small;
        this.pwdMaxDayBox.Lines = new string[0];
        this.pwdMaxDayBox.Location = new System.Drawing.Point(188, 47);
        this.pwdMaxDayBox.MaxLength = 32767;
        this.pwdMaxDayBox.Name = "z_cl_tbPwdMaxDays";
        this.pwdMaxDayBox.PasswordChar = '\0';
        this.pwdMaxDayBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.pwdMaxDayBox.SelectedText = "";
        this.pwdMaxDayBox.SelectionLength = 0;
        this.pwdMaxDayBox.SelectionStart = 0;
        this.pwdMaxDayBox.ShortcutsEnabled = true;
        this.pwdMaxDayBox.Size = new System.Drawing.Size(65, 25);
        this.pwdMaxDayBox.TabIndex = 30;
        this.pwdMaxDayBox.UseSelectable = true;
        this.pwdMaxDayBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.pwdMaxDayBox.WaterMarkFont = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.pwdMaxDayBox.WordWrap = true;
        this.pwdMaxDayBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.input_KeyPress);
        // 
        // pwdMinLenBox
        // 
        this.pwdMinLenBox.CustomButton.Image = null;
        this.pwdMinLenBox.CustomButton.Location = new System.Drawing.Point(41, 1);
        this.pwdMinLenBox.CustomButton.Name = "";
        this.pwdMinLenBox.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.pwdMinLenBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.pwdMinLenBox.CustomButton.TabIndex = 1;
        this.pwdMinLenBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.pwdMinLenBox.CustomButton.UseSelectable = true;
        this.pwdMinLenBox.CustomButton.Visible = false;
        this.pwdMinLenBox.FontSize = MetroFramework.MetroTextBoxSize.Small;
        this.pwdMinLenBox.Lines = new string[0];
        this.pwdMinLenBox.Location = new System.Drawing.Point(188, 19);
        this.pwdMinLenBox.MaxLength = 32767;
        this.pwdMinLenBox.Name = "z_cl_tbPwdMinLen";
        this.pwdMinLenBox.PasswordChar = '\0';
        this.pwdMinLenBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.pwdMinLenBox.SelectedText = "";
        this.pwdMinLenBox.SelectionLength = 0;
        this.pwdMinLenBox.SelectionStart = 0;
        this.pwdMinLenBox.ShortcutsEnabled = true;
        this.pwdMinLenBox.Size = new System.Drawing.Size(65, 25);
        this.pwdMinLenBox.TabIndex = 28;
        this.pwdMinLenBox.UseSelectable = true;
        this.pwdMinLenBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.pwdMinLenBox.WaterMarkFont = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.pwdMinLenBox.WordWrap = true;
        this.pwdMinLenBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.input_KeyPress);
        // 
        // pwdCycleCheck
        // 
        this.pwdCycleCheck.BackColor = System.Drawing.Color.Transparent;
        this.pwdCycleCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.pwdCycleCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.pwdCycleCheck.Location = new System.Drawing.Point(16, 250);
        this.pwdCycleCheck.Name = "z_cl_cbPwdCycle";
        this.pwdCycleCheck.Size = new System.Drawing.Size(345, 20);
        this.pwdCycleCheck.TabIndex = 32;
        this.pwdCycleCheck.Tag = "0140";
        this.pwdCycleCheck.Text = "禁止使用最近";
        this.pwdCycleCheck.UseSelectable = true;
        this.pwdCycleCheck.CheckedChanged += new System.EventHandler(this.pwdCycleCheck_CheckedChanged);
        // 
        // passwordRuleGroup
        // 
        this.passwordRuleGroup.BackColor = System.Drawing.Color.Transparent;
        this.passwordRuleGroup.Controls.Add(this.specialCharCheck);
        this.passwordRuleGroup.Controls.Add(this.numCharMixedCheck);
        this.passwordRuleGroup.Controls.Add(this.caseMixedCheck);
        this.passwordRuleGroup.Font = new System.Drawing.Font("黑体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.passwordRuleGroup.ForeColor = System.Drawing.SystemColors.ControlText;
        this.passwordRuleGroup.Location = new System.Drawing.Point(11, 117);
        this.passwordRuleGroup.Name = "z_cl_mgFormat";
        this.passwordRuleGroup.Size = new System.Drawing.Size(349, 114);
        this.passwordRuleGroup.TabIndex = 31;
        this.passwordRuleGroup.TabStop = false;
        this.passwordRuleGroup.Tag = "";
        this.passwordRuleGroup.Text = "密码必须满足以下规范";
        // 
        // passwordTab
        // 
        this.passwordTab.BackColor = System.Drawing.SystemColors.Window;
        this.passwordTab.Controls.Add(this.pwdExpireNotLoginCheck);
        this.passwordTab.Controls.Add(this.resetBySmsCheck);
        this.passwordTab.Controls.Add(this.changePwdOnFirstLoginCheck);
        this.passwordTab.Controls.Add(this.pwdCycleBox);
        this.passwordTab.Controls.Add(this.pwdMaxDayBox);
        this.passwordTab.Controls.Add(this.pwdMinLenBox);
        this.passwordTab.Controls.Add(this.pwdCycleCheck);
        this.passwordTab.Controls.Add(this.passwordRuleGroup);
        this.passwordTab.Controls.Add(this.pwdMaxDayCheck);
        this.passwordTab.Controls.Add(this.pwdMinLenCheck);
        this.passwordTab.Controls.Add(this.pwdCycleLabel);
        this.passwordTab.Controls.Add(this.pwdMaxDaySuffixLabel);
        this.passwordTab.Controls.Add(this.pwdMinLenSuffixLabel);
        this.passwordTab.Location = new System.Drawing.Point(4, 26);
        this.passwordTab.Name = "tabPage4";
        this.passwordTab.Padding = new System.Windows.Forms.Padding(3);
        this.passwordTab.Size = new System.Drawing.Size(377, 362);
        this.passwordTab.TabIndex = 0;
        this.passwordTab.Tag = "0130";
        this.passwordTab.Text = "全局设置";
        // 
        // pwdExpireNotLoginCheck
        // 
        this.pwdExpireNotLoginCheck.BackColor = System.Drawing.Color.Transparent;
        this.pwdExpireNotLoginCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.pwdExpireNotLoginCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.pwdExpireNotLoginCheck.Location = new System.Drawing.Point(37, 77);
        this.pwdExpireNotLoginCheck.Name = "z_cl_ckbPwdExpNotLogin";
        this.pwdExpireNotLoginCheck.Size = new System.Drawing.Size(334, 24);
        this.pwdExpireNotLoginCheck.TabIndex = 39;
        this.pwdExpireNotLoginCheck.Tag = "3160";
        this.pwdExpireNotLoginCheck.Text = "密码到期后超过一定天数未登录就禁用账户";
        this.pwdExpireNotLoginCheck.UseSelectable = true;
        // 
        // pwdMaxDayCheck
        // 
        this.pwdMaxDayCheck.BackColor = System.Drawing.Color.Transparent;
        this.pwdMaxDayCheck.Cursor = System.Windows.Forms.Cursors.Default;
        this.pwdMaxDayCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        this.pwdMaxDayCheck.Location = new System.Drawing.Point(15, 47);
        this.pwdMaxDayCheck.Name = "z_cl_cbAsPwdMaxDays";
        this.pwdMaxDayCheck.Size = new System.Drawing.Size(169, 24);
        this.pwdMaxDayCheck.TabIndex = 29;
        this.pwdMaxDayCheck.Tag = "0129";
        this.pwdMaxDayCheck.Text = "密码最长使用天数(天)";
        this.pwdMaxDayCheck.UseSelectable = true;
        this.pwdMaxDayCheck.CheckedChanged += new System.EventHandler(this.pwdMaxDayCheck_CheckedChanged);
        // 
        // ruleTabs
        // 
        this.ruleTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ruleTabs.Controls.Add(this.passwordTab);
        this.ruleTabs.Controls.Add(this.awakeTab);
        this.ruleTabs.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.ruleTabs.Location = new System.Drawing.Point(10, 42);
        this.ruleTabs.Name = "tabControl1";
        this.ruleTabs.SelectedIndex = 0;
        this.ruleTabs.Size = new System.Drawing.Size(385, 392);
        this.ruleTabs.TabIndex = 6;
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.BackColor = System.Drawing.Color.Transparent;
        this.cancelButton.Cursor = System.Windows.Forms.Cursors.Default;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.ForeColor = System.Drawing.SystemColors.ControlText;
        this.cancelButton.Location = new System.Drawing.Point(316, 443);
        this.cancelButton.Name = "btnQuery";
        this.cancelButton.Size = new System.Drawing.Size(75, 25);
        this.cancelButton.TabIndex = 4;
        this.cancelButton.Tag = "0025";
        this.cancelButton.Text = "取消";
        this.cancelButton.UseSelectable = true;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.BackColor = System.Drawing.Color.Transparent;
        this.okButton.Cursor = System.Windows.Forms.Cursors.Default;
        this.okButton.ForeColor = System.Drawing.SystemColors.ControlText;
        this.okButton.Highlight = true;
        this.okButton.Location = new System.Drawing.Point(230, 443);
        this.okButton.Name = "btnOk";
        this.okButton.Size = new System.Drawing.Size(75, 25);
        this.okButton.TabIndex = 5;
        this.okButton.Tag = "0163";
        this.okButton.Text = "确定";
        this.okButton.UseSelectable = true;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // LoginRuleDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(409, 482);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.ruleTabs);
        this.Controls.Add(this.okButton);
        this.Name = "LoginRuleDialog";
        this.Tag = "1550";
        this.Text = "账户策略设置";
        this.Load += new System.EventHandler(this.LoginRuleDialog_Load);
        this.awakeTab.ResumeLayout(false);
        this.awakeTab.PerformLayout();
        this.passwordRuleGroup.ResumeLayout(false);
        this.passwordTab.ResumeLayout(false);
        this.passwordTab.PerformLayout();
        this.ruleTabs.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion
}
