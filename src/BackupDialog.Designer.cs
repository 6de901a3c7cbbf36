partial class BackupDialog
{
	  /// <summary>
	  /// Required designer variable.
	  /// </summary>
	  private System.ComponentModel.IContainer components = null;
	  /// <summary>
	  /// Clean up any resources being used.
	  /// </summary>
	  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	  protected override void Dispose(bool disposing)
	  {
		if (disposing && components != null)
		  components.Dispose();
		base.Dispose(disposing);
	  }

	  #region Windows Form Designer generated code

	  private void InitializeComponent()
	  {
		this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
		this.tabControl1 = new System.Windows.Forms.TabControl();
		this.tabPage_Config = new System.Windows.Forms.TabPage();
		this.btnPasswordShow = new MetroFramework.Controls.MetroButton();
		this.btnPasswordHide = new MetroFramework.Controls.MetroButton();
		this.textBoxBackUpFolderPassword = new MetroFramework.Controls.MetroTextBox();
		this.checkBoxESFtpPasswordChg = new MetroFramework.Controls.MetroCheckBox();
		this.metroLabel1_1 = new MetroFramework.Controls.MetroLabel();
		this.textBoxBackUpFolder = new MetroFramework.Controls.MetroTextBox();
		this.checkBoxNewBackUpFolder = new MetroFramework.Controls.MetroCheckBox();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.btnOK = new MetroFramework.Controls.MetroButton();
		this.btnCancel = new MetroFramework.Controls.MetroButton();
		this.tabControl1.SuspendLayout();
		this.tabPage_Config.SuspendLayout();
		((System.ComponentModel.ISupportInitialize) this.pictureBox1).BeginInit();
		this.SuspendLayout();
		// 
		// metroLabel1
		// 
		this.metroLabel1.AutoSize = true;
		this.metroLabel1.BackColor = System.Drawing.Color.White;
		this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
		this.metroLabel1.Location = new System.Drawing.Point(17, 50);
		this.metroLabel1.Name = Module.fv<string>(3592127825u);
		this.metroLabel1.Size = new System.Drawing.Size(118, 24);
		this.metroLabel1.TabIndex = 0;
		this.metroLabel1.Tag = Module.fv<string>(682298728u);
		this.metroLabel1.Text = Module.fx<string>(3067234682u);
		// 
		// tabControl1
		// 
		this.tabControl1.Controls.Add(this.tabPage_Config);
		this.tabControl1.Font = new System.Drawing.Font(Module.fx<string>(4121117438u), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (134)));
		this.tabControl1.Location = new System.Drawing.Point(13, 103);
		this.tabControl1.Name = Module.fx<string>(3736371219u);
		this.tabControl1.SelectedIndex = 0;
		this.tabControl1.Size = new System.Drawing.Size(539, 247);
		this.tabControl1.TabIndex = 1;
		// 
		// tabPage_Config
		// 
		this.tabPage_Config.BackColor = System.Drawing.SystemColors.Window;
		this.tabPage_Config.Controls.Add(this.btnPasswordShow);
		this.tabPage_Config.Controls.Add(this.btnPasswordHide);
		this.tabPage_Config.Controls.Add(this.textBoxBackUpFolderPassword);
		this.tabPage_Config.Controls.Add(this.checkBoxESFtpPasswordChg);
		this.tabPage_Config.Controls.Add(this.metroLabel1_1);
		this.tabPage_Config.Controls.Add(this.textBoxBackUpFolder);
		this.tabPage_Config.Controls.Add(this.checkBoxNewBackUpFolder);
		this.tabPage_Config.Location = new System.Drawing.Point(4, 26);
		this.tabPage_Config.Name = Module.fv<string>(2099641396u);
		this.tabPage_Config.Padding = new System.Windows.Forms.Padding(3);
		this.tabPage_Config.Size = new System.Drawing.Size(531, 217);
		this.tabPage_Config.TabIndex = 0;
		this.tabPage_Config.Tag = Module.fw<string>(680589428u);
		this.tabPage_Config.Text = Module.fx<string>(616562209u);
		// 
		// btnPasswordShow
		// 
		this.btnPasswordShow.Location = new System.Drawing.Point(441, 159);
		this.btnPasswordShow.Name = Module.fv<string>(1058017533u);
		this.btnPasswordShow.Size = new System.Drawing.Size(75, 25);
		this.btnPasswordShow.TabIndex = 6;
		this.btnPasswordShow.Tag = Module.fz<string>(2786386245u);
		this.btnPasswordShow.Text = Module.fw<string>(1971803831u);
		this.btnPasswordShow.UseSelectable = true;
		this.btnPasswordShow.Click += new System.EventHandler(this.metroButton_PasswordShow_Click);
		// 
		// btnPasswordHide
		// 
		this.btnPasswordHide.Location = new System.Drawing.Point(441, 43);
		this.btnPasswordHide.Name = Module.fz<string>(825137462u);
		this.btnPasswordHide.Size = new System.Drawing.Size(75, 25);
		this.btnPasswordHide.TabIndex = 5;
		this.btnPasswordHide.Tag = Module.fy<string>(1397998475u);
		this.btnPasswordHide.Text = Module.fw<string>(1971803831u);
		this.btnPasswordHide.UseSelectable = true;
		this.btnPasswordHide.Click += new System.EventHandler(this.metroButton_PasswordHide_Click);
		// 
		// textBoxBackUpFolderPassword
		// 
		this.textBoxBackUpFolderPassword.CustomButton.Image = null;
		this.textBoxBackUpFolderPassword.CustomButton.Location = new System.Drawing.Point(374, 1);
		this.textBoxBackUpFolderPassword.CustomButton.Name = "";
		this.textBoxBackUpFolderPassword.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.textBoxBackUpFolderPassword.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.textBoxBackUpFolderPassword.CustomButton.TabIndex = 1;
		this.textBoxBackUpFolderPassword.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.textBoxBackUpFolderPassword.CustomButton.UseSelectable = true;
		this.textBoxBackUpFolderPassword.CustomButton.Visible = false;
		this.textBoxBackUpFolderPassword.Lines = new string[0];
		this.textBoxBackUpFolderPassword.Location = new System.Drawing.Point(37, 159);
		this.textBoxBackUpFolderPassword.MaxLength = 32767;
		this.textBoxBackUpFolderPassword.Name = Module.fz<string>(2286650458u);
		this.textBoxBackUpFolderPassword.PasswordChar = '\0';
		this.textBoxBackUpFolderPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.textBoxBackUpFolderPassword.SelectedText = "";
		this.textBoxBackUpFolderPassword.SelectionLength = 0;
		this.textBoxBackUpFolderPassword.SelectionStart = 0;
		this.textBoxBackUpFolderPassword.ShortcutsEnabled = true;
		this.textBoxBackUpFolderPassword.Size = new System.Drawing.Size(398, 25);
		this.textBoxBackUpFolderPassword.TabIndex = 4;
		this.textBoxBackUpFolderPassword.UseSelectable = true;
		this.textBoxBackUpFolderPassword.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.textBoxBackUpFolderPassword.WaterMarkFont = new System.Drawing.Font(Module.fv<string>(693033551u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		// 
		// checkBoxESFtpPasswordChg
		// 
		this.checkBoxESFtpPasswordChg.AutoSize = true;
		this.checkBoxESFtpPasswordChg.Location = new System.Drawing.Point(17, 136);
		this.checkBoxESFtpPasswordChg.Name = Module.fv<string>(2443155732u);
		this.checkBoxESFtpPasswordChg.Size = new System.Drawing.Size(255, 17);
		this.checkBoxESFtpPasswordChg.TabIndex = 3;
		this.checkBoxESFtpPasswordChg.Tag = Module.fw<string>(1289926562u);
		this.checkBoxESFtpPasswordChg.Text = Module.fw<string>(1217386427u);
		this.checkBoxESFtpPasswordChg.UseSelectable = true;
		this.checkBoxESFtpPasswordChg.CheckedChanged += new System.EventHandler(this.checkBoxESFtpPasswordChg_CheckedChanged);
		// 
		// metroLabel1_1
		// 
		this.metroLabel1_1.FontSize = MetroFramework.MetroLabelSize.Small;
		this.metroLabel1_1.ForeColor = System.Drawing.Color.Red;
		this.metroLabel1_1.Location = new System.Drawing.Point(37, 71);
		this.metroLabel1_1.Name = Module.fx<string>(3899486007u);
		this.metroLabel1_1.Size = new System.Drawing.Size(417, 56);
		this.metroLabel1_1.TabIndex = 2;
		this.metroLabel1_1.Tag = Module.fw<string>(1638119210u);
		this.metroLabel1_1.Text = Module.fx<string>(2603052191u);
		this.metroLabel1_1.UseCustomForeColor = true;
		this.metroLabel1_1.WrapToLine = true;
		// 
		// textBoxBackUpFolder
		// 
		this.textBoxBackUpFolder.CustomButton.Image = null;
		this.textBoxBackUpFolder.CustomButton.Location = new System.Drawing.Point(374, 1);
		this.textBoxBackUpFolder.CustomButton.Name = "";
		this.textBoxBackUpFolder.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.textBoxBackUpFolder.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.textBoxBackUpFolder.CustomButton.TabIndex = 1;
		this.textBoxBackUpFolder.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.textBoxBackUpFolder.CustomButton.UseSelectable = true;
		this.textBoxBackUpFolder.CustomButton.Visible = false;
		this.textBoxBackUpFolder.Lines = new string[0];
		this.textBoxBackUpFolder.Location = new System.Drawing.Point(37, 43);
		this.textBoxBackUpFolder.MaxLength = 32767;
		this.textBoxBackUpFolder.Name = Module.fz<string>(975914922u);
		this.textBoxBackUpFolder.PasswordChar = '\0';
		this.textBoxBackUpFolder.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.textBoxBackUpFolder.SelectedText = "";
		this.textBoxBackUpFolder.SelectionLength = 0;
		this.textBoxBackUpFolder.SelectionStart = 0;
		this.textBoxBackUpFolder.ShortcutsEnabled = true;
		this.textBoxBackUpFolder.Size = new System.Drawing.Size(398, 25);
		this.textBoxBackUpFolder.TabIndex = 1;
		this.textBoxBackUpFolder.UseSelectable = true;
		this.textBoxBackUpFolder.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.textBoxBackUpFolder.WaterMarkFont = new System.Drawing.Font(Module.fy<string>(2853890805u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.textBoxBackUpFolder.TextChanged += new System.EventHandler(this.textBoxBackUpFolder_TextChanged);
		// 
		// checkBoxNewBackUpFolder
		// 
		this.checkBoxNewBackUpFolder.AutoSize = true;
		this.checkBoxNewBackUpFolder.Location = new System.Drawing.Point(17, 20);
		this.checkBoxNewBackUpFolder.Name = Module.fz<string>(2437427918u);
		this.checkBoxNewBackUpFolder.Size = new System.Drawing.Size(144, 17);
		this.checkBoxNewBackUpFolder.TabIndex = 0;
		this.checkBoxNewBackUpFolder.Tag = Module.fx<string>(2360501131u);
		this.checkBoxNewBackUpFolder.Text = Module.fz<string>(3309633435u);
		this.checkBoxNewBackUpFolder.UseSelectable = true;
		this.checkBoxNewBackUpFolder.CheckedChanged += new System.EventHandler(this.checkBoxBackUNB_CheckedChanged);
		// 
		// pictureBox1
		// 
		this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
		this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
		this.pictureBox1.Location = new System.Drawing.Point(1, 30);
		this.pictureBox1.Name = Module.fw<string>(3539262051u);
		this.pictureBox1.Size = new System.Drawing.Size(563, 64);
		this.pictureBox1.TabIndex = 2;
		this.pictureBox1.TabStop = false;
		// 
		// btnOK
		// 
		this.btnOK.Highlight = true;
		this.btnOK.Location = new System.Drawing.Point(392, 356);
		this.btnOK.Name = Module.fw<string>(2784844647u);
		this.btnOK.Size = new System.Drawing.Size(75, 25);
		this.btnOK.TabIndex = 3;
		this.btnOK.Tag = Module.fy<string>(3963088185u);
		this.btnOK.Text = Module.fz<string>(174243614u);
		this.btnOK.UseSelectable = true;
		this.btnOK.Click += new System.EventHandler(this.metroButton_R_OK_Click);
		// 
		// btnCancel
		// 
		this.btnCancel.Location = new System.Drawing.Point(473, 356);
		this.btnCancel.Name = Module.fw<string>(522183739u);
		this.btnCancel.Size = new System.Drawing.Size(75, 25);
		this.btnCancel.TabIndex = 4;
		this.btnCancel.Tag = Module.fz<string>(263815306u);
		this.btnCancel.Text = Module.fv<string>(1520306986u);
		this.btnCancel.UseSelectable = true;
		this.btnCancel.Click += new System.EventHandler(this.metroButton_R_Cancel_Click);
		// 
		// BackupDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(565, 400);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.metroLabel1);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.tabControl1);
		this.Name = Module.fv<string>(1723922591u);
		this.Padding = new System.Windows.Forms.Padding(1, 30, 1, 1);
		this.Tag = Module.fz<string>(3092795686u);
		this.Text = Module.fy<string>(3304537625u);
		this.Load += new System.EventHandler(this.BackupDialog_Load);
		this.tabControl1.ResumeLayout(false);
		this.tabPage_Config.ResumeLayout(false);
		this.tabPage_Config.PerformLayout();
		((System.ComponentModel.ISupportInitialize) this.pictureBox1).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	  }

	  #endregion

	private MetroFramework.Controls.MetroLabel metroLabel1;
	private System.Windows.Forms.TabControl tabControl1;
	private System.Windows.Forms.TabPage tabPage_Config;
	private MetroFramework.Controls.MetroButton btnPasswordShow;
	private MetroFramework.Controls.MetroButton btnPasswordHide;
	private MetroFramework.Controls.MetroTextBox textBoxBackUpFolderPassword;
	private MetroFramework.Controls.MetroCheckBox checkBoxESFtpPasswordChg;
	private MetroFramework.Controls.MetroLabel metroLabel1_1;
	private MetroFramework.Controls.MetroTextBox textBoxBackUpFolder;
	private MetroFramework.Controls.MetroCheckBox checkBoxNewBackUpFolder;
	private System.Windows.Forms.PictureBox pictureBox1;
	private MetroFramework.Controls.MetroButton btnOK;
	private MetroFramework.Controls.MetroButton btnCancel;
}
