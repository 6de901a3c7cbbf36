using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MetroFramework.Controls;
using Ocx11;

internal partial class PasswordSettingsDialog
{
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
		components = new System.ComponentModel.Container();
		MainTabs = new System.Windows.Forms.TabControl();
		GeneralTab = new System.Windows.Forms.TabPage();
		AllowUnprotectCheck = new MetroFramework.Controls.MetroCheckBox();
		ConfirmPasswordLabel = new MetroFramework.Controls.MetroLabel();
		NewPasswordLabel = new MetroFramework.Controls.MetroLabel();
		ConfirmPasswordTextBox = new MetroFramework.Controls.MetroTextBox();
		NewPasswordTextBox = new MetroFramework.Controls.MetroTextBox();
		PasswordGroup = new Ocx11.MyGroupBox(components);
		NeedPasswordRadio = new MetroFramework.Controls.MetroRadioButton();
		NoPasswordRadio = new MetroFramework.Controls.MetroRadioButton();
		DefaultPasswordLabel = new MetroFramework.Controls.MetroLabel();
		RequireAppPwdCheck = new MetroFramework.Controls.MetroCheckBox();
		CustomPasswordTextBox = new MetroFramework.Controls.MetroTextBox();
		RequireDataPwdCheck = new MetroFramework.Controls.MetroCheckBox();
		RequireTmpPwdCheck = new MetroFramework.Controls.MetroCheckBox();
		OkButton = new MetroFramework.Controls.MetroButton();
		CancelButton = new MetroFramework.Controls.MetroButton();
		MainTabs.SuspendLayout();
		GeneralTab.SuspendLayout();
		PasswordGroup.SuspendLayout();
		SuspendLayout();

		MainTabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		MainTabs.Controls.Add(GeneralTab);
		MainTabs.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
		MainTabs.ItemSize = new Size(42, 18);
		MainTabs.Location = new Point(11, 35);
		MainTabs.Name = "t_Tab";
		MainTabs.SelectedIndex = 0;
		MainTabs.Size = new Size(470, 378);
		MainTabs.TabIndex = 6;

		GeneralTab.BackColor = SystemColors.Window;
		GeneralTab.Controls.Add(AllowUnprotectCheck);
		GeneralTab.Controls.Add(ConfirmPasswordLabel);
		GeneralTab.Controls.Add(NewPasswordLabel);
		GeneralTab.Controls.Add(ConfirmPasswordTextBox);
		GeneralTab.Controls.Add(NewPasswordTextBox);
		GeneralTab.Controls.Add(PasswordGroup);
		GeneralTab.Location = new Point(4, 22);
		GeneralTab.Name = "t_TabPagePathSettiong";
		GeneralTab.Size = new Size(462, 352);
		GeneralTab.TabIndex = 0;
		GeneralTab.Tag = "";
		GeneralTab.Text = "基本设置";

		AllowUnprotectCheck.BackColor = Color.Transparent;
		AllowUnprotectCheck.Cursor = Cursors.Default;
		AllowUnprotectCheck.ForeColor = SystemColors.ControlText;
		AllowUnprotectCheck.Location = new Point(16, 304);
		AllowUnprotectCheck.Name = "tt_AllowUnprotect";
		AllowUnprotectCheck.Size = new Size(432, 45);
		AllowUnprotectCheck.TabIndex = 35;
		AllowUnprotectCheck.Tag = "";
		AllowUnprotectCheck.Text = "勾选该项表示在弹出删除临时文件对话框时，允许用户跳过删除密码，\r\n直接删除（如果之前设置过删除密码的，\r\n请先清除密码，否则被删除的文件将无法解除保护）";
		AllowUnprotectCheck.UseSelectable = true;

		ConfirmPasswordLabel.AutoSize = true;
		ConfirmPasswordLabel.BackColor = Color.Transparent;
		ConfirmPasswordLabel.Cursor = Cursors.Default;
		ConfirmPasswordLabel.ForeColor = SystemColors.ControlText;
		ConfirmPasswordLabel.Location = new Point(14, 59);
		ConfirmPasswordLabel.Name = "l_YhqOldPwd";
		ConfirmPasswordLabel.Size = new Size(121, 20);
		ConfirmPasswordLabel.TabIndex = 6;
		ConfirmPasswordLabel.Tag = "";
		ConfirmPasswordLabel.Text = "ESSys新密码：";

