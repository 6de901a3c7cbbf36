partial class ShareDocSettingsForm
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private MetroFramework.Controls.MetroCheckBox chkUseSvr;
    private System.Windows.Forms.GroupBox grpSvr;
    private MetroFramework.Controls.MetroTextBox txtSvrPort;
    private MetroFramework.Controls.MetroTextBox txtSvrIP;
    private MetroFramework.Controls.MetroLabel lblSvrIp;
    private MetroFramework.Controls.MetroLabel lblSvrPort;
    private MetroFramework.Controls.MetroButton btnCancel;
    private MetroFramework.Controls.MetroButton btnOk;
    private MetroFramework.Controls.MetroCheckBox chkUseSSL;
    private System.Windows.Forms.GroupBox grpSSL;
    private MetroFramework.Controls.MetroLabel lblSSLKeyFile;
    private MetroFramework.Controls.MetroButton btnSSLKeyFile;
    private MetroFramework.Controls.MetroTextBox txtSSLKeyFile;
    private MetroFramework.Controls.MetroLabel lblSSLCertFile;
    private MetroFramework.Controls.MetroButton btnSSLCertFile;
    private MetroFramework.Controls.MetroTextBox txtSSLCertFile;
    private MetroFramework.Controls.MetroTextBox txtSSLPort;
    private MetroFramework.Controls.MetroTextBox txtSSLIP;
    private MetroFramework.Controls.MetroLabel lblSSLPort;
    private MetroFramework.Controls.MetroLabel lblSSLIp;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
        if( disposing && (components != null) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.btnCancel = new MetroFramework.Controls.MetroButton();
        this.btnOk = new MetroFramework.Controls.MetroButton();
        this.grpSvr = new System.Windows.Forms.GroupBox();
        this.grpSSL = new System.Windows.Forms.GroupBox();
        this.lblSSLKeyFile = new MetroFramework.Controls.MetroLabel();
        this.btnSSLKeyFile = new MetroFramework.Controls.MetroButton();
        this.txtSSLKeyFile = new MetroFramework.Controls.MetroTextBox();
        this.lblSSLCertFile = new MetroFramework.Controls.MetroLabel();
        this.btnSSLCertFile = new MetroFramework.Controls.MetroButton();
        this.txtSSLCertFile = new MetroFramework.Controls.MetroTextBox();
        this.txtSSLPort = new MetroFramework.Controls.MetroTextBox();
        this.txtSSLIP = new MetroFramework.Controls.MetroTextBox();
        this.lblSSLPort = new MetroFramework.Controls.MetroLabel();
        this.lblSSLIp = new MetroFramework.Controls.MetroLabel();
        this.chkUseSSL = new MetroFramework.Controls.MetroCheckBox();
        this.txtSvrPort = new MetroFramework.Controls.MetroTextBox();
        this.txtSvrIP = new MetroFramework.Controls.MetroTextBox();
        this.lblSvrIp = new MetroFramework.Controls.MetroLabel();
        this.lblSvrPort = new MetroFramework.Controls.MetroLabel();
        this.chkUseSvr = new MetroFramework.Controls.MetroCheckBox();
        this.grpSvr.SuspendLayout();
        this.grpSSL.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(111, 599);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 25);
        this.btnCancel.TabIndex = 4;
        this.btnCancel.Tag = "sys.common.cancel";
        this.btnCancel.Text = "Hủy bỏ";
        this.btnCancel.UseSelectable = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // btnOk
        // 
        this.btnOk.Highlight = true;
        this.btnOk.Location = new System.Drawing.Point(30, 599);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(75, 25);
        this.btnOk.TabIndex = 3;
        this.btnOk.Tag = "sys.common.ok";
        this.btnOk.Text = "Chấp nhận";
        this.btnOk.UseSelectable = true;
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // grpSvr
        // 
        this.grpSvr.BackColor = System.Drawing.Color.Transparent;
        this.grpSvr.Controls.Add(this.grpSSL);
        this.grpSvr.Controls.Add(this.chkUseSSL);
        this.grpSvr.Controls.Add(this.txtSvrPort);
        this.grpSvr.Controls.Add(this.txtSvrIP);
        this.grpSvr.Controls.Add(this.lblSvrIp);
        this.grpSvr.Controls.Add(this.lblSvrPort);
        this.grpSvr.Location = new System.Drawing.Point(30, 66);
        this.grpSvr.Name = "grpSvr";
        this.grpSvr.Size = new System.Drawing.Size(420, 527);
        this.grpSvr.TabIndex = 2;
        this.grpSvr.TabStop = false;
        // 
        // grpSSL
        // 
        this.grpSSL.Controls.Add(this.lblSSLKeyFile);
        this.grpSSL.Controls.Add(this.btnSSLKeyFile);
        this.grpSSL.Controls.Add(this.txtSSLKeyFile);
        this.grpSSL.Controls.Add(this.lblSSLCertFile);
        this.grpSSL.Controls.Add(this.btnSSLCertFile);
        this.grpSSL.Controls.Add(this.txtSSLCertFile);
        this.grpSSL.Controls.Add(this.txtSSLPort);
        this.grpSSL.Controls.Add(this.txtSSLIP);
        this.grpSSL.Controls.Add(this.lblSSLPort);
        this.grpSSL.Controls.Add(this.lblSSLIp);
        this.grpSSL.Location = new System.Drawing.Point(20, 203);
        this.grpSSL.Name = "grpSSL";
        this.grpSSL.Size = new System.Drawing.Size(377, 303);
        this.grpSSL.TabIndex = 15;
        this.grpSSL.TabStop = false;
        this.grpSSL.Tag = "";
        this.grpSSL.Text = "sys.setting.shareDocNfs.grpSSL";
        // 
        // lblSSLKeyFile
        // 
        this.lblSSLKeyFile.AutoSize = true;
        this.lblSSLKeyFile.Location = new System.Drawing.Point(5, 144);
        this.lblSSLKeyFile.Name = "lblSSLKeyFile";
        this.lblSSLKeyFile.Size = new System.Drawing.Size(106, 20);
        this.lblSSLKeyFile.TabIndex = 24;
        this.lblSSLKeyFile.Tag = "sys.setting.shareDocNfs.lblKeyFile";
        this.lblSSLKeyFile.Text = "Khóa SSL *";
        // 
        // btnSSLKeyFile
        // 
        this.btnSSLKeyFile.Location = new System.Drawing.Point(325, 167);
        this.btnSSLKeyFile.Name = "btnSSLKeyFile";
        this.btnSSLKeyFile.Size = new System.Drawing.Size(38, 25);
        this.btnSSLKeyFile.TabIndex = 23;
        this.btnSSLKeyFile.Tag = "";
        this.btnSSLKeyFile.Text = "...";
        this.btnSSLKeyFile.UseSelectable = true;
        this.btnSSLKeyFile.Click += new System.EventHandler(this.btnSSLKeyFile_Click);
        // 
        // txtSSLKeyFile
        // 
        this.txtSSLKeyFile.CustomButton.Image = null;
        this.txtSSLKeyFile.CustomButton.Location = new System.Drawing.Point(290, 1);
        this.txtSSLKeyFile.CustomButton.Name = "";
        this.txtSSLKeyFile.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtSSLKeyFile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtSSLKeyFile.CustomButton.TabIndex = 1;
        this.txtSSLKeyFile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtSSLKeyFile.CustomButton.UseSelectable = true;
        this.txtSSLKeyFile.CustomButton.Visible = false;
        this.txtSSLKeyFile.Lines = new string[0];
        this.txtSSLKeyFile.Location = new System.Drawing.Point(5, 167);
        this.txtSSLKeyFile.MaxLength = 32767;
        this.txtSSLKeyFile.Name = "txtSSLKeyFile";
        this.txtSSLKeyFile.PasswordChar = '\0';
        this.txtSSLKeyFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtSSLKeyFile.SelectedText = "";
        this.txtSSLKeyFile.SelectionLength = 0;
        this.txtSSLKeyFile.SelectionStart = 0;
        this.txtSSLKeyFile.ShortcutsEnabled = true;
        this.txtSSLKeyFile.Size = new System.Drawing.Size(314, 25);
        this.txtSSLKeyFile.TabIndex = 22;
        this.txtSSLKeyFile.UseSelectable = true;
        this.txtSSLKeyFile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtSSLKeyFile.WaterMarkFont = new System.Drawing.Font("sys.setting.shareDocNfs.lblKeyFile", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtSSLKeyFile.WordWrap = true;
        // 
        // lblSSLCertFile
        // 
        this.lblSSLCertFile.AutoSize = true;
        this.lblSSLCertFile.Location = new System.Drawing.Point(5, 79);
        this.lblSSLCertFile.Name = "lblSSLCertFile";
        this.lblSSLCertFile.Size = new System.Drawing.Size(108, 20);
        this.lblSSLCertFile.TabIndex = 21;
        this.lblSSLCertFile.Tag = "sys.setting.shareDocNfs.lblCertFile";
        this.lblSSLCertFile.Text = "Chứng chỉ SSL *";
        // 
        // btnSSLCertFile
        // 
        this.btnSSLCertFile.Location = new System.Drawing.Point(325, 102);
        this.btnSSLCertFile.Name = "btnSSLCertFile";
        this.btnSSLCertFile.Size = new System.Drawing.Size(38, 25);
        this.btnSSLCertFile.TabIndex = 20;
        this.btnSSLCertFile.Tag = "";
        this.btnSSLCertFile.Text = "...";
        this.btnSSLCertFile.UseSelectable = true;
        this.btnSSLCertFile.Click += new System.EventHandler(this.btnSSLCertFile_Click);
        // 
        // txtSSLCertFile
        // 
        this.txtSSLCertFile.CustomButton.Image = null;
        this.txtSSLCertFile.CustomButton.Location = new System.Drawing.Point(290, 1);
        this.txtSSLCertFile.CustomButton.Name = "";
        this.txtSSLCertFile.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtSSLCertFile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtSSLCertFile.CustomButton.TabIndex = 1;
        this.txtSSLCertFile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtSSLCertFile.CustomButton.UseSelectable = true;
        this.txtSSLCertFile.CustomButton.Visible = false;
        this.txtSSLCertFile.Lines = new string[0];
        this.txtSSLCertFile.Location = new System.Drawing.Point(5, 102);
        this.txtSSLCertFile.MaxLength = 32767;
        this.txtSSLCertFile.Name = "txtSSLCertFile";
        this.txtSSLCertFile.PasswordChar = '\0';
        this.txtSSLCertFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtSSLCertFile.SelectedText = "";
        this.txtSSLCertFile.SelectionLength = 0;
        this.txtSSLCertFile.SelectionStart = 0;
        this.txtSSLCertFile.ShortcutsEnabled = true;
        this.txtSSLCertFile.Size = new System.Drawing.Size(314, 25);
        this.txtSSLCertFile.TabIndex = 19;
        this.txtSSLCertFile.UseSelectable = true;
        this.txtSSLCertFile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtSSLCertFile.WaterMarkFont = new System.Drawing.Font("sys.setting.shareDocNfs.lblCertFile", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtSSLCertFile.WordWrap = true;
        // 
        // txtSSLPort
        // 
        this.txtSSLPort.CustomButton.Image = null;
        this.txtSSLPort.CustomButton.Location = new System.Drawing.Point(334, 1);
        this.txtSSLPort.CustomButton.Name = "";
        this.txtSSLPort.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtSSLPort.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtSSLPort.CustomButton.TabIndex = 1;
        this.txtSSLPort.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtSSLPort.CustomButton.UseSelectable = true;
        this.txtSSLPort.CustomButton.Visible = false;
        this.txtSSLPort.Lines = new string[] {
        "15778"};
        this.txtSSLPort.Location = new System.Drawing.Point(5, 40);
        this.txtSSLPort.MaxLength = 32767;
        this.txtSSLPort.Name = "txtSSLPort";
        this.txtSSLPort.PasswordChar = '\0';
        this.txtSSLPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtSSLPort.SelectedText = "";
        this.txtSSLPort.SelectionLength = 0;
        this.txtSSLPort.SelectionStart = 0;
        this.txtSSLPort.ShortcutsEnabled = true;
        this.txtSSLPort.Size = new System.Drawing.Size(358, 25);
        this.txtSSLPort.TabIndex = 18;
        this.txtSSLPort.Text = "15778";
        this.txtSSLPort.UseSelectable = true;
        this.txtSSLPort.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtSSLPort.WaterMarkFont = new System.Drawing.Font("sys.setting.shareDocNfs.lblSSLSvrPort", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtSSLPort.WordWrap = true;
        // 
        // txtSSLIP
        // 
        this.txtSSLIP.CustomButton.Image = null;
        this.txtSSLIP.CustomButton.Location = new System.Drawing.Point(334, 1);
        this.txtSSLIP.CustomButton.Name = "";
        this.txtSSLIP.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtSSLIP.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtSSLIP.CustomButton.TabIndex = 1;
        this.txtSSLIP.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtSSLIP.CustomButton.UseSelectable = true;
        this.txtSSLIP.CustomButton.Visible = false;
        this.txtSSLIP.Lines = new string[0];
        this.txtSSLIP.Location = new System.Drawing.Point(5, 265);
        this.txtSSLIP.MaxLength = 32767;
        this.txtSSLIP.Name = "txtSSLIP";
        this.txtSSLIP.PasswordChar = '\0';
        this.txtSSLIP.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtSSLIP.SelectedText = "";
        this.txtSSLIP.SelectionLength = 0;
        this.txtSSLIP.SelectionStart = 0;
        this.txtSSLIP.ShortcutsEnabled = true;
        this.txtSSLIP.Size = new System.Drawing.Size(358, 25);
        this.txtSSLIP.TabIndex = 17;
        this.txtSSLIP.UseSelectable = true;
        this.txtSSLIP.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtSSLIP.WaterMarkFont = new System.Drawing.Font("sys.setting.shareDocNfs.lblSSLSvrPort", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtSSLIP.WordWrap = true;
        // 
        // lblSSLPort
        // 
        this.lblSSLPort.AutoSize = true;
        this.lblSSLPort.Location = new System.Drawing.Point(5, 17);
        this.lblSSLPort.Name = "lblSSLPort";
        this.lblSSLPort.Size = new System.Drawing.Size(102, 20);
        this.lblSSLPort.TabIndex = 16;
        this.lblSSLPort.Tag = "sys.setting.shareDocNfs.lblSvrPort";
        this.lblSSLPort.Text = "Cổng SSL *";
        // 
        // lblSSLIp
        // 
        this.lblSSLIp.Location = new System.Drawing.Point(5, 205);
        this.lblSSLIp.Name = "lblSSLIp";
        this.lblSSLIp.Size = new System.Drawing.Size(358, 57);
        this.lblSSLIp.TabIndex = 15;
        this.lblSSLIp.Tag = "sys.setting.shareDocNfs.lblSvrIp";
        this.lblSSLIp.Text = "Địa chỉ IP (lắng nghe):";
        this.lblSSLIp.WrapToLine = true;
        // 
        // chkUseSSL
        // 
        this.chkUseSSL.AutoSize = true;
        this.chkUseSSL.Location = new System.Drawing.Point(20, 180);
        this.chkUseSSL.Name = "chkUseSSL";
        this.chkUseSSL.Size = new System.Drawing.Size(68, 17);
        this.chkUseSSL.TabIndex = 4;
        this.chkUseSSL.Tag = "sys.setting.shareDocNfs.chkUseSSL";
        this.chkUseSSL.Text = "Dùng SSL";
        this.chkUseSSL.UseSelectable = true;
        this.chkUseSSL.CheckedChanged += new System.EventHandler(this.chkUseSSL_CheckedChanged);
        // 
        // txtSvrPort
        // 
        this.txtSvrPort.CustomButton.Image = null;
        this.txtSvrPort.CustomButton.Location = new System.Drawing.Point(339, 1);
        this.txtSvrPort.CustomButton.Name = "";
        this.txtSvrPort.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtSvrPort.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtSvrPort.CustomButton.TabIndex = 1;
        this.txtSvrPort.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtSvrPort.CustomButton.UseSelectable = true;
        this.txtSvrPort.CustomButton.Visible = false;
        this.txtSvrPort.Lines = new string[] {
        "15778"};
        this.txtSvrPort.Location = new System.Drawing.Point(20, 40);
        this.txtSvrPort.MaxLength = 32767;
        this.txtSvrPort.Name = "txtSvrPort";
        this.txtSvrPort.PasswordChar = '\0';
        this.txtSvrPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtSvrPort.SelectedText = "";
        this.txtSvrPort.SelectionLength = 0;
        this.txtSvrPort.SelectionStart = 0;
        this.txtSvrPort.ShortcutsEnabled = true;
        this.txtSvrPort.Size = new System.Drawing.Size(363, 25);
        this.txtSvrPort.TabIndex = 3;
        this.txtSvrPort.Text = "15777";
        this.txtSvrPort.UseSelectable = true;
        this.txtSvrPort.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtSvrPort.WaterMarkFont = new System.Drawing.Font("sys.setting.shareDocNfs.lblSvrPort", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtSvrPort.WordWrap = true;
        this.txtSvrPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLsnPort_KeyPress);
        // 
        // txtSvrIP
        // 
        this.txtSvrIP.CustomButton.Image = null;
        this.txtSvrIP.CustomButton.Location = new System.Drawing.Point(339, 1);
        this.txtSvrIP.CustomButton.Name = "";
        this.txtSvrIP.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtSvrIP.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtSvrIP.CustomButton.TabIndex = 1;
        this.txtSvrIP.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtSvrIP.CustomButton.UseSelectable = true;
        this.txtSvrIP.CustomButton.Visible = false;
        this.txtSvrIP.Lines = new string[0];
        this.txtSvrIP.Location = new System.Drawing.Point(20, 138);
        this.txtSvrIP.MaxLength = 32767;
        this.txtSvrIP.Name = "txtSvrIP";
        this.txtSvrIP.PasswordChar = '\0';
        this.txtSvrIP.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtSvrIP.SelectedText = "";
        this.txtSvrIP.SelectionLength = 0;
        this.txtSvrIP.SelectionStart = 0;
        this.txtSvrIP.ShortcutsEnabled = true;
        this.txtSvrIP.Size = new System.Drawing.Size(363, 25);
        this.txtSvrIP.TabIndex = 2;
        this.txtSvrIP.UseSelectable = true;
        this.txtSvrIP.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtSvrIP.WaterMarkFont = new System.Drawing.Font("sys.setting.shareDocNfs.lblSvrIp", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtSvrIP.WordWrap = true;
        // 
        // lblSvrIp
        // 
        this.lblSvrIp.AutoSize = true;
        this.lblSvrIp.Location = new System.Drawing.Point(20, 17);
        this.lblSvrIp.Name = "lblSvrIp";
        this.lblSvrIp.Size = new System.Drawing.Size(163, 20);
        this.lblSvrIp.TabIndex = 1;
        this.lblSvrIp.Tag = "sys.setting.shareDocNfs.lblSvrPort";
        this.lblSvrIp.Text = "Cổng (lắng nghe) *";
        // 
        // lblSvrPort
        // 
        this.lblSvrPort.Location = new System.Drawing.Point(20, 78);
        this.lblSvrPort.Name = "lblSvrPort";
        this.lblSvrPort.Size = new System.Drawing.Size(377, 57);
        this.lblSvrPort.TabIndex = 0;
        this.lblSvrPort.Tag = "sys.setting.shareDocNfs.lblSvrIp";
        this.lblSvrPort.Text = "Địa chỉ IP (lắng nghe):";
        this.lblSvrPort.WrapToLine = true;
        // 
        // chkUseSvr
        // 
        this.chkUseSvr.AutoSize = true;
        this.chkUseSvr.Location = new System.Drawing.Point(14, 44);
        this.chkUseSvr.Name = "chkUseSvr";
        this.chkUseSvr.Size = new System.Drawing.Size(120, 17);
        this.chkUseSvr.TabIndex = 0;
        this.chkUseSvr.Tag = "sys.setting.shareDocNfs.chkUseSvr";
        this.chkUseSvr.Text = "Mở máy chủ NFS";
        this.chkUseSvr.UseSelectable = true;
        this.chkUseSvr.CheckedChanged += new System.EventHandler(this.chkUseSvr_CheckedChanged);
        // 
        // ShareDocSettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(475, 650);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.grpSvr);
        this.Controls.Add(this.chkUseSvr);
        this.Name = "ShareDocSettingsForm";
        this.Tag = "sys.setting.shareDocNfs.title";
        this.Text = "Tài liệu chia sẻ máy chủ NFS";
        this.Load += new System.EventHandler(this.ShareDocSettingsForm_Load);
        this.grpSvr.ResumeLayout(false);
        this.grpSvr.PerformLayout();
        this.grpSSL.ResumeLayout(false);
        this.grpSSL.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
