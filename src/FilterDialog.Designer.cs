partial class FilterDialog {
    /// <summary>
    /// 필수 디자이너 변수입니다.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 사용 중인 모든 리소스를 정리합니다.
    /// </summary>
    /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows 폼 디자이너에서 생성한 코드

    /// <summary>
    /// 디자이너 지원에 필요한 메서드입니다. 
    /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
    /// </summary>
    private void InitializeComponent() {
            this.metroChk = new MetroFramework.Controls.MetroCheckBox();
            this.gb = new System.Windows.Forms.GroupBox();
            this.tb_mailTxt = new MetroFramework.Controls.MetroTextBox();
            this.lab_mailTxt = new MetroFramework.Controls.MetroLabel();
            this.tb_subject = new MetroFramework.Controls.MetroTextBox();
            this.lab_subject = new MetroFramework.Controls.MetroLabel();
            this.tb_mailTo = new MetroFramework.Controls.MetroTextBox();
            this.lab_mailTo = new MetroFramework.Controls.MetroLabel();
            this.dtEdate = new System.Windows.Forms.DateTimePicker();
            this.lab_mailFrom = new MetroFramework.Controls.MetroLabel();
            this.dtSdate = new System.Windows.Forms.DateTimePicker();
            this.lab_mailFilter = new MetroFramework.Controls.MetroLabel();
            this.btn_ok = new MetroFramework.Controls.MetroButton();
            this.btn_cancel = new MetroFramework.Controls.MetroButton();
            this.gb.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroChk
            // 
            this.metroChk.AutoSize = true;
            this.metroChk.Location = new System.Drawing.Point(11, 42);
            this.metroChk.Name = "metroChk";
            this.metroChk.Size = new System.Drawing.Size(48, 17);
            this.metroChk.TabIndex = 0;
            this.metroChk.Tag = "SEARCHALL";
            this.metroChk.Text = "전체";
            this.metroChk.UseSelectable = true;
            this.metroChk.CheckedChanged += new System.EventHandler(this.metroChk_CheckedChanged);
            // 
            // gb
            // 
            this.gb.BackColor = System.Drawing.Color.Transparent;
            this.gb.Controls.Add(this.tb_mailTxt);
            this.gb.Controls.Add(this.lab_mailTxt);
            this.gb.Controls.Add(this.tb_subject);
            this.gb.Controls.Add(this.lab_subject);
            this.gb.Controls.Add(this.tb_mailTo);
            this.gb.Controls.Add(this.lab_mailTo);
            this.gb.Controls.Add(this.dtEdate);
            this.gb.Controls.Add(this.lab_mailFrom);
            this.gb.Controls.Add(this.dtSdate);
            this.gb.Controls.Add(this.lab_mailFilter);
            this.gb.Location = new System.Drawing.Point(11, 64);
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(489, 225);
            this.gb.TabIndex = 1;
            this.gb.TabStop = false;
            this.gb.Tag = "FILTERGB";
            this.gb.Text = "필터옵션";
            // 
            // tb_mailTxt
            // 
            this.tb_mailTxt.CustomButton.Image = null;
            this.tb_mailTxt.CustomButton.Location = new System.Drawing.Point(295, 1);
            this.tb_mailTxt.CustomButton.Name = "";
            this.tb_mailTxt.CustomButton.Size = new System.Drawing.Size(67, 67);
            this.tb_mailTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.tb_mailTxt.CustomButton.TabIndex = 1;
            this.tb_mailTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tb_mailTxt.CustomButton.UseSelectable = true;
            this.tb_mailTxt.CustomButton.Visible = false;
            this.tb_mailTxt.Lines = new string[0];
            this.tb_mailTxt.Location = new System.Drawing.Point(97, 136);
            this.tb_mailTxt.MaxLength = 32767;
            this.tb_mailTxt.Multiline = true;
            this.tb_mailTxt.Name = "tb_mailTxt";
            this.tb_mailTxt.PasswordChar = '\0';
            this.tb_mailTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tb_mailTxt.SelectedText = "";
            this.tb_mailTxt.SelectionLength = 0;
            this.tb_mailTxt.SelectionStart = 0;
            this.tb_mailTxt.ShortcutsEnabled = true;
            this.tb_mailTxt.Size = new System.Drawing.Size(363, 69);
            this.tb_mailTxt.TabIndex = 9;
            this.tb_mailTxt.UseSelectable = true;
            this.tb_mailTxt.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tb_mailTxt.WaterMarkFont = new System.Drawing.Font("Noto Sans KR", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lab_mailTxt
            // 
            this.lab_mailTxt.AutoSize = true;
            this.lab_mailTxt.Location = new System.Drawing.Point(12, 136);
            this.lab_mailTxt.Name = "lab_mailTxt";
            this.lab_mailTxt.Size = new System.Drawing.Size(79, 20);
            this.lab_mailTxt.TabIndex = 8;
            this.lab_mailTxt.Tag = "SEARCHCONTENTS";
            this.lab_mailTxt.Text = "검색내용 :";
            // 
            // tb_subject
            // 
            this.tb_subject.CustomButton.Image = null;
            this.tb_subject.CustomButton.Location = new System.Drawing.Point(339, 1);
            this.tb_subject.CustomButton.Name = "";
            this.tb_subject.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.tb_subject.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.tb_subject.CustomButton.TabIndex = 1;
            this.tb_subject.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tb_subject.CustomButton.UseSelectable = true;
            this.tb_subject.CustomButton.Visible = false;
            this.tb_subject.Lines = new string[0];
            this.tb_subject.Location = new System.Drawing.Point(97, 105);
            this.tb_subject.MaxLength = 32767;
            this.tb_subject.Name = "tb_subject";
            this.tb_subject.PasswordChar = '\0';
            this.tb_subject.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tb_subject.SelectedText = "";
            this.tb_subject.SelectionLength = 0;
            this.tb_subject.SelectionStart = 0;
            this.tb_subject.ShortcutsEnabled = true;
            this.tb_subject.Size = new System.Drawing.Size(363, 25);
            this.tb_subject.TabIndex = 7;
            this.tb_subject.UseSelectable = true;
            this.tb_subject.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tb_subject.WaterMarkFont = new System.Drawing.Font("Noto Sans KR", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lab_subject
            // 
            this.lab_subject.AutoSize = true;
            this.lab_subject.Location = new System.Drawing.Point(12, 107);
            this.lab_subject.Name = "lab_subject";
            this.lab_subject.Size = new System.Drawing.Size(79, 20);
            this.lab_subject.TabIndex = 6;
            this.lab_subject.Tag = "SEARCHDEPT";
            this.lab_subject.Text = "부서명 :";
            // 
            // tb_mailTo
            // 
            this.tb_mailTo.CustomButton.Image = null;
            this.tb_mailTo.CustomButton.Location = new System.Drawing.Point(339, 1);
            this.tb_mailTo.CustomButton.Name = "";
            this.tb_mailTo.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.tb_mailTo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.tb_mailTo.CustomButton.TabIndex = 1;
            this.tb_mailTo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tb_mailTo.CustomButton.UseSelectable = true;
            this.tb_mailTo.CustomButton.Visible = false;
            this.tb_mailTo.Lines = new string[0];
            this.tb_mailTo.Location = new System.Drawing.Point(97, 74);
            this.tb_mailTo.MaxLength = 32767;
            this.tb_mailTo.Name = "tb_mailTo";
            this.tb_mailTo.PasswordChar = '\0';
            this.tb_mailTo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tb_mailTo.SelectedText = "";
            this.tb_mailTo.SelectionLength = 0;
            this.tb_mailTo.SelectionStart = 0;
            this.tb_mailTo.ShortcutsEnabled = true;
            this.tb_mailTo.Size = new System.Drawing.Size(363, 25);
            this.tb_mailTo.TabIndex = 5;
            this.tb_mailTo.UseSelectable = true;
            this.tb_mailTo.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tb_mailTo.WaterMarkFont = new System.Drawing.Font("Noto Sans KR", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lab_mailTo
            // 
            this.lab_mailTo.AutoSize = true;
            this.lab_mailTo.Location = new System.Drawing.Point(12, 76);
            this.lab_mailTo.Name = "lab_mailTo";
            this.lab_mailTo.Size = new System.Drawing.Size(65, 20);
            this.lab_mailTo.TabIndex = 4;
            this.lab_mailTo.Tag = "MEMBERNAME";
            this.lab_mailTo.Text = "성명 :";
            // 
            // dtEdate
            // 
            this.dtEdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEdate.Location = new System.Drawing.Point(97, 47);
            this.dtEdate.Name = "dtEdate";
            this.dtEdate.Size = new System.Drawing.Size(123, 21);
            this.dtEdate.TabIndex = 3;
            // 
            // lab_mailFrom
            // 
            this.lab_mailFrom.AutoSize = true;
            this.lab_mailFrom.Location = new System.Drawing.Point(12, 47);
            this.lab_mailFrom.Name = "lab_mailFrom";
            this.lab_mailFrom.Size = new System.Drawing.Size(79, 20);
            this.lab_mailFrom.TabIndex = 2;
            this.lab_mailFrom.Tag = "ENDDATE";
            this.lab_mailFrom.Text = "종료일 :";
            // 
            // dtSdate
            // 
            this.dtSdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtSdate.Location = new System.Drawing.Point(97, 20);
            this.dtSdate.Name = "dtSdate";
            this.dtSdate.Size = new System.Drawing.Size(123, 21);
            this.dtSdate.TabIndex = 1;
            // 
            // lab_mailFilter
            // 
            this.lab_mailFilter.AutoSize = true;
            this.lab_mailFilter.Location = new System.Drawing.Point(12, 20);
            this.lab_mailFilter.Name = "lab_mailFilter";
            this.lab_mailFilter.Size = new System.Drawing.Size(79, 20);
            this.lab_mailFilter.TabIndex = 0;
            this.lab_mailFilter.Tag = "STARTDATE";
            this.lab_mailFilter.Text = "시작일 :";
            // 
            // btn_ok
            // 
            this.btn_ok.Highlight = true;
            this.btn_ok.Location = new System.Drawing.Point(344, 295);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 25);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Tag = "BTNSEARCH";
            this.btn_ok.Text = "검색";
            this.btn_ok.UseSelectable = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(425, 295);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Tag = "BTNCLOSE";
            this.btn_cancel.Text = "닫기";
            this.btn_cancel.UseSelectable = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // FilterDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 347);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.gb);
            this.Controls.Add(this.metroChk);
            this.Name = "r";
            this.Tag = "SEARCHOPTION";
            this.Text = "검색 옵션";
            this.Load += new System.EventHandler(this.FilterDialog_Load);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroCheckBox metroChk;
        private System.Windows.Forms.GroupBox gb;
        private MetroFramework.Controls.MetroTextBox tb_mailTxt;
        private MetroFramework.Controls.MetroLabel lab_mailTxt;
        private MetroFramework.Controls.MetroTextBox tb_subject;
        private MetroFramework.Controls.MetroLabel lab_subject;
        private MetroFramework.Controls.MetroTextBox tb_mailTo;
        private MetroFramework.Controls.MetroLabel lab_mailTo;
        private System.Windows.Forms.DateTimePicker dtEdate;
        private MetroFramework.Controls.MetroLabel lab_mailFrom;
        private System.Windows.Forms.DateTimePicker dtSdate;
        private MetroFramework.Controls.MetroLabel lab_mailFilter;
        private MetroFramework.Controls.MetroButton btn_ok;
        private MetroFramework.Controls.MetroButton btn_cancel;
    }
