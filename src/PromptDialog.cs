/// <summary>
/// Shows a modal text-entry dialog and hands the typed text back to the caller. ShowPrompt stores
/// the title, prompt, masking flag and cancel flag in fields, centers the form on its owner and
/// blocks in ShowDialog. When the form is shown, the Load handler copies those fields onto the
/// caption, label, text box and cancel button, so they must be set before the form appears. The OK
/// handler copies the text box contents into inputValue before closing, and ShowPrompt passes that
/// field back through its ref argument once the modal loop returns. The static helpers at the end
/// each wrap a single property, method or event of a WinForms or MetroFramework object.
/// </summary>
internal class PromptDialog : BaseForm {
    /// <summary>
    /// Set by ShowPrompt and read by PromptDialog_Load, together with promptText, isPassword and
    /// disableCancel.
    /// </summary>
    private string dialogTitle;

    private string promptText;

    private bool isPassword;

    /// <summary>
    /// Written only by OkButton_Click, so on a new instance it stays null unless OK was clicked,
    /// and a cancelled prompt hands null back through ShowPrompt's ref argument.
    /// </summary>
    private string inputValue;

    private bool disableCancel;

    /// <summary>
    /// Dispose releases this container only when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private MetroFramework.Controls.MetroLabel promptLabel;

    private MetroFramework.Controls.MetroButton okButton;

    private MetroFramework.Controls.MetroButton cancelButton;

    private MetroFramework.Controls.MetroTextBox inputTextBox;

    /// <summary>
    /// Builds the controls with placeholder captions; the real title and prompt arrive later
    /// through ShowPrompt and the Load handler.
    /// </summary>
    public PromptDialog() {
        InitializeComponent();
    }

    /// <summary>
    /// Leaves inputValue untouched and marks the result Cancel; ShowPrompt reads the form's
    /// DialogResult after the modal loop ends, not ShowDialog's return value.
    /// </summary>
    private void CancelButton_Click(object sender, System.EventArgs e) {
        CloseForm(this);
        SetDialogResult(this, System.Windows.Forms.DialogResult.Cancel);
    }

    /// <summary>
    /// Blocks until the dialog closes. For example, with password true the input is masked with
    /// '*', and if the user types abc and clicks OK, value becomes "abc" and OK is returned. On
    /// Cancel, value receives whatever inputValue already held.
    /// </summary>
    public System.Windows.Forms.DialogResult ShowPrompt(System.Windows.Forms.Form owner, string prompt, string title, ref string value, bool password = false, bool noCancel = false) {
        this.dialogTitle = title;
        this.promptText = prompt;
        this.isPassword = password;
        this.disableCancel = noCancel;
        // CenterParent centers the form on the owner passed to ShowDialog on the next line.
        SetStartPosition(this, System.Windows.Forms.FormStartPosition.CenterParent);
        // The return value is discarded; the result is read from DialogResult after the call.
        ShowDialogOn(this, owner);
        value = this.inputValue;
        return GetDialogResult(this);
    }

    /// <summary>
    /// Takes the text before Close, so ShowPrompt has it to return once ShowDialog unblocks.
    /// </summary>
    private void OkButton_Click(object sender, System.EventArgs e) {
        this.inputValue = GetText(this.inputTextBox);
        CloseForm(this);
        SetDialogResult(this, System.Windows.Forms.DialogResult.OK);
    }

    /// <summary>
    /// Runs when the form is first shown, after ShowPrompt has filled the fields it reads.
    /// </summary>
    private void PromptDialog_Load(object sender, System.EventArgs e) {
        SetText(this, this.dialogTitle);
        SetText(this.promptLabel, this.promptText);
        // Without this the mask stays '\0' from InitializeComponent, which shows the typed
        // characters as they are.
        if (this.isPassword) {
            SetPasswordChar(this.inputTextBox, '*');
        }
        // Only the button is disabled; the OK button is still enabled.
        if (this.disableCancel) {
            SetEnabled(this.cancelButton, false);
        }
    }

