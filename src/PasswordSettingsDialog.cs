/*
 * Loads one settings record through ESTmpSafeRepo when the form loads and fills the checkboxes,
 * the two password boxes and the stored delete password into the controls. On OK the input is
 * validated and the values are written back with Save. The delete password read at load is kept so
 * that saving can tell an untouched value from newly typed text; typed text is hashed with
 * DBHelper.SM3_Str first. The two radio buttons keep each other opposite through their
 * CheckedChanged handlers, and choosing no password saves an empty delete password.
 */
using CLDBCommon;
using MetroFramework.Controls;
using Ocx11;
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

/// <summary>
/// 设置更改密码对话框
/// </summary>
internal partial class PasswordSettingsDialog : BaseForm
{
	/// <summary>
	/// 删除类型
	/// </summary>
	private CESEnum_PwdType _deletePasswordType;

	/// <summary>
	/// Holds the delete password exactly as read by Load; OkButton_Click compares the custom text
	/// box against it to decide whether to hash.
	/// </summary>
	private string _deletePassword = "";

	private IContainer components = null;

	/// <summary>
	/// t_Tab
	/// </summary>
	public TabControl MainTabs;

	/// <summary>
	/// t_TabPagePathSettiong
	/// </summary>
	public TabPage GeneralTab;

	/// <summary>
	/// l_YhqOldPwd
	/// </summary>
	public MetroLabel ConfirmPasswordLabel;

	/// <summary>
	/// l_SetDesktopDir
	/// </summary>
	public MetroLabel NewPasswordLabel;

	/// <summary>
	/// g_PdPwdLimit
	/// </summary>
	public MyGroupBox PasswordGroup;

	/// <summary>
	/// t_YhqOldPwd
	/// </summary>
	public MetroTextBox ConfirmPasswordTextBox;

	/// <summary>
	/// t_YhqNewPwd
	/// </summary>
	public MetroTextBox NewPasswordTextBox;

	/// <summary>
	/// b_OK
	/// </summary>
	public MetroButton OkButton;

	/// <summary>
	/// b_Cancel
	/// </summary>
	public new MetroButton CancelButton;

	/// <summary>
	/// tt_DelTmpNeedPwd
	/// </summary>
	public MetroCheckBox RequireTmpPwdCheck;

	/// <summary>
	/// tt_DelTmpDataNeedPwd
	/// </summary>
	public MetroCheckBox RequireDataPwdCheck;

	/// <summary>
	/// tt_AllowUnprotect
	/// </summary>
	public MetroCheckBox AllowUnprotectCheck;

	/// <summary>
	/// tt_DelAppNeedPwd
	/// </summary>
	public MetroCheckBox RequireAppPwdCheck;

	/// <summary>
	/// rb_NotNeedPwd
	/// </summary>
	private MetroRadioButton NeedPasswordRadio;

	/// <summary>
	/// rb_NeedPwd
	/// </summary>
	private MetroRadioButton NoPasswordRadio;

	/// <summary>
	/// t_NeedPwd
	/// </summary>
	public MetroTextBox CustomPasswordTextBox;

	/// <summary>
	/// l_TIP
	/// </summary>
	public MetroLabel DefaultPasswordLabel;

	public PasswordSettingsDialog()
	{
		InitializeComponent();
	}

	/// <summary>
	/// 弹出窗口
	/// </summary>
	public DialogResult ShowPasswordDialog()
	{
		// Load fills the form before it appears; the result returned is whatever OK or Cancel set
		// before closing.
		ShowDialog();
		return base.DialogResult;
	}

