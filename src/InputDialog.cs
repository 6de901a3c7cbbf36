/*
 * Shows a modal prompt with a label, a text box and OK/Cancel buttons, and hands the typed text
 * back through a ref parameter. ShowPrompt stores the title, prompt and flags in fields, and the
 * Load handler applies them, so they must be set before ShowDialog. OK copies the text into
 * inputText, which ShowPrompt reads once the modal call returns.
 */
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// 简短的消息输入框
/// </summary>
internal class InputDialog : BaseForm
{
    private IContainer components;
    private MetroLabel promptLabel;
    private MetroButton okButton;
    private MetroButton cancelButton;
    private MetroTextBox inputTextBox;
    private string title;
    private string prompt;
    private bool isPassword;
    private string inputText;
    private bool disableCancel;

    public InputDialog()
    {
        this.InitializeComponent();
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        Close();
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Only OkButton_Click writes inputText, so after Cancel on a new dialog value receives null.
    /// </summary>
    public DialogResult ShowPrompt(Form owner, string prompt, string title, ref string value, bool isPassword = false, bool disableCancel = false)
    {
        this.title = title;
        this.prompt = prompt;
        this.isPassword = isPassword;
        this.disableCancel = disableCancel;

        StartPosition = FormStartPosition.CenterParent;

        ShowDialog(owner);

        value = inputText;

        return DialogResult;
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        // Read the text before closing, while the text box still holds the typed input.
        this.inputText = inputTextBox.Text;
        Close();
        DialogResult = DialogResult.OK;
    }

    private void InputDialog_Load(object sender, EventArgs e)
    {
        Text = title;
        promptLabel.Text = prompt;

        // 设置密码框
        if (isPassword) inputTextBox.PasswordChar = '*';

        // 禁用取消按钮
        if (disableCancel) cancelButton.Enabled = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        promptLabel = new MetroLabel();
        okButton = new MetroButton();
        cancelButton = new MetroButton();
        inputTextBox = new MetroTextBox();
        base.SuspendLayout();
        promptLabel.BackColor = System.Drawing.Color.Transparent;
        promptLabel.Location = new System.Drawing.Point(15, 44);
        promptLabel.Name = Module.GetHint<string>(3694203665u);
        promptLabel.Size = new System.Drawing.Size(326, 54);
        promptLabel.TabIndex = 0;
        okButton.Highlight = true;
        okButton.Location = new System.Drawing.Point(347, 44);
        okButton.Name = Module.GetText<string>(126205099u);
        okButton.Size = new System.Drawing.Size(75, 23);
        okButton.TabIndex = 1;
        okButton.Tag = Module.GetMessage<string>(2222949121u);
        okButton.Text = Module.GetText<string>(668224911u);
        okButton.UseSelectable = true;
        okButton.Click += this.OkButton_Click;
        cancelButton.Location = new System.Drawing.Point(347, 74);
        cancelButton.Name = Module.GetLabel<string>(3868344174u);
        cancelButton.Size = new System.Drawing.Size(75, 23);
        cancelButton.TabIndex = 2;
        cancelButton.Tag = Module.GetText<string>(3751417467u);
        cancelButton.Text = Module.GetCaption<string>(2222183427u);
        cancelButton.UseSelectable = true;
        cancelButton.Click += this.CancelButton_Click;
        inputTextBox.CustomButton.Image = null;
        inputTextBox.CustomButton.Location = new System.Drawing.Point(383, 1);
        inputTextBox.CustomButton.Name = "";
        inputTextBox.CustomButton.Size = new System.Drawing.Size(23, 23);
        inputTextBox.CustomButton.Style = MetroColorStyle.Blue;
        inputTextBox.CustomButton.TabIndex = 1;
        inputTextBox.CustomButton.Theme = MetroThemeStyle.Light;
        inputTextBox.CustomButton.UseSelectable = true;
        inputTextBox.CustomButton.Visible = false;
        inputTextBox.Lines = new string[0];
        inputTextBox.Location = new System.Drawing.Point(15, 124);
        inputTextBox.MaxLength = 32767;
        inputTextBox.Name = Module.GetText<string>(2659236110u);
        inputTextBox.PasswordChar = '\0';
        inputTextBox.ScrollBars = ScrollBars.None;
        inputTextBox.SelectedText = "";
        inputTextBox.SelectionLength = 0;
        inputTextBox.SelectionStart = 0;
        inputTextBox.ShortcutsEnabled = true;
        inputTextBox.Size = new System.Drawing.Size(407, 25);
        inputTextBox.TabIndex = 3;
        inputTextBox.UseSelectable = true;
        inputTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        inputTextBox.WaterMarkFont = new System.Drawing.Font(Module.GetText<string>(2867122250u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(435, 182);
        base.Controls.Add(inputTextBox);
        base.Controls.Add(cancelButton);
        base.Controls.Add(okButton);
        base.Controls.Add(promptLabel);
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = Module.GetHint<string>(1954364510u);
        Text = Module.GetMessage<string>(4130310601u);
        base.Load += this.InputDialog_Load;
        base.ResumeLayout(false);
    }
}
