/*
 * Shows a modal filter dialog over a caller-supplied filter object and writes the user's choices
 * back into it. ShowFilterDialog stores the filter, the Load handler picks label texts from the
 * filter's state, and the OK handler copies the trimmed receiver number, the two picker dates and
 * the trimmed content into it. The start and end pickers check each other on every change and roll
 * back to the last accepted value when start would fall after end.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CLDBCommon;

using Ocx11;

internal class MessageFilterDialog : BaseForm
{
    /// <summary>
    /// Null until ShowFilterDialog sets it, and both the Load and OK handlers dereference it, so
    /// the dialog must be opened through ShowFilterDialog rather than a plain ShowDialog call.
    /// </summary>
    private cCESType_FilterSmQ m_FilterSQ = null;
    /// <summary>
    /// Last accepted picker values, used to roll a picker back after a rejected change; both start
    /// at the moment the form is constructed.
    /// </summary>
    private DateTime m_StartTime = DateTime.Now;
    private DateTime m_EndTime = DateTime.Now;

    public MessageFilterDialog()
    {
        InitializeComponent();
    }

    private void MessageFilterDialog_Load(object sender, EventArgs e)
    {
        // Wait and read/done states share the first label text but differ in the second; any other
        // state gets a separate pair.
        switch (m_FilterSQ.State)
        {
            case CESEnum_SmState.ES_SM_WAIT:
                this.metroLabel1.Text = LocalizationHelper.TranslateKey(44609, "");
                this.metroLabel2.Text = LocalizationHelper.TranslateKey(44610, "");
                break;

            case CESEnum_SmState.ES_SM_READ:
            case CESEnum_SmState.ES_SM_DONE:
                this.metroLabel1.Text = LocalizationHelper.TranslateKey(44609, "");
                this.metroLabel2.Text = LocalizationHelper.TranslateKey(44611, "");
                break;

            default:
                this.metroLabel1.Text = LocalizationHelper.TranslateKey(44602, "");
                this.metroLabel2.Text = LocalizationHelper.TranslateKey(44603, "");
                break;
        }

        this.metroLabel3.Text = LocalizationHelper.TranslateKey(44604, "");
    }

    public DialogResult ShowFilterDialog(ref cCESType_FilterSmQ FilterSQ)
    {
        m_FilterSQ = FilterSQ;

        StartPosition = FormStartPosition.CenterParent;
        return ShowDialog();
    }

    private void dtpStartTime_ValueChanged(object sender, EventArgs e)
    {
        // Example: end is the 10th and the user picks the 12th, so the error is shown and start
        // returns to m_StartTime; that reset raises this handler again, and the restored value
        // passes as long as it is not after the end.
        if (this.dtpStartTime.Value > this.dtpEndTime.Value)
        {
            MessageHelper.OpenErrorDialog(this, -2147176897, LocalizationHelper.TranslateKey(44607, ""), this.Text);
            this.dtpStartTime.Value = m_StartTime;
            return;
        }
        m_StartTime = this.dtpStartTime.Value;
    }

    private void dtpEndTime_ValueChanged(object sender, EventArgs e)
    {
        // Mirror of the start check, rolling back to m_EndTime instead.
        if (this.dtpEndTime.Value < this.dtpStartTime.Value)
        {
            MessageHelper.OpenErrorDialog(this, -2147176898, LocalizationHelper.TranslateKey(44606, ""), this.Text);
            this.dtpEndTime.Value = m_EndTime;
            return;
        }
        m_EndTime = this.dtpEndTime.Value;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        Close();
        DialogResult = DialogResult.Cancel;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        m_FilterSQ.ReceiverNumber = this.txtIDNumber.Text.Trim();
        // Date drops the time of day, so both bounds become midnight; an end picked as 15:30 on
        // the 10th is stored as 00:00 on the 10th.
        m_FilterSQ.StartTime = this.dtpStartTime.Value.Date;
        m_FilterSQ.EndTime = this.dtpEndTime.Value.Date;
        m_FilterSQ.Content = this.txtContents.Text.Trim();
        DialogResult = DialogResult.OK;
        Close();
    }

    private void txtIDNumber_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Lets through only the digits 0 to 9 (codes 48 to 57) and backspace (8); any other key is
        // replaced by the null character.
        byte KeyCode = (byte)e.KeyChar;
        if ((KeyCode < 48 || KeyCode > 57) && KeyCode != 8)
        {
            e.KeyChar = (char)0;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
        this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
        this.txtIDNumber = new MetroFramework.Controls.MetroTextBox();
        this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
        this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
        this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
        this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
        this.txtContents = new MetroFramework.Controls.MetroTextBox();
        this.btnOK = new MetroFramework.Controls.MetroButton();
        this.btnCancel = new MetroFramework.Controls.MetroButton();
        this.SuspendLayout();
        // 
        // metroLabel1
        // 
        this.metroLabel1.AutoSize = true;
        this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
        this.metroLabel1.Location = new System.Drawing.Point(14, 46);
        this.metroLabel1.Name = "metroLabel1";
        this.metroLabel1.Size = new System.Drawing.Size(107, 20);
        this.metroLabel1.TabIndex = 0;
        this.metroLabel1.Tag = "";
        this.metroLabel1.Text = "metroLabel1";
        // 
        // metroLabel2
        // 
        this.metroLabel2.AutoSize = true;
        this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
        this.metroLabel2.Location = new System.Drawing.Point(14, 77);
        this.metroLabel2.Name = "metroLabel2";
        this.metroLabel2.Size = new System.Drawing.Size(79, 20);
        this.metroLabel2.TabIndex = 1;
        this.metroLabel2.Text = "metroLabel2";
        // 
        // txtIDNumber
        // 
        this.txtIDNumber.CustomButton.Image = null;
        this.txtIDNumber.CustomButton.Location = new System.Drawing.Point(155, 1);
        this.txtIDNumber.CustomButton.Name = "";
        this.txtIDNumber.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtIDNumber.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtIDNumber.CustomButton.TabIndex = 1;
        this.txtIDNumber.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtIDNumber.CustomButton.UseSelectable = true;
        this.txtIDNumber.CustomButton.Visible = false;
        this.txtIDNumber.Lines = new string[0];
        this.txtIDNumber.Location = new System.Drawing.Point(127, 44);
        this.txtIDNumber.MaxLength = 32767;
        this.txtIDNumber.Name = "txtIDNumber";
        this.txtIDNumber.PasswordChar = '\0';
        this.txtIDNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtIDNumber.SelectedText = "";
        this.txtIDNumber.SelectionLength = 0;
        this.txtIDNumber.SelectionStart = 0;
        this.txtIDNumber.ShortcutsEnabled = true;
        this.txtIDNumber.Size = new System.Drawing.Size(179, 25);
        this.txtIDNumber.TabIndex = 2;
        this.txtIDNumber.UseSelectable = true;
        this.txtIDNumber.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtIDNumber.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtIDNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIDNumber_KeyPress);
        // 
        // metroLabel4
        // 
        this.metroLabel4.AutoSize = true;
        this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
        this.metroLabel4.Location = new System.Drawing.Point(312, 77);
        this.metroLabel4.Name = "metroLabel4";
        this.metroLabel4.Size = new System.Drawing.Size(23, 20);
        this.metroLabel4.TabIndex = 5;
        this.metroLabel4.Tag = "";
        this.metroLabel4.Text = "metroLabel4";
        // 
        // dtpStartTime
        // 
        this.dtpStartTime.Location = new System.Drawing.Point(127, 77);
        this.dtpStartTime.Name = "dtpStartTime";
        this.dtpStartTime.Size = new System.Drawing.Size(179, 21);
        this.dtpStartTime.TabIndex = 6;
        this.dtpStartTime.ValueChanged += new System.EventHandler(this.dtpStartTime_ValueChanged);
        // 
        // dtpEndTime
        // 
        this.dtpEndTime.Location = new System.Drawing.Point(341, 77);
        this.dtpEndTime.Name = "dtpEndTime";
        this.dtpEndTime.Size = new System.Drawing.Size(179, 21);
        this.dtpEndTime.TabIndex = 7;
        this.dtpEndTime.ValueChanged += new System.EventHandler(this.dtpEndTime_ValueChanged);
        // 
        // metroLabel3
        // 
        this.metroLabel3.AutoSize = true;
        this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
        this.metroLabel3.Location = new System.Drawing.Point(14, 104);
        this.metroLabel3.Name = "metroLabel3";
        this.metroLabel3.Size = new System.Drawing.Size(79, 20);
        this.metroLabel3.TabIndex = 8;
        this.metroLabel3.Tag = "";
        this.metroLabel3.Text = "metroLabel3";
        // 
        // txtContents
        // 
        this.txtContents.CustomButton.Image = null;
        this.txtContents.CustomButton.Location = new System.Drawing.Point(266, 2);
        this.txtContents.CustomButton.Name = "";
        this.txtContents.CustomButton.Size = new System.Drawing.Size(125, 125);
        this.txtContents.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtContents.CustomButton.TabIndex = 1;
        this.txtContents.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtContents.CustomButton.UseSelectable = true;
        this.txtContents.CustomButton.Visible = false;
        this.txtContents.Lines = new string[0];
        this.txtContents.Location = new System.Drawing.Point(126, 104);
        this.txtContents.MaxLength = 32767;
        this.txtContents.Multiline = true;
        this.txtContents.Name = "txtContents";
        this.txtContents.PasswordChar = '\0';
        this.txtContents.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtContents.SelectedText = "";
        this.txtContents.SelectionLength = 0;
        this.txtContents.SelectionStart = 0;
        this.txtContents.ShortcutsEnabled = true;
        this.txtContents.Size = new System.Drawing.Size(394, 130);
        this.txtContents.TabIndex = 9;
        this.txtContents.UseSelectable = true;
        this.txtContents.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtContents.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        // 
        // btnOK
        // 
        this.btnOK.Highlight = true;
        this.btnOK.Location = new System.Drawing.Point(127, 240);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 10;
        this.btnOK.Tag = "";
        this.btnOK.Text = "btnOK";
        this.btnOK.UseSelectable = true;
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(208, 240);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 11;
        this.btnCancel.Tag = "";
        this.btnCancel.Text = "btnCancel";
        this.btnCancel.UseSelectable = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // MessageFilterDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(526, 280);
        this.Controls.Add(this.metroLabel1);
        this.Controls.Add(this.txtIDNumber);
        this.Controls.Add(this.metroLabel2);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.txtContents);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.dtpStartTime);
        this.Controls.Add(this.dtpEndTime);
        this.Controls.Add(this.metroLabel3);
        this.Controls.Add(this.metroLabel4);
        this.Name = "MessageFilterDialog";
        this.Tag = "";
        this.Text = "MessageFilterDialog";
        this.Load += new System.EventHandler(this.MessageFilterDialog_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.ComponentModel.IContainer components;
    private MetroFramework.Controls.MetroLabel metroLabel1;
    private MetroFramework.Controls.MetroLabel metroLabel2;
    private MetroFramework.Controls.MetroTextBox txtIDNumber;
    private MetroFramework.Controls.MetroLabel metroLabel4;
    private System.Windows.Forms.DateTimePicker dtpStartTime;
    private System.Windows.Forms.DateTimePicker dtpEndTime;
    private MetroFramework.Controls.MetroLabel metroLabel3;
    private MetroFramework.Controls.MetroTextBox txtContents;
    private MetroFramework.Controls.MetroButton btnOK;
    private MetroFramework.Controls.MetroButton btnCancel;
}
