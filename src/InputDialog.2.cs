/*
 * Shows a modal prompt with one text box and OK and Cancel buttons and hands the entered text back
 * through a ref parameter. ShowInputDialog stores the title, prompt and flags in fields, and the
 * Load handler, which runs inside ShowDialog, applies them to the caption, label, password masking
 * and Cancel button. Only the OK handler copies the text box into inputValue; ShowInputDialog then
 * writes that field to the caller's variable and returns the form's DialogResult property. The
 * static helpers at the bottom each wrap a single property set or call.
 */
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal class InputDialog : FormBase
{
    /// <summary>
    /// Set by ShowInputDialog and applied as the window caption when the form loads, replacing the
    /// caption InitializeComponent sets.
    /// </summary>
    private string dialogTitle;

    private string promptText;

    /// <summary>
    /// When true, Load masks input with '*'; otherwise the '\0' set in InitializeComponent leaves
    /// the typed text visible.
    /// </summary>
    private bool usePasswordChar;

    /// <summary>
    /// Written only by OkButtonClick; on any other close it keeps its previous value, null on a new
    /// instance, and that value is still copied back to the caller.
    /// </summary>
    private string inputValue;

    /// <summary>
    /// When true, Load disables the Cancel button.
    /// </summary>
    private bool disableCancel;

    /// <summary>
    /// Never assigned in InitializeComponent, so it stays null and the check in Dispose skips it.
    /// </summary>
    private IContainer components;

    private MetroLabel promptLabel;

    private MetroButton okButton;

    private MetroButton cancelButton;

    private MetroTextBox inputTextBox;

    public InputDialog()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Close on a modal form ends ShowDialog once this handler returns; the Cancel result is set
    /// after it, and ShowInputDialog reads the DialogResult property rather than ShowDialog's
    /// return value.
    /// </summary>
    private void CancelButtonClick(object sender, EventArgs e)
    {
        CloseForm(this);
        SetDialogResult(this, DialogResult.Cancel);
    }

    /// <summary>
    /// The fields must be set before ShowDialog because the Load handler reads them during that
    /// call. value is overwritten after the dialog closes whatever the result: after OK with "abc"
    /// typed it becomes "abc", and after Cancel on a new instance it becomes null, not the caller's
    /// original string.
    /// </summary>
    public DialogResult ShowInputDialog(Form owner, string prompt, string title, ref string value, bool isPassword = false, bool noCancel = false)
    {
        this.dialogTitle = title;
        this.promptText = prompt;
        this.usePasswordChar = isPassword;
        this.disableCancel = noCancel;
        SetStartPosition(this, FormStartPosition.CenterParent);
        ShowDialogOn(this, owner);
        value = this.inputValue;
        return GetDialogResult(this);
    }

    /// <summary>
    /// Copying the text here is the only step that fills inputValue; the OK result set after Close
    /// is what ShowInputDialog returns.
    /// </summary>
    private void OkButtonClick(object sender, EventArgs e)
    {
        this.inputValue = GetControlText(this.inputTextBox);
        CloseForm(this);
        SetDialogResult(this, DialogResult.OK);
    }

    /// <summary>
    /// Runs inside ShowDialog after ShowInputDialog has stored the fields; the caption, prompt,
    /// masking and Cancel state all come from them.
    /// </summary>
    private void InputDialogLoad(object sender, EventArgs e)
    {
        SetControlText(this, this.dialogTitle);
        SetControlText(this.promptLabel, this.promptText);
        if (this.usePasswordChar)
        {
            // Each typed character is drawn as '*'; the text box's Text still holds the real input
            // that OkButtonClick reads.
            SetPasswordChar(this.inputTextBox, '*');
        }
        if (this.disableCancel)
        {
            SetEnabled(this.cancelButton, false);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            DisposeObject(this.components);
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the prompt label at tab index 0, the highlighted OK button at 1, Cancel at 2 and a
    /// single-line text box at 3 whose built-in custom button is hidden. The box allows 32767
    /// characters, has no scroll bars or password character, and uses a 12-pixel italic watermark
    /// font. Maximize and minimize boxes are turned off, the Load handler is attached last, and no
    /// PerformLayout follows ResumeLayout(false).
    /// </summary>
    private void InitializeComponent()
    {
        this.promptLabel = CreateMetroLabel();
        this.okButton = CreateMetroButton();
        this.cancelButton = CreateMetroButton();
        this.inputTextBox = CreateMetroTextBox();
        SuspendLayout(this);
        SetBackColor(this.promptLabel, Color.Transparent);
        SetLocation(this.promptLabel, new Point(15, 44));
        SetName(this.promptLabel, Module.fv<string>(1897397654u));
        SetSize(this.promptLabel, new Size(326, 54));
        SetTabIndex(this.promptLabel, 0);
        SetHighlight(this.okButton, true);
        SetLocation(this.okButton, new Point(347, 44));
        SetName(this.okButton, Module.fx<string>(1695892466u));
        SetSize(this.okButton, new Size(75, 23));
        SetTabIndex(this.okButton, 1);
        SetTag(this.okButton, Module.fw<string>(32417616u));
        SetControlText(this.okButton, Module.fw<string>(1205667378u));
        SetUseSelectable(this.okButton, true);
        AddClickHandler(this.okButton, new EventHandler(this.OkButtonClick));
        SetLocation(this.cancelButton, new Point(347, 74));
        SetName(this.cancelButton, Module.ft<string>(2537111136u));
        SetSize(this.cancelButton, new Size(75, 23));
        SetTabIndex(this.cancelButton, 2);
        SetTag(this.cancelButton, Module.fw<string>(1622993822u));
        SetControlText(this.cancelButton, Module.ft<string>(2881727742u));
        SetUseSelectable(this.cancelButton, true);
        AddClickHandler(this.cancelButton, new EventHandler(this.CancelButtonClick));
        SetButtonImage(GetCustomButton(this.inputTextBox), null);
        SetLocation(GetCustomButton(this.inputTextBox), new Point(383, 1));
        SetName(GetCustomButton(this.inputTextBox), "");
        SetSize(GetCustomButton(this.inputTextBox), new Size(23, 23));
        SetButtonStyle(GetCustomButton(this.inputTextBox), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(this.inputTextBox), 1);
        SetButtonTheme(GetCustomButton(this.inputTextBox), MetroThemeStyle.Light);
        SetButtonUseSelectable(GetCustomButton(this.inputTextBox), true);
        SetVisible(GetCustomButton(this.inputTextBox), false);
        SetLines(this.inputTextBox, new string[0]);
        SetLocation(this.inputTextBox, new Point(15, 124));
        SetMaxLength(this.inputTextBox, 32767);
        SetName(this.inputTextBox, Module.fx<string>(1531807798u));
        SetPasswordChar(this.inputTextBox, '\0');
        SetScrollBars(this.inputTextBox, ScrollBars.None);
        SetSelectedText(this.inputTextBox, "");
        SetSelectionLength(this.inputTextBox, 0);
        SetSelectionStart(this.inputTextBox, 0);
        SetShortcutsEnabled(this.inputTextBox, true);
        SetSize(this.inputTextBox, new Size(407, 25));
        SetTabIndex(this.inputTextBox, 3);
        SetTextBoxUseSelectable(this.inputTextBox, true);
        SetWaterMarkColor(this.inputTextBox, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(this.inputTextBox, CreateFont(Module.fu<string>(986245712u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetAutoScaleDimensions(this, new SizeF(6f, 12f));
        SetAutoScaleMode(this, AutoScaleMode.Font);
        SetClientSize(this, new Size(435, 182));
        AddControl(GetControls(this), this.inputTextBox);
        AddControl(GetControls(this), this.cancelButton);
        AddControl(GetControls(this), this.okButton);
        AddControl(GetControls(this), this.promptLabel);
        SetMaximizeBox(this, false);
        SetMinimizeBox(this, false);
        SetFormName(this, Module.fw<string>(1340626081u));
        SetControlText(this, Module.fu<string>(3848490212u));
        AddLoadHandler(this, new EventHandler(this.InputDialogLoad));
        ResumeLayoutWith(this, false);
    }

    internal static void CloseForm(Form form)
    {
        form.Close();
    }

    internal static void SetDialogResult(Form form, DialogResult result)
    {
        form.DialogResult = result;
    }

    internal static void SetStartPosition(Form form, FormStartPosition position)
    {
        form.StartPosition = position;
    }

    /// <summary>
    /// Blocks until the dialog closes; ShowInputDialog discards this return value and reads the
    /// DialogResult property instead.
    /// </summary>
    internal static DialogResult ShowDialogOn(Form form, IWin32Window owner)
    {
        return form.ShowDialog(owner);
    }

    /// <summary>
    /// Read after ShowDialog returns, so it holds the result the button handler set.
    /// </summary>
    internal static DialogResult GetDialogResult(Form form)
    {
        return form.DialogResult;
    }

    internal static string GetControlText(Control control)
    {
        return control.Text;
    }

    internal static void SetControlText(Control control, string text)
    {
        control.Text = text;
    }

    /// <summary>
    /// '\0' turns masking off; any other character replaces each typed character on screen.
    /// </summary>
    internal static void SetPasswordChar(MetroTextBox textBox, char passwordChar)
    {
        textBox.PasswordChar = passwordChar;
    }

    internal static void SetEnabled(Control control, bool enabled)
    {
        control.Enabled = enabled;
    }

    internal static void DisposeObject(IDisposable disposable)
    {
        disposable.Dispose();
    }

    internal static MetroLabel CreateMetroLabel()
    {
        return new MetroLabel();
    }

    internal static MetroButton CreateMetroButton()
    {
        return new MetroButton();
    }

    internal static MetroTextBox CreateMetroTextBox()
    {
        return new MetroTextBox();
    }

    internal static void SuspendLayout(Control control)
    {
        control.SuspendLayout();
    }

    internal static void SetBackColor(Control control, Color color)
    {
        control.BackColor = color;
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

    internal static void SetHighlight(MetroButton button, bool highlight)
    {
        button.Highlight = highlight;
    }

    internal static void SetTag(Control control, object tag)
    {
        control.Tag = tag;
    }

    internal static void SetUseSelectable(MetroButton button, bool useSelectable)
    {
        button.UseSelectable = useSelectable;
    }

    internal static void AddClickHandler(Control control, EventHandler handler)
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

    internal static void SetButtonStyle(MetroTextBox.MetroTextButton button, MetroColorStyle style)
    {
        button.Style = style;
    }

    internal static void SetButtonTheme(MetroTextBox.MetroTextButton button, MetroThemeStyle theme)
    {
        button.Theme = theme;
    }

    internal static void SetButtonUseSelectable(MetroTextBox.MetroTextButton button, bool useSelectable)
    {
        button.UseSelectable = useSelectable;
    }

    internal static void SetVisible(Control control, bool visible)
    {
        control.Visible = visible;
    }

    internal static void SetLines(MetroTextBox textBox, string[] lines)
    {
        textBox.Lines = lines;
    }

    internal static void SetMaxLength(MetroTextBox textBox, int maxLength)
    {
        textBox.MaxLength = maxLength;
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

    /// <summary>
    /// The size is measured in pixels because of the unit passed, so 12f means 12 pixels, not
    /// points.
    /// </summary>
    internal static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit)
    {
        return new Font(familyName, emSize, style, unit);
    }

    internal static void SetWaterMarkFont(MetroTextBox textBox, Font font)
    {
        textBox.WaterMarkFont = font;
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

    internal static Control.ControlCollection GetControls(Control control)
    {
        return control.Controls;
    }

    internal static void AddControl(Control.ControlCollection controls, Control control)
    {
        controls.Add(control);
    }

    internal static void SetMaximizeBox(Form form, bool value)
    {
        form.MaximizeBox = value;
    }

    internal static void SetMinimizeBox(Form form, bool value)
    {
        form.MinimizeBox = value;
    }

    internal static void SetFormName(Control control, string name)
    {
        control.Name = name;
    }

    internal static void AddLoadHandler(Form form, EventHandler handler)
    {
        form.Load += handler;
    }

    internal static void ResumeLayoutWith(Control control, bool performLayout)
    {
        control.ResumeLayout(performLayout);
    }
}