    /// <summary>
    /// base.Dispose also disposes the child controls added in InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && this.components != null) {
            DisposeOf(this.components);
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the label, two buttons and text box between SuspendLayout and ResumeLayout(false),
    /// so that each property change does not start its own layout pass. The text box's built-in
    /// custom button is hidden and its input limit is 32767 characters. The button Click handlers
    /// and the Load handler are attached here, so calling this again would attach them a second
    /// time.
    /// </summary>
    private void InitializeComponent() {
        this.promptLabel = CreateLabel();
        this.okButton = CreateButton();
        this.cancelButton = CreateButton();
        this.inputTextBox = CreateTextBox();
        BeginLayout(this);
        SetBackColor(this.promptLabel, System.Drawing.Color.Transparent);
        SetLocation(this.promptLabel, new System.Drawing.Point(15, 44));
        SetName(this.promptLabel, Module.fw<string>(2267877411u));
        SetSize(this.promptLabel, new System.Drawing.Size(326, 54));
        SetTabIndex(this.promptLabel, 0);
        SetHighlight(this.okButton, true);
        SetLocation(this.okButton, new System.Drawing.Point(347, 44));
        SetName(this.okButton, Module.fw<string>(4061551023u));
        SetSize(this.okButton, new System.Drawing.Size(75, 23));
        SetTabIndex(this.okButton, 1);
        SetTag(this.okButton, Module.fy<string>(3963088185u));
        SetText(this.okButton, Module.fy<string>(1749806096u));
        SetSelectable(this.okButton, true);
        AddClickHandler(this.okButton, new System.EventHandler(this.OkButton_Click));
        SetLocation(this.cancelButton, new System.Drawing.Point(347, 74));
        SetName(this.cancelButton, Module.fz<string>(3097269606u));
        SetSize(this.cancelButton, new System.Drawing.Size(75, 23));
        SetTabIndex(this.cancelButton, 2);
        SetTag(this.cancelButton, Module.fz<string>(263815306u));
        SetText(this.cancelButton, Module.fw<string>(725296117u));
        SetSelectable(this.cancelButton, true);
        AddClickHandler(this.cancelButton, new System.EventHandler(this.CancelButton_Click));
        SetButtonImage(GetCustomButton(this.inputTextBox), null);
        SetLocation(GetCustomButton(this.inputTextBox), new System.Drawing.Point(383, 1));
        SetName(GetCustomButton(this.inputTextBox), "");
        SetSize(GetCustomButton(this.inputTextBox), new System.Drawing.Size(23, 23));
        SetButtonStyle(GetCustomButton(this.inputTextBox), MetroFramework.MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(this.inputTextBox), 1);
        SetButtonTheme(GetCustomButton(this.inputTextBox), MetroFramework.MetroThemeStyle.Light);
        SetCustomButtonSelectable(GetCustomButton(this.inputTextBox), true);
        SetVisible(GetCustomButton(this.inputTextBox), false);
        SetLines(this.inputTextBox, new string[0]);
        SetLocation(this.inputTextBox, new System.Drawing.Point(15, 124));
        SetMaxLength(this.inputTextBox, 32767);
        SetName(this.inputTextBox, Module.fv<string>(1717340152u));
        SetPasswordChar(this.inputTextBox, '\0');
        SetScrollBars(this.inputTextBox, System.Windows.Forms.ScrollBars.None);
        SetSelectedText(this.inputTextBox, "");
        SetSelectionLength(this.inputTextBox, 0);
        SetSelectionStart(this.inputTextBox, 0);
        SetShortcutsEnabled(this.inputTextBox, true);
        SetSize(this.inputTextBox, new System.Drawing.Size(407, 25));
        SetTabIndex(this.inputTextBox, 3);
        SetTextBoxSelectable(this.inputTextBox, true);
        SetWaterMarkColor(this.inputTextBox, System.Drawing.Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(this.inputTextBox, CreateFont(Module.fx<string>(4121117438u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
        SetAutoScaleDimensions(this, new System.Drawing.SizeF(6F, 12F));
        SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
        SetClientSize(this, new System.Drawing.Size(435, 182));
        AddControl(GetControls(this), this.inputTextBox);
        AddControl(GetControls(this), this.cancelButton);
        AddControl(GetControls(this), this.okButton);
        AddControl(GetControls(this), this.promptLabel);
        SetMaximizeBox(this, false);
        SetMinimizeBox(this, false);
        SetControlName(this, Module.fy<string>(2745775621u));
        SetText(this, Module.fy<string>(2745775621u));
        AddLoadHandler(this, new System.EventHandler(this.PromptDialog_Load));
        ResumeLayoutWith(this, false);
    }

    internal static void CloseForm(System.Windows.Forms.Form form) {
        form.Close();
    }

    internal static void SetDialogResult(System.Windows.Forms.Form form, System.Windows.Forms.DialogResult result) {
        form.DialogResult = result;
    }

    internal static void SetStartPosition(System.Windows.Forms.Form form, System.Windows.Forms.FormStartPosition position) {
        form.StartPosition = position;
    }

    /// <summary>
    /// ShowDialog runs a modal loop and does not return until the form closes.
    /// </summary>
    internal static System.Windows.Forms.DialogResult ShowDialogOn(System.Windows.Forms.Form form, System.Windows.Forms.IWin32Window owner) {
        return form.ShowDialog(owner);
    }

    internal static System.Windows.Forms.DialogResult GetDialogResult(System.Windows.Forms.Form form) {
        return form.DialogResult;
    }

    internal static string GetText(System.Windows.Forms.Control control) {
        return control.Text;
    }

    internal static void SetText(System.Windows.Forms.Control control, string text) {
        control.Text = text;
    }

    /// <summary>
    /// A value of '\0' leaves the text unmasked; any other character is drawn in place of each
    /// typed character.
    /// </summary>
    internal static void SetPasswordChar(MetroFramework.Controls.MetroTextBox textBox, char value) {
        textBox.PasswordChar = value;
    }

    internal static void SetEnabled(System.Windows.Forms.Control control, bool value) {
        control.Enabled = value;
    }

    internal static void DisposeOf(System.IDisposable disposable) {
        disposable.Dispose();
    }

    internal static MetroFramework.Controls.MetroLabel CreateLabel() {
        return new MetroFramework.Controls.MetroLabel();
    }

    internal static MetroFramework.Controls.MetroButton CreateButton() {
        return new MetroFramework.Controls.MetroButton();
    }

    internal static MetroFramework.Controls.MetroTextBox CreateTextBox() {
        return new MetroFramework.Controls.MetroTextBox();
    }

    /// <summary>
    /// Pairs with ResumeLayoutWith at the end of InitializeComponent.
    /// </summary>
    internal static void BeginLayout(System.Windows.Forms.Control control) {
        control.SuspendLayout();
    }

    internal static void SetBackColor(System.Windows.Forms.Control control, System.Drawing.Color color) {
        control.BackColor = color;
    }

    internal static void SetLocation(System.Windows.Forms.Control control, System.Drawing.Point location) {
        control.Location = location;
    }

    internal static void SetName(System.Windows.Forms.Control control, string name) {
        control.Name = name;
    }

    internal static void SetSize(System.Windows.Forms.Control control, System.Drawing.Size size) {
        control.Size = size;
    }

    internal static void SetTabIndex(System.Windows.Forms.Control control, int index) {
        control.TabIndex = index;
    }

    internal static void SetHighlight(MetroFramework.Controls.MetroButton button, bool value) {
        button.Highlight = value;
    }

    internal static void SetTag(System.Windows.Forms.Control control, object tag) {
        control.Tag = tag;
    }

    internal static void SetSelectable(MetroFramework.Controls.MetroButton button, bool value) {
        button.UseSelectable = value;
    }

    /// <summary>
    /// Uses +=, so each call attaches one more handler instead of replacing the existing one.
    /// </summary>
    internal static void AddClickHandler(System.Windows.Forms.Control control, System.EventHandler handler) {
        control.Click += handler;
    }

    /// <summary>
    /// Exposes the text box's embedded button so InitializeComponent can style and hide it.
    /// </summary>
    internal static MetroFramework.Controls.MetroTextBox.MetroTextButton GetCustomButton(MetroFramework.Controls.MetroTextBox textBox) {
        return textBox.CustomButton;
    }

    internal static void SetButtonImage(MetroFramework.Controls.MetroTextBox.MetroTextButton button, System.Drawing.Image image) {
        button.Image = image;
    }

    internal static void SetButtonStyle(MetroFramework.Controls.MetroTextBox.MetroTextButton button, MetroFramework.MetroColorStyle style) {
        button.Style = style;
    }

    internal static void SetButtonTheme(MetroFramework.Controls.MetroTextBox.MetroTextButton button, MetroFramework.MetroThemeStyle theme) {
        button.Theme = theme;
    }

    internal static void SetCustomButtonSelectable(MetroFramework.Controls.MetroTextBox.MetroTextButton button, bool value) {
        button.UseSelectable = value;
    }

    internal static void SetVisible(System.Windows.Forms.Control control, bool value) {
        control.Visible = value;
    }

    internal static void SetLines(MetroFramework.Controls.MetroTextBox textBox, string[] lines) {
        textBox.Lines = lines;
    }

    internal static void SetMaxLength(MetroFramework.Controls.MetroTextBox textBox, int length) {
        textBox.MaxLength = length;
    }

    internal static void SetScrollBars(MetroFramework.Controls.MetroTextBox textBox, System.Windows.Forms.ScrollBars scrollBars) {
        textBox.ScrollBars = scrollBars;
    }

    internal static void SetSelectedText(MetroFramework.Controls.MetroTextBox textBox, string text) {
        textBox.SelectedText = text;
    }

    internal static void SetSelectionLength(MetroFramework.Controls.MetroTextBox textBox, int length) {
        textBox.SelectionLength = length;
    }

    internal static void SetSelectionStart(MetroFramework.Controls.MetroTextBox textBox, int start) {
        textBox.SelectionStart = start;
    }

    internal static void SetShortcutsEnabled(MetroFramework.Controls.MetroTextBox textBox, bool value) {
        textBox.ShortcutsEnabled = value;
    }

    internal static void SetTextBoxSelectable(MetroFramework.Controls.MetroTextBox textBox, bool value) {
        textBox.UseSelectable = value;
    }

    internal static void SetWaterMarkColor(MetroFramework.Controls.MetroTextBox textBox, System.Drawing.Color color) {
        textBox.WaterMarkColor = color;
    }

    /// <summary>
    /// GraphicsUnit.Pixel makes the size 12 pixels rather than 12 points.
    /// </summary>
    internal static System.Drawing.Font CreateFont(string familyName, float size, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit) {
        return new System.Drawing.Font(familyName, size, style, unit);
    }

    internal static void SetWaterMarkFont(MetroFramework.Controls.MetroTextBox textBox, System.Drawing.Font font) {
        textBox.WaterMarkFont = font;
    }

    /// <summary>
    /// With AutoScaleMode.Font, WinForms compares these 6x12 design dimensions with the current
    /// font and scales the controls by the ratio.
    /// </summary>
    internal static void SetAutoScaleDimensions(System.Windows.Forms.ContainerControl control, System.Drawing.SizeF dimensions) {
        control.AutoScaleDimensions = dimensions;
    }

    internal static void SetAutoScaleMode(System.Windows.Forms.ContainerControl control, System.Windows.Forms.AutoScaleMode mode) {
        control.AutoScaleMode = mode;
    }

    internal static void SetClientSize(System.Windows.Forms.Form form, System.Drawing.Size size) {
        form.ClientSize = size;
    }

    internal static System.Windows.Forms.Control.ControlCollection GetControls(System.Windows.Forms.Control control) {
        return control.Controls;
    }

    internal static void AddControl(System.Windows.Forms.Control.ControlCollection controls, System.Windows.Forms.Control control) {
        controls.Add(control);
    }

    internal static void SetMaximizeBox(System.Windows.Forms.Form form, bool value) {
        form.MaximizeBox = value;
    }

    internal static void SetMinimizeBox(System.Windows.Forms.Form form, bool value) {
        form.MinimizeBox = value;
    }

    internal static void SetControlName(System.Windows.Forms.Control control, string name) {
        control.Name = name;
    }

    internal static void AddLoadHandler(System.Windows.Forms.Form form, System.EventHandler handler) {
        form.Load += handler;
    }

    /// <summary>
    /// Passing false skips the immediate layout pass that ResumeLayout would otherwise run.
    /// </summary>
    internal static void ResumeLayoutWith(System.Windows.Forms.Control control, bool performLayout) {
        control.ResumeLayout(performLayout);
    }
}
