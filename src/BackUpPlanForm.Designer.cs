partial class BackUpPlanForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if ((disposing) && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.lblForAppName = new MetroFramework.Controls.MetroLabel();
        this.txtAppName = new MetroFramework.Controls.MetroTextBox();

        this.gbPlanInfo = new System.Windows.Forms.GroupBox();
        this.btnSelPlan = new MetroFramework.Controls.MetroButton();
        this.txtAppInfo = new MetroFramework.Controls.MetroTextBox();

        this.gbBKTargetInfo = new System.Windows.Forms.GroupBox();

        this.cboTargetNFS = new Ocx11.MyNoEditCbo();
        this.txtDelSessionNum = new MetroFramework.Controls.MetroTextBox();
        this.chkDelSession = new MetroFramework.Controls.MetroCheckBox();
        this.btnSelCopy2Dir = new MetroFramework.Controls.MetroButton();
        this.txtCopy2NFSDir = new MetroFramework.Controls.MetroTextBox();
        this.chkCopy2NFSDir = new MetroFramework.Controls.MetroCheckBox();
        this.btnSelTarget = new MetroFramework.Controls.MetroButton();
        this.txtSelTargetDir = new MetroFramework.Controls.MetroTextBox();

        this.lblTargetDir = new MetroFramework.Controls.MetroLabel();

        this.gbBKPolicy = new System.Windows.Forms.GroupBox();
        this.btnModPolicy = new MetroFramework.Controls.MetroButton();
        this.txtPolicyDesc = new MetroFramework.Controls.MetroTextBox();
        this.btnGenTaskName = new MetroFramework.Controls.MetroButton();
        this.btnSave = new MetroFramework.Controls.MetroButton();
        this.btnCancel = new MetroFramework.Controls.MetroButton();
        
        this.gbPlanInfo.SuspendLayout();
        this.gbBKTargetInfo.SuspendLayout();
        this.gbBKPolicy.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblForAppName
        // 
        this.lblForAppName.AutoSize = true;
        this.lblForAppName.Location = new System.Drawing.Point(10, 40);
        this.lblForAppName.Name = "lblForAppName";
        this.lblForAppName.Size = new System.Drawing.Size(79, 20);
        this.lblForAppName.TabIndex = 0;
        this.lblForAppName.Tag = "";
        this.lblForAppName.Text = "备份计划名:";
        // 
        // txtAppName
        // 
        this.txtAppName.CustomButton.Image = null;
        this.txtAppName.CustomButton.Location = new System.Drawing.Point(291, 1);
        this.txtAppName.CustomButton.Name = "";
        this.txtAppName.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtAppName.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtAppName.CustomButton.TabIndex = 1;
        this.txtAppName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtAppName.CustomButton.UseSelectable = true;
        this.txtAppName.CustomButton.Visible = false;
        this.txtAppName.Lines = new string[0];
        this.txtAppName.Location = new System.Drawing.Point(96, 38);
        this.txtAppName.MaxLength = 32767;
        this.txtAppName.Name = "txtAppName";
        this.txtAppName.PasswordChar = '\0';
        this.txtAppName.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtAppName.SelectedText = "";
        this.txtAppName.SelectionLength = 0;
        this.txtAppName.SelectionStart = 0;
        this.txtAppName.ShortcutsEnabled = true;
        this.txtAppName.Size = new System.Drawing.Size(315, 25);
        this.txtAppName.TabIndex = 1;
        this.txtAppName.UseSelectable = true;
        this.txtAppName.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtAppName.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtAppName.WordWrap = true;
        // 
        // gbPlanInfo
        // 
        this.gbPlanInfo.BackColor = System.Drawing.Color.Transparent;
        this.gbPlanInfo.Controls.Add(this.btnSelPlan);
        this.gbPlanInfo.Controls.Add(this.txtAppInfo);
        this.gbPlanInfo.Location = new System.Drawing.Point(15, 69);
        this.gbPlanInfo.Name = "gbPlanInfo";
        this.gbPlanInfo.Size = new System.Drawing.Size(446, 104);
        this.gbPlanInfo.TabIndex = 2;
        this.gbPlanInfo.TabStop = false;
        this.gbPlanInfo.Tag = "";
        this.gbPlanInfo.Text = "关联备份计划";
        // 
        // btnSelPlan
        // 
        this.btnSelPlan.Location = new System.Drawing.Point(402, 73);
        this.btnSelPlan.Name = "btnSelPlan";
        this.btnSelPlan.Size = new System.Drawing.Size(38, 23);
        this.btnSelPlan.TabIndex = 1;
        this.btnSelPlan.Text = "...";
        this.btnSelPlan.UseSelectable = true;
        this.btnSelPlan.Click += new System.EventHandler(this.SelApp);
        // 
        // txtAppInfo
        // 
        this.txtAppInfo.BackColor = System.Drawing.Color.White;
        this.txtAppInfo.CustomButton.Image = null;
        this.txtAppInfo.CustomButton.Location = new System.Drawing.Point(310, 2);
        this.txtAppInfo.CustomButton.Name = "";
        this.txtAppInfo.CustomButton.Size = new System.Drawing.Size(71, 71);
        this.txtAppInfo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtAppInfo.CustomButton.TabIndex = 1;
        this.txtAppInfo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtAppInfo.CustomButton.UseSelectable = true;
        this.txtAppInfo.CustomButton.Visible = false;
        this.txtAppInfo.Lines = new string[0];
        this.txtAppInfo.Location = new System.Drawing.Point(12, 20);
        this.txtAppInfo.MaxLength = 32767;
        this.txtAppInfo.Multiline = true;
        this.txtAppInfo.Name = "txtAppInfo";
        this.txtAppInfo.PasswordChar = '\0';
        this.txtAppInfo.ReadOnly = true;
        this.txtAppInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtAppInfo.SelectedText = "";
        this.txtAppInfo.SelectionLength = 0;
        this.txtAppInfo.SelectionStart = 0;
        this.txtAppInfo.ShortcutsEnabled = true;
        this.txtAppInfo.Size = new System.Drawing.Size(384, 76);
        this.txtAppInfo.TabIndex = 0;
        this.txtAppInfo.UseSelectable = true;
        this.txtAppInfo.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtAppInfo.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtAppInfo.WordWrap = true;
        // 
        // gbBKTargetInfo
        // 
        this.gbBKTargetInfo.BackColor = System.Drawing.Color.Transparent;
        this.gbBKTargetInfo.Controls.Add(this.cboTargetNFS);
        this.gbBKTargetInfo.Controls.Add(this.txtDelSessionNum);
        this.gbBKTargetInfo.Controls.Add(this.chkDelSession);
        this.gbBKTargetInfo.Controls.Add(this.btnSelCopy2Dir);
        this.gbBKTargetInfo.Controls.Add(this.txtCopy2NFSDir);
        this.gbBKTargetInfo.Controls.Add(this.chkCopy2NFSDir);
        this.gbBKTargetInfo.Controls.Add(this.btnSelTarget);
        this.gbBKTargetInfo.Controls.Add(this.txtSelTargetDir);
        this.gbBKTargetInfo.Controls.Add(this.lblTargetDir);
        this.gbBKTargetInfo.Location = new System.Drawing.Point(15, 179);
        this.gbBKTargetInfo.Name = "gbBKTargetInfo";
        this.gbBKTargetInfo.Size = new System.Drawing.Size(446, 168);
        this.gbBKTargetInfo.TabIndex = 3;
        this.gbBKTargetInfo.TabStop = false;
        this.gbBKTargetInfo.Tag = "";
        this.gbBKTargetInfo.Text = "备份资源信息";
        // 
        // cboTargetNFS
        // 
        this.cboTargetNFS.DisplayMember = "";
        this.cboTargetNFS.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.cboTargetNFS.FontSize = MetroFramework.MetroComboBoxSize.Small;
        this.cboTargetNFS.FormattingEnabled = true;
        this.cboTargetNFS.ItemData = null;
        this.cboTargetNFS.ItemHeight = 19;
        this.cboTargetNFS.Location = new System.Drawing.Point(275, 131);
        this.cboTargetNFS.Name = "cboTargetNFS";
        this.cboTargetNFS.Size = new System.Drawing.Size(121, 25);
        this.cboTargetNFS.TabIndex = 8;
        this.cboTargetNFS.UseSelectable = true;
        this.cboTargetNFS.ValueMember = "";
        // 
        // txtDelSessionNum
        // 
        this.txtDelSessionNum.CustomButton.Image = null;
        this.txtDelSessionNum.CustomButton.Location = new System.Drawing.Point(42, 1);
        this.txtDelSessionNum.CustomButton.Name = "";
        this.txtDelSessionNum.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtDelSessionNum.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtDelSessionNum.CustomButton.TabIndex = 1;
        this.txtDelSessionNum.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtDelSessionNum.CustomButton.UseSelectable = true;
        this.txtDelSessionNum.CustomButton.Visible = false;
        this.txtDelSessionNum.FontSize = MetroFramework.MetroTextBoxSize.Small;
        this.txtDelSessionNum.Lines = new string[0];
        this.txtDelSessionNum.Location = new System.Drawing.Point(196, 131);
        this.txtDelSessionNum.MaxLength = 32767;
        this.txtDelSessionNum.Name = "txtDelSessionNum";
        this.txtDelSessionNum.PasswordChar = '\0';
        this.txtDelSessionNum.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtDelSessionNum.SelectedText = "";
        this.txtDelSessionNum.SelectionLength = 0;
        this.txtDelSessionNum.SelectionStart = 0;
        this.txtDelSessionNum.ShortcutsEnabled = true;
        this.txtDelSessionNum.Size = new System.Drawing.Size(66, 25);
        this.txtDelSessionNum.TabIndex = 7;
        this.txtDelSessionNum.UseSelectable = true;
        this.txtDelSessionNum.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtDelSessionNum.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtDelSessionNum.WordWrap = true;
        // 
        // chkDelSession
        // 
        this.chkDelSession.AutoSize = true;
        this.chkDelSession.Location = new System.Drawing.Point(10, 135);
        this.chkDelSession.Name = "chkDelSession";
        this.chkDelSession.Size = new System.Drawing.Size(180, 17);
        this.chkDelSession.TabIndex = 6;
        this.chkDelSession.Tag = "如果备份数量大于所设值，则开始清除旧备份";
        this.chkDelSession.Text = "清除旧备份：只保留最新的";
        this.chkDelSession.UseSelectable = true;
        this.chkDelSession.CheckedChanged += new System.EventHandler(this.CheckBoxChange);
        // 
        // btnSelCopy2Dir
        // 
        this.btnSelCopy2Dir.Location = new System.Drawing.Point(402, 98);
        this.btnSelCopy2Dir.Name = "btnSelCopy2Dir";
        this.btnSelCopy2Dir.Size = new System.Drawing.Size(38, 23);
        this.btnSelCopy2Dir.TabIndex = 5;
        this.btnSelCopy2Dir.Text = "...";
        this.btnSelCopy2Dir.UseSelectable = true;
        this.btnSelCopy2Dir.Click += new System.EventHandler(this.SelCopy2NFSDir);
        // 
        // txtCopy2NFSDir
        // 
        this.txtCopy2NFSDir.BackColor = System.Drawing.Color.White;
        this.txtCopy2NFSDir.CustomButton.Image = null;
        this.txtCopy2NFSDir.CustomButton.Location = new System.Drawing.Point(344, 1);
        this.txtCopy2NFSDir.CustomButton.Name = "";
        this.txtCopy2NFSDir.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtCopy2NFSDir.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtCopy2NFSDir.CustomButton.TabIndex = 1;
        this.txtCopy2NFSDir.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtCopy2NFSDir.CustomButton.UseSelectable = true;
        this.txtCopy2NFSDir.CustomButton.Visible = false;
        this.txtCopy2NFSDir.Lines = new string[0];
        this.txtCopy2NFSDir.Location = new System.Drawing.Point(28, 98);
        this.txtCopy2NFSDir.MaxLength = 32767;
        this.txtCopy2NFSDir.Name = "txtCopy2NFSDir";
        this.txtCopy2NFSDir.PasswordChar = '\0';
        this.txtCopy2NFSDir.ReadOnly = true;
        this.txtCopy2NFSDir.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtCopy2NFSDir.SelectedText = "";
        this.txtCopy2NFSDir.SelectionLength = 0;
        this.txtCopy2NFSDir.SelectionStart = 0;
        this.txtCopy2NFSDir.ShortcutsEnabled = true;
        this.txtCopy2NFSDir.Size = new System.Drawing.Size(368, 25);
        this.txtCopy2NFSDir.TabIndex = 4;
        this.txtCopy2NFSDir.UseSelectable = true;
        this.txtCopy2NFSDir.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtCopy2NFSDir.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtCopy2NFSDir.WordWrap = true;
        // 
        // chkCopy2NFSDir
        // 
        this.chkCopy2NFSDir.AutoSize = true;
        this.chkCopy2NFSDir.Location = new System.Drawing.Point(12, 75);
        this.chkCopy2NFSDir.Name = "chkCopy2NFSDir";
        this.chkCopy2NFSDir.Size = new System.Drawing.Size(252, 17);
        this.chkCopy2NFSDir.TabIndex = 3;
        this.chkCopy2NFSDir.Tag = "如果启用，将备份内容复制到指定目录下";
        this.chkCopy2NFSDir.Text = "复制到外部存储目录（如网络存储)";
        this.chkCopy2NFSDir.UseSelectable = true;
        this.chkCopy2NFSDir.CheckedChanged += new System.EventHandler(this.Copy2NFSDirChanged);
        // 
        // btnSelTarget
        // 
        this.btnSelTarget.Location = new System.Drawing.Point(402, 44);
        this.btnSelTarget.Name = "btnSelTarget";
        this.btnSelTarget.Size = new System.Drawing.Size(38, 25);
        this.btnSelTarget.TabIndex = 2;
        this.btnSelTarget.Text = "...";
        this.btnSelTarget.UseSelectable = true;
        this.btnSelTarget.Click += new System.EventHandler(this.SelTargetDir);
        // 
        // txtSelTargetDir
        // 
        this.txtSelTargetDir.BackColor = System.Drawing.Color.White;
        this.txtSelTargetDir.CustomButton.Image = null;
        this.txtSelTargetDir.CustomButton.Location = new System.Drawing.Point(344, 1);
        this.txtSelTargetDir.CustomButton.Name = "";
        this.txtSelTargetDir.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtSelTargetDir.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtSelTargetDir.CustomButton.TabIndex = 1;
        this.txtSelTargetDir.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtSelTargetDir.CustomButton.UseSelectable = true;
        this.txtSelTargetDir.CustomButton.Visible = false;
        this.txtSelTargetDir.Lines = new string[0];
        this.txtSelTargetDir.Location = new System.Drawing.Point(28, 44);
        this.txtSelTargetDir.MaxLength = 32767;
        this.txtSelTargetDir.Name = "txtSelTargetDir";
        this.txtSelTargetDir.PasswordChar = '\0';
        this.txtSelTargetDir.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtSelTargetDir.SelectedText = "";
        this.txtSelTargetDir.SelectionLength = 0;
        this.txtSelTargetDir.SelectionStart = 0;
        this.txtSelTargetDir.ShortcutsEnabled = true;
        this.txtSelTargetDir.Size = new System.Drawing.Size(368, 25);
        this.txtSelTargetDir.TabIndex = 1;
        this.txtSelTargetDir.UseSelectable = true;
        this.txtSelTargetDir.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtSelTargetDir.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtSelTargetDir.WordWrap = true;
        // 
        // lblTargetDir
        // 
        this.lblTargetDir.AutoSize = true;
        this.lblTargetDir.Location = new System.Drawing.Point(10, 21);
        this.lblTargetDir.Name = "lblTargetDir";
        this.lblTargetDir.Size = new System.Drawing.Size(121, 20);
        this.lblTargetDir.TabIndex = 0;
        this.lblTargetDir.Tag = "";
        this.lblTargetDir.Text = "备份本机存储路径";
        // 
        // gbBKPolicy
        // 
        this.gbBKPolicy.BackColor = System.Drawing.Color.Transparent;
        this.gbBKPolicy.Controls.Add(this.btnModPolicy);
        this.gbBKPolicy.Controls.Add(this.txtPolicyDesc);
        this.gbBKPolicy.Location = new System.Drawing.Point(15, 353);
        this.gbBKPolicy.Name = "gbBKPolicy";
        this.gbBKPolicy.Size = new System.Drawing.Size(446, 115);
        this.gbBKPolicy.TabIndex = 4;
        this.gbBKPolicy.TabStop = false;
        this.gbBKPolicy.Tag = "";
        this.gbBKPolicy.Text = "备份策略";
        // 
        // btnModPolicy
        // 
        this.btnModPolicy.Location = new System.Drawing.Point(382, 75);
        this.btnModPolicy.Name = "btnModPolicy";
        this.btnModPolicy.Size = new System.Drawing.Size(58, 25);
        this.btnModPolicy.TabIndex = 1;
        this.btnModPolicy.Tag = "";
        this.btnModPolicy.Text = "修改";
        this.btnModPolicy.UseSelectable = true;
        this.btnModPolicy.Click += new System.EventHandler(this.SelSch);
        // 
        // txtPolicyDesc
        // 
        this.txtPolicyDesc.BackColor = System.Drawing.Color.White;
        this.txtPolicyDesc.CustomButton.Image = null;
        this.txtPolicyDesc.CustomButton.Location = new System.Drawing.Point(286, 2);
        this.txtPolicyDesc.CustomButton.Name = "";
        this.txtPolicyDesc.CustomButton.Size = new System.Drawing.Size(75, 75);
        this.txtPolicyDesc.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtPolicyDesc.CustomButton.TabIndex = 1;
        this.txtPolicyDesc.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtPolicyDesc.CustomButton.UseSelectable = true;
        this.txtPolicyDesc.CustomButton.Visible = false;
        this.txtPolicyDesc.Lines = new string[0];
        this.txtPolicyDesc.Location = new System.Drawing.Point(12, 20);
        this.txtPolicyDesc.MaxLength = 32767;
        this.txtPolicyDesc.Multiline = true;
        this.txtPolicyDesc.Name = "txtPolicyDesc";
        this.txtPolicyDesc.PasswordChar = '\0';
        this.txtPolicyDesc.ReadOnly = true;
        this.txtPolicyDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtPolicyDesc.SelectedText = "";
        this.txtPolicyDesc.SelectionLength = 0;
        this.txtPolicyDesc.SelectionStart = 0;
        this.txtPolicyDesc.ShortcutsEnabled = true;
        this.txtPolicyDesc.Size = new System.Drawing.Size(364, 80);
        this.txtPolicyDesc.TabIndex = 0;
        this.txtPolicyDesc.UseSelectable = true;
        this.txtPolicyDesc.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtPolicyDesc.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtPolicyDesc.WordWrap = true;
        // 
        // btnGenTaskName
        // 
        this.btnGenTaskName.Location = new System.Drawing.Point(15, 474);
        this.btnGenTaskName.Name = "btnGenTaskName";
        this.btnGenTaskName.Size = new System.Drawing.Size(75, 25);
        this.btnGenTaskName.TabIndex = 5;
        this.btnGenTaskName.Tag = "";
        this.btnGenTaskName.Text = "手工备份";
        this.btnGenTaskName.UseSelectable = true;
        this.btnGenTaskName.Click += new System.EventHandler(this.TestLocalBackup);
        // 
        // btnSave
        // 
        this.btnSave.Highlight = true;
        this.btnSave.Location = new System.Drawing.Point(305, 474);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(75, 25);
        this.btnSave.TabIndex = 6;
        this.btnSave.Tag = "";
        this.btnSave.Text = "确定";
        this.btnSave.UseSelectable = true;
        this.btnSave.Click += new System.EventHandler(this.SaveBKPlan);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(386, 474);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 25);
        this.btnCancel.TabIndex = 9;
        this.btnCancel.Tag = "";
        this.btnCancel.Text = "取消";
        this.btnCancel.UseSelectable = true;
        this.btnCancel.Click += new System.EventHandler(this.Canel);
        // 
        // BackUpPlanForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(475, 508);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.btnGenTaskName);
        this.Controls.Add(this.gbBKPolicy);
        this.Controls.Add(this.gbBKTargetInfo);
        this.Controls.Add(this.gbPlanInfo);
        this.Controls.Add(this.txtAppName);
        this.Controls.Add(this.lblForAppName);
        this.Name = "AddFtBackup";
        this.Tag = "";
        this.Text = "备份管理";
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.gbPlanInfo.ResumeLayout(false);
        this.gbBKTargetInfo.ResumeLayout(false);
        this.gbBKTargetInfo.PerformLayout();
        this.gbBKPolicy.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private MetroFramework.Controls.MetroLabel lblForAppName;
    private MetroFramework.Controls.MetroTextBox txtAppName;
    private System.Windows.Forms.GroupBox gbPlanInfo;
    private MetroFramework.Controls.MetroButton btnSelPlan;
    private MetroFramework.Controls.MetroTextBox txtAppInfo;
    private System.Windows.Forms.GroupBox gbBKTargetInfo;
    private Ocx11.MyNoEditCbo cboTargetNFS;
    private MetroFramework.Controls.MetroTextBox txtDelSessionNum;
    private MetroFramework.Controls.MetroCheckBox chkDelSession;
    private MetroFramework.Controls.MetroButton btnSelCopy2Dir;
    private MetroFramework.Controls.MetroTextBox txtCopy2NFSDir;
    private MetroFramework.Controls.MetroCheckBox chkCopy2NFSDir;
    private MetroFramework.Controls.MetroButton btnSelTarget;
    private MetroFramework.Controls.MetroTextBox txtSelTargetDir;
    private MetroFramework.Controls.MetroLabel lblTargetDir;
    private System.Windows.Forms.GroupBox gbBKPolicy;
    private MetroFramework.Controls.MetroButton btnModPolicy;
    private MetroFramework.Controls.MetroTextBox txtPolicyDesc;
    private MetroFramework.Controls.MetroButton btnGenTaskName;
    private MetroFramework.Controls.MetroButton btnSave;
    private MetroFramework.Controls.MetroButton btnCancel;
}
