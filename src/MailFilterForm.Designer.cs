using System;
using System.ComponentModel;

using MetroFramework.Controls;

using System.Drawing;
using System.Windows.Forms;

class MailFilterForm : BaseForm
{
    IContainer components = null;

    CESType_mailFilter mailFilter;

    MetroCheckBox chk쪽지알림;

    GroupBox groupBox1;

    MetroTextBox txt내용;
    MetroLabel metroLabel6;

    MetroTextBox txt제목;
    MetroLabel metroLabel5;

    MetroTextBox txt쪽지보낸사람;
    MetroLabel metroLabel4;

    DateTimePicker dt종료일자;
    MetroLabel metroLabel3;

    DateTimePicker dt시작일자;
    MetroLabel metroLabel1;

    MetroButton btn확인;
    MetroButton btn취소;

    public MailFilterForm()
    {
        InitializeComponent();
    }

    private void MailFilterForm_Load(object sender, EventArgs e)
    {
        if (mailFilter.startDate != DateTime.MinValue)
            dt시작일자.Value = mailFilter.startDate;

        if (mailFilter.endDate != DateTime.MinValue)
            dt종료일자.Value = mailFilter.endDate;

        txt쪽지보낸사람.Text = mailFilter.mailTo ?? "";
        txt제목.Text = mailFilter.subject ?? "";
        txt내용.Text = mailFilter.body ?? "";
    }

    public DialogResult EditFilter(System.Windows.Forms.Form form, CESType_mailFilter xMailFilter)
    {
        this.mailFilter = xMailFilter;

        this.StartPosition = FormStartPosition.CenterParent;

        // Call ShowDialog with the owner from the Form parameter
        return this.ShowDialog(form);
    }

    private void btn취소_Click(object sender, EventArgs e)
    {
        this.Close();
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

        return;
    }

    private void chk쪽지알림_CheckedChanged(object sender, EventArgs e)
    {
        groupBox1.Enabled = chk쪽지알림.Checked ? false : true;
    }


