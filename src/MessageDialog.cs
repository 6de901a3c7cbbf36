/*
 * Shows a short message in a borderless, top-most window with an icon and no taskbar entry.
 * ShowWithMessage blocks until the form closes; ShowMessage returns at once and leaves the form
 * open for the caller to close.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Borderless top-most form that displays a short message.
/// </summary>
internal class MessageDialog : Form
{
    private IContainer components;
    private PictureBox backgroundPictureBox;
    private string messageText;
    private MetroFramework.Controls.MetroLabel messageLabel;
    private PictureBox iconPictureBox;

    public MessageDialog()
    {
        InitializeComponent();
        messageText = "";
    }

    private void MessageDialog_Load(object sender, EventArgs e)
    {
    }

    public DialogResult ShowWithMessage(string message)
    {
        messageLabel.Text = message;
        // Centres the form on its parent for the modal case; ShowMessage keeps the CenterScreen
        // position set in InitializeComponent.
        StartPosition = FormStartPosition.CenterParent;
        return ShowDialog();
    }

    public void ShowMessage(string message)
    {
        messageLabel.Text = message;
        Show();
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialog));
        backgroundPictureBox = new PictureBox();
        messageLabel = new MetroFramework.Controls.MetroLabel();
        iconPictureBox = new PictureBox();
        ((System.ComponentModel.ISupportInitialize)(backgroundPictureBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(iconPictureBox)).BeginInit();
        SuspendLayout();
        backgroundPictureBox.BackColor = System.Drawing.SystemColors.Window;
        backgroundPictureBox.Dock = DockStyle.Fill;
        backgroundPictureBox.Location = new System.Drawing.Point(0, 0);
        backgroundPictureBox.Name = Module.fv<string>(1756127060u);
        backgroundPictureBox.Size = new System.Drawing.Size(478, 66);
        backgroundPictureBox.TabIndex = 0;
        backgroundPictureBox.TabStop = false;
        messageLabel.AutoSize = true;
        messageLabel.BackColor = System.Drawing.Color.Transparent;
        messageLabel.Location = new System.Drawing.Point(81, 19);
        messageLabel.Name = Module.fy<string>(2267483789u);
        messageLabel.Size = new System.Drawing.Size(60, 20);
        messageLabel.TabIndex = 1;
        messageLabel.Text = Module.fy<string>(2357613153u);
        iconPictureBox.Image = (System.Drawing.Image)resources.GetObject(Module.fx<string>(3258878814u));
        iconPictureBox.Location = new System.Drawing.Point(25, 12);
        iconPictureBox.Name = Module.fy<string>(1952031015u);
        iconPictureBox.Size = new System.Drawing.Size(35, 34);
        iconPictureBox.TabIndex = 2;
        iconPictureBox.TabStop = false;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = System.Drawing.SystemColors.Window;
        ClientSize = new System.Drawing.Size(478, 66);
        ControlBox = false;
        Controls.Add(iconPictureBox);
        Controls.Add(messageLabel);
        Controls.Add(backgroundPictureBox);
        FormBorderStyle = FormBorderStyle.None;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = Module.fv<string>(3078932513u);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = Module.fy<string>(2042160379u);
        TopMost = true;
        Load += new EventHandler(MessageDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(backgroundPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(iconPictureBox)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