		NewPasswordLabel.AutoSize = true;
		NewPasswordLabel.BackColor = Color.Transparent;
		NewPasswordLabel.Cursor = Cursors.Default;
		NewPasswordLabel.ForeColor = SystemColors.ControlText;
		NewPasswordLabel.Location = new Point(14, 28);
		NewPasswordLabel.Name = "l_SetDesktopDir";
		NewPasswordLabel.Size = new Size(107, 20);
		NewPasswordLabel.TabIndex = 7;
		NewPasswordLabel.Tag = "";
		NewPasswordLabel.Text = "ESSys旧密码：";

		ConfirmPasswordTextBox.CustomButton.Image = null;
		ConfirmPasswordTextBox.CustomButton.Location = new Point(191, 1);
		ConfirmPasswordTextBox.CustomButton.Name = "";
		ConfirmPasswordTextBox.CustomButton.Size = new Size(23, 23);
		ConfirmPasswordTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		ConfirmPasswordTextBox.CustomButton.TabIndex = 1;
		ConfirmPasswordTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		ConfirmPasswordTextBox.CustomButton.UseSelectable = true;
		ConfirmPasswordTextBox.CustomButton.Visible = false;
		ConfirmPasswordTextBox.Lines = new string[0];
		ConfirmPasswordTextBox.Location = new Point(178, 57);
		ConfirmPasswordTextBox.MaxLength = 32767;
		ConfirmPasswordTextBox.Name = "t_YhqOldPwd";
		ConfirmPasswordTextBox.PasswordChar = '*';
		ConfirmPasswordTextBox.ScrollBars = ScrollBars.None;
		ConfirmPasswordTextBox.SelectedText = "";
		ConfirmPasswordTextBox.SelectionLength = 0;
		ConfirmPasswordTextBox.SelectionStart = 0;
		ConfirmPasswordTextBox.ShortcutsEnabled = true;
		ConfirmPasswordTextBox.Size = new Size(215, 25);
		ConfirmPasswordTextBox.TabIndex = 4;
		ConfirmPasswordTextBox.UseSelectable = true;
		ConfirmPasswordTextBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
		ConfirmPasswordTextBox.WaterMarkFont = new Font("宋体", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
		ConfirmPasswordTextBox.WordWrap = true;

		NewPasswordTextBox.CustomButton.Image = null;
		NewPasswordTextBox.CustomButton.Location = new Point(191, 1);
		NewPasswordTextBox.CustomButton.Name = "";
		NewPasswordTextBox.CustomButton.Size = new Size(23, 23);
		NewPasswordTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		NewPasswordTextBox.CustomButton.TabIndex = 1;
		NewPasswordTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		NewPasswordTextBox.CustomButton.UseSelectable = true;
		NewPasswordTextBox.CustomButton.Visible = false;
		NewPasswordTextBox.Lines = new string[0];
		NewPasswordTextBox.Location = new Point(178, 26);
		NewPasswordTextBox.MaxLength = 32767;
		NewPasswordTextBox.Name = "t_YhqNewPwd";
		NewPasswordTextBox.PasswordChar = '*';
		NewPasswordTextBox.ScrollBars = ScrollBars.None;
		NewPasswordTextBox.SelectedText = "";
		NewPasswordTextBox.SelectionLength = 0;
		NewPasswordTextBox.SelectionStart = 0;
		NewPasswordTextBox.ShortcutsEnabled = true;
		NewPasswordTextBox.Size = new Size(215, 25);
		NewPasswordTextBox.TabIndex = 5;
		NewPasswordTextBox.UseSelectable = true;
		NewPasswordTextBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
		NewPasswordTextBox.WaterMarkFont = new Font("宋体", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
		NewPasswordTextBox.WordWrap = true;

		PasswordGroup.BackColor = Color.Transparent;
		PasswordGroup.Controls.Add(NeedPasswordRadio);
		PasswordGroup.Controls.Add(NoPasswordRadio);
		PasswordGroup.Controls.Add(DefaultPasswordLabel);
		PasswordGroup.Controls.Add(RequireAppPwdCheck);
		PasswordGroup.Controls.Add(CustomPasswordTextBox);
		PasswordGroup.Controls.Add(RequireDataPwdCheck);
		PasswordGroup.Controls.Add(RequireTmpPwdCheck);
		PasswordGroup.Font = new Font("宋体", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
		PasswordGroup.ForeColor = SystemColors.ControlText;
		PasswordGroup.Location = new Point(16, 89);
		PasswordGroup.Name = "g_PdPwdLimit";
		PasswordGroup.Size = new Size(432, 209);
		PasswordGroup.TabIndex = 8;
		PasswordGroup.TabStop = false;
		PasswordGroup.Tag = "";
		PasswordGroup.Text = "管理密码";

		NeedPasswordRadio.AutoSize = true;
		NeedPasswordRadio.Location = new Point(23, 147);
		NeedPasswordRadio.Name = "rb_NotNeedPwd";
		NeedPasswordRadio.Size = new Size(72, 17);
		NeedPasswordRadio.TabIndex = 35;
		NeedPasswordRadio.Tag = "";
		NeedPasswordRadio.Text = "需要管理密码";
		NeedPasswordRadio.UseSelectable = true;
		NeedPasswordRadio.CheckedChanged += NeedPasswordRadio_CheckedChanged;

		NoPasswordRadio.AutoSize = true;
		NoPasswordRadio.Location = new Point(23, 124);
		NoPasswordRadio.Name = "rb_NeedPwd";
		NoPasswordRadio.Size = new Size(96, 17);
		NoPasswordRadio.TabIndex = 35;
		NoPasswordRadio.Tag = "";
		NoPasswordRadio.Text = "不需要管理密码";
		NoPasswordRadio.UseSelectable = true;
		NoPasswordRadio.CheckedChanged += NoPasswordRadio_CheckedChanged;

		DefaultPasswordLabel.AutoSize = true;
		DefaultPasswordLabel.BackColor = Color.Transparent;
		DefaultPasswordLabel.Cursor = Cursors.Default;
		DefaultPasswordLabel.ForeColor = SystemColors.ControlText;
		DefaultPasswordLabel.Location = new Point(6, 98);
		DefaultPasswordLabel.Name = "l_TIP";
		DefaultPasswordLabel.Size = new Size(93, 20);
		DefaultPasswordLabel.TabIndex = 7;
		DefaultPasswordLabel.Tag = "";
		DefaultPasswordLabel.Text = "管理操作：";

		RequireAppPwdCheck.AutoSize = true;
		RequireAppPwdCheck.BackColor = Color.Transparent;
		RequireAppPwdCheck.Cursor = Cursors.Default;
		RequireAppPwdCheck.ForeColor = SystemColors.ControlText;
		RequireAppPwdCheck.Location = new Point(23, 71);
		RequireAppPwdCheck.Name = "tt_DelAppNeedPwd";
		RequireAppPwdCheck.Size = new Size(72, 17);
		RequireAppPwdCheck.TabIndex = 34;
		RequireAppPwdCheck.Tag = "";
		RequireAppPwdCheck.Text = "启用音票Q";
		RequireAppPwdCheck.UseSelectable = true;

		CustomPasswordTextBox.CustomButton.Image = null;
		CustomPasswordTextBox.CustomButton.Location = new Point(191, 1);
		CustomPasswordTextBox.CustomButton.Name = "";
		CustomPasswordTextBox.CustomButton.Size = new Size(23, 23);
		CustomPasswordTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		CustomPasswordTextBox.CustomButton.TabIndex = 1;
		CustomPasswordTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		CustomPasswordTextBox.CustomButton.UseSelectable = true;
		CustomPasswordTextBox.CustomButton.Visible = false;
		CustomPasswordTextBox.Lines = new string[0];
		CustomPasswordTextBox.Location = new Point(44, 170);
		CustomPasswordTextBox.MaxLength = 32767;
		CustomPasswordTextBox.Name = "t_NeedPwd";
		CustomPasswordTextBox.PasswordChar = '*';
		CustomPasswordTextBox.ScrollBars = ScrollBars.None;
		CustomPasswordTextBox.SelectedText = "";
		CustomPasswordTextBox.SelectionLength = 0;
		CustomPasswordTextBox.SelectionStart = 0;
		CustomPasswordTextBox.ShortcutsEnabled = true;
		CustomPasswordTextBox.Size = new Size(215, 25);
		CustomPasswordTextBox.TabIndex = 4;
		CustomPasswordTextBox.UseSelectable = true;
		CustomPasswordTextBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
		CustomPasswordTextBox.WaterMarkFont = new Font("微软雅黑", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
		CustomPasswordTextBox.WordWrap = true;

		RequireDataPwdCheck.AutoSize = true;
		RequireDataPwdCheck.BackColor = Color.Transparent;
		RequireDataPwdCheck.Cursor = Cursors.Default;
		RequireDataPwdCheck.ForeColor = SystemColors.ControlText;
		RequireDataPwdCheck.Location = new Point(23, 48);
		RequireDataPwdCheck.Name = "tt_DelTmpDataNeedPwd";
		RequireDataPwdCheck.Size = new Size(96, 17);
		RequireDataPwdCheck.TabIndex = 34;
		RequireDataPwdCheck.Tag = "";
		RequireDataPwdCheck.Text = "启用源文件和";
		RequireDataPwdCheck.UseSelectable = true;

		RequireTmpPwdCheck.AutoSize = true;
		RequireTmpPwdCheck.BackColor = Color.Transparent;
		RequireTmpPwdCheck.Cursor = Cursors.Default;
		RequireTmpPwdCheck.ForeColor = SystemColors.ControlText;
		RequireTmpPwdCheck.Location = new Point(23, 25);
		RequireTmpPwdCheck.Name = "tt_DelTmpNeedPwd";
		RequireTmpPwdCheck.Size = new Size(132, 17);
		RequireTmpPwdCheck.TabIndex = 33;
		RequireTmpPwdCheck.Tag = "";
		RequireTmpPwdCheck.Text = "启用临时文件删除";
		RequireTmpPwdCheck.UseSelectable = true;

		OkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		OkButton.BackColor = SystemColors.Control;
		OkButton.Cursor = Cursors.Default;
		OkButton.ForeColor = SystemColors.ControlText;
		OkButton.Highlight = true;
		OkButton.Location = new Point(321, 419);
		OkButton.Name = "b_OK";
		OkButton.Size = new Size(75, 25);
		OkButton.TabIndex = 5;
		OkButton.Tag = "";
		OkButton.Text = "确定";
		OkButton.UseSelectable = true;
		OkButton.Click += OkButton_Click;

		CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		CancelButton.BackColor = SystemColors.Control;
		CancelButton.Cursor = Cursors.Default;
		CancelButton.DialogResult = DialogResult.Cancel;
		CancelButton.ForeColor = SystemColors.ControlText;
		CancelButton.Location = new Point(402, 419);
		CancelButton.Name = "b_Cancel";
		CancelButton.Size = new Size(75, 25);
		CancelButton.TabIndex = 4;
		CancelButton.Tag = "";
		CancelButton.Text = "取消";
		CancelButton.UseSelectable = true;
		CancelButton.Click += CancelButton_Click;

		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new Size(497, 456);
		Controls.Add(MainTabs);
		Controls.Add(OkButton);
		Controls.Add(CancelButton);
		Name = "ESUISysAdmin_BmSetPwd";
		Tag = "";
		Text = "";
		Load += PasswordSettingsDialog_Load;

		MainTabs.ResumeLayout(false);
		GeneralTab.ResumeLayout(false);
		GeneralTab.PerformLayout();
		PasswordGroup.ResumeLayout(false);
		PasswordGroup.PerformLayout();
		ResumeLayout(false);
	}
}