	/// <summary>
	/// 检查输入
	/// </summary>
	private bool ValidateInput()
	{
		// Both boxes are filled with the same stored value on load, so an untouched form passes
		// this check.
		if (this.NewPasswordTextBox.Text != this.ConfirmPasswordTextBox.Text)
		{
			MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey("String_NewPwdNotEqual", ResUI.String_NewPwdNotEqual), "");
			this.NewPasswordTextBox.Focus();
			return false;
		}
		// An empty delete password is only allowed when the no-password option is chosen.
		if (this.NeedPasswordRadio.Checked && this.CustomPasswordTextBox.Text == "")
		{
			MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey("String_NewPwdNotEqual", ResUI.String_NewPwdNotEqual), "");
			this.CustomPasswordTextBox.Focus();
			return false;
		}
		return true;
	}

	/// <summary>
	/// 点击确定
	/// </summary>
	private void OkButton_Click(object sender, EventArgs e)
	{
		ESTmpSafeRepo repo;
		repo = new ESTmpSafeRepo();
		repo.Connect(AppState.ConnectionState, "", "");
		if (!this.ValidateInput())
		{
			return;
		}
		// The password type read at load is passed back unchanged.
		CESEnum_PwdType pwdType = this._deletePasswordType;
		string newPwd = "";
		// With the no-password option checked, newPwd stays empty and an empty delete password is
		// saved.
		if (!this.NoPasswordRadio.Checked)
		{
			// Example: if the box still shows the stored value, that value is saved as is. If the
			// user typed "1234", SM3_Str("1234") is saved instead.
			if (this.CustomPasswordTextBox.Text != this._deletePassword)
			{
				newPwd = DBHelper.SM3_Str(this.CustomPasswordTextBox.Text);
			}
			else
			{
				newPwd = this._deletePassword;
			}
		}
		if (!repo.Save(this.RequireTmpPwdCheck.Checked, this.RequireDataPwdCheck.Checked, this.RequireAppPwdCheck.Checked, this.AllowUnprotectCheck.Checked, this.NewPasswordTextBox.Text, pwdType, newPwd, false))
		{
			// On a failed save the dialog stays open so the user can retry or cancel.
			MessageHelper.OpenErrorDialog(this, repo.ErrNumber, repo.ErrDescription, "");
		}
		else
		{
			base.DialogResult = DialogResult.OK;
			base.Close();
		}
	}

	/// <summary>
	/// 点击取消
	/// </summary>
	private void CancelButton_Click(object sender, EventArgs e)
	{
		base.DialogResult = DialogResult.Cancel;
		base.Close();
	}

	/// <summary>
	/// 加载对象
	/// </summary>
	private void PasswordSettingsDialog_Load(object sender, EventArgs e)
	{
		ESTmpSafeRepo repo;
		repo = new ESTmpSafeRepo();
		repo.Connect(AppState.ConnectionState, "", "");
		ESTmpSafe safe;
		// A null record means the read failed. The controls then keep their designer defaults and
		// _deletePassword stays empty.
		if ((safe = repo.GetOne()) == null)
		{
			MessageHelper.OpenErrorDialog(this, repo.ErrNumber, repo.ErrDescription, "");
		}
		else
		{
			this.RequireTmpPwdCheck.Checked = safe.DelTmpNeedPwd;
			this.RequireDataPwdCheck.Checked = safe.DelTmpDataNeedPwd;
			this.AllowUnprotectCheck.Checked = safe.AllowUnprotect;
			this.RequireAppPwdCheck.Checked = safe.DelAppNeedPwd;
			this._deletePassword = safe.DelPwd;
			this._deletePasswordType = safe.DelPwdType;
			this.CustomPasswordTextBox.Text = this._deletePassword;
			this.NewPasswordTextBox.Text = this.ConfirmPasswordTextBox.Text = safe.Pwd;
			// A null or empty stored delete password selects the no-password option and disables
			// the text box.
			this.NoPasswordRadio.Checked = string.IsNullOrEmpty(this._deletePassword);
			this.NeedPasswordRadio.Checked = !this.NoPasswordRadio.Checked;
			this.CustomPasswordTextBox.Enabled = this.NeedPasswordRadio.Checked;
		}
	}

	/// <summary>
	/// 同步单选状态
	/// </summary>
	private void NeedPasswordRadio_CheckedChanged(object sender, EventArgs e)
	{
		// Keeps the pair opposite when this radio changes. The text box's enabled state is updated
		// only in the other handler.
		this.NoPasswordRadio.Checked = !this.NeedPasswordRadio.Checked;
	}

	/// <summary>
	/// 启用/禁用密码项
	/// </summary>
	private void NoPasswordRadio_CheckedChanged(object sender, EventArgs e)
	{
		this.NeedPasswordRadio.Checked = !this.NoPasswordRadio.Checked;
		// The custom password box is editable only while a password is required.
		this.CustomPasswordTextBox.Enabled = this.NeedPasswordRadio.Checked;
	}
}
