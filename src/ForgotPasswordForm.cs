/*
 * Runs a modal password-reset dialog: the user enters a reset key, a new password and a
 * confirmation, and a settings repository is asked to apply the reset. Clicking OK first runs
 * ValidateInput on the trimmed text of the three boxes. Only if validation passes does it create
 * and connect an ESSysSettingRepo and call ForgotPwd with the trimmed key and password. On failure
 * the repository's error number and description are shown and the dialog stays open. On success a
 * message is shown, DialogResult becomes OK and the form closes. The remaining static helpers are
 * one-line wrappers over WinForms and MetroFramework members, and InitializeComponent builds the
 * whole layout through them.
 */
using MetroFramework.Controls;
using System;
using System.Windows.Forms;

internal class ForgotPasswordForm : BaseForm
{
    private System.ComponentModel.IContainer components;

    private MetroButton okButton;

    private MetroButton cancelButton;

    private MetroTextBox confirmPasswordTextBox;

    private MetroTextBox newPasswordTextBox;

    private MetroTextBox resetKeyTextBox;

    private MetroLabel confirmPasswordLabel;

    private MetroLabel newPasswordLabel;

    private MetroLabel resetKeyLabel;

    public ForgotPasswordForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// StartPosition is set before ShowDialog because the form reads it when it is first shown. The
    /// result is OK only after a successful reset in okButton_Click. Cancel or closing the window
    /// returns Cancel, because WinForms sets Cancel when a modal form closes with no result set.
    /// </summary>
    public DialogResult ShowCenteredDialog(Form owner)
    {
        SetStartPosition(this, FormStartPosition.CenterParent);
        DialogResult result = ShowDialogWithOwner(this, owner);
        return result;
    }

