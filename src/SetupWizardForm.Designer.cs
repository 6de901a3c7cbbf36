partial class SetupWizardForm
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
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupWizardForm));
        this.lb_type = new MetroFramework.Controls.MetroLabel();
        this.lb_name = new MetroFramework.Controls.MetroLabel();
        this.lb_regname = new MetroFramework.Controls.MetroLabel();
        this.txt_RegPath = new MetroFramework.Controls.MetroTextBox();
        this.txt_RegName = new MetroFramework.Controls.MetroTextBox();
        this.cboType = new Ocx11.MyNoEditCbo();
        this.btnOk = new MetroFramework.Controls.MetroButton();
        this.btnClose = new MetroFramework.Controls.MetroButton();
        this.panel1 = new System.Windows.Forms.Panel();
        this.panel2 = new System.Windows.Forms.Panel();
        this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
        this.txt_ftpPath = new MetroFramework.Controls.MetroTextBox();
        this.lb_note = new MetroFramework.Controls.MetroLabel();
        this.lb_ftp1 = new MetroFramework.Controls.MetroLabel();
        this.lk_ftp1 = new MetroFramework.Controls.MetroTextBox();
        this.txt_ftpPass = new MetroFramework.Controls.MetroTextBox();
        this.txt_ftpUser = new MetroFramework.Controls.MetroTextBox();
        this.lb_ftpPath = new MetroFramework.Controls.MetroLabel();
        this.txt_DBServer = new MetroFramework.Controls.MetroTextBox();
        this.txt_DBUser = new MetroFramework.Controls.MetroTextBox();
        this.txt_DBPass = new MetroFramework.Controls.MetroTextBox();
        this.txt_Params = new MetroFramework.Controls.MetroTextBox();
        this.lk_DBServer = new MetroFramework.Controls.MetroLabel();
        this.lk_DBuser = new MetroFramework.Controls.MetroLabel();
        this.ckBoxDesktop = new MetroFramework.Controls.MetroButton();
        this.label8 = new MetroFramework.Controls.MetroLabel();
        this.label12 = new MetroFramework.Controls.MetroLabel();
        this.ibkpass = new System.Windows.Forms.PictureBox();
        this.panel3 = new System.Windows.Forms.Panel();
        this.txt_AKAddress = new MetroFramework.Controls.MetroTextBox();
        this.lk_AKAddress = new MetroFramework.Controls.MetroLabel();
        this.txt_Code = new MetroFramework.Controls.MetroTextBox();
        this.lk_AKCode = new MetroFramework.Controls.MetroLabel();
        this.panel4 = new System.Windows.Forms.Panel();
        this.panel1.SuspendLayout();
        this.panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ibkpass)).BeginInit();
        this.panel3.SuspendLayout();
        this.panel4.SuspendLayout();
        this.SuspendLayout();
        // 
        // lb_type
        // 
        this.lb_type.AutoSize = true;
        this.lb_type.Location = new System.Drawing.Point(12, 50);
        this.lb_type.Name = "lb_type";
        this.lb_type.Size = new System.Drawing.Size(79, 20);
        this.lb_type.TabIndex = 0;
        this.lb_type.Tag = "metro";
        this.lb_type.Text = "系统类型";
        // 
        // lb_name
        // 
        this.lb_name.AutoSize = true;
        this.lb_name.Location = new System.Drawing.Point(3, 4);
        this.lb_name.Name = "lb_name";
        this.lb_name.Size = new System.Drawing.Size(65, 20);
        this.lb_name.TabIndex = 1;
        this.lb_name.Tag = "metro";
        this.lb_name.Text = "用户名称";
        // 
        // lb_regname
        // 
        this.lb_regname.AutoSize = true;
        this.lb_regname.Location = new System.Drawing.Point(3, 35);
        this.lb_regname.Name = "lb_regname";
        this.lb_regname.Size = new System.Drawing.Size(51, 20);
        this.lb_regname.TabIndex = 2;
        this.lb_regname.Tag = "metro";
        this.lb_regname.Text = "系统密钥";
        // 
        // txt_RegPath
        // 
        this.txt_RegPath.CustomButton.Image = null;
        this.txt_RegPath.CustomButton.Location = new System.Drawing.Point(344, 1);
        this.txt_RegPath.CustomButton.Name = "";
        this.txt_RegPath.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txt_RegPath.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txt_RegPath.CustomButton.TabIndex = 1;
        this.txt_RegPath.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txt_RegPath.CustomButton.UseSelectable = true;
        this.txt_RegPath.CustomButton.Visible = false;
        this.txt_RegPath.Lines = new string[0];
        this.txt_RegPath.Location = new System.Drawing.Point(130, 2);
        this.txt_RegPath.MaxLength = 32767;
        this.txt_RegPath.Name = "txt_RegPath";
        this.txt_RegPath.PasswordChar = '\0';
        this.txt_RegPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txt_RegPath.SelectedText = "";
        this.txt_RegPath.SelectionLength = 0;
        this.txt_RegPath.SelectionStart = 0;
        this.txt_RegPath.ShortcutsEnabled = true;
        this.txt_RegPath.Size = new System.Drawing.Size(351, 25);
        this.txt_RegPath.TabIndex = 4;
        this.txt_RegPath.UseSelectable = true;
        this.txt_RegPath.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txt_RegPath.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txt_RegPath.WordWrap = true;
        // 
        // txt_RegName
        // 
        this.txt_RegName.CustomButton.Image = null;
        this.txt_RegName.CustomButton.Location = new System.Drawing.Point(343, 1);
        this.txt_RegName.CustomButton.Name = "";
        this.txt_RegName.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txt_RegName.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txt_RegName.CustomButton.TabIndex = 1;
        this.txt_RegName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txt_RegName.CustomButton.UseSelectable = true;
        this.txt_RegName.CustomButton.Visible = false;
        this.txt_RegName.Lines = new string[0];
        this.txt_RegName.Location = new System.Drawing.Point(130, 33);
        this.txt_RegName.MaxLength = 32767;
        this.txt_RegName.Name = "txt_RegName";
        this.txt_RegName.PasswordChar = '*';
        this.txt_RegName.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txt_RegName.SelectedText = "";
        this.txt_RegName.SelectionLength = 0;
        this.txt_RegName.SelectionStart = 0;
        this.txt_RegName.ShortcutsEnabled = true;
        this.txt_RegName.Size = new System.Drawing.Size(350, 25);
        this.txt_RegName.TabIndex = 5;
        this.txt_RegName.UseSelectable = true;
        this.txt_RegName.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txt_RegName.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txt_RegName.WordWrap = true;
        this.txt_RegName.TextChanged += new System.EventHandler(this.txt_RegName_TextChanged);
        // 
        // cboType
        // 
        this.cboType.DisplayMember = "Text";
        this.cboType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.cboType.FormattingEnabled = true;
        this.cboType.ItemData = null;
        this.cboType.ItemHeight = 22;
        this.cboType.Location = new System.Drawing.Point(140, 46);
        this.cboType.Name = "cboType";
        this.cboType.Size = new System.Drawing.Size(351, 28);
        this.cboType.TabIndex = 6;
        this.cboType.UseSelectable = true;
        this.cboType.ValueMember = "Value";
        this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
        // 
        // btnOk
        // 
        this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOk.Highlight = true;
        this.btnOk.Location = new System.Drawing.Point(341, 274);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(75, 23);
        this.btnOk.TabIndex = 7;
        this.btnOk.Tag = "metro";
        this.btnOk.Text = "确认";
        this.btnOk.UseSelectable = true;
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // btnClose
        // 
        this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnClose.Location = new System.Drawing.Point(422, 274);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.TabIndex = 8;
        this.btnClose.Tag = "metro";
        this.btnClose.Text = "取消";
        this.btnClose.UseSelectable = true;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.txt_RegPath);
        this.panel1.Controls.Add(this.txt_RegName);
        this.panel1.Controls.Add(this.lb_name);
        this.panel1.Controls.Add(this.lb_regname);
        this.panel1.Location = new System.Drawing.Point(10, 77);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(487, 77);
        this.panel1.TabIndex = 9;
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.metroLabel3);
        this.panel2.Controls.Add(this.txt_ftpPath);
        this.panel2.Controls.Add(this.lb_note);
        this.panel2.Controls.Add(this.lb_ftp1);
        this.panel2.Controls.Add(this.lk_ftp1);
        this.panel2.Controls.Add(this.txt_ftpPass);
        this.panel2.Controls.Add(this.txt_ftpUser);
        this.panel2.Controls.Add(this.lb_ftpPath);
        this.panel2.Location = new System.Drawing.Point(10, 77);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(487, 128);
        this.panel2.TabIndex = 9;
        // 
        // metroLabel3
        // 
        this.metroLabel3.AutoSize = true;
        this.metroLabel3.Location = new System.Drawing.Point(3, 64);
        this.metroLabel3.Name = "metroLabel3";
        this.metroLabel3.Size = new System.Drawing.Size(51, 20);
        this.metroLabel3.TabIndex = 6;
        this.metroLabel3.Tag = "metro";
        this.metroLabel3.Text = "服务器";
        // 
        // txt_ftpPath
        // 
        this.txt_ftpPath.CustomButton.Image = null;
        this.txt_ftpPath.CustomButton.Location = new System.Drawing.Point(325, 1);
        this.txt_ftpPath.CustomButton.Name = "";
        this.txt_ftpPath.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txt_ftpPath.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txt_ftpPath.CustomButton.TabIndex = 1;
        this.txt_ftpPath.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txt_ftpPath.CustomButton.UseSelectable = true;
        this.txt_ftpPath.CustomButton.Visible = false;
        this.txt_ftpPath.Lines = new string[0];
        this.txt_ftpPath.Location = new System.Drawing.Point(130, 64);
        this.txt_ftpPath.MaxLength = 32767;
        this.txt_ftpPath.Name = "txt_ftpPath";
        this.txt_ftpPath.PasswordChar = '*';
        this.txt_ftpPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txt_ftpPath.SelectedText = "";
        this.txt_ftpPath.SelectionLength = 0;
        this.txt_ftpPath.SelectionStart = 0;
        this.txt_ftpPath.ShortcutsEnabled = true;
        this.txt_ftpPath.Size = new System.Drawing.Size(349, 25);
        this.txt_ftpPath.TabIndex = 7;
        this.txt_ftpPath.UseSelectable = true;
        this.txt_ftpPath.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txt_ftpPath.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txt_ftpPath.WordWrap = true;
        // 
        // lb_note
        // 
        this.lb_note.AutoSize = true;
        this.lb_note.Location = new System.Drawing.Point(5, 95);
        this.lb_note.Name = "lb_note";
        this.lb_note.Size = new System.Drawing.Size(79, 20);
        this.lb_note.TabIndex = 3;
        this.lb_note.Tag = "metro";
        this.lb_note.Text = "系统登记编码";
        // 
        // lb_ftp1
        // 
        this.lb_ftp1.AutoSize = true;
        this.lb_ftp1.Location = new System.Drawing.Point(3, 32);
        this.lb_ftp1.Name = "lb_ftp1";
        this.lb_ftp1.Size = new System.Drawing.Size(65, 20);
        this.lb_ftp1.TabIndex = 2;
        this.lb_ftp1.Tag = "metro";
        this.lb_ftp1.Text = "用户名称";
        // 
        // lk_ftp1
        // 
        this.lk_ftp1.CustomButton.Image = null;
        this.lk_ftp1.CustomButton.Location = new System.Drawing.Point(326, 1);
        this.lk_ftp1.CustomButton.Name = "";
        this.lk_ftp1.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.lk_ftp1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.lk_ftp1.CustomButton.TabIndex = 1;
        this.lk_ftp1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.lk_ftp1.CustomButton.UseSelectable = true;
        this.lk_ftp1.CustomButton.Visible = false;
        this.lk_ftp1.Lines = new string[0];
        this.lk_ftp1.Location = new System.Drawing.Point(130, 95);
        this.lk_ftp1.MaxLength = 32767;
        this.lk_ftp1.Name = "lk_ftp1";
        this.lk_ftp1.PasswordChar = '\0';
        this.lk_ftp1.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.lk_ftp1.SelectedText = "";
        this.lk_ftp1.SelectionLength = 0;
        this.lk_ftp1.SelectionStart = 0;
        this.lk_ftp1.ShortcutsEnabled = true;
        this.lk_ftp1.Size = new System.Drawing.Size(350, 25);
        this.lk_ftp1.TabIndex = 4;
        this.lk_ftp1.UseSelectable = true;
        this.lk_ftp1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.lk_ftp1.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.lk_ftp1.WordWrap = true;
        // 
        // txt_ftpPass
        // 
        this.txt_ftpPass.CustomButton.Image = null;
        this.txt_ftpPass.CustomButton.Location = new System.Drawing.Point(326, 1);
        this.txt_ftpPass.CustomButton.Name = "";
        this.txt_ftpPass.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txt_ftpPass.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txt_ftpPass.CustomButton.TabIndex = 1;
        this.txt_ftpPass.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txt_ftpPass.CustomButton.UseSelectable = true;
        this.txt_ftpPass.CustomButton.Visible = false;
        this.txt_ftpPass.Lines = new string[0];
        this.txt_ftpPass.Location = new System.Drawing.Point(130, 33);
        this.txt_ftpPass.MaxLength = 32767;
        this.txt_ftpPass.Name = "txt_ftpPass";
        this.txt_ftpPass.PasswordChar = '\0';
        this.txt_ftpPass.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txt_ftpPass.SelectedText = "";
        this.txt_ftpPass.SelectionLength = 0;
        this.txt_ftpPass.SelectionStart = 0;
        this.txt_ftpPass.ShortcutsEnabled = true;
        this.txt_ftpPass.Size = new System.Drawing.Size(350, 25);
        this.txt_ftpPass.TabIndex = 4;
        this.txt_ftpPass.UseSelectable = true;
        this.txt_ftpPass.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txt_ftpPass.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txt_ftpPass.WordWrap = true;
        // 
        // txt_ftpUser
        // 
        this.txt_ftpUser.CustomButton.Image = null;
        this.txt_ftpUser.CustomButton.Location = new System.Drawing.Point(326, 1);
        this.txt_ftpUser.CustomButton.Name = "";
        this.txt_ftpUser.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txt_ftpUser.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txt_ftpUser.CustomButton.TabIndex = 1;
        this.txt_ftpUser.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txt_ftpUser.CustomButton.UseSelectable = true;
        this.txt_ftpUser.CustomButton.Visible = false;
        this.txt_ftpUser.Lines = new string[0];
        this.txt_ftpUser.Location = new System.Drawing.Point(130, 2);
        this.txt_ftpUser.MaxLength = 32767;
        this.txt_ftpUser.Name = "txt_ftpUser";
        this.txt_ftpUser.PasswordChar = '\0';
        this.txt_ftpUser.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txt_ftpUser.SelectedText = "";
        this.txt_ftpUser.SelectionLength = 0;
        this.txt_ftpUser.SelectionStart = 0;
        this.txt_ftpUser.ShortcutsEnabled = true;
        this.txt_ftpUser.Size = new System.Drawing.Size(350, 25);
        this.txt_ftpUser.TabIndex = 4;
        this.txt_ftpUser.UseSelectable = true;
        this.txt_ftpUser.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txt_ftpUser.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txt_ftpUser.WordWrap = true;
        // 
        // lb_ftpPath
        // 
        this.lb_ftpPath.AutoSize = true;
        this.lb_ftpPath.Location = new System.Drawing.Point(3, 2);
        this.lb_ftpPath.Name = "lb_ftpPath";
        this.lb_ftpPath.Size = new System.Drawing.Size(79, 20);
        this.lb_ftpPath.TabIndex = 1;
        this.lb_ftpPath.Tag = "metro";
        this.lb_ftpPath.Text = "登录路径";
        // 
        // txt_DBServer
        // 
        this.txt_DBServer.CustomButton.Image = null;
        this.txt_DBServer.CustomButton.Location = new System.Drawing.Point(330, 1);
        this.txt_DBServer.CustomButton.Name = "";
        this.txt_DBServer.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txt_DBServer.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txt_DBServer.CustomButton.TabIndex = 1;
        this.txt_DBServer.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txt_DBServer.CustomButton.UseSelectable = true;
        this.txt_DBServer.CustomButton.Visible = false;
        this.txt_DBServer.Lines = new string[0];
        this.txt_DBServer.Location = new System.Drawing.Point(129, 6);
        this.txt_DBServer.MaxLength = 32767;
        this.txt_DBServer.Name = "txt_DBServer";
        this.txt_DBServer.PasswordChar = '\0';
        this.txt_DBServer.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txt_DBServer.SelectedText = "";
        this.txt_DBServer.SelectionLength = 0;
        this.txt_DBServer.SelectionStart = 0;
        this.txt_DBServer.ShortcutsEnabled = true;
        this.txt_DBServer.Size = new System.Drawing.Size(354, 25);
        this.txt_DBServer.TabIndex = 6;
        this.txt_DBServer.UseSelectable = true;
        this.txt_DBServer.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txt_DBServer.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txt_DBServer.WordWrap = true;
        // 
        // txt_DBUser
        // 
        this.txt_DBUser.CustomButton.Image = null;
        this.txt_DBUser.CustomButton.Location = new System.Drawing.Point(296, 1);
        this.txt_DBUser.CustomButton.Name = "";
        this.txt_DBUser.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txt_DBUser.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txt_DBUser.CustomButton.TabIndex = 1;
        this.txt_DBUser.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txt_DBUser.CustomButton.UseSelectable = true;
        this.txt_DBUser.CustomButton.Visible = false;
        this.txt_DBUser.Lines = new string[0];
        this.txt_DBUser.Location = new System.Drawing.Point(129, 36);
        this.txt_DBUser.MaxLength = 32767;
        this.txt_DBUser.Name = "txt_DBUser";
        this.txt_DBUser.PasswordChar = '*';
        this.txt_DBUser.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txt_DBUser.SelectedText = "";
        this.txt_DBUser.SelectionLength = 0;
        this.txt_DBUser.SelectionStart = 0;
        this.txt_DBUser.ShortcutsEnabled = true;
        this.txt_DBUser.Size = new System.Drawing.Size(320, 25);
        this.txt_DBUser.TabIndex = 6;
        this.txt_DBUser.UseSelectable = true;
        this.txt_DBUser.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txt_DBUser.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txt_DBUser.WordWrap = true;
        // 
        // txt_DBPass
        // 
        this.txt_DBPass.CustomButton.Image = null;
        this.txt_DBPass.CustomButton.Location = new System.Drawing.Point(329, 1);
        this.txt_DBPass.CustomButton.Name = "";
        this.txt_DBPass.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txt_DBPass.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txt_DBPass.CustomButton.TabIndex = 1;
        this.txt_DBPass.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txt_DBPass.CustomButton.UseSelectable = true;
        this.txt_DBPass.CustomButton.Visible = false;
        this.txt_DBPass.Lines = new string[0];
        this.txt_DBPass.Location = new System.Drawing.Point(129, 66);
        this.txt_DBPass.MaxLength = 32767;
        this.txt_DBPass.Name = "txt_DBPass";
        this.txt_DBPass.PasswordChar = '\0';
        this.txt_DBPass.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txt_DBPass.SelectedText = "";
        this.txt_DBPass.SelectionLength = 0;
        this.txt_DBPass.SelectionStart = 0;
        this.txt_DBPass.ShortcutsEnabled = true;
        this.txt_DBPass.Size = new System.Drawing.Size(353, 25);
        this.txt_DBPass.TabIndex = 6;
        this.txt_DBPass.UseSelectable = true;
        this.txt_DBPass.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txt_DBPass.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txt_DBPass.WordWrap = true;
        // 
        // txt_Params
        // 
        this.txt_Params.CustomButton.Image = null;
        this.txt_Params.CustomButton.Location = new System.Drawing.Point(282, 1);
        this.txt_Params.CustomButton.Name = "";
        this.txt_Params.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txt_Params.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txt_Params.CustomButton.TabIndex = 1;
        this.txt_Params.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txt_Params.CustomButton.UseSelectable = true;
        this.txt_Params.CustomButton.Visible = false;
        this.txt_Params.Lines = new string[0];
        this.txt_Params.Location = new System.Drawing.Point(129, 96);
        this.txt_Params.MaxLength = 32767;
        this.txt_Params.Name = "txt_Params";
        this.txt_Params.PasswordChar = '\0';
        this.txt_Params.ReadOnly = true;
        this.txt_Params.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txt_Params.SelectedText = "";
        this.txt_Params.SelectionLength = 0;
        this.txt_Params.SelectionStart = 0;
        this.txt_Params.ShortcutsEnabled = true;
        this.txt_Params.Size = new System.Drawing.Size(306, 25);
        this.txt_Params.TabIndex = 6;
        this.txt_Params.UseSelectable = true;
        this.txt_Params.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txt_Params.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txt_Params.WordWrap = true;
        // 
        // lk_DBServer
        // 
        this.lk_DBServer.AutoSize = true;
        this.lk_DBServer.Location = new System.Drawing.Point(3, 8);
        this.lk_DBServer.Name = "lk_DBServer";
        this.lk_DBServer.Size = new System.Drawing.Size(64, 20);
        this.lk_DBServer.TabIndex = 5;
        this.lk_DBServer.Tag = "";
        this.lk_DBServer.Text = "数据库服务串";
        // 
        // lk_DBuser
        // 
        this.lk_DBuser.AutoSize = true;
        this.lk_DBuser.Location = new System.Drawing.Point(3, 38);
        this.lk_DBuser.Name = "lk_DBuser";
        this.lk_DBuser.Size = new System.Drawing.Size(92, 20);
        this.lk_DBuser.TabIndex = 5;
        this.lk_DBuser.Tag = "";
        this.lk_DBuser.Text = "服务器用户名称";
        // 
        // ckBoxDesktop
        // 
        this.ckBoxDesktop.Location = new System.Drawing.Point(441, 97);
        this.ckBoxDesktop.Name = "ckBoxDesktop";
        this.ckBoxDesktop.Size = new System.Drawing.Size(40, 25);
        this.ckBoxDesktop.TabIndex = 7;
        this.ckBoxDesktop.Tag = "";
        this.ckBoxDesktop.Text = "加密";
        this.ckBoxDesktop.UseSelectable = true;
        this.ckBoxDesktop.Click += new System.EventHandler(this.ckBoxDesktop_Click);
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(2, 68);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(79, 20);
        this.label8.TabIndex = 5;
        this.label8.Tag = "metro";
        this.label8.Text = "设备内部IP";
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.Location = new System.Drawing.Point(2, 98);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(79, 20);
        this.label12.TabIndex = 5;
        this.label12.Tag = "metro";
        this.label12.Text = "设备外部IP";
        // 
        // ibkpass
        // 
        this.ibkpass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.ibkpass.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
        this.ibkpass.ImageLocation = "";
        this.ibkpass.Location = new System.Drawing.Point(455, 36);
        this.ibkpass.Name = "ibkpass";
        this.ibkpass.Size = new System.Drawing.Size(25, 25);
        this.ibkpass.TabIndex = 33;
        this.ibkpass.TabStop = false;
        this.ibkpass.Click += new System.EventHandler(this.ckBoxDesktop_CheckedChanged);
        // 
        // panel3
        // 
        this.panel3.Controls.Add(this.ibkpass);
        this.panel3.Controls.Add(this.panel4);
        this.panel3.Controls.Add(this.label12);
        this.panel3.Controls.Add(this.label8);
        this.panel3.Controls.Add(this.ckBoxDesktop);
        this.panel3.Controls.Add(this.lk_DBuser);
        this.panel3.Controls.Add(this.lk_DBServer);
        this.panel3.Controls.Add(this.txt_Params);
        this.panel3.Controls.Add(this.txt_DBPass);
        this.panel3.Controls.Add(this.txt_DBUser);
        this.panel3.Controls.Add(this.txt_DBServer);
        this.panel3.Location = new System.Drawing.Point(9, 74);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(488, 194);
        this.panel3.TabIndex = 10;
        // 
        // txt_AKAddress
        // 
        this.txt_AKAddress.CustomButton.Image = null;
        this.txt_AKAddress.CustomButton.Location = new System.Drawing.Point(329, 1);
        this.txt_AKAddress.CustomButton.Name = "";
        this.txt_AKAddress.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txt_AKAddress.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txt_AKAddress.CustomButton.TabIndex = 1;
        this.txt_AKAddress.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txt_AKAddress.CustomButton.UseSelectable = true;
        this.txt_AKAddress.CustomButton.Visible = false;
        this.txt_AKAddress.Lines = new string[0];
        this.txt_AKAddress.Location = new System.Drawing.Point(125, 33);
        this.txt_AKAddress.MaxLength = 32767;
        this.txt_AKAddress.Name = "txt_AKAddress";
        this.txt_AKAddress.PasswordChar = '\0';
        this.txt_AKAddress.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txt_AKAddress.SelectedText = "";
        this.txt_AKAddress.SelectionLength = 0;
        this.txt_AKAddress.SelectionStart = 0;
        this.txt_AKAddress.ShortcutsEnabled = true;
        this.txt_AKAddress.Size = new System.Drawing.Size(353, 25);
        this.txt_AKAddress.TabIndex = 6;
        this.txt_AKAddress.UseSelectable = true;
        this.txt_AKAddress.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txt_AKAddress.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txt_AKAddress.WordWrap = true;
        // 
        // lk_AKAddress
        // 
        this.lk_AKAddress.AutoSize = true;
        this.lk_AKAddress.Location = new System.Drawing.Point(-1, 35);
        this.lk_AKAddress.Name = "lk_AKAddress";
        this.lk_AKAddress.Size = new System.Drawing.Size(71, 20);
        this.lk_AKAddress.TabIndex = 5;
        this.lk_AKAddress.Tag = "";
        this.lk_AKAddress.Text = "外部服务IP";
        // 
        // txt_Code
        // 
        this.txt_Code.CustomButton.Image = null;
        this.txt_Code.CustomButton.Location = new System.Drawing.Point(329, 1);
        this.txt_Code.CustomButton.Name = "";
        this.txt_Code.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txt_Code.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txt_Code.CustomButton.TabIndex = 1;
        this.txt_Code.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txt_Code.CustomButton.UseSelectable = true;
        this.txt_Code.CustomButton.Visible = false;
        this.txt_Code.Lines = new string[0];
        this.txt_Code.Location = new System.Drawing.Point(125, 2);
        this.txt_Code.MaxLength = 32767;
        this.txt_Code.Name = "txt_Code";
        this.txt_Code.PasswordChar = '\0';
        this.txt_Code.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txt_Code.SelectedText = "";
        this.txt_Code.SelectionLength = 0;
        this.txt_Code.SelectionStart = 0;
        this.txt_Code.ShortcutsEnabled = true;
        this.txt_Code.Size = new System.Drawing.Size(353, 25);
        this.txt_Code.TabIndex = 6;
        this.txt_Code.UseSelectable = true;
        this.txt_Code.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txt_Code.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txt_Code.WordWrap = true;
        // 
        // lk_AKCode
        // 
        this.lk_AKCode.AutoSize = true;
        this.lk_AKCode.Location = new System.Drawing.Point(-1, 4);
        this.lk_AKCode.Name = "lk_AKCode";
        this.lk_AKCode.Size = new System.Drawing.Size(89, 20);
        this.lk_AKCode.TabIndex = 5;
        this.lk_AKCode.Tag = "";
        this.lk_AKCode.Text = "应用系统编码";
        // 
        // panel4
        // 
        this.panel4.Controls.Add(this.lk_AKCode);
        this.panel4.Controls.Add(this.txt_Code);
        this.panel4.Controls.Add(this.lk_AKAddress);
        this.panel4.Controls.Add(this.txt_AKAddress);
        this.panel4.Location = new System.Drawing.Point(4, 126);
        this.panel4.Name = "panel4";
        this.panel4.Size = new System.Drawing.Size(481, 64);
        this.panel4.TabIndex = 8;
        // 
        // SetupWizardForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(514, 309);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.cboType);
        this.Controls.Add(this.lb_type);
        this.Controls.Add(this.panel3);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.panel1);
        this.Name = "SetupWizardForm";
        this.Tag = "TabDlgApps_reg";
        this.Text = "注册信息";
        this.Load += new System.EventHandler(this.SetupWizardForm_Load);
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ibkpass)).EndInit();
        this.panel3.ResumeLayout(false);
        this.panel3.PerformLayout();
        this.panel4.ResumeLayout(false);
        this.panel4.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private MetroFramework.Controls.MetroLabel lb_type;
    private MetroFramework.Controls.MetroLabel lb_name;
    private MetroFramework.Controls.MetroLabel lb_regname;
    private MetroFramework.Controls.MetroTextBox txt_RegPath;
    private MetroFramework.Controls.MetroTextBox txt_RegName;
    private Ocx11.MyNoEditCbo cboType;
    private MetroFramework.Controls.MetroButton btnOk;
    private MetroFramework.Controls.MetroButton btnClose;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private MetroFramework.Controls.MetroLabel lb_note;
    private MetroFramework.Controls.MetroLabel lb_ftp1;
    private MetroFramework.Controls.MetroLabel lb_ftpPath;
    private MetroFramework.Controls.MetroTextBox lk_ftp1;
    private MetroFramework.Controls.MetroTextBox txt_ftpPass;
    private MetroFramework.Controls.MetroTextBox txt_ftpUser;
    private MetroFramework.Controls.MetroLabel metroLabel3;
    private MetroFramework.Controls.MetroTextBox txt_ftpPath;
    private MetroFramework.Controls.MetroTextBox txt_DBServer;
    private MetroFramework.Controls.MetroTextBox txt_DBUser;
    private MetroFramework.Controls.MetroTextBox txt_DBPass;
    private MetroFramework.Controls.MetroTextBox txt_Params;
    private MetroFramework.Controls.MetroLabel lk_DBServer;
    private MetroFramework.Controls.MetroLabel lk_DBuser;
    private MetroFramework.Controls.MetroButton ckBoxDesktop;
    private MetroFramework.Controls.MetroLabel label8;
    private MetroFramework.Controls.MetroLabel label12;
    private System.Windows.Forms.PictureBox ibkpass;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel panel4;
    private MetroFramework.Controls.MetroLabel lk_AKCode;
    private MetroFramework.Controls.MetroTextBox txt_Code;
    private MetroFramework.Controls.MetroLabel lk_AKAddress;
    private MetroFramework.Controls.MetroTextBox txt_AKAddress;
}