    private void btn확인_Click(object sender, EventArgs e)
    {
        mailFilter.startDate = DateTime.MinValue;
        mailFilter.endDate = DateTime.MinValue;
        mailFilter.mailTo = "";
        mailFilter.subject = "";
        mailFilter.body = "";

        if (!chk쪽지알림.Checked)
        {
            mailFilter.startDate = dt시작일자.Value.Date;
            mailFilter.endDate = dt종료일자.Value.Date;
            mailFilter.mailTo = txt쪽지보낸사람.Text.Trim();
            mailFilter.subject = txt제목.Text.Trim();
            mailFilter.body = txt내용.Text.Trim();
        }
        this.Close();
        this.DialogResult = System.Windows.Forms.DialogResult.OK;

        return;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        chk쪽지알림 = new MetroFramework.Controls.MetroCheckBox();
        groupBox1 = new System.Windows.Forms.GroupBox();
        txt내용 = new MetroFramework.Controls.MetroTextBox();
        metroLabel6 = new MetroFramework.Controls.MetroLabel();
        txt제목 = new MetroFramework.Controls.MetroTextBox();
        metroLabel5 = new MetroFramework.Controls.MetroLabel();
        txt쪽지보낸사람 = new MetroFramework.Controls.MetroTextBox();
        metroLabel4 = new MetroFramework.Controls.MetroLabel();
        dt종료일자 = new System.Windows.Forms.DateTimePicker();
        metroLabel3 = new MetroFramework.Controls.MetroLabel();
        dt시작일자 = new System.Windows.Forms.DateTimePicker();
        metroLabel1 = new MetroFramework.Controls.MetroLabel();
        btn확인 = new MetroFramework.Controls.MetroButton();
        btn취소 = new MetroFramework.Controls.MetroButton();
        groupBox1.SuspendLayout();
        SuspendLayout();
        // chk쪽지알림
        chk쪽지알림.AutoSize = true;
        chk쪽지알림.Location = new System.Drawing.Point(11, 42);
        chk쪽지알림.Name = "chk쪽지알림";
        chk쪽지알림.Size = new System.Drawing.Size(48, 17);
        chk쪽지알림.TabIndex = 0;
        chk쪽지알림.Tag = "use_progress_dialog";
        chk쪽지알림.Text = "전체";
        chk쪽지알림.UseSelectable = true;
        chk쪽지알림.CheckedChanged += new System.EventHandler(chk쪽지알림_CheckedChanged);
        // groupBox1
        groupBox1.BackColor = System.Drawing.Color.Transparent;
        groupBox1.Controls.Add(txt내용);
        groupBox1.Controls.Add(metroLabel6);
        groupBox1.Controls.Add(txt제목);
        groupBox1.Controls.Add(metroLabel5);
        groupBox1.Controls.Add(txt쪽지보낸사람);
        groupBox1.Controls.Add(metroLabel4);
        groupBox1.Controls.Add(dt종료일자);
        groupBox1.Controls.Add(metroLabel3);
        groupBox1.Controls.Add(dt시작일자);
        groupBox1.Controls.Add(metroLabel1);
        groupBox1.Location = new System.Drawing.Point(11, 64);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new System.Drawing.Size(489, 225);
        groupBox1.TabIndex = 1;
        groupBox1.TabStop = false;
        groupBox1.Tag = "Options";
        groupBox1.Text = Module.GetLabel<string>(3826453845u);
        // txt내용
        txt내용.CustomButton.Image = null;
        txt내용.CustomButton.Location = new System.Drawing.Point(295, 1);
        txt내용.CustomButton.Name = "";
        txt내용.CustomButton.Size = new System.Drawing.Size(67, 67);
        txt내용.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        txt내용.CustomButton.TabIndex = 1;
        txt내용.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        txt내용.CustomButton.UseSelectable = true;
        txt내용.CustomButton.Visible = false;
        txt내용.Lines = new string[0];
        txt내용.Location = new System.Drawing.Point(97, 136);
        txt내용.MaxLength = 32767;
        txt내용.Multiline = true;
        txt내용.Name = "txt내용";
        txt내용.PasswordChar = '\0';
        txt내용.ScrollBars = System.Windows.Forms.ScrollBars.None;
        txt내용.SelectedText = "";
        txt내용.SelectionLength = 0;
        txt내용.SelectionStart = 0;
        txt내용.ShortcutsEnabled = true;
        txt내용.Size = new System.Drawing.Size(363, 69);
        txt내용.TabIndex = 9;
        txt내용.UseSelectable = true;
        txt내용.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        txt내용.WaterMarkFont = new System.Drawing.Font(Module.GetCaption<string>(211618066u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        // metroLabel6
        metroLabel6.AutoSize = true;
        metroLabel6.Location = new System.Drawing.Point(12, 136);
        metroLabel6.Name = "metroLabel6";
        metroLabel6.Size = new System.Drawing.Size(79, 20);
        metroLabel6.TabIndex = 8;
        metroLabel6.Tag = "use_progress_dialog";
        metroLabel6.Text = "쪽지내용";
        // txt제목
        txt제목.CustomButton.Image = null;
        txt제목.CustomButton.Location = new System.Drawing.Point(339, 1);
        txt제목.CustomButton.Name = "";
        txt제목.CustomButton.Size = new System.Drawing.Size(23, 23);
        txt제목.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        txt제목.CustomButton.TabIndex = 1;
        txt제목.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        txt제목.CustomButton.UseSelectable = true;
        txt제목.CustomButton.Visible = false;
        txt제목.Lines = new string[0];
        txt제목.Location = new System.Drawing.Point(97, 105);
        txt제목.MaxLength = 32767;
        txt제목.Name = "txt제목";
        txt제목.PasswordChar = '\0';
        txt제목.ScrollBars = System.Windows.Forms.ScrollBars.None;
        txt제목.SelectedText = "";
        txt제목.SelectionLength = 0;
        txt제목.SelectionStart = 0;
        txt제목.ShortcutsEnabled = true;
        txt제목.Size = new System.Drawing.Size(363, 25);
        txt제목.TabIndex = 7;
        txt제목.UseSelectable = true;
        txt제목.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        txt제목.WaterMarkFont = new System.Drawing.Font(Module.GetCaption<string>(211618066u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        // metroLabel5
        metroLabel5.AutoSize = true;
        metroLabel5.Location = new System.Drawing.Point(12, 107);
        metroLabel5.Name = "metroLabel5";
        metroLabel5.Size = new System.Drawing.Size(79, 20);
        metroLabel5.TabIndex = 6;
        metroLabel5.Tag = "use_progress_dialog";
        metroLabel5.Text = "쪽지제목";
        // txt쪽지보낸사람
        txt쪽지보낸사람.CustomButton.Image = null;
        txt쪽지보낸사람.CustomButton.Location = new System.Drawing.Point(339, 1);
        txt쪽지보낸사람.CustomButton.Name = "";
        txt쪽지보낸사람.CustomButton.Size = new System.Drawing.Size(23, 23);
        txt쪽지보낸사람.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        txt쪽지보낸사람.CustomButton.TabIndex = 1;
        txt쪽지보낸사람.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        txt쪽지보낸사람.CustomButton.UseSelectable = true;
        txt쪽지보낸사람.CustomButton.Visible = false;
        txt쪽지보낸사람.Lines = new string[0];
        txt쪽지보낸사람.Location = new System.Drawing.Point(97, 74);
        txt쪽지보낸사람.MaxLength = 32767;
        txt쪽지보낸사람.Name = "txt쪽지보낸사람";
        txt쪽지보낸사람.PasswordChar = '\0';
        txt쪽지보낸사람.ScrollBars = System.Windows.Forms.ScrollBars.None;
        txt쪽지보낸사람.SelectedText = "";
        txt쪽지보낸사람.SelectionLength = 0;
        txt쪽지보낸사람.SelectionStart = 0;
        txt쪽지보낸사람.ShortcutsEnabled = true;
        txt쪽지보낸사람.Size = new System.Drawing.Size(363, 25);
        txt쪽지보낸사람.TabIndex = 5;
        txt쪽지보낸사람.UseSelectable = true;
        txt쪽지보낸사람.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        txt쪽지보낸사람.WaterMarkFont = new System.Drawing.Font(Module.GetHint<string>(3078096897u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        // metroLabel4
        metroLabel4.AutoSize = true;
        metroLabel4.Location = new System.Drawing.Point(12, 76);
        metroLabel4.Name = "metroLabel4";
        metroLabel4.Size = new System.Drawing.Size(65, 20);
        metroLabel4.TabIndex = 4;
        metroLabel4.Tag = "use_progress_dialog";
        metroLabel4.Text = "보낸사람";
        // dt종료일자
        dt종료일자.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        dt종료일자.Location = new System.Drawing.Point(97, 47);
        dt종료일자.Name = "dt종료일자";
        dt종료일자.Size = new System.Drawing.Size(123, 21);
        dt종료일자.TabIndex = 3;
        // metroLabel3
        metroLabel3.AutoSize = true;
        metroLabel3.Location = new System.Drawing.Point(12, 47);
        metroLabel3.Name = "metroLabel3";
        metroLabel3.Size = new System.Drawing.Size(79, 20);
        metroLabel3.TabIndex = 2;
        metroLabel3.Tag = "use_progress_dialog";
        metroLabel3.Text = "종료일자";
        // dt시작일자
        dt시작일자.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        dt시작일자.Location = new System.Drawing.Point(97, 20);
        dt시작일자.Name = "dt시작일자";
        dt시작일자.Size = new System.Drawing.Size(123, 21);
        dt시작일자.TabIndex = 1;
        // metroLabel1
        metroLabel1.AutoSize = true;
        metroLabel1.Location = new System.Drawing.Point(12, 20);
        metroLabel1.Name = "metroLabel1";
        metroLabel1.Size = new System.Drawing.Size(79, 20);
        metroLabel1.TabIndex = 0;
        metroLabel1.Tag = "use_progress_dialog";
        metroLabel1.Text = "시작일자";
        // btn확인
        btn확인.Highlight = true;
        btn확인.Location = new System.Drawing.Point(344, 295);
        btn확인.Name = "btn확인";
        btn확인.Size = new System.Drawing.Size(75, 25);
        btn확인.TabIndex = 2;
        btn확인.Tag = "";
        btn확인.Text = "확인";
        btn확인.UseSelectable = true;
        btn확인.Click += new System.EventHandler(btn확인_Click);
        // btn취소
        btn취소.Location = new System.Drawing.Point(425, 295);
        btn취소.Name = "btn취소";
        btn취소.Size = new System.Drawing.Size(75, 25);
        btn취소.TabIndex = 3;
        btn취소.Tag = "";
        btn취소.Text = "취소";
        btn취소.UseSelectable = true;
        btn취소.Click += new System.EventHandler(btn취소_Click);
        // MailFilterForm
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(512, 347);
        Controls.Add(btn취소);
        Controls.Add(btn확인);
        Controls.Add(groupBox1);
        Controls.Add(chk쪽지알림);
        Name = "쪽지필터화면";
        Tag = "쪽지필터";
        Text = Module.GetMessage<string>(1592874079u);
        Load += new System.EventHandler(MailFilterForm_Load);
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();

    }
}
