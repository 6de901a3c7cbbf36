/*
 * Collects a new administrator password twice, and optionally the old one, checks the pair, and
 * asks an ESSysSettingRepo to change the stored password. A caller runs ShowPasswordDialog, which
 * copies its hideOld flag into a field before the form loads. PasswordDialog_Load reads that field
 * to decide whether the old-password row is shown. btnOk_Click or btnCancel_Click then update the
 * passwordChanged and hideOldPassword fields, which ShowPasswordDialog copies back to the caller
 * once the modal form closes. Most static members are one-line wrappers over WinForms and
 * MetroFramework properties, used by InitializeComponent.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
/// <summary>
/// Modal form whose only state, apart from its controls, is the two flag fields carried between
/// showing and closing.
/// </summary>
internal class PasswordDialog : BaseForm
{
    /// <summary>
    /// Set true only after the repository accepts the new password; reported to the caller through
    /// the changed ref parameter.
    /// </summary>
    private bool passwordChanged;
    /// <summary>
    /// Serves as both input and output: when true at load, the old-password row is hidden; a failed
    /// change sets it true and a successful one sets it false.
    /// </summary>
    private bool hideOldPassword;
    private IContainer components;
    private MetroLabel invalidInfoText;
    private GroupBox textBoxPasswordArea;
    private MetroTextBox textBoxNewPasswordSecond;
    private MetroTextBox textBoxNewPasswordFirst;
    private MetroTextBox textBoxPassword;
    private MetroLabel labelNewPasswordSecond;
    private MetroLabel labelNewPasswordFirst;
    private MetroLabel labelPassword;
    private MetroButton btnOk;
    private MetroButton btnCancel;
    private PictureBox userNameImage;
    public PasswordDialog()
    {
        this.InitializeComponent();
    }
    /// <summary>
    /// Shows the form modally over owner and blocks until it closes. hideOld is copied into the
    /// field before ShowDialog because Load reads it. Both ref arguments are overwritten
    /// afterwards, so a caller can pass the returned hideOld into the next call.
    /// </summary>
    public DialogResult ShowPasswordDialog(Form owner, ref bool hideOld, ref bool changed)
    {
        this.hideOldPassword = hideOld;
        SetStartPosition(this, FormStartPosition.CenterParent);
        DialogResult dialogResult = ShowDialogWithOwner(this, owner);
        // Copied only after ShowDialog returns, so these are the values left by the last button
        // handler, or the fields as they stood if no handler changed them.
        changed = this.passwordChanged;
        hideOld = this.hideOldPassword;
        return dialogResult;
    }
    private void PasswordDialog_Load(object sender, EventArgs e)
    {
        // In hidden mode the old-password label and box are made invisible and the first
        // new-password row moves from top 52 to 35, while the repeat row stays at its designed top
        // of 83.
        if (this.hideOldPassword)
        {
            SetText(this.invalidInfoText, LocalizationHelper.TranslateKey(38008, "请输入旧农技调度中心的管理员密码"));
            SetVisible(this.labelPassword, false);
            SetVisible(this.textBoxPassword, false);
            SetTop(this.labelNewPasswordFirst, 35);
            SetTop(this.textBoxNewPasswordFirst, 35);
            return;
        }
        SetText(this.invalidInfoText, LocalizationHelper.TranslateKey(38007, ""));
    }
    /// <summary>
    /// Checks run in order: both new entries present, then equal, then the repository call. Each
    /// failure shows an error and returns, leaving the dialog open for another try.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
        // Trimming first means leading or trailing spaces never become part of the password, and
        // an all-space entry counts as empty. For example, "  abc " and "abc" pass the equality
        // check, and "abc" is what gets saved.
        string text = TrimText(GetText(this.textBoxNewPasswordFirst));
        string text2 = TrimText(GetText(this.textBoxNewPasswordSecond));
        if (IsEmpty(text) || IsEmpty(text2))
        {
            MessageHelper.OpenErrorDialog(this, 38005, LocalizationHelper.TranslateKey(38005, ""), "");
            return;
        }
        // Compares the trimmed values ordinally and case-sensitively, so "Abc" against "abc" is
        // rejected.
        if (IsDifferent(text, text2))
        {
            MessageHelper.OpenErrorDialog(this, 38004, LocalizationHelper.TranslateKey(38004, ""), "");
            return;
        }
        // A new repository is created on each click and connected with the application's current
        // connection state and empty user and password arguments.
        ESSysSettingRepo eSSysSettingRepo = CreateSettingRepo();
        ConnectRepo(eSSysSettingRepo, AppState.ConnectionState, "", "");
        // The old password is read from textBoxPassword even in hidden mode, where the user can
        // neither see nor edit that box. The new password is read and trimmed again rather than
        // reusing text, which gives the same value.
        if (!ChangePassword(eSSysSettingRepo, TrimText(GetText(this.textBoxPassword)), TrimText(GetText(this.textBoxNewPasswordFirst))))
        {
            // A failure clears the changed flag and sets hidden mode for the caller's next
            // ShowPasswordDialog call; the layout of the current form is not changed.
            this.passwordChanged = false;
            this.hideOldPassword = true;
            // The error number and description come from the repository after the failed SetPwd
            // call, and the form's own title is passed as the last argument.
            MessageHelper.OpenErrorDialog(this, GetErrorNumber(eSSysSettingRepo), GetErrorDescription(eSSysSettingRepo), GetText(this));
            return;
        }
        if (IsEmpty(text))
        {
            this.hideOldPassword = true;
        }
        else
        {
            this.hideOldPassword = false;
        }
        // Stores the new password in application state before closing, so code running after
        // ShowDialog returns already sees it.
        AppState.SetPassword(TrimText(GetText(this.textBoxNewPasswordFirst)));
        this.passwordChanged = true;
        // Setting DialogResult to OK before Close makes ShowDialog return OK.
        SetDialogResult(this, DialogResult.OK);
        CloseForm(this);
    }
    /// <summary>
    /// Closes without setting DialogResult, and a modal form closed this way returns Cancel from
    /// ShowDialog. hideOldPassword is left untouched, so the caller gets back the value it passed
    /// in or the one set by an earlier failed attempt.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.passwordChanged = false;
        CloseForm(this);
    }
    /// <summary>
    /// Disposes the components container only on explicit disposal, then lets the base form release
    /// its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            DisposeObject(this.components);
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the layout while layout is suspended on the group box and the form and the picture
    /// box is inside BeginInit, and resumes all of them at the end. The three password boxes sit in
    /// the group box at tops 21, 52 and 83 with tab indexes 3, 4 and 5. They mask input with '*'
    /// and hide their embedded custom button. The OK, Cancel and Load handlers are attached here,
    /// and Load fires when ShowDialog first shows the form.
    /// </summary>
    private void InitializeComponent()
    {
        this.invalidInfoText = CreateMetroLabel();
        this.textBoxPasswordArea = CreateGroupBox();
        this.textBoxNewPasswordSecond = CreateMetroTextBox();
        this.textBoxNewPasswordFirst = CreateMetroTextBox();
        this.textBoxPassword = CreateMetroTextBox();
        this.labelNewPasswordSecond = CreateMetroLabel();
        this.labelNewPasswordFirst = CreateMetroLabel();
        this.labelPassword = CreateMetroLabel();
        this.btnOk = CreateMetroButton();
        this.btnCancel = CreateMetroButton();
        this.userNameImage = CreatePictureBox();
        SuspendGroupLayout(this.textBoxPasswordArea);
        BeginInitialize(this.userNameImage);
        SuspendFormLayout(this);
        SetAutoSize(this.invalidInfoText, true);
        SetBackColor(this.invalidInfoText, GetWindowColor());
        SetLocation(this.invalidInfoText, new Point(16, 45));
        SetName(this.invalidInfoText, "invalidInfoText");
        SetSize(this.invalidInfoText, new Size(341, 20));
        SetTabIndex(this.invalidInfoText, 0);
        SetTag(this.invalidInfoText, "MetroDefaultLightText");
        SetText(this.invalidInfoText, "请设置新农技调度中心的管理员密码");
        SetTextAlign(this.invalidInfoText, ContentAlignment.MiddleLeft);
        SetBackColor(this.textBoxPasswordArea, Color.Transparent);
        AddControl(GetControls(this.textBoxPasswordArea), this.textBoxNewPasswordSecond);
        AddControl(GetControls(this.textBoxPasswordArea), this.textBoxNewPasswordFirst);
        AddControl(GetControls(this.textBoxPasswordArea), this.textBoxPassword);
        AddControl(GetControls(this.textBoxPasswordArea), this.labelNewPasswordSecond);
        AddControl(GetControls(this.textBoxPasswordArea), this.labelNewPasswordFirst);
        AddControl(GetControls(this.textBoxPasswordArea), this.labelPassword);
        SetFont(this.textBoxPasswordArea, CreateFont("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
        SetLocation(this.textBoxPasswordArea, new Point(16, 96));
        SetName(this.textBoxPasswordArea, "textBoxPasswordArea");
        SetSize(this.textBoxPasswordArea, new Size(349, 124));
        SetTabIndex(this.textBoxPasswordArea, 1);
        SetTabStop(this.textBoxPasswordArea, false);
        SetTag(this.textBoxPasswordArea, "MetroRegularBlue");
        SetText(this.textBoxPasswordArea, "new message");
        SetButtonImage(GetCustomButton(this.textBoxNewPasswordSecond), null);
        SetLocation(GetCustomButton(this.textBoxNewPasswordSecond), new Point(179, 1));
        SetName(GetCustomButton(this.textBoxNewPasswordSecond), "");
        SetSize(GetCustomButton(this.textBoxNewPasswordSecond), new Size(23, 23));
        SetButtonStyle(GetCustomButton(this.textBoxNewPasswordSecond), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(this.textBoxNewPasswordSecond), 1);
        SetButtonTheme(GetCustomButton(this.textBoxNewPasswordSecond), MetroThemeStyle.Light);
        SetCustomButtonSelectable(GetCustomButton(this.textBoxNewPasswordSecond), true);
        SetVisible(GetCustomButton(this.textBoxNewPasswordSecond), false);
        SetLines(this.textBoxNewPasswordSecond, new string[0]);
        SetLocation(this.textBoxNewPasswordSecond, new Point(127, 83));
        SetMaxLength(this.textBoxNewPasswordSecond, 32767);
        SetName(this.textBoxNewPasswordSecond, "textBoxNewPasswordSecond");
        SetPasswordChar(this.textBoxNewPasswordSecond, '*');
        SetScrollBars(this.textBoxNewPasswordSecond, ScrollBars.None);
        SetSelectedText(this.textBoxNewPasswordSecond, "");
        SetSelectionLength(this.textBoxNewPasswordSecond, 0);
        SetSelectionStart(this.textBoxNewPasswordSecond, 0);
        SetShortcutsEnabled(this.textBoxNewPasswordSecond, true);
        SetSize(this.textBoxNewPasswordSecond, new Size(203, 25));
        SetTabIndex(this.textBoxNewPasswordSecond, 5);
        SetTextBoxSelectable(this.textBoxNewPasswordSecond, true);
        SetWaterMarkColor(this.textBoxNewPasswordSecond, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(this.textBoxNewPasswordSecond, CreateWatermarkFont("宋体", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetButtonImage(GetCustomButton(this.textBoxNewPasswordFirst), null);
        SetLocation(GetCustomButton(this.textBoxNewPasswordFirst), new Point(179, 1));
        SetName(GetCustomButton(this.textBoxNewPasswordFirst), "");
        SetSize(GetCustomButton(this.textBoxNewPasswordFirst), new Size(23, 23));
        SetButtonStyle(GetCustomButton(this.textBoxNewPasswordFirst), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(this.textBoxNewPasswordFirst), 1);
        SetButtonTheme(GetCustomButton(this.textBoxNewPasswordFirst), MetroThemeStyle.Light);
        SetCustomButtonSelectable(GetCustomButton(this.textBoxNewPasswordFirst), true);
        SetVisible(GetCustomButton(this.textBoxNewPasswordFirst), false);
        SetLines(this.textBoxNewPasswordFirst, new string[0]);
        SetLocation(this.textBoxNewPasswordFirst, new Point(127, 52));
        SetMaxLength(this.textBoxNewPasswordFirst, 32767);
        SetName(this.textBoxNewPasswordFirst, "textBoxNewPasswordFirst");
        SetPasswordChar(this.textBoxNewPasswordFirst, '*');
        SetScrollBars(this.textBoxNewPasswordFirst, ScrollBars.None);
        SetSelectedText(this.textBoxNewPasswordFirst, "");
        SetSelectionLength(this.textBoxNewPasswordFirst, 0);
        SetSelectionStart(this.textBoxNewPasswordFirst, 0);
        SetShortcutsEnabled(this.textBoxNewPasswordFirst, true);
        SetSize(this.textBoxNewPasswordFirst, new Size(203, 25));
        SetTabIndex(this.textBoxNewPasswordFirst, 4);
        SetTextBoxSelectable(this.textBoxNewPasswordFirst, true);
        SetWaterMarkColor(this.textBoxNewPasswordFirst, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(this.textBoxNewPasswordFirst, CreateWatermarkFont("微软雅黑", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetButtonImage(GetCustomButton(this.textBoxPassword), null);
        SetLocation(GetCustomButton(this.textBoxPassword), new Point(179, 1));
        SetName(GetCustomButton(this.textBoxPassword), "");
        SetSize(GetCustomButton(this.textBoxPassword), new Size(23, 23));
        SetButtonStyle(GetCustomButton(this.textBoxPassword), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(this.textBoxPassword), 1);
        SetButtonTheme(GetCustomButton(this.textBoxPassword), MetroThemeStyle.Light);
        SetCustomButtonSelectable(GetCustomButton(this.textBoxPassword), true);
        SetVisible(GetCustomButton(this.textBoxPassword), false);
        SetLines(this.textBoxPassword, new string[0]);
        SetLocation(this.textBoxPassword, new Point(127, 21));
        SetMaxLength(this.textBoxPassword, 32767);
        SetName(this.textBoxPassword, "textBoxPassword");
        SetPasswordChar(this.textBoxPassword, '*');
        SetScrollBars(this.textBoxPassword, ScrollBars.None);
        SetSelectedText(this.textBoxPassword, "");
        SetSelectionLength(this.textBoxPassword, 0);
        SetSelectionStart(this.textBoxPassword, 0);
        SetShortcutsEnabled(this.textBoxPassword, true);
        SetSize(this.textBoxPassword, new Size(203, 25));
        SetTabIndex(this.textBoxPassword, 3);
        SetTextBoxSelectable(this.textBoxPassword, true);
        SetWaterMarkColor(this.textBoxPassword, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(this.textBoxPassword, CreateWatermarkFont("微软雅黑", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetAutoSize(this.labelNewPasswordSecond, true);
        SetLocation(this.labelNewPasswordSecond, new Point(6, 85));
        SetName(this.labelNewPasswordSecond, "labelNewPasswordSecond");
        SetSize(this.labelNewPasswordSecond, new Size(110, 20));
        SetTabIndex(this.labelNewPasswordSecond, 2);
        SetTag(this.labelNewPasswordSecond, "labelMetroControl");
        SetText(this.labelNewPasswordSecond, "重复新管理员密码：");
        SetAutoSize(this.labelNewPasswordFirst, true);
        SetLocation(this.labelNewPasswordFirst, new Point(7, 54));
        SetName(this.labelNewPasswordFirst, "labelNewPasswordFirst");
        SetSize(this.labelNewPasswordFirst, new Size(82, 20));
        SetTabIndex(this.labelNewPasswordFirst, 1);
        SetTag(this.labelNewPasswordFirst, "labelMetroControl");
        SetText(this.labelNewPasswordFirst, "新管理员密码：");
        SetAutoSize(this.labelPassword, true);
        SetLocation(this.labelPassword, new Point(7, 23));
        SetName(this.labelPassword, "labelPassword");
        SetSize(this.labelPassword, new Size(82, 20));
        SetTabIndex(this.labelPassword, 0);
        SetTag(this.labelPassword, "labelMetroControl");
        SetText(this.labelPassword, "旧管理员密码：");
        SetHighlight(this.btnOk, true);
        SetLocation(this.btnOk, new Point(211, 226));
        SetName(this.btnOk, "btnOk");
        SetSize(this.btnOk, new Size(75, 25));
        SetTabIndex(this.btnOk, 2);
        SetTag(this.btnOk, "SubmitButtonMetroControl");
        SetText(this.btnOk, "确定");
        SetButtonSelectable(this.btnOk, true);
        AddClickHandler(this.btnOk, new EventHandler(this.btnOk_Click));
        SetLocation(this.btnCancel, new Point(292, 226));
        SetName(this.btnCancel, "btnCancel");
        SetSize(this.btnCancel, new Size(75, 25));
        SetTabIndex(this.btnCancel, 3);
        SetTag(this.btnCancel, "CancelButtonMetroControl");
        SetText(this.btnCancel, "取消");
        SetButtonSelectable(this.btnCancel, true);
        AddClickHandler(this.btnCancel, new EventHandler(this.btnCancel_Click));
        SetBackColor(this.userNameImage, GetWindowColor());
        SetDock(this.userNameImage, DockStyle.Top);
        SetLocation(this.userNameImage, new Point(1, 30));
        SetName(this.userNameImage, "userNameImage");
        SetSize(this.userNameImage, new Size(378, 56));
        SetPictureTabIndex(this.userNameImage, 14);
        SetPictureTabStop(this.userNameImage, false);
        SetAutoScaleDimensions(this, new SizeF(6f, 12f));
        SetAutoScaleMode(this, AutoScaleMode.Font);
        SetClientSize(this, new Size(380, 274));
        AddControl(GetFormControls(this), this.invalidInfoText);
        AddControl(GetFormControls(this), this.btnCancel);
        AddControl(GetFormControls(this), this.btnOk);
        AddControl(GetFormControls(this), this.textBoxPasswordArea);
        AddControl(GetFormControls(this), this.userNameImage);
        SetControlName(this, "UpdatePwdForm");
        SetPadding(this, new System.Windows.Forms.Padding(1, 30, 1, 20));
        SetFormTag(this, "SubmitButtonMetroControl");
        SetText(this, "更新农技调度中心密码");
        AddLoadHandler(this, new EventHandler(this.PasswordDialog_Load));
        ResumeGroupLayout(this.textBoxPasswordArea, false);
        PerformGroupLayout(this.textBoxPasswordArea);
        EndInitialize(this.userNameImage);
        ResumeFormLayout(this, false);
        PerformFormLayout(this);
    }
    static internal void SetStartPosition(Form form, FormStartPosition position)
    {
        form.StartPosition = position;
    }
    /// <summary>
    /// ShowDialog blocks until the form closes and then returns its DialogResult.
    /// </summary>
    static internal DialogResult ShowDialogWithOwner(Form form, IWin32Window owner)
    {
        return form.ShowDialog(owner);
    }
    static internal void SetText(Control control, string text)
    {
        control.Text = text;
    }
    static internal void SetVisible(Control control, bool visible)
    {
        control.Visible = visible;
    }
    static internal void SetTop(Control control, int top)
    {
        control.Top = top;
    }
    static internal string GetText(Control control)
    {
        return control.Text;
    }
    /// <summary>
    /// Calls string.Trim, so a null argument throws NullReferenceException.
    /// </summary>
    static internal string TrimText(string text)
    {
        return text.Trim();
    }
    /// <summary>
    /// Treats null or zero-length strings as empty; whitespace-only input has already been reduced
    /// to this by TrimText.
    /// </summary>
    static internal bool IsEmpty(string text)
    {
        return string.IsNullOrEmpty(text);
    }
    /// <summary>
    /// Uses string inequality, which compares ordinally and case-sensitively.
    /// </summary>
    static internal bool IsDifferent(string first, string second)
    {
        return first != second;
    }
    static internal ESSysSettingRepo CreateSettingRepo()
    {
        return new ESSysSettingRepo();
    }
    static internal void ConnectRepo(ESSysSettingRepo repo, CESTypeConnState state, string user, string password)
    {
        repo.Connect(state, user, password);
    }
    /// <summary>
    /// Returns the repository's success flag; when it is false, btnOk_Click reads the repository's
    /// ErrNumber and ErrDescription for the error message.
    /// </summary>
    static internal bool ChangePassword(ESSysSettingRepo repo, string oldPassword, string newPassword)
    {
        return repo.SetPwd(oldPassword, newPassword);
    }
    /// <summary>
    /// Accepts the ESSysSettingRepo passed in btnOk_Click through its ESBaseObj base type.
    /// </summary>
    static internal int GetErrorNumber(ESBaseObj obj)
    {
        return obj.ErrNumber;
    }
    static internal string GetErrorDescription(ESBaseObj obj)
    {
        return obj.ErrDescription;
    }
    static internal void SetDialogResult(Form form, DialogResult result)
    {
        form.DialogResult = result;
    }
    /// <summary>
    /// Closing a modal form ends ShowDialog but does not dispose the form; disposal is left to
    /// whoever created it.
    /// </summary>
    static internal void CloseForm(Form form)
    {
        form.Close();
    }
    static internal void DisposeObject(IDisposable disposable)
    {
        disposable.Dispose();
    }
    static internal MetroLabel CreateMetroLabel()
    {
        return new MetroLabel();
    }
    static internal GroupBox CreateGroupBox()
    {
        return new GroupBox();
    }
    static internal MetroTextBox CreateMetroTextBox()
    {
        return new MetroTextBox();
    }
    static internal MetroButton CreateMetroButton()
    {
        return new MetroButton();
    }
    static internal PictureBox CreatePictureBox()
    {
        return new PictureBox();
    }
    static internal void SuspendGroupLayout(Control control)
    {
        control.SuspendLayout();
    }
    static internal void BeginInitialize(ISupportInitialize target)
    {
        target.BeginInit();
    }
    static internal void SuspendFormLayout(Control control)
    {
        control.SuspendLayout();
    }
    static internal void SetAutoSize(Control control, bool autoSize)
    {
        control.AutoSize = autoSize;
    }
    static internal Color GetWindowColor()
    {
        return SystemColors.Window;
    }
    static internal void SetBackColor(Control control, Color color)
    {
        control.BackColor = color;
    }
    static internal void SetLocation(Control control, Point location)
    {
        control.Location = location;
    }
    static internal void SetName(Control control, string name)
    {
        control.Name = name;
    }
    static internal void SetSize(Control control, Size size)
    {
        control.Size = size;
    }
    static internal void SetTabIndex(Control control, int tabIndex)
    {
        control.TabIndex = tabIndex;
    }
    static internal void SetTag(Control control, object tag)
    {
        control.Tag = tag;
    }
    static internal void SetTextAlign(Label label, ContentAlignment alignment)
    {
        label.TextAlign = alignment;
    }
    static internal Control.ControlCollection GetControls(Control control)
    {
        return control.Controls;
    }
    static internal void AddControl(Control.ControlCollection collection, Control control)
    {
        collection.Add(control);
    }
    static internal Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte charSet)
    {
        return new Font(familyName, emSize, style, unit, charSet);
    }
    static internal void SetFont(Control control, Font font)
    {
        control.Font = font;
    }
    static internal void SetTabStop(GroupBox groupBox, bool tabStop)
    {
        groupBox.TabStop = tabStop;
    }
    /// <summary>
    /// Returns the button embedded in a MetroTextBox; InitializeComponent configures it and makes
    /// it invisible for each of the three password boxes.
    /// </summary>
    static internal MetroTextBox.MetroTextButton GetCustomButton(MetroTextBox textBox)
    {
        return textBox.CustomButton;
    }
    static internal void SetButtonImage(MetroTextBox.MetroTextButton button, Image image)
    {
        button.Image = image;
    }
    static internal void SetButtonStyle(MetroTextBox.MetroTextButton button, MetroColorStyle style)
    {
        button.Style = style;
    }
    static internal void SetButtonTheme(MetroTextBox.MetroTextButton button, MetroThemeStyle theme)
    {
        button.Theme = theme;
    }
    static internal void SetCustomButtonSelectable(MetroTextBox.MetroTextButton button, bool selectable)
    {
        button.UseSelectable = selectable;
    }
    static internal void SetLines(MetroTextBox textBox, string[] lines)
    {
        textBox.Lines = lines;
    }
    static internal void SetMaxLength(MetroTextBox textBox, int maxLength)
    {
        textBox.MaxLength = maxLength;
    }
    static internal void SetPasswordChar(MetroTextBox textBox, char passwordChar)
    {
        textBox.PasswordChar = passwordChar;
    }
    static internal void SetScrollBars(MetroTextBox textBox, ScrollBars scrollBars)
    {
        textBox.ScrollBars = scrollBars;
    }
    static internal void SetSelectedText(MetroTextBox textBox, string text)
    {
        textBox.SelectedText = text;
    }
    static internal void SetSelectionLength(MetroTextBox textBox, int length)
    {
        textBox.SelectionLength = length;
    }
    static internal void SetSelectionStart(MetroTextBox textBox, int start)
    {
        textBox.SelectionStart = start;
    }
    static internal void SetShortcutsEnabled(MetroTextBox textBox, bool enabled)
    {
        textBox.ShortcutsEnabled = enabled;
    }
    static internal void SetTextBoxSelectable(MetroTextBox textBox, bool selectable)
    {
        textBox.UseSelectable = selectable;
    }
    static internal void SetWaterMarkColor(MetroTextBox textBox, Color color)
    {
        textBox.WaterMarkColor = color;
    }
    static internal Font CreateWatermarkFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit)
    {
        return new Font(familyName, emSize, style, unit);
    }
    static internal void SetWaterMarkFont(MetroTextBox textBox, Font font)
    {
        textBox.WaterMarkFont = font;
    }
    static internal void SetHighlight(MetroButton button, bool highlight)
    {
        button.Highlight = highlight;
    }
    static internal void SetButtonSelectable(MetroButton button, bool selectable)
    {
        button.UseSelectable = selectable;
    }
    static internal void AddClickHandler(Control control, EventHandler handler)
    {
        control.Click += handler;
    }
    static internal void SetDock(Control control, DockStyle dock)
    {
        control.Dock = dock;
    }
    static internal void SetPictureTabIndex(PictureBox pictureBox, int tabIndex)
    {
        pictureBox.TabIndex = tabIndex;
    }
    static internal void SetPictureTabStop(PictureBox pictureBox, bool tabStop)
    {
        pictureBox.TabStop = tabStop;
    }
    static internal void SetAutoScaleDimensions(ContainerControl control, SizeF dimensions)
    {
        control.AutoScaleDimensions = dimensions;
    }
    static internal void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode)
    {
        control.AutoScaleMode = mode;
    }
    static internal void SetClientSize(Form form, Size size)
    {
        form.ClientSize = size;
    }
    static internal Control.ControlCollection GetFormControls(Control control)
    {
        return control.Controls;
    }
    static internal void SetControlName(Control control, string name)
    {
        control.Name = name;
    }
    static internal void SetPadding(MetroForm form, System.Windows.Forms.Padding padding)
    {
        form.Padding = padding;
    }
    static internal void SetFormTag(Control control, object tag)
    {
        control.Tag = tag;
    }
    static internal void AddLoadHandler(Form form, EventHandler handler)
    {
        form.Load += handler;
    }
    /// <summary>
    /// Passing false skips recalculating layout here; PerformGroupLayout and PerformFormLayout run
    /// it explicitly right after.
    /// </summary>
    static internal void ResumeGroupLayout(Control control, bool performLayout)
    {
        control.ResumeLayout(performLayout);
    }
    static internal void PerformGroupLayout(Control control)
    {
        control.PerformLayout();
    }
    static internal void EndInitialize(ISupportInitialize target)
    {
        target.EndInit();
    }
    static internal void ResumeFormLayout(Control control, bool performLayout)
    {
        control.ResumeLayout(performLayout);
    }
    static internal void PerformFormLayout(Control control)
    {
        control.PerformLayout();
    }
}
