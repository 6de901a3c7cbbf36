/*
 * Runs the modal login dialog for the system-administration part of the application. The caller
 * uses ShowLoginDialog, which shows the form modally and then reports the outcome through a ref
 * flag. LoginButton_Click checks the typed password against the settings store. On success it
 * records the application number, working directory and password in the shared AppState. It then
 * writes a login entry to the system log and closes the form. The loginSucceeded field is the only
 * state carried from the click handlers back to the caller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MetroFramework.Forms;



partial class LoginForm : BaseForm
{
	/// <summary>
	/// Read by ShowLoginDialog once the modal loop ends. It is set to true only on the success path
	/// of LoginButton_Click, and to false on a failed check or on cancel.
	/// </summary>
	private bool loginSucceeded;
	private string workPassword = "";

	private IContainer components;
	private MetroFramework.Controls.MetroLabel userLabel;
	private MetroFramework.Controls.MetroTextBox userTextBox;
	private MetroFramework.Controls.MetroLabel workPasswordLabel;
	private MetroFramework.Controls.MetroTextBox workPasswordTextBox;
	private MetroFramework.Controls.MetroButton loginButton;
	private MetroFramework.Controls.MetroButton cancelButton;
	private MetroFramework.Controls.MetroLink changeLink;

	public LoginForm()
	{
		this.InitializeComponent();
	}

	/// <summary>
	/// Blocks until the form closes, then copies loginSucceeded into the ref argument. The handlers
	/// close with Close and never set DialogResult, so the returned result is normally Cancel;
	/// callers should rely on the flag.
	/// </summary>
	public DialogResult ShowLoginDialog(Form owner, ref bool by)
	{
		DialogResult result = ShowDialogOn(this, owner);
		by = this.loginSucceeded;
		return result;
	}

	private void LoginForm_Load(object sender, EventArgs e)
	{
		// Runs after InitializeComponent, so it replaces the fixed user text set there with an
		// empty string. Making loginButton the accept button lets Enter run LoginButton_Click.
		SetText(this.userTextBox, "");
		SetAcceptButton(this, this.loginButton);
	}



	private void LoginButton_Click(object sender, EventArgs e)
	{
		string text = "";

		ESSysSettingRepo db = CreateSettingRepo();
		ConnectSettingRepo(db, AppState.ConnectionState, "", "");
		// The password is trimmed first, so leading and trailing spaces are ignored. On a failed
		// check the error is shown and the form stays open for another attempt.
		if (!CheckPassword(db, TrimText(GetControlText(this.workPasswordTextBox)), false))
		{
			MessageHelper.OpenErrorDialog(this, GetErrNumber(db), GetErrDescription(db), GetErrSource(db));
			this.loginSucceeded = false;
		}
		else
		{
			this.workPassword = text;

			AppState.ConnectionState.loginInfo.appNo = 4;
			AppState.ConnectionState.loginInfo.workDir = CombinePath(GetStartupPath(), "\\SysAdmin");
			// An empty password that passed the check goes through PasswordDialog. The login then
			// counts only if that dialog sets flag to true and leaves flag2 false.
			if (IsNullOrEmptyText(TrimText(GetControlText(this.workPasswordTextBox))))
			{
				HideControl(this);
				bool flag = false;
				PasswordDialog passwordDialog = new PasswordDialog();
				bool flag2 = IsNullOrEmptyText(TrimText(GetControlText(this.workPasswordTextBox)));
				passwordDialog.ShowPasswordDialog(this, ref flag2, ref flag);
				this.loginSucceeded = (flag && !flag2);
			}
			else
			{
				this.loginSucceeded = true;
				AppState.SetPassword(TrimText(GetControlText(this.workPasswordTextBox)));
			}

			//写系统登录日志
			ESSysLogRepo logRepo = CreateLogRepo();
			// Both success branches reach this point, including the PasswordDialog path that left
			// loginSucceeded false, so a log entry is written before the form closes in either
			// case.
			ConnectLogRepo(logRepo, AppState.ConnectionState, "", "");
			string sSourPath = CombinePath(Application.StartupPath, LocalizationHelper.TranslateKey(50135, CESFsOprt.csLogPathName));
			string[] detailParts = new string[7];
			detailParts[0] = LocalizationHelper.TranslateKey(50135, "操作员编号");
			detailParts[1] = LocalizationHelper.TranslateKey(81877, "操作员姓名");
			detailParts[2] = "";
			detailParts[3] = LocalizationHelper.TranslateKey(50135, "客户端IP");
			detailParts[4] = "";
			detailParts[5] = GetLocalIps();
			detailParts[6] = "";
			string sLogDetailInfo = ConcatStrings(detailParts);

			AddLogItem(logRepo, CreateLogItem(sSourPath, sLogDetailInfo, CESEnum_AppNo.eSAdmin, CESEnum_LogType.eSLogInfoApp, ""));
			CloseForm(this);
		}
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		this.loginSucceeded = false;
		CloseForm(this);
	}

	private void ChangeLink_Click(object sender, EventArgs e)
	{
		ForgotPasswordForm form = new ForgotPasswordForm();
		form.ShowCenteredDialog(this);
	}

	private void LoginForm_Activated(object sender, EventArgs e)
	{
		// Any exception from focusing the password box is swallowed, so activation continues
		// either way.
		try
		{
			FocusControl(this.workPasswordTextBox);
		}
		catch
		{
		}
	}
}
