/*
 * Edits a caller-supplied message filter object in place through a modal dialog. ShowFilterDialog
 * stores the object and opens the form. The Load handler then copies the filter's dates, state,
 * target and keyword into the controls, and the OK handler validates the inputs and writes them
 * back. The filter is the only state shared with the caller, so it must be assigned before Load
 * runs. Ticking the checkbox disables every condition and makes OK reset the filter without
 * validation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;

internal class FilterForm : BaseForm
{
    /// <summary>
    /// Set by ShowFilterDialog and changed in place by btnOK_Click. Load reads it without a null
    /// check, so the form has to be opened through ShowFilterDialog rather than a bare ShowDialog.
    /// </summary>
    private CESType_ImFilter filter;
    private IContainer components = null;
    private MetroCheckBox chkFilterDate;
    private GroupBox groupBox2;
    private MetroTextBox txtContent;
    private MetroLabel label8;
    private DateTimePicker dFinish;
    private MetroLabel label10;
    private DateTimePicker dStart;
    private MetroLabel label11;
    private MetroButton btnOK;
    private MetroButton btnCancel;
    internal System.Windows.Forms.Panel targetPanel;
    public MetroFramework.Controls.MetroLabel targetLabel;
    internal MetroFramework.Controls.MetroRadioButton targetAllRadio;
    internal MetroFramework.Controls.MetroRadioButton targetReceiverRadio;
    internal MetroFramework.Controls.MetroRadioButton targetSenderRadio;
    internal MetroFramework.Controls.MetroRadioButton statePendingRadio;
    internal MetroFramework.Controls.MetroRadioButton stateSuccessRadio;
    internal MetroFramework.Controls.MetroRadioButton stateFailedRadio;
    public MetroFramework.Controls.MetroLabel stateLabel;
    /// <summary>
    /// Parse format for the pickers' Text. Its short date pattern is set at the end of Load and
    /// then used by both btnOK_Click and CheckControls.
    /// </summary>
    private System.Globalization.DateTimeFormatInfo dateTimeFormatInfo = new System.Globalization.DateTimeFormatInfo();
    public FilterForm()
    {
        InitializeComponent();
    }

    private void FrmImFilter_Load(object sender, EventArgs e)
    {
        // DateTime.MinValue marks a missing date, so a picker keeps its default value when the
        // filter has none.
        if (this.filter.StartDate != DateTime.MinValue)
        {
            this.dStart.Value = this.filter.StartDate;
        }
        if (this.filter.EndDate != DateTime.MinValue)
        {
            this.dFinish.Value = this.filter.EndDate;
        }

        // Each state value checks one radio (Generate checks stateFailedRadio, for example), and
        // btnOK_Click applies the inverse mapping. Any other value leaves the default,
        // stateSuccessRadio, checked.
        switch (this.filter.State)
        {
            case CESEnum_ImQSendState.Generate:
                this.stateFailedRadio.Checked = true;
                break;

            case CESEnum_ImQSendState.ResendFail:
                this.stateSuccessRadio.Checked = true;
                break;

            case CESEnum_ImQSendState.ResendSuccess:
                this.statePendingRadio.Checked = true;
                break;
        }
        switch (this.filter.Target)
        {
            case CESEnum_ImQTarget.All:
                this.targetAllRadio.Checked = true;
                break;

            case CESEnum_ImQTarget.Offline:
                this.targetSenderRadio.Checked = true;
                break;

            case CESEnum_ImQTarget.Login:
                this.targetReceiverRadio.Checked = true;
                break;
        }
        // Below feature level 3 the receiver radio is disabled. A filter that already holds Login
        // still shows it checked, because the switch above runs first.
        if (AppState.ConnectionState.loginInfo.feature < 3)
        {
            this.targetReceiverRadio.Enabled = false;
        }
        this.txtContent.Text = this.filter.Content;
        this.dateTimeFormatInfo.ShortDatePattern = "yyyy-MM-dd HH:mm:ss";
    }
    public DialogResult ShowFilterDialog(Form frm, CESType_ImFilter filter)
    {
        // Must be assigned before ShowDialog, because Load fires inside that call and reads this
        // field.
        this.filter = filter;
        this.StartPosition = FormStartPosition.CenterParent;
        return this.ShowDialog(frm);
    }
    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.Close();
        this.DialogResult = DialogResult.Cancel;
    }
    private void chkFilterDate_CheckedChanged(object sender, EventArgs e)
    {
        // All condition controls sit inside groupBox2, so this one assignment enables or disables
        // them together.
        this.groupBox2.Enabled = !this.chkFilterDate.Checked;
    }
    private void btnOK_Click(object sender, EventArgs e)
    {
        // If validation fails the dialog stays open and the caller's filter is left as it was.
        if (!this.chkFilterDate.Checked && !this.CheckControls())
        {
            return;
        }
        // Neutral defaults are written first, so the ignore path ends with no dates, target All
        // and an empty keyword. State is not reset here, so it keeps its previous value.
        this.filter.StartDate = DateTime.MinValue;
        this.filter.EndDate = DateTime.MinValue;
        this.filter.Target = CESEnum_ImQTarget.All;
        this.filter.Content = "";

        if (!this.chkFilterDate.Checked)
        {
            if (!string.IsNullOrEmpty(this.dStart.Text))
            {
                this.filter.StartDate = Convert.ToDateTime(this.dStart.Text, dateTimeFormatInfo);
            }
            if (!string.IsNullOrEmpty(this.dFinish.Text))
            {
                this.filter.EndDate = Convert.ToDateTime(this.dFinish.Text, dateTimeFormatInfo);
            }

            // Precedence is the sender radio, then the receiver radio, and otherwise All.
            if (this.targetSenderRadio.Checked)
            {
                this.filter.Target = CESEnum_ImQTarget.Offline;
            }
            else if (this.targetReceiverRadio.Checked)
            {
                this.filter.Target = CESEnum_ImQTarget.Login;
            }
            else
            {
                this.filter.Target = CESEnum_ImQTarget.All;
            }

            //消息状态
            if (this.statePendingRadio.Checked)
            {
                // If none of the three state radios is checked, State keeps the value it already
                // had.
                this.filter.State = CESEnum_ImQSendState.ResendSuccess;
            }
            else if (this.stateSuccessRadio.Checked)
            {
                this.filter.State = CESEnum_ImQSendState.ResendFail;
            }
            else if (this.stateFailedRadio.Checked)
            {
                this.filter.State = CESEnum_ImQSendState.Generate;
            }
            this.filter.Content = this.txtContent.Text;
        }

        this.Close();
        this.DialogResult = DialogResult.OK;
    }


    private bool CheckControls()
    {
        try
        {
            // Empty text skips a field. Each date is checked on its own, and their order is
            // compared only when both are present. For example, a start later than the end shows
            // an error and returns false.
            if (!string.IsNullOrEmpty(this.dStart.Text) && !Pubfunc.IsDate(dStart.Text))
            {
                MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(9605, "时间格式非法！"), this.Text);
                return false;
            }
            if (!string.IsNullOrEmpty(this.dFinish.Text) && !Pubfunc.IsDate(dFinish.Text))
            {
                MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(9606, "时间格式非法！"), this.Text);
                return false;
            }
            if (!string.IsNullOrEmpty(this.dStart.Text) && !string.IsNullOrEmpty(this.dFinish.Text))
            {
                DateTime dt1 = Convert.ToDateTime(this.dStart.Text, dateTimeFormatInfo);
                DateTime dt2 = Convert.ToDateTime(this.dFinish.Text, dateTimeFormatInfo);
                if (dt1 > dt2)
                {
                    MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(9607, "起始时间不能超过结束时间！"), this.Text);
                    return false;
                }
            }


            return true;
        }
        catch (Exception ee)
        {
            // A parse exception ends up here. Its message is shown, and returning false keeps the
            // dialog open.
            MessageHelper.OpenErrorDialog(this, -1, ee.Message, this.Text);
            return false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// The target radios live in targetPanel, while the state radios sit directly in groupBox2.
    /// Because of this they form two separate radio groups, so one target and one state can be
    /// checked at the same time.
    /// </summary>
    private void InitializeComponent()
    {
        this.chkFilterDate = new MetroCheckBox();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.stateFailedRadio = new MetroRadioButton();
        this.stateSuccessRadio = new MetroRadioButton();
        this.statePendingRadio = new MetroRadioButton();
        this.stateLabel = new MetroLabel();
        this.targetPanel = new System.Windows.Forms.Panel();
        this.targetLabel = new MetroLabel();
        this.targetAllRadio = new MetroRadioButton();
        this.targetSenderRadio = new MetroRadioButton();
        this.targetReceiverRadio = new MetroRadioButton();
        this.label8 = new MetroLabel();
        this.txtContent = new MetroTextBox();
        this.label10 = new MetroLabel();
        this.dFinish = new DateTimePicker();
        this.label11 = new MetroLabel();
        this.dStart = new DateTimePicker();
        this.btnOK = new MetroButton();
        this.btnCancel = new MetroButton();
        this.groupBox2.SuspendLayout();
        this.targetPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // chkFilterDate
        // 
        this.chkFilterDate.AutoSize = true;
        this.chkFilterDate.Location = new System.Drawing.Point(11, 42);
        this.chkFilterDate.Name = "chkFilterDate";
        this.chkFilterDate.Size = new System.Drawing.Size(72, 17);
        this.chkFilterDate.TabIndex = 0;
        this.chkFilterDate.Tag = "";
        this.chkFilterDate.Text = "忽略过滤";
        this.chkFilterDate.UseSelectable = true;
        this.chkFilterDate.CheckedChanged += new System.EventHandler(this.chkFilterDate_CheckedChanged);
        // 
        // groupBox2
        // 
        this.groupBox2.BackColor = System.Drawing.Color.Transparent;
        this.groupBox2.Controls.Add(this.stateFailedRadio);
        this.groupBox2.Controls.Add(this.stateSuccessRadio);
        this.groupBox2.Controls.Add(this.statePendingRadio);
        this.groupBox2.Controls.Add(this.stateLabel);
        this.groupBox2.Controls.Add(this.targetPanel);
        this.groupBox2.Controls.Add(this.txtContent);
        this.groupBox2.Controls.Add(this.label8);
        this.groupBox2.Controls.Add(this.dFinish);
        this.groupBox2.Controls.Add(this.label10);
        this.groupBox2.Controls.Add(this.dStart);
        this.groupBox2.Controls.Add(this.label11);
        this.groupBox2.Location = new System.Drawing.Point(11, 64);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(514, 241);
        this.groupBox2.TabIndex = 1;
        this.groupBox2.TabStop = false;
        this.groupBox2.Tag = "";
        this.groupBox2.Text = "过滤条件设置";
        // 
        // stateFailedRadio
        // 
        this.stateFailedRadio.AutoSize = true;
        this.stateFailedRadio.Location = new System.Drawing.Point(290, 112);
        this.stateFailedRadio.Name = "rdSendStateGenerate";
        this.stateFailedRadio.Size = new System.Drawing.Size(72, 17);
        this.stateFailedRadio.TabIndex = 24;
        this.stateFailedRadio.Tag = "";
        this.stateFailedRadio.Text = "首次发送";
        this.stateFailedRadio.UseSelectable = true;
        // 
        // stateSuccessRadio
        // 
        this.stateSuccessRadio.AutoSize = true;
        this.stateSuccessRadio.Checked = true;
        this.stateSuccessRadio.Location = new System.Drawing.Point(100, 112);
        this.stateSuccessRadio.Name = "rdSendStateResendFail";
        this.stateSuccessRadio.Size = new System.Drawing.Size(60, 17);
        this.stateSuccessRadio.TabIndex = 25;
        this.stateSuccessRadio.TabStop = true;
        this.stateSuccessRadio.Tag = "";
        this.stateSuccessRadio.Text = "重发中";
        this.stateSuccessRadio.UseSelectable = true;
        // 
        // statePendingRadio
        // 
        this.statePendingRadio.AutoSize = true;
        this.statePendingRadio.Location = new System.Drawing.Point(179, 112);
        this.statePendingRadio.Name = "rdSendStateResendSuccess";
        this.statePendingRadio.Size = new System.Drawing.Size(60, 17);
        this.statePendingRadio.TabIndex = 26;
        this.statePendingRadio.Tag = "";
        this.statePendingRadio.Text = "已发送";
        this.statePendingRadio.UseSelectable = true;
        //
        // stateLabel
        //
        this.stateLabel.AutoSize = true;
        this.stateLabel.BackColor = System.Drawing.SystemColors.Control;
        this.stateLabel.Cursor = System.Windows.Forms.Cursors.Default;
        this.stateLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.stateLabel.Location = new System.Drawing.Point(12, 110);
        this.stateLabel.Name = "label12";
        this.stateLabel.Size = new System.Drawing.Size(79, 20);
        this.stateLabel.TabIndex = 23;
        this.stateLabel.Tag = "0";
        this.stateLabel.Text = "消息状态:";
        // 
        // targetPanel
        // 
        this.targetPanel.Controls.Add(this.targetLabel);
        this.targetPanel.Controls.Add(this.targetAllRadio);
        this.targetPanel.Controls.Add(this.targetSenderRadio);
        this.targetPanel.Controls.Add(this.targetReceiverRadio);
        this.targetPanel.Location = new System.Drawing.Point(9, 72);
        this.targetPanel.Name = "panel1";
        this.targetPanel.Size = new System.Drawing.Size(499, 37);
        this.targetPanel.TabIndex = 22;
        // 
        // targetLabel
        // 
        this.targetLabel.AutoSize = true;
        this.targetLabel.BackColor = System.Drawing.SystemColors.Control;
        this.targetLabel.Cursor = System.Windows.Forms.Cursors.Default;
        this.targetLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.targetLabel.Location = new System.Drawing.Point(3, 9);
        this.targetLabel.Name = "label9";
        this.targetLabel.Size = new System.Drawing.Size(79, 20);
        this.targetLabel.TabIndex = 13;
        this.targetLabel.Tag = "0";
        this.targetLabel.Text = "对象范围:";
        // 
        // targetAllRadio
        // 
        this.targetAllRadio.AutoSize = true;
        this.targetAllRadio.Checked = true;
        this.targetAllRadio.Location = new System.Drawing.Point(91, 11);
        this.targetAllRadio.Name = "rdTargetAll";
        this.targetAllRadio.Size = new System.Drawing.Size(48, 17);
        this.targetAllRadio.TabIndex = 20;
        this.targetAllRadio.TabStop = true;
        this.targetAllRadio.Tag = "";
        this.targetAllRadio.Text = "全部";
        this.targetAllRadio.UseSelectable = true;
        // 
        // targetSenderRadio
        // 
        this.targetSenderRadio.AutoSize = true;
        this.targetSenderRadio.Location = new System.Drawing.Point(170, 11);
        this.targetSenderRadio.Name = "rdTargetOffline";
        this.targetSenderRadio.Size = new System.Drawing.Size(72, 17);
        this.targetSenderRadio.TabIndex = 20;
        this.targetSenderRadio.Tag = "";
        this.targetSenderRadio.Text = "离线用户";
        this.targetSenderRadio.UseSelectable = true;
        // 
        // targetReceiverRadio
        // 
        this.targetReceiverRadio.AutoSize = true;
        this.targetReceiverRadio.Location = new System.Drawing.Point(281, 11);
        this.targetReceiverRadio.Name = "rdTargetLogin";
        this.targetReceiverRadio.Size = new System.Drawing.Size(48, 17);
        this.targetReceiverRadio.TabIndex = 20;
        this.targetReceiverRadio.Tag = "";
        this.targetReceiverRadio.Text = "在线";
        this.targetReceiverRadio.UseSelectable = true;
        //
        // label8
        //
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(12, 144);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(51, 20);
        this.label8.TabIndex = 8;
        this.label8.Tag = "0";
        this.label8.Text = "关键词：";
        // 
        // txtContent
        // 
        this.txtContent.CustomButton.Image = null;
        this.txtContent.CustomButton.Location = new System.Drawing.Point(318, 2);
        this.txtContent.CustomButton.Name = "";
        this.txtContent.CustomButton.Size = new System.Drawing.Size(77, 77);
        this.txtContent.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtContent.CustomButton.TabIndex = 1;
        this.txtContent.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtContent.CustomButton.UseSelectable = true;
        this.txtContent.CustomButton.Visible = false;
        this.txtContent.Lines = new string[0];
        this.txtContent.Location = new System.Drawing.Point(102, 141);
        this.txtContent.MaxLength = 32767;
        this.txtContent.Multiline = true;
        this.txtContent.Name = "txtContent";
        this.txtContent.PasswordChar = '\0';
        this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtContent.SelectedText = "";
        this.txtContent.SelectionLength = 0;
        this.txtContent.SelectionStart = 0;
        this.txtContent.ShortcutsEnabled = true;
        this.txtContent.Size = new System.Drawing.Size(398, 82);
        this.txtContent.TabIndex = 9;
        this.txtContent.UseSelectable = true;
        this.txtContent.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtContent.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.Location = new System.Drawing.Point(12, 51);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(79, 20);
        this.label10.TabIndex = 2;
        this.label10.Tag = "0";
        this.label10.Text = "起止时间：";

        // 
        // dFinish
        // 
        this.dFinish.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dFinish.Location = new System.Drawing.Point(102, 51);
        this.dFinish.Name = "dFinish";
        this.dFinish.Size = new System.Drawing.Size(123, 21);
        this.dFinish.TabIndex = 3;
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Location = new System.Drawing.Point(12, 24);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(79, 20);
        this.label11.TabIndex = 0;
        this.label11.Tag = "0";
        this.label11.Text = "起始时间:";
        // 
        // dStart
        // 
        this.dStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dStart.Location = new System.Drawing.Point(102, 23);
        this.dStart.Name = "dStart";
        this.dStart.Size = new System.Drawing.Size(123, 21);
        this.dStart.TabIndex = 1;
        // 
        // btnOK
        // 
        this.btnOK.Location = new System.Drawing.Point(369, 311);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 2;
        this.btnOK.Tag = "";
        this.btnOK.Text = "确定(&Y)";
        this.btnOK.Highlight = true;
        this.btnOK.UseSelectable = true;
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(450, 311);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 3;
        this.btnCancel.Tag = "";
        this.btnCancel.Text = "取消(&C)";
        this.btnCancel.UseSelectable = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // FrmImFilter
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(540, 357);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.chkFilterDate);
        this.Text = "消息过滤条件设置";
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FrmImFilter";
        this.Tag = "";
        this.Load += new System.EventHandler(this.FrmImFilter_Load);
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.targetPanel.ResumeLayout(false);
        this.targetPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