    private void ForgotPasswordForm_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// A failed validation or a failed reset returns early and leaves the form open, so the user
    /// can correct the input and click OK again.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
        if (!ValidateInput())
        {
            return;
        }
        // A new repository is created and connected on every click, with AppState.Primary and
        // empty user and password strings, before ForgotPwd is called on that same instance.
        ESSysSettingRepo repo = CreateRepository();
        ConnectRepository(repo, AppState.Primary, "", "");
        // Key and password are trimmed here just as in ValidateInput, so the values sent match the
        // ones checked. For example, " abc " is sent as "abc", which means leading and trailing
        // spaces never reach the stored password.
        if (!ForgotPassword(repo, TrimText(GetControlText(resetKeyTextBox)), TrimText(GetControlText(newPasswordTextBox))))
        {
            // The error number and description come from the same repository instance whose
            // ForgotPwd returned false. The form's own title text is passed as the last argument.
            MessageBoxHelper.ShowError(this, GetErrorNumber(repo), GetErrorDescription(repo), GetControlText(this));
            return;
        }
        MessageBoxHelper.ShowMessage(KeyBuilder.GetMessage(Module.ft<string>(2300868844u), Module.fv<string>(1746888144u)), false, "");
        // DialogResult must be assigned before Close so that ShowCenteredDialog returns OK.
        SetDialogResult(this, DialogResult.OK);
        CloseForm(this);
    }

    /// <summary>
    /// The checks run in a fixed order and only the first failure is reported. Because each value
    /// is trimmed first, a box holding only spaces counts as empty: "   " becomes "", and
    /// IsNullOrEmpty is true.
    /// </summary>
    private bool ValidateInput()
    {
        string resetKey = TrimText(GetControlText(resetKeyTextBox));
        string newPassword = TrimText(GetControlText(newPasswordTextBox));
        string confirmPassword = TrimText(GetControlText(confirmPasswordTextBox));
        if (IsNullOrEmpty(resetKey))
        {
            MessageBoxHelper.ShowError(this, 85501, KeyBuilder.GetMessage(Module.fx<string>(3453571626u), Module.fx<string>(2015410363u)), "");
            return false;
        }
        // A blank new password or a blank confirmation produces the same error code, 38005, so the
        // message does not say which box is empty.
        if (IsNullOrEmpty(newPassword) || IsNullOrEmpty(confirmPassword))
        {
            MessageBoxHelper.ShowError(this, 38005, KeyBuilder.GetMessage(38005, Module.fu<string>(1261839056u)), "");
            return false;
        }
        // The comparison is ordinal and case-sensitive, so "Abc" against "abc" fails with code
        // 38004.
        if (IsDifferent(newPassword, confirmPassword))
        {
            MessageBoxHelper.ShowError(this, 38004, KeyBuilder.GetMessage(38004, Module.fv<string>(3561726547u)), "");
            return false;
        }
        return true;
    }

    /// <summary>
    /// No DialogResult is set here, so the modal dialog reports Cancel to its caller.
    /// </summary>
    private void cancelButton_Click(object sender, EventArgs e)
    {
        CloseForm(this);
    }

    /// <summary>
    /// The container is disposed only on an explicit dispose and only when non-null. Base disposal
    /// of the controls runs in every case.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            DisposeComponent(components);
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while every property is set and every control is added, then resumed
    /// once without layout, followed by a single PerformLayout. All three text boxes mask input
    /// with '*', including the reset key, and each one's custom button is hidden. The boxes stack
    /// at y 39, 70 and 101, each beside a label. The OK and Cancel buttons have tab indexes 2 and
    /// 3, lower than the text boxes' 9 to 11, so the buttons come first in tab order.
    /// </summary>
    private void InitializeComponent()
    {
        okButton = CreateButton();
        cancelButton = CreateButton();
        confirmPasswordTextBox = CreateTextBox();
        newPasswordTextBox = CreateTextBox();
        resetKeyTextBox = CreateTextBox();
        confirmPasswordLabel = CreateLabel();
        newPasswordLabel = CreateLabel();
        resetKeyLabel = CreateLabel();
        SuspendControlLayout(this);
        SetHighlight(okButton, true);
        SetLocation(okButton, new System.Drawing.Point(190, 139));
        SetControlName(okButton, Module.ft<string>(302249343u));
        SetSize(okButton, new System.Drawing.Size(75, 25));
        SetTabIndex(okButton, 2);
        SetControlTag(okButton, Module.fx<string>(1473668942u));
        SetControlText(okButton, Module.fw<string>(2247922798u));
        SetButtonUseSelectable(okButton, true);
        AddClickHandler(okButton, new System.EventHandler(okButton_Click));
        SetLocation(cancelButton, new System.Drawing.Point(271, 139));
        SetControlName(cancelButton, Module.fu<string>(1097041605u));
        SetSize(cancelButton, new System.Drawing.Size(75, 25));
        SetTabIndex(cancelButton, 3);
        SetControlTag(cancelButton, Module.fv<string>(2784617086u));
        SetControlText(cancelButton, Module.fx<string>(1806928934u));
        SetButtonUseSelectable(cancelButton, true);
        AddClickHandler(cancelButton, new System.EventHandler(cancelButton_Click));
        SetButtonImage(GetCustomButton(confirmPasswordTextBox), null);
        SetLocation(GetCustomButton(confirmPasswordTextBox), new System.Drawing.Point(179, 1));
        SetControlName(GetCustomButton(confirmPasswordTextBox), "");
        SetSize(GetCustomButton(confirmPasswordTextBox), new System.Drawing.Size(23, 23));
        SetButtonStyle(GetCustomButton(confirmPasswordTextBox), MetroFramework.MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(confirmPasswordTextBox), 1);
        SetButtonTheme(GetCustomButton(confirmPasswordTextBox), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(confirmPasswordTextBox), true);
        SetVisible(GetCustomButton(confirmPasswordTextBox), false);
        SetLines(confirmPasswordTextBox, new string[0]);
        SetLocation(confirmPasswordTextBox, new System.Drawing.Point(166, 101));
        SetMaxLength(confirmPasswordTextBox, 32767);
        SetControlName(confirmPasswordTextBox, Module.fu<string>(2409291377u));
        SetPasswordChar(confirmPasswordTextBox, '*');
        SetScrollBars(confirmPasswordTextBox, System.Windows.Forms.ScrollBars.None);
        SetSelectedText(confirmPasswordTextBox, "");
        SetSelectionLength(confirmPasswordTextBox, 0);
        SetSelectionStart(confirmPasswordTextBox, 0);
        SetShortcutsEnabled(confirmPasswordTextBox, true);
        SetSize(confirmPasswordTextBox, new System.Drawing.Size(180, 25));
        SetTabIndex(confirmPasswordTextBox, 11);
        SetTextBoxSelectable(confirmPasswordTextBox, true);
        SetWaterMarkColor(confirmPasswordTextBox, System.Drawing.Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(confirmPasswordTextBox, CreateFont(Module.fu<string>(4129755885u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
        SetWordWrap(confirmPasswordTextBox, true);
        SetButtonImage(GetCustomButton(newPasswordTextBox), null);
        SetLocation(GetCustomButton(newPasswordTextBox), new System.Drawing.Point(179, 1));
        SetControlName(GetCustomButton(newPasswordTextBox), "");
        SetSize(GetCustomButton(newPasswordTextBox), new System.Drawing.Size(23, 23));
        SetButtonStyle(GetCustomButton(newPasswordTextBox), MetroFramework.MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(newPasswordTextBox), 1);
        SetButtonTheme(GetCustomButton(newPasswordTextBox), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(newPasswordTextBox), true);
        SetVisible(GetCustomButton(newPasswordTextBox), false);
        SetLines(newPasswordTextBox, new string[0]);
        SetLocation(newPasswordTextBox, new System.Drawing.Point(166, 70));
        SetMaxLength(newPasswordTextBox, 32767);
        SetControlName(newPasswordTextBox, Module.fx<string>(239268725u));
        SetPasswordChar(newPasswordTextBox, '*');
        SetScrollBars(newPasswordTextBox, System.Windows.Forms.ScrollBars.None);
        SetSelectedText(newPasswordTextBox, "");
        SetSelectionLength(newPasswordTextBox, 0);
        SetSelectionStart(newPasswordTextBox, 0);
        SetShortcutsEnabled(newPasswordTextBox, true);
        SetSize(newPasswordTextBox, new System.Drawing.Size(180, 25));
        SetTabIndex(newPasswordTextBox, 10);
        SetTextBoxSelectable(newPasswordTextBox, true);
        SetWaterMarkColor(newPasswordTextBox, System.Drawing.Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(newPasswordTextBox, CreateFont(Module.fv<string>(1839503266u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
        SetWordWrap(newPasswordTextBox, true);
        SetButtonImage(GetCustomButton(resetKeyTextBox), null);
        SetLocation(GetCustomButton(resetKeyTextBox), new System.Drawing.Point(179, 1));
        SetControlName(GetCustomButton(resetKeyTextBox), "");
        SetSize(GetCustomButton(resetKeyTextBox), new System.Drawing.Size(23, 23));
        SetButtonStyle(GetCustomButton(resetKeyTextBox), MetroFramework.MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(resetKeyTextBox), 1);
        SetButtonTheme(GetCustomButton(resetKeyTextBox), MetroFramework.MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(resetKeyTextBox), true);
        SetVisible(GetCustomButton(resetKeyTextBox), false);
        SetLines(resetKeyTextBox, new string[0]);
        SetLocation(resetKeyTextBox, new System.Drawing.Point(166, 39));
        SetMaxLength(resetKeyTextBox, 32767);
        SetControlName(resetKeyTextBox, Module.fu<string>(3179871353u));
        SetPasswordChar(resetKeyTextBox, '*');
        SetScrollBars(resetKeyTextBox, System.Windows.Forms.ScrollBars.None);
        SetSelectedText(resetKeyTextBox, "");
        SetSelectionLength(resetKeyTextBox, 0);
        SetSelectionStart(resetKeyTextBox, 0);
        SetShortcutsEnabled(resetKeyTextBox, true);
        SetSize(resetKeyTextBox, new System.Drawing.Size(180, 25));
        SetTabIndex(resetKeyTextBox, 9);
        SetTextBoxSelectable(resetKeyTextBox, true);
        SetWaterMarkColor(resetKeyTextBox, System.Drawing.Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(resetKeyTextBox, CreateFont(Module.fw<string>(99762366u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
        SetWordWrap(resetKeyTextBox, true);
        SetAutoSize(confirmPasswordLabel, true);
        SetLocation(confirmPasswordLabel, new System.Drawing.Point(22, 103));
        SetControlName(confirmPasswordLabel, Module.ft<string>(1393813561u));
        SetSize(confirmPasswordLabel, new System.Drawing.Size(110, 20));
        SetTabIndex(confirmPasswordLabel, 8);
        SetControlTag(confirmPasswordLabel, Module.fv<string>(972435073u));
        SetControlText(confirmPasswordLabel, Module.fw<string>(2627604624u));
        SetAutoSize(newPasswordLabel, true);
        SetLocation(newPasswordLabel, new System.Drawing.Point(23, 72));
        SetControlName(newPasswordLabel, Module.fx<string>(230672609u));
        SetSize(newPasswordLabel, new System.Drawing.Size(82, 20));
        SetTabIndex(newPasswordLabel, 7);
        SetControlTag(newPasswordLabel, Module.ft<string>(759656422u));
        SetControlText(newPasswordLabel, Module.ft<string>(1169702943u));
        SetAutoSize(resetKeyLabel, true);
        SetLocation(resetKeyLabel, new System.Drawing.Point(23, 41));
        SetControlName(resetKeyLabel, Module.fv<string>(3030172581u));
        SetSize(resetKeyLabel, new System.Drawing.Size(93, 20));
        SetTabIndex(resetKeyLabel, 6);
        SetControlTag(resetKeyLabel, Module.fu<string>(1924457994u));
        SetControlText(resetKeyLabel, Module.ft<string>(3099919537u));
        SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 12f));
        SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
        SetClientSize(this, new System.Drawing.Size(380, 178));
        AddControl(GetControls(this), confirmPasswordTextBox);
        AddControl(GetControls(this), newPasswordTextBox);
        AddControl(GetControls(this), resetKeyTextBox);
        AddControl(GetControls(this), confirmPasswordLabel);
        AddControl(GetControls(this), newPasswordLabel);
        AddControl(GetControls(this), resetKeyLabel);
        AddControl(GetControls(this), cancelButton);
        AddControl(GetControls(this), okButton);
        SetFormName(this, Module.fv<string>(2412178634u));
        SetPadding(this, new System.Windows.Forms.Padding(1, 30, 1, 20));
        SetFormTag(this, Module.fw<string>(3337004059u));
        SetControlText(this, Module.ft<string>(3581814203u));
        AddLoadHandler(this, new System.EventHandler(ForgotPasswordForm_Load));
        ResumeControlLayout(this, false);
        PerformControlLayout(this);
    }

    internal static void SetStartPosition(System.Windows.Forms.Form form, System.Windows.Forms.FormStartPosition position)
    {
        form.StartPosition = position;
    }

    internal static System.Windows.Forms.DialogResult ShowDialogWithOwner(System.Windows.Forms.Form form, System.Windows.Forms.IWin32Window owner)
    {
        // ShowDialog blocks until the form closes and returns the form's DialogResult.
        return form.ShowDialog(owner);
    }

    internal static ESSysSettingRepo CreateRepository()
    {
        return new ESSysSettingRepo();
    }

    internal static void ConnectRepository(ESSysSettingRepo repo, CESTypeConnState state, string user, string password)
    {
        // The connection state and credentials are passed through unchanged; the caller supplies
        // empty strings for both credentials.
        repo.Connect(state, user, password);
    }

    internal static string GetControlText(System.Windows.Forms.Control control)
    {
        return control.Text;
    }

    internal static string TrimText(string text)
    {
        // Trim removes leading and trailing white space only; a null argument would throw.
        return text.Trim();
    }

    internal static bool ForgotPassword(ESSysSettingRepo repo, string resetKey, string newPassword)
    {
        // The boolean result is the only success signal. On false, the caller reads ErrNumber and
        // ErrDescription from the same object.
        return repo.ForgotPwd(resetKey, newPassword);
    }

    /// <summary>
    /// Takes the ESBaseObj type, and the form passes its ESSysSettingRepo here to read the error
    /// details.
    /// </summary>
    internal static int GetErrorNumber(ESBaseObj obj)
    {
        return obj.ErrNumber;
    }

    internal static string GetErrorDescription(ESBaseObj obj)
    {
        return obj.ErrDescription;
    }

    internal static void SetDialogResult(System.Windows.Forms.Form form, System.Windows.Forms.DialogResult result)
    {
        form.DialogResult = result;
    }

    internal static void CloseForm(System.Windows.Forms.Form form)
    {
        form.Close();
    }

    internal static bool IsNullOrEmpty(string text)
    {
        return string.IsNullOrEmpty(text);
    }

    internal static bool IsDifferent(string first, string second)
    {
        // String inequality in C# is an ordinal, case-sensitive comparison.
        return first != second;
    }

    internal static void DisposeComponent(System.IDisposable component)
    {
        component.Dispose();
    }

    internal static MetroButton CreateButton()
    {
        return new MetroButton();
    }

    internal static MetroTextBox CreateTextBox()
    {
        return new MetroTextBox();
    }

    internal static MetroLabel CreateLabel()
    {
        return new MetroLabel();
    }

    internal static void SuspendControlLayout(System.Windows.Forms.Control control)
    {
        control.SuspendLayout();
    }

    internal static void SetHighlight(MetroButton button, bool value)
    {
        button.Highlight = value;
    }

    internal static void SetLocation(System.Windows.Forms.Control control, System.Drawing.Point location)
    {
        control.Location = location;
    }

    internal static void SetControlName(System.Windows.Forms.Control control, string name)
    {
        control.Name = name;
    }

    internal static void SetSize(System.Windows.Forms.Control control, System.Drawing.Size size)
    {
        control.Size = size;
    }

    internal static void SetTabIndex(System.Windows.Forms.Control control, int index)
    {
        control.TabIndex = index;
    }

    internal static void SetControlTag(System.Windows.Forms.Control control, object tag)
    {
        control.Tag = tag;
    }

    internal static void SetControlText(System.Windows.Forms.Control control, string text)
    {
        control.Text = text;
    }

    internal static void SetButtonUseSelectable(MetroButton button, bool value)
    {
        button.UseSelectable = value;
    }

    internal static void AddClickHandler(System.Windows.Forms.Control control, EventHandler handler)
    {
        control.Click += handler;
    }

    internal static MetroTextBox.MetroTextButton GetCustomButton(MetroTextBox textBox)
    {
        return textBox.CustomButton;
    }

    internal static void SetButtonImage(MetroTextBox.MetroTextButton button, System.Drawing.Image image)
    {
        button.Image = image;
    }

    internal static void SetButtonStyle(MetroTextBox.MetroTextButton button, MetroFramework.MetroColorStyle style)
    {
        button.Style = style;
    }

    internal static void SetButtonTheme(MetroTextBox.MetroTextButton button, MetroFramework.MetroThemeStyle theme)
    {
        button.Theme = theme;
    }

    internal static void SetButtonSelectable(MetroTextBox.MetroTextButton button, bool value)
    {
        button.UseSelectable = value;
    }

    internal static void SetVisible(System.Windows.Forms.Control control, bool value)
    {
        control.Visible = value;
    }

    internal static void SetLines(MetroTextBox textBox, string[] lines)
    {
        textBox.Lines = lines;
    }

    internal static void SetMaxLength(MetroTextBox textBox, int length)
    {
        textBox.MaxLength = length;
    }

    internal static void SetPasswordChar(MetroTextBox textBox, char passwordChar)
    {
        textBox.PasswordChar = passwordChar;
    }

    internal static void SetScrollBars(MetroTextBox textBox, System.Windows.Forms.ScrollBars scrollBars)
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

    internal static void SetWaterMarkColor(MetroTextBox textBox, System.Drawing.Color color)
    {
        textBox.WaterMarkColor = color;
    }

    /// <summary>
    /// With GraphicsUnit.Pixel the size is measured in pixels, so the 12 passed for the watermarks
    /// means 12 pixels, not 12 points.
    /// </summary>
    internal static System.Drawing.Font CreateFont(string familyName, float size, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit)
    {
        return new System.Drawing.Font(familyName, size, style, unit);
    }

    internal static void SetWaterMarkFont(MetroTextBox textBox, System.Drawing.Font font)
    {
        textBox.WaterMarkFont = font;
    }

    internal static void SetWordWrap(MetroTextBox textBox, bool value)
    {
        textBox.WordWrap = value;
    }

    internal static void SetAutoSize(System.Windows.Forms.Control control, bool value)
    {
        control.AutoSize = value;
    }

    /// <summary>
    /// Together with AutoScaleMode.Font, these base dimensions of 6 by 12 let WinForms rescale the
    /// layout by the ratio of the actual font size to this base.
    /// </summary>
    internal static void SetAutoScaleDimensions(System.Windows.Forms.ContainerControl control, System.Drawing.SizeF dimensions)
    {
        (control).AutoScaleDimensions = dimensions;
    }

    internal static void SetAutoScaleMode(System.Windows.Forms.ContainerControl control, System.Windows.Forms.AutoScaleMode mode)
    {
        (control).AutoScaleMode = mode;
    }

    internal static void SetClientSize(System.Windows.Forms.Form form, System.Drawing.Size size)
    {
        form.ClientSize = size;
    }

    internal static System.Windows.Forms.Control.ControlCollection GetControls(System.Windows.Forms.Control control)
    {
        return control.Controls;
    }

    internal static void AddControl(System.Windows.Forms.Control.ControlCollection controls, System.Windows.Forms.Control control)
    {
        controls.Add(control);
    }

    internal static void SetFormName(System.Windows.Forms.Control control, string name)
    {
        control.Name = name;
    }

    internal static void SetPadding(MetroFramework.Forms.MetroForm form, Padding padding)
    {
        form.Padding = padding;
    }

    internal static void SetFormTag(System.Windows.Forms.Control control, object tag)
    {
        control.Tag = tag;
    }

    /// <summary>
    /// The form wires its ForgotPasswordForm_Load handler here; it runs once, when the form is
    /// first shown.
    /// </summary>
    internal static void AddLoadHandler(System.Windows.Forms.Form form, System.EventHandler handler)
    {
        form.Load += handler;
    }

    /// <summary>
    /// Passing false defers layout; PerformControlLayout then runs it once after all controls are
    /// in place.
    /// </summary>
    internal static void ResumeControlLayout(System.Windows.Forms.Control control, bool performLayout)
    {
        control.ResumeLayout(performLayout);
    }

    internal static void PerformControlLayout(System.Windows.Forms.Control control)
    {
        control.PerformLayout();
    }
}
