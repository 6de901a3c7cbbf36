/*
 * Shows a modal dialog that adds a user when given id 0 or edits an existing one, then saves it
 * through a user repository and syncs it to the app side. ShowEditDialog stores the ids, the Load
 * handler fills the controls from the stored user, department and home settings, and the OK
 * handler validates, copies the controls into the user object, checks uniqueness, saves, reloads
 * by login and syncs. The IP helpers nest: a '|'-separated list splits into addresses, each
 * address into four segments, and only the last segment may be fuzzy. The fields userId, user,
 * deptId, deptNo, deptFullName and the password flags carry state between Load, the department
 * picker and OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ESCore;


using MetroFramework.Controls;
using CLDBCommon;
using System.Text.RegularExpressions;

/// <summary>
/// 添加/编辑用户类。
/// </summary>
internal class UserEditForm : BaseForm
{

	//  显示添加/编辑用户窗口
	//  参数
	//	owner		-	主窗口(父窗口)
	//	userId		-	用户ID，0：添加模式  其他：编辑该用户
	//	deptId		-	部门ID
	////
	public System.Windows.Forms.DialogResult ShowEditDialog(System.Windows.Forms.Form owner, int userId, int deptId)
	{
		//设置用户ID
		this.userId = userId;

		//设置部门ID
		this.deptId = deptId;

		//设置窗口位置
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

		//显示窗口
		return this.ShowDialog(owner);
	}

	//  取消关闭按钮
	//  参数
	//  sender			控件对象本身
	//	e				事件
	//  返回值
	//  无
	////
	private void BtnCancel_Click(System.Object sender, System.EventArgs e)
	{
		// Setting DialogResult before Close makes ShowEditDialog return Cancel to the owner.
		DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.Close();
	}

	//  检查IP地址段合法性，可包含模糊ip
	//  参数
	//  segment			ip地址段
	//	allowFuzzy		是否模糊IP
	//  返回值
	//  bool    true:合规 false:不合规
	////
	private bool IsValidIpSegment(string segment, bool allowFuzzy = false)
	{
		// Plain mode accepts 0-255 in at most three digits, so "172" passes while "256" and "0172"
		// fail. Fuzzy mode also accepts the fixed fuzzy token or a range "a-b" with both ends in
		// 0-255 and a strictly below b, so "1-49" passes while "49-1" and "5-5" fail.
		string par_str = segment.Trim();
		bool b = false;
		//检查长度合法性
		if (AppState.IsDigits(par_str) && par_str.Length <= 3 && System.Convert.ToInt32(par_str) >= 0 && System.Convert.ToInt32(par_str) <= 255)
		{
			b = true;
		}

		if (!allowFuzzy) // IP
		{
			return b;
		}

		// A plain number has already set b here, so fuzzy mode only widens what is accepted.
		if (par_str == Module.GetText<string>(63081333u))
		{
			b = true;
		}
		else
		{
			//加入ip段判断
			string[] strs = par_str.Split('-');
			// A segment with more or fewer than one '-', such as "1-2-3", stays rejected.
			if (strs.Length == 2)
			{
				string str1 = strs[0];

				string str2 = strs[1];

				if (AppState.IsDigits(str1) && str1.Length <= 3 && AppState.IsDigits(str2) && str2.Length <= 3)
				{
					int int1 = System.Convert.ToInt32(str1);

					int int2 = System.Convert.ToInt32(str2);

					if (int1 >= 0 && int1 <= 255 && int2 >= 0 && int2 <= 255 && int1 < int2)
					{
						b = true;
					}
				}
			}
		}
		return b;
	}

	//  检查单个ip合法性，可包含模糊ip
	private bool IsValidIp(string ipText)
	{
		string par_strIp = ipText;

		//先以"."分割
		string[] ips = par_strIp.Split('.');
		bool retVal;
		// Exactly four dot-separated parts are required; "172.120.1" fails, and so does "1.2.3.4."
		// because the trailing dot gives five parts.
		if (ips.Length != 4)
		{
			retVal = false;
		}
		else
		{
			//再逐个检查
			retVal = true;
			for (int i = 0; i < ips.Length; i++)
			{
				if (!IsValidIpSegment(ips[i], i == ips.Length - 1))
				{
					retVal = false;
					break;
				}
			}
		}

		return retVal;
	}

	//  检查ip列表合法性
	//
	//  参数
	//  ipList			ip列表,如"172.120.0.1-49|172.120.24.1-49"
	//	illegals		不合规范的IP(str1|str2),比如 172.256|175.38.2
	//  返回值
	//
	//  bool            true:合规 false:不合规
	////
	public bool ValidateIpList(string ipList, ref string illegals)
	{
		string par_strIpList = ipList;

		//先以"|"分割
		string[] ips = par_strIpList.Split('|');

		//再逐个检查
		bool retVal = true;
		// The loop does not stop at the first bad address, so every failing entry is collected;
		// illegals is appended to, so callers start it as an empty string.
		for (int i = 0; i < ips.Length; i++)
		{
			string strVal = ips[i].Trim();
			if (!IsValidIp(strVal))
			{
				retVal = false;

				// The first bad entry goes in bare and later ones are prefixed with the separator
				// text.
				if (illegals == "")
					illegals = strVal;
				else
					illegals += Module.GetHint<string>(606366486u) + strVal;

			}
		}

		return retVal;
	}


	// 验证
	private bool ValidateInput()
	{
		try
		{
			// Normalized text is written back into the boxes, so BtnOk_Click saves exactly the
			// values checked here.
			txtName.Text = AppState.NormalizeText(txtName.Text);
			txtLogin.Text = AppState.NormalizeText(txtLogin.Text);
			txtDispName.Text = AppState.NormalizeText(txtDispName.Text);
			txtIp.Text = AppState.NormalizeText(txtIp.Text);
			txtMac.Text = AppState.NormalizeText(txtMac.Text);
			txtEmail.Text = AppState.NormalizeText(txtEmail.Text);

			// Checks stop at the first failure: each shows one warning and returns false, leaving
			// later fields unchecked.
			if (txtName.Text == "" || txtLogin.Text == "")
			{
				ErrorReporter.ShowWarning(ResourceText.ComposeText(Module.GetLabel<string>(3412408430u), Module.GetLabel<string>(679023411u)), false, "");
				return false;
			}

			int pwdLength = txtPwd.Text.Length;
			if (pwdLength > 0) // 密码是否合规
			{
				// Each password character is tested alone against the pattern; any single match
				// clears the whole box so the user must retype it.
				Regex r = new Regex(Module.GetCaption<string>(1033516114u));
				for (int i = 0; i < pwdLength; i++)
				{
					if (r.IsMatch(txtPwd.Text.Substring(i, 1)))
					{
						txtPwd.Text = "";
						ErrorReporter.ShowWarning(ResourceText.ComposeText(Module.GetHint<string>(238214373u), Module.GetHint<string>(4185213838u)), false, "");
						return false;
					}
				}
			}

			if (chkIp.Checked && txtIp.Text == "") // 是否绑定IP
			{
				ErrorReporter.ShowWarning(ResourceText.ComposeText(Module.GetMessage<string>(2443080529u), Module.GetText<string>(3402226656u)), false, "");
				return false;
			}
			string strIllegals = "";
			// The list is checked whenever it has text; the warning formats the full txtIp text
			// into its message.
			if (!string.IsNullOrWhiteSpace(txtIp.Text) && !this.ValidateIpList(txtIp.Text, ref strIllegals))
			{
				ErrorReporter.ShowWarning(ErrorReporter.FormatMessage(ResourceText.ComposeText(Module.GetCaption<string>(2019074679u), Module.GetHint<string>(4075952655u)), new object[] { txtIp.Text }), false, "");
				return false;
			}

			if (chkMac.Checked && txtMac.Text == "") // 是否绑定MAC
			{
				ErrorReporter.ShowWarning(ResourceText.ComposeText(Module.GetCaption<string>(3390558592u), Module.GetCaption<string>(450479053u)), false, "");
				return false;
			}

			if (!string.IsNullOrWhiteSpace(txtMac.Text)) // 是否绑定MAC
			{
				// The MAC text is matched as one string against the pattern, ignoring case; unlike
				// the IP list it is not split into entries here.
				if (!System.Text.RegularExpressions.Regex.IsMatch(txtMac.Text, Module.GetMessage<string>(944785040u), RegexOptions.IgnoreCase))
				{
					ErrorReporter.ShowWarning(ResourceText.ComposeText(Module.GetText<string>(3788889707u), Module.GetLabel<string>(1799900655u)), false, "");
					return false;
				}
			}

			// 登录短信码验证
			if (chkSmsVerify.Checked && txtMobilePhone.Text == "")
			{
				ErrorReporter.ShowWarning(ResourceText.ComposeText(Module.GetMessage<string>(1377577146u), Module.GetCaption<string>(3932105263u)), false, "");
				return false;
			}

			// 登录邮件验证码
			if (chkEmailVerify.Checked && txtEmail.Text == "")
			{
				ErrorReporter.ShowWarning(ResourceText.ComposeText(Module.GetText<string>(3614053034u), Module.GetCaption<string>(2388403871u)), false, "");
				return false;
			}
			return true;
		}
		catch (System.Exception ex)
		{
			// Any exception while validating is reported and counts as invalid input, so nothing
			// is saved.
			ErrorReporter.ShowError(this, -1, ex.Message, "");
			return false;
		}
	}

	private void BtnOk_Click(object sender, System.EventArgs e)
	{
		// 首先检查数据的有效性
		this.userRepo.Connect(AppState.CurrentSession, "", "");
		// The repository is connected before validation and connected again with a different
		// second argument just before saving.
		if (!ValidateInput())
		{
			return;
		}

		// In add mode a fresh ESUser with Id 0 is built; in edit mode the user loaded by
		// UserEditForm_Load is reused, so fields not set below keep their stored values.
		if (userId == 0)
		{
			// 添加
			user = new ESUser();
			user.Id = userId;
		}

		// 获取用户原所在部门ID
		int l_olddeptid = user.DeptId;

		// The old department id was read just above, before being overwritten, and is later passed
		// to SyncGlobalUserToApp. Department fields change only when the department box has text.
		if (!string.IsNullOrWhiteSpace(txtDept.Text)) // 有部门
		{
			user.DeptName = txtDept.Text;
			user.DeptFullName = this.deptFullName;
			user.DeptId = deptId;
			user.DeptNo = this.deptNo;
		}

		user.Email = txtEmail.Text;
		user.FirstName = txtFirstName.Text;
		user.WxAccount = txtWxAccount.Text;
		user.LastName = txtLastName.Text;
		user.Name = txtName.Text;
		user.DispName = txtDispName.Text;
		user.IpList = chkIp.Checked ? txtIp.Text : "";
		user.MacList = chkMac.Checked ? txtMac.Text : "";
		user.Login = txtLogin.Text;
		// pwdChanged is set only by TxtPwd_KeyPress, so the placeholder text written by Load is
		// never stored as the password.
		if (this.pwdChanged) // 有修改密码
		{
			user.Pwd = txtPwd.Text;
		}

		// ItemData holds the 0, 1 or 2 value added to cboState by Load.
		user.AccState = System.Convert.ToInt32(cboState.ItemData);
		user.MobilePhone = txtMobilePhone.Text;
		user.SynLogin = !chkNoSynLogin.Checked;
		user.PwdNoChange = chkPwdNoChange.Checked;
		user.ExitOnNewLogin = chkExitOnNewLogin.Checked;
		user.NoAgent = chkNoAgent.Checked;
		user.SmsVerify = chkSmsVerify.Checked;
		user.EmailVerify = chkEmailVerify.Checked;
		// Same feature-level gate as Load, which removes the third-party tab below level 3; below
		// it the stored third-party ids are left as they were.
		if (AppState.CurrentSession.loginInfo.feature >= 3)
		{
			user.WxUserId = this.txtWxUserId.Text;
			user.DingUserId = this.txtDingUserId.Text;
			user.FsUserId = this.txtFsUserId.Text;
		}

		string out_strFailedKeys = "";
		// 唯一性检查
		if (!this.userRepo.CheckUnique(user, ref out_strFailedKeys))
		{
			ErrorReporter.ShowError(this, user.ErrNumber, ErrorReporter.FormatMessage(ResourceText.ComposeText(Module.GetText<string>(2498451527u), Module.GetHint<string>(4055768373u)), new object[] { out_strFailedKeys }), "");
			return;
		}

		// 更新数据库
		this.userRepo.Connect(AppState.CurrentSession, Module.GetText<string>(550340390u), "");

		// user is passed by ref, so the repository may replace the object.
		if (!this.userRepo.SaveGlobalUser(ref user, null, true, false))
		{
			ErrorReporter.ShowError(this, -1, this.userRepo.ErrDescription, "");
			return;
		}


		// 更新App Db
		user = this.userRepo.GetOne(this.txtLogin.Text, CESEnum_KeyName.Login, null, false, false, false, false, "");

		// this.userId is still 0 after an add, which is what passes true for the new-user flag.
		this.userRepo.SyncGlobalUserToApp(user, l_olddeptid, this.userId == 0);

		DialogResult = System.Windows.Forms.DialogResult.OK;

		this.Close();
	}

	//  选择部门
	////
	private void BtnSelDept_Click(object sender, System.EventArgs e)
	{
		string l_Filter = "";
		string l_Selected = "";

		DeptPicker l_dept = new DeptPicker(false);

		string l_DeptId = deptId.ToString();
		// deptPickerFlag is a field passed by ref, so whatever the picker writes to it carries
		// over to the next time the picker opens.
		System.Windows.Forms.DialogResult dr = l_dept.cmd(ref l_DeptId, ref l_Selected, ref deptPickerFlag, false, l_Filter, false, false, false);
		if ((dr == System.Windows.Forms.DialogResult.OK))
		{
			if (string.IsNullOrWhiteSpace(l_Selected)) // 无部门
			{
				return;
			}
			// The picker returns a '|'-separated record: ids, names, full names and numbers, so at
			// least four fields are expected. Field 0 is the department's id.
			string[] arr = l_Selected.Split('|');
			// arr[0] must parse as an int, since it becomes deptId below.
			string depNo = arr[0];
			string depName = arr[1];
			string depFullName = arr[3];


			if (string.IsNullOrWhiteSpace(depNo)) // 无部门
			{
				return;
			}
			// The department values set here are what BtnOk_Click copies into the user when the
			// department box is not empty.
			txtDept.Text = depName;
			this.deptNo = arr[3];
			this.deptFullName = arr[2];
			deptId = System.Convert.ToInt32(depNo);
		}

		l_dept = null;

	}

	//  隐藏微信账号行并上移其后的控件
	////
	private void CollapseWxAccountRow()
	{
		// Every control below the hidden row moves up 35 pixels and the tab control and form
		// shrink by the same amount; for example lblState goes from 308 to 273, about where
		// lblWxAccount sat at 274.
		lblWxAccount.Visible = false;
		txtWxAccount.Visible = false;
		lblState.Top -= 35;
		cboState.Top -= 35;
		lblPwdHint.Top -= 35;
		txtPwdHint.Top -= 35;
		this.tabControl.Height -= 35;
		this.lblReminder.Top -= 35;
		this.btnOk.Top -= 35;
		this.btnCancel.Top -= 35;
		this.Height -= 35;
	}



	//  窗体载入事件
	//
	//  参数
	//  sender			控件对象本身
	//  e				事件
	//  返回值
	//
	//  无
	////
	private void UserEditForm_Load(object sender, System.EventArgs e)
	{
		// Outside English the first and last name boxes are hidden, and TxtName_TextChanged copies
		// the name into the display name instead.
		if (AppState.CurrentLanguage != Language.English)
		{
			this.lblFirstName.Visible = false;
			this.lblLastName.Visible = false;
			this.txtFirstName.Visible = false;
			this.txtLastName.Visible = false;
		}

		try
		{
			// Below feature level 3 the Wx account row is collapsed and the third-party tab is
			// removed by its name; BtnOk_Click uses the same gate.
			if (AppState.CurrentSession.loginInfo.feature < 3)
			{
				CollapseWxAccountRow();
				this.tabControl.TabPages.Remove(this.tabControl.TabPages[Module.GetHint<string>(4264198598u)]);
			}

			this.pwdChanged = false;

			this.txtFirstName.Focus();

			this.toolTipPhone.ToolTipTitle = ResourceText.ComposeText(Module.GetText<string>(368105776u), Module.GetHint<string>(2176391612u));
			this.toolTipMain.ToolTipTitle = ResourceText.ComposeText(Module.GetHint<string>(893781471u), Module.GetLabel<string>(1405192846u));

			// Item data 0, 1 and 2 become the AccState value BtnOk_Click stores.
			this.cboState.AddItem(0, ResourceText.ComposeText(Module.GetCaption<string>(114342173u), Module.GetCaption<string>(311453886u)), true);
			this.cboState.AddItem(1, ResourceText.ComposeText(Module.GetMessage<string>(4152279777u), Module.GetLabel<string>(2187216053u)), true);
			this.cboState.AddItem(2, ResourceText.ComposeText(Module.GetLabel<string>(3748798330u), Module.GetText<string>(3554869506u)), true);


			//检查短信验证码和邮件验证码能否使用
			ESHomeRepo repo = new ESHomeRepo();
			repo.Connect(AppState.CurrentSession, "", "");

			ESHome home = repo.GetOne(false, false);
			this.chkSmsVerify.Visible = home.UseSms;
			this.lblSmsVerifyHint.Visible = home.UseSms;
			this.chkEmailVerify.Visible = home.UseSmtp;
			this.lblEmailVerifyHint.Visible = home.UseSmtp;
			// When only email verification is available it moves into the SMS slot so no gap is
			// left above it.
			if (home.UseSmtp && !home.UseSms)
			{
				chkEmailVerify.Location = chkSmsVerify.Location;
				lblEmailVerifyHint.Location = lblSmsVerifyHint.Location;
			}
			ESDepts l_depts = new ESDepts();

			// 添加/修改
			if (userId == 0)
			{
				// 添加
				if (deptId > 0) // 指定了部门
				{
					// Only id and name come from this lookup; deptNo and deptFullName keep their
					// values unless the picker sets them. A null result leaves the box empty, so
					// BtnOk_Click leaves the department fields untouched.
					ESDeptRepo repo1 = new ESDeptRepo();
					repo1.Connect(AppState.CurrentSession, "", "");


					ESDept dept = repo1.GetOne(deptId, false);
					if (dept != null)
					{
						deptId = dept.Id;
						txtDept.Text = dept.Name;
					}
				}

				this.cboState.SelectedIndex = 0;
			}
			else
			{
				// 更新
				userRepo.Connect(AppState.CurrentSession, "", "");
				// The user fetched here stays in the field and is reused by BtnOk_Click.
				user = userRepo.GetOne(userId, null, false, false, false, false, null);
				if (user != null)
				{
					this.txtFirstName.Text = user.FirstName;
					this.txtLastName.Text = user.LastName;
					// Name is set before display name because TxtName_TextChanged may copy the
					// name into it; the next line then puts back the stored display name, or the
					// name when that is empty.
					this.txtName.Text = user.Name;
					this.txtDispName.Text = user.DispName == "" ? user.Name : user.DispName;
					this.txtDept.Text = user.DeptName;
					this.deptId = user.DeptId;
					this.deptNo = user.DeptNo;
					this.deptFullName = user.DeptFullName;
					this.txtLogin.Text = user.Login;
					this.txtMobilePhone.Text = user.MobilePhone;
					this.txtEmail.Text = user.Email;
					this.txtWxAccount.Text = user.WxAccount;
					this.cboState.ItemData = user.AccState;
					if (AppState.CurrentSession.loginInfo.feature >= 3)
					{
						this.txtWxUserId.Text = user.WxUserId;
						this.txtDingUserId.Text = user.DingUserId;
						this.txtFsUserId.Text = user.FsUserId;
						// An empty third-party id is prefilled with the login.
						if (user.WxUserId == "")
						{
							this.txtWxUserId.Text = user.Login;
						}
						if (user.DingUserId == "")
						{
							this.txtDingUserId.Text = user.Login;
						}
						if (user.FsUserId == "")
						{
							this.txtFsUserId.Text = user.Login;
						}
					}


					if (user.IpList != "") // 有IP列表
					{
						// Checking the box fires ChkIp_CheckedChanged, which enables the text box;
						// the text is set afterwards.
						this.chkIp.Checked = true;
						this.txtIp.Text = user.IpList;
					}

					if (!string.IsNullOrEmpty(user.MacList)) // 有MAC
					{
						this.chkMac.Checked = true;
						this.txtMac.Text = user.MacList;
					}

					// This can fire ChkNoSynLogin_CheckedChanged, which may clear
					// chkExitOnNewLogin, so that box is only set further down.
					this.chkNoSynLogin.Checked = !user.SynLogin;

					// The SMS and email handlers exclude each other, so if both stored flags are
					// true the email box is checked last and unchecks SMS.
					if (user.SmsVerify == true)
					{
						this.chkSmsVerify.Checked = true;
					}
					if (user.EmailVerify == true)
					{
						this.chkEmailVerify.Checked = true;
					}
					this.chkPwdNoChange.Checked = user.PwdNoChange;
					this.chkNoAgent.Checked = user.NoAgent;
					this.chkExitOnNewLogin.Checked = user.ExitOnNewLogin;
					this.txtPwdHint.Text = ResourceText.ComposeText(Module.GetCaption<string>(1280416295u), Module.GetLabel<string>(2968417881u));
					// Re-applies the enabling rule of ChkNoSynLogin_CheckedChanged, because that
					// handler does not run when the checkbox value stays unchanged.
					this.chkExitOnNewLogin.Enabled = this.chkNoSynLogin.Checked;

				}
			}

			this.txtName.Enabled = true;

			// settingPwd marks the placeholder fill so TxtPwd_KeyPress does not treat it as input;
			// the first real keystroke then clears the placeholder and sets pwdChanged.
			this.settingPwd = true;
			this.txtPwd.Text = Module.GetText<string>(1316268551u);
			this.settingPwd = false;
			this.tabControl.SelectedIndex = 0;
			this.txtPwdHint.Text = ResourceText.ComposeText(Module.GetCaption<string>(3432048982u), Module.GetLabel<string>(2188037432u));
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, -1, ex.Message, "");
		}
	}

	// 绑定IP支持IP端规则
	private void ChkIp_CheckedChanged(object sender, System.EventArgs e)
	{
		// Unchecking empties the text as well as disabling the box, so a stale list is not
		// validated or saved.
		this.txtIp.Enabled = this.chkIp.Checked;
		if (!this.chkIp.Checked)
		{
			this.txtIp.Text = "";
		}
	}

	private void ChkNoSynLogin_CheckedChanged(object sender, System.EventArgs e)
	{
		// Exit-on-new-login can only be chosen while no-sync is checked; unchecking no-sync also
		// clears it so BtnOk_Click saves false.
		if (this.chkNoSynLogin.Checked)
		{
			this.chkExitOnNewLogin.Enabled = true;
		}
		else
		{
			this.chkExitOnNewLogin.Enabled = false;
			this.chkExitOnNewLogin.Checked = false;
		}
	}

	//  姓名改变时自动更新显示名
	//  参数
	//  sender			控件对象本身
	//  e				事件
	//  返回值
	//  无
	////
	private void TxtName_TextChanged(object sender, System.EventArgs e)
	{
		// In English the display name stays independent; otherwise every edit of the name
		// overwrites any display name typed by hand.
		if (AppState.CurrentLanguage == Language.English)
		{
			return;
		}

		this.txtDispName.Text = this.txtName.Text;
	}

	//  修改密码事件
	//
	//  参数
	//  sender			控件对象本身
	//	e				事件
	//  返回值
	//
	//  无
	////
	private void TxtPwd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		// Only the first keystroke after Load acts: it wipes the placeholder and sets pwdChanged,
		// and later keystrokes return at once.
		if (pwdChanged)
		{
			return;
		}
		if (!settingPwd)
		{
			this.txtPwd.Text = "";
			this.txtPwd.Update();
			pwdChanged = true;
		}
	}

	private void ChkMac_CheckedChanged(object sender, System.EventArgs e)
	{
		// Same rule as the IP box: unchecking disables and empties the MAC text.
		this.txtMac.Enabled = this.chkMac.Checked;
		if (!this.chkMac.Checked)
		{
			this.txtMac.Text = "";
		}
	}

	private void ChkSmsVerify_CheckedChanged(object sender, System.EventArgs e)
	{
		try
		{
			// Checking SMS unchecks email; the email handler then sees an unchecked box and does
			// nothing, so the two handlers do not loop.
			if (chkSmsVerify.Checked)
			{
				chkEmailVerify.Checked = false;
			}

		}
		catch (System.Exception ex)
		{
			ErrorReporter.ShowError(this, -1, ex.Message, "");
		}

	}

	private void ChkEmailVerify_CheckedChanged(object sender, System.EventArgs e)
	{
		try
		{
			// Mirror of the SMS handler, keeping at most one of the two verification boxes
			// checked.
			if (chkEmailVerify.Checked)
			{
				this.chkSmsVerify.Checked = false;
			}

		}
		catch (System.Exception ex)
		{
			ErrorReporter.ShowError(this, -1, ex.Message, "");
		}

	}


	//  释放资源
	////
	protected override void Dispose(bool disposing)
	{
		// components holds the tooltips, image list and group boxes created with it in
		// InitializeComponent.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// One repository serves Load and OK; it is reconnected before each use.
	/// </summary>
	private ESUserRepo userRepo = new ESUserRepo();
	/// <summary>
	/// Stays unchanged after ShowEditDialog, so BtnOk_Click can still tell an add from an edit
	/// after saving.
	/// </summary>
	private int userId; // 用户ID，0：添加模式
	/// <summary>
	/// Null until Load fetches it in edit mode or BtnOk_Click creates it in add mode.
	/// </summary>
	private ESUser user;
	/// <summary>
	/// Set by ShowEditDialog, then replaced by the stored, looked-up or picked department.
	/// </summary>
	private int deptId; // 部门ID
	private string deptNo = "";
	private string deptFullName = "";
	/// <summary>
	/// pwdChanged records that the user typed a new password; settingPwd is true only while Load
	/// writes the placeholder.
	/// </summary>
	private bool pwdChanged;
	private bool settingPwd;
	/// <summary>
	/// Kept across picker calls through the ref parameter.
	/// </summary>
	private bool deptPickerFlag;

	/// <summary>
	/// Builds the controls only; the ids arrive through ShowEditDialog before Load runs.
	/// </summary>
	public UserEditForm()
	{

		//初始化组件
		this.InitializeComponent();

	}

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.TabPage tabPageSecurity;

	private System.Windows.Forms.ToolTip toolTipMain;


	private MetroTextBox txtEmail;
	private System.Windows.Forms.ToolTip toolTipPhone;
	private MetroTextBox txtMobilePhone;
	private MetroButton btnCancel;
	private MetroButton btnOk;
	internal System.Windows.Forms.ImageList imageList;
	private MetroTextBox txtDingUserId;
	private MetroTextBox txtWxUserId;
	private MetroLabel lblWxUserId;
	private MetroLabel lblDingUserId;
	private MetroLabel lblFsUserId;
	private Ocx11.MyGroupBox grpThirdParty;
	internal System.Windows.Forms.TabPage tabPageThirdParty;
	private MetroLabel lblLoginMark;
	private MetroLabel lblNameMark;
	private MetroTextBox txtPwdHint;
	private Ocx11.MyNoEditCbo cboState;
	private MetroLabel lblPwdHint;
	private MetroLabel lblState;
	private MetroTextBox txtPwd;
	private MetroTextBox txtLogin;
	private MetroTextBox txtDept;
	private MetroButton btnSelDept;
	private MetroTextBox txtDispName;
	private MetroTextBox txtLastName;
	private MetroTextBox txtFirstName;
	private MetroTextBox txtName;
	private MetroLabel lblName;
	private MetroLabel lblFirstName;
	private MetroLabel lblLastName;
	private MetroLabel lblDispName;
	private System.Windows.Forms.TabControl tabControl;
	private System.Windows.Forms.TabPage tabPageBasic;
	private MetroLabel lblEmail;
	private MetroLabel lblMobilePhone;
	private MetroLabel lblPwd;
	private MetroLabel lblLogin;
	private MetroLabel lblDept;
	private MetroLabel lblReminder;
	private Ocx11.MyGroupBox grpSecurity;
	private MetroCheckBox chkSmsVerify;
	private MetroTextBox txtIp;
	private MetroCheckBox chkNoAgent;
	private MetroCheckBox chkExitOnNewLogin;
	private MetroCheckBox chkPwdNoChange;
	private MetroCheckBox chkIp;
	private MetroCheckBox chkNoSynLogin;
	private MetroLabel lblIpHint;
	private MetroLabel lblSmsVerifyHint;
	private MetroTextBox txtMac;

	private MetroCheckBox chkMac;
	private MetroLabel lblMacHint;
	private MetroTextBox txtWxAccount;
	private MetroLabel lblWxAccount;
	private MetroTextBox txtFsUserId;
	private MetroLabel lblEmailVerifyHint;
	private MetroCheckBox chkEmailVerify;


	/// <summary>
	/// Creates and places every control, sets texts from Module lookups and wires the event
	/// handlers, with layout suspended until all controls are added.
	/// </summary>
	private void InitializeComponent()
	{
		// 窗体初始化
		// 对 Win 窗体设计器所必需。
		components = new System.ComponentModel.Container();
		this.tabPageSecurity = new System.Windows.Forms.TabPage();
		toolTipMain = new System.Windows.Forms.ToolTip(this.components);


		txtEmail = new MetroTextBox();
		this.toolTipPhone = new System.Windows.Forms.ToolTip(this.components);
		txtMobilePhone = new MetroTextBox();
		btnCancel = new MetroButton();
		btnOk = new MetroButton();
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.tabPageThirdParty = new System.Windows.Forms.TabPage();

		txtWxAccount = new MetroTextBox();
		lblWxAccount = new MetroLabel();
		lblLoginMark = new MetroLabel();
		lblNameMark = new MetroLabel();
		txtPwdHint = new MetroTextBox();

		lblPwdHint = new MetroLabel();
		lblState = new MetroLabel();
		txtPwd = new MetroTextBox();
		txtLogin = new MetroTextBox();
		txtDept = new MetroTextBox();
		btnSelDept = new MetroButton();
		txtDispName = new MetroTextBox();
		txtLastName = new MetroTextBox();
		txtFirstName = new MetroTextBox();
		txtName = new MetroTextBox();
		lblName = new MetroLabel();
		lblFirstName = new MetroLabel();
		lblLastName = new MetroLabel();
		lblDispName = new MetroLabel();
		tabControl = new System.Windows.Forms.TabControl();
		tabPageBasic = new System.Windows.Forms.TabPage();
		lblEmail = new MetroLabel();
		lblMobilePhone = new MetroLabel();
		lblPwd = new MetroLabel();
		lblLogin = new MetroLabel();
		lblDept = new MetroLabel();
		lblReminder = new MetroLabel();
		this.cboState = new Ocx11.MyNoEditCbo();
		grpSecurity = new Ocx11.MyGroupBox(this.components);
		lblEmailVerifyHint = new MetroLabel();
		chkEmailVerify = new MetroCheckBox();
		txtMac = new MetroTextBox();
		chkMac = new MetroCheckBox();
		lblMacHint = new MetroLabel();
		lblSmsVerifyHint = new MetroLabel();
		chkSmsVerify = new MetroCheckBox();
		txtIp = new MetroTextBox();
		chkNoAgent = new MetroCheckBox();
		chkExitOnNewLogin = new MetroCheckBox();
		chkPwdNoChange = new MetroCheckBox();
		chkIp = new MetroCheckBox();
		chkNoSynLogin = new MetroCheckBox();
		lblIpHint = new MetroLabel();
		grpThirdParty = new Ocx11.MyGroupBox(this.components);
		this.txtDingUserId = new MetroTextBox();
		this.txtWxUserId = new MetroTextBox();
		this.lblWxUserId = new MetroLabel();
		this.lblDingUserId = new MetroLabel();
		this.lblFsUserId = new MetroLabel();
		this.txtFsUserId = new MetroTextBox();
		this.tabPageSecurity.SuspendLayout();
		this.tabPageThirdParty.SuspendLayout();
		this.tabControl.SuspendLayout();
		this.tabPageBasic.SuspendLayout();
		grpSecurity.SuspendLayout();
		grpThirdParty.SuspendLayout();
		this.SuspendLayout();
		// 
		// tabPageSecurity
		// 
		this.tabPageSecurity.BackColor = System.Drawing.SystemColors.Window;
		this.tabPageSecurity.Controls.Add(this.grpSecurity);
		this.tabPageSecurity.Location = new System.Drawing.Point(4, 26);
		this.tabPageSecurity.Name = Module.GetText<string>(572534213u);
		this.tabPageSecurity.Padding = new System.Windows.Forms.Padding(3);


		this.tabPageSecurity.Size = new System.Drawing.Size(623, 452);
		this.tabPageSecurity.TabIndex = 5;
		this.tabPageSecurity.Tag = Module.GetMessage<string>(4198854364u);
		this.tabPageSecurity.Text = Module.GetText<string>(3562267447u);
		// 
		// txtEmail
		// 
		// 
		// 
		// 
		this.txtEmail.CustomButton.Image = null;
		this.txtEmail.CustomButton.Location = new System.Drawing.Point(306, 1);
		this.txtEmail.CustomButton.Name = "";
		this.txtEmail.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtEmail.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtEmail.CustomButton.TabIndex = 1;
		this.txtEmail.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtEmail.CustomButton.UseSelectable = true;
		this.txtEmail.CustomButton.Visible = false;
		this.txtEmail.Lines = new string[0];
		this.txtEmail.Location = new System.Drawing.Point(113, 238);
		this.txtEmail.MaxLength = 200;
		this.txtEmail.Name = Module.GetHint<string>(1574789955u);
		this.txtEmail.PasswordChar = '\0';
		this.txtEmail.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtEmail.SelectedText = "";
		this.txtEmail.SelectionLength = 0;
		this.txtEmail.SelectionStart = 0;
		this.txtEmail.ShortcutsEnabled = true;
		this.txtEmail.Size = new System.Drawing.Size(330, 25);
		this.txtEmail.TabIndex = 10;
		this.toolTipMain.SetToolTip(this.txtEmail, Module.GetHint<string>(176331226u));
		this.txtEmail.UseSelectable = true;
		this.txtEmail.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtEmail.WaterMarkFont = new System.Drawing.Font(Module.GetHint<string>(3984215152u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtEmail.WordWrap = true;
		this.toolTipPhone.Tag = "ESRaDate";
		// 
		// txtMobilePhone
		// 
		// 
		// 
		// 
		this.txtMobilePhone.CustomButton.Image = null;
		this.txtMobilePhone.CustomButton.Location = new System.Drawing.Point(306, 1);
		this.txtMobilePhone.CustomButton.Name = "";
		this.txtMobilePhone.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtMobilePhone.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtMobilePhone.CustomButton.TabIndex = 1;
		this.txtMobilePhone.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtMobilePhone.CustomButton.UseSelectable = true;
		this.txtMobilePhone.CustomButton.Visible = false;
		this.txtMobilePhone.Lines = new string[0];
		this.txtMobilePhone.Location = new System.Drawing.Point(113, 205);
		this.txtMobilePhone.MaxLength = 200;
		this.txtMobilePhone.Name = Module.GetMessage<string>(3426419326u);
		this.txtMobilePhone.PasswordChar = '\0';
		this.txtMobilePhone.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtMobilePhone.SelectedText = "";
		this.txtMobilePhone.SelectionLength = 0;
		this.txtMobilePhone.SelectionStart = 0;
		this.txtMobilePhone.ShortcutsEnabled = true;
		this.txtMobilePhone.Size = new System.Drawing.Size(330, 25);
		this.txtMobilePhone.TabIndex = 9;
		this.toolTipPhone.SetToolTip(this.txtMobilePhone, Module.GetLabel<string>(3679427004u));
		this.txtMobilePhone.UseSelectable = true;
		this.txtMobilePhone.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtMobilePhone.WaterMarkFont = new System.Drawing.Font(Module.GetCaption<string>(1711786909u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtMobilePhone.WordWrap = true;
		// 
		// btnCancel
		// 
		this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.btnCancel.BackColor = System.Drawing.Color.Transparent;
		this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnCancel.Location = new System.Drawing.Point(574, 531);
		this.btnCancel.Name = Module.GetHint<string>(1677885800u);
		this.btnCancel.Size = new System.Drawing.Size(75, 25);
		this.btnCancel.TabIndex = 86;
		this.btnCancel.Tag = Module.GetHint<string>(425130015u);
		this.btnCancel.Text = Module.GetHint<string>(3885046110u);
		this.btnCancel.UseSelectable = true;
		this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
		// 
		// btnOk
		// 
		this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.btnOk.BackColor = System.Drawing.SystemColors.Control;
		this.btnOk.Cursor = System.Windows.Forms.Cursors.Default;
		this.btnOk.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnOk.Highlight = true;
		this.btnOk.Location = new System.Drawing.Point(493, 531);
		this.btnOk.Name = Module.GetText<string>(126205099u);
		this.btnOk.Size = new System.Drawing.Size(75, 25);
		this.btnOk.TabIndex = 85;
		this.btnOk.Tag = Module.GetText<string>(3153671830u);
		this.btnOk.Text = Module.GetLabel<string>(1946552006u);
		this.btnOk.UseSelectable = true;
		this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
		// 
		// imageList
		// 
		this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
		this.imageList.ImageSize = new System.Drawing.Size(125, 125);
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// tabPageThirdParty
		// 
		this.tabPageThirdParty.BackColor = System.Drawing.SystemColors.Window;
		this.tabPageThirdParty.Controls.Add(this.grpThirdParty);
		this.tabPageThirdParty.Location = new System.Drawing.Point(4, 26);
		this.tabPageThirdParty.Name = Module.GetLabel<string>(4136113728u);
		this.tabPageThirdParty.Padding = new System.Windows.Forms.Padding(3);

		this.tabPageThirdParty.Size = new System.Drawing.Size(623, 452);
		this.tabPageThirdParty.TabIndex = 7;
		this.tabPageThirdParty.Tag = Module.GetText<string>(1134033937u);
		this.tabPageThirdParty.Text = Module.GetMessage<string>(1448757144u);
		// 
		// txtWxAccount
		// 
		// 
		// 
		// 
		this.txtWxAccount.CustomButton.Image = null;
		this.txtWxAccount.CustomButton.Location = new System.Drawing.Point(306, 1);
		this.txtWxAccount.CustomButton.Name = "";
		this.txtWxAccount.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtWxAccount.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtWxAccount.CustomButton.TabIndex = 1;
		this.txtWxAccount.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtWxAccount.CustomButton.UseSelectable = true;
		this.txtWxAccount.CustomButton.Visible = false;


		this.txtWxAccount.Lines = new string[0];
		this.txtWxAccount.Location = new System.Drawing.Point(113, 272);
		this.txtWxAccount.MaxLength = 32767;
		this.txtWxAccount.Name = Module.GetCaption<string>(2027372757u);
		this.txtWxAccount.PasswordChar = '\0';
		this.txtWxAccount.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtWxAccount.SelectedText = "";
		this.txtWxAccount.SelectionLength = 0;
		this.txtWxAccount.SelectionStart = 0;
		this.txtWxAccount.ShortcutsEnabled = true;
		this.txtWxAccount.Size = new System.Drawing.Size(330, 25);
		this.txtWxAccount.TabIndex = 80;
		this.txtWxAccount.UseSelectable = true;
		this.txtWxAccount.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtWxAccount.WaterMarkFont = new System.Drawing.Font(Module.GetLabel<string>(776392022u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtWxAccount.WordWrap = true;
		// 
		// lblWxAccount
		// 
		this.lblWxAccount.AutoSize = true;
		this.lblWxAccount.Location = new System.Drawing.Point(11, 274);
		this.lblWxAccount.Name = Module.GetCaption<string>(467075209u);
		this.lblWxAccount.Size = new System.Drawing.Size(54, 20);
		this.lblWxAccount.TabIndex = 79;
		this.lblWxAccount.Tag = Module.GetHint<string>(307106992u);
		this.lblWxAccount.Text = Module.GetMessage<string>(336679174u);
		// 
		// lblLoginMark
		// 
		this.lblLoginMark.AutoSize = true;
		this.lblLoginMark.ForeColor = System.Drawing.Color.Red;
		this.lblLoginMark.Location = new System.Drawing.Point(449, 141);
		this.lblLoginMark.Name = Module.GetText<string>(1747580505u);
		this.lblLoginMark.Size = new System.Drawing.Size(15, 20);
		this.lblLoginMark.TabIndex = 78;
		this.lblLoginMark.Text = Module.GetText<string>(63081333u);
		this.lblLoginMark.UseCustomForeColor = true;
		// 
		// lblNameMark
		// 
		this.lblNameMark.AutoSize = true;
		this.lblNameMark.ForeColor = System.Drawing.Color.Red;
		this.lblNameMark.Location = new System.Drawing.Point(449, 47);
		this.lblNameMark.Name = Module.GetText<string>(1804050122u);
		this.lblNameMark.Size = new System.Drawing.Size(15, 20);
		this.lblNameMark.TabIndex = 77;
		this.lblNameMark.Text = Module.GetLabel<string>(188660148u);
		this.lblNameMark.UseCustomForeColor = true;
		// 
		// txtPwdHint
		// 
		// 
		// 
		// 
		this.txtPwdHint.CustomButton.Image = null;
		this.txtPwdHint.CustomButton.Location = new System.Drawing.Point(112, 1);
		this.txtPwdHint.CustomButton.Name = "";
		this.txtPwdHint.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtPwdHint.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtPwdHint.CustomButton.TabIndex = 1;
		this.txtPwdHint.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtPwdHint.CustomButton.UseSelectable = true;
		this.txtPwdHint.CustomButton.Visible = false;
		this.txtPwdHint.Enabled = false;
		this.txtPwdHint.Lines = new string[0];
		this.txtPwdHint.Location = new System.Drawing.Point(113, 338);
		this.txtPwdHint.MaxLength = 32767;
		this.txtPwdHint.Name = Module.GetHint<string>(1470363809u);
		this.txtPwdHint.PasswordChar = '\0';
		this.txtPwdHint.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtPwdHint.SelectedText = "";
		this.txtPwdHint.SelectionLength = 0;
		this.txtPwdHint.SelectionStart = 0;
		this.txtPwdHint.ShortcutsEnabled = true;
		this.txtPwdHint.Size = new System.Drawing.Size(136, 25);
		this.txtPwdHint.TabIndex = 12;
		this.txtPwdHint.UseSelectable = true;
		this.txtPwdHint.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtPwdHint.WaterMarkFont = new System.Drawing.Font(Module.GetLabel<string>(776392022u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtPwdHint.WordWrap = true;
		// 
		// lblPwdHint
		// 
		this.lblPwdHint.AutoSize = true;
		this.lblPwdHint.Location = new System.Drawing.Point(11, 340);
		this.lblPwdHint.Name = Module.GetMessage<string>(2958037221u);
		this.lblPwdHint.Size = new System.Drawing.Size(68, 20);
		this.lblPwdHint.TabIndex = 72;
		this.lblPwdHint.Tag = Module.GetText<string>(397697540u);
		this.lblPwdHint.Text = Module.GetCaption<string>(1255522061u);
		// 
		// lblState
		// 
		this.lblState.AutoSize = true;
		this.lblState.Location = new System.Drawing.Point(11, 308);
		this.lblState.Name = Module.GetText<string>(1520696988u);
		this.lblState.Size = new System.Drawing.Size(40, 20);
		this.lblState.TabIndex = 71;
		this.lblState.Tag = Module.GetText<string>(1710329543u);
		this.lblState.Text = Module.GetCaption<string>(2627005974u);
		// 
		// txtPwd
		// 
		// 
		// 
		// 
		this.txtPwd.CustomButton.Image = null;
		this.txtPwd.CustomButton.Location = new System.Drawing.Point(306, 1);
		this.txtPwd.CustomButton.Name = "";
		this.txtPwd.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtPwd.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtPwd.CustomButton.TabIndex = 1;
		this.txtPwd.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtPwd.CustomButton.UseSelectable = true;
		this.txtPwd.CustomButton.Visible = false;



		this.txtPwd.Lines = new string[] {
		Module.GetLabel<string>(2573710072u)};
		this.txtPwd.Location = new System.Drawing.Point(113, 173);
		this.txtPwd.MaxLength = 200;
		this.txtPwd.Name = Module.GetMessage<string>(1270807149u);
		this.txtPwd.PasswordChar = '*';
		this.txtPwd.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtPwd.SelectedText = "";
		this.txtPwd.SelectionLength = 0;
		this.txtPwd.SelectionStart = 0;
		this.txtPwd.ShortcutsEnabled = true;
		this.txtPwd.Size = new System.Drawing.Size(330, 25);
		this.txtPwd.TabIndex = 8;
		this.txtPwd.Text = Module.GetCaption<string>(89447939u);
		this.txtPwd.UseSelectable = true;
		this.txtPwd.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtPwd.WaterMarkFont = new System.Drawing.Font(Module.GetLabel<string>(776392022u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtPwd.WordWrap = true;
		this.txtPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPwd_KeyPress);
		// 
		// txtLogin
		// 
		// 
		// 
		// 
		this.txtLogin.CustomButton.Image = null;
		this.txtLogin.CustomButton.Location = new System.Drawing.Point(306, 1);
		this.txtLogin.CustomButton.Name = "";
		this.txtLogin.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtLogin.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtLogin.CustomButton.TabIndex = 1;
		this.txtLogin.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtLogin.CustomButton.UseSelectable = true;
		this.txtLogin.CustomButton.Visible = false;
		this.txtLogin.Lines = new string[0];
		this.txtLogin.Location = new System.Drawing.Point(113, 139);
		this.txtLogin.MaxLength = 50;
		this.txtLogin.Name = Module.GetCaption<string>(1131050891u);
		this.txtLogin.PasswordChar = '\0';
		this.txtLogin.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtLogin.SelectedText = "";
		this.txtLogin.SelectionLength = 0;
		this.txtLogin.SelectionStart = 0;
		this.txtLogin.ShortcutsEnabled = true;
		this.txtLogin.Size = new System.Drawing.Size(330, 25);
		this.txtLogin.TabIndex = 7;
		this.txtLogin.UseSelectable = true;
		this.txtLogin.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtLogin.WaterMarkFont = new System.Drawing.Font(Module.GetCaption<string>(1711786909u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtLogin.WordWrap = true;
		// 
		// txtDept
		// 
		// 
		// 
		// 
		this.txtDept.CustomButton.Image = null;
		this.txtDept.CustomButton.Location = new System.Drawing.Point(306, 1);
		this.txtDept.CustomButton.Name = "";
		this.txtDept.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtDept.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtDept.CustomButton.TabIndex = 1;
		this.txtDept.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtDept.CustomButton.UseSelectable = true;
		this.txtDept.CustomButton.Visible = false;
		this.txtDept.Enabled = false;
		this.txtDept.Lines = new string[0];
		this.txtDept.Location = new System.Drawing.Point(113, 109);
		this.txtDept.MaxLength = 32767;
		this.txtDept.Name = Module.GetLabel<string>(4165683372u);
		this.txtDept.PasswordChar = '\0';
		this.txtDept.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtDept.SelectedText = "";
		this.txtDept.SelectionLength = 0;
		this.txtDept.SelectionStart = 0;
		this.txtDept.ShortcutsEnabled = true;
		this.txtDept.Size = new System.Drawing.Size(330, 25);
		this.txtDept.TabIndex = 5;
		this.txtDept.UseSelectable = true;
		this.txtDept.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtDept.WaterMarkFont = new System.Drawing.Font(Module.GetMessage<string>(3543294615u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtDept.WordWrap = true;
		// 
		// btnSelDept
		// 
		this.btnSelDept.BackColor = System.Drawing.Color.Transparent;
		this.btnSelDept.Cursor = System.Windows.Forms.Cursors.Default;
		this.btnSelDept.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnSelDept.Location = new System.Drawing.Point(449, 109);
		this.btnSelDept.Name = Module.GetLabel<string>(1432298353u);
		this.btnSelDept.Size = new System.Drawing.Size(33, 25);
		this.btnSelDept.TabIndex = 6;
		this.btnSelDept.Tag = Module.GetText<string>(3855471176u);
		this.btnSelDept.Text = Module.GetCaption<string>(3857422561u);
		this.btnSelDept.UseSelectable = true;
		this.btnSelDept.Click += new System.EventHandler(this.BtnSelDept_Click);
		// 
		// txtDispName
		// 
		// 
		// 
		// 
		this.txtDispName.CustomButton.Image = null;
		this.txtDispName.CustomButton.Location = new System.Drawing.Point(306, 1);
		this.txtDispName.CustomButton.Name = "";
		this.txtDispName.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtDispName.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtDispName.CustomButton.TabIndex = 1;
		this.txtDispName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtDispName.CustomButton.UseSelectable = true;
		this.txtDispName.CustomButton.Visible = false;
		this.txtDispName.Lines = new string[0];
		this.txtDispName.Location = new System.Drawing.Point(113, 77);
		this.txtDispName.MaxLength = 50;
		this.txtDispName.Name = Module.GetCaption<string>(4054534274u);
		this.txtDispName.PasswordChar = '\0';
		this.txtDispName.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtDispName.SelectedText = "";
		this.txtDispName.SelectionLength = 0;
		this.txtDispName.SelectionStart = 0;
		this.txtDispName.ShortcutsEnabled = true;
		this.txtDispName.Size = new System.Drawing.Size(330, 25);
		this.txtDispName.TabIndex = 4;
		this.txtDispName.UseSelectable = true;
		this.txtDispName.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtDispName.WaterMarkFont = new System.Drawing.Font(Module.GetLabel<string>(776392022u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);

		this.txtDispName.WordWrap = true;
		// 
		// txtLastName
		// 
		// 
		// 
		// 
		this.txtLastName.CustomButton.Image = null;
		this.txtLastName.CustomButton.Location = new System.Drawing.Point(89, 1);
		this.txtLastName.CustomButton.Name = "";
		this.txtLastName.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtLastName.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtLastName.CustomButton.TabIndex = 1;
		this.txtLastName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtLastName.CustomButton.UseSelectable = true;
		this.txtLastName.CustomButton.Visible = false;
		this.txtLastName.Lines = new string[0];
		this.txtLastName.Location = new System.Drawing.Point(331, 13);
		this.txtLastName.MaxLength = 50;
		this.txtLastName.Name = Module.GetText<string>(1988737390u);
		this.txtLastName.PasswordChar = '\0';
		this.txtLastName.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtLastName.SelectedText = "";
		this.txtLastName.SelectionLength = 0;
		this.txtLastName.SelectionStart = 0;
		this.txtLastName.ShortcutsEnabled = true;
		this.txtLastName.Size = new System.Drawing.Size(113, 25);
		this.txtLastName.TabIndex = 2;
		this.txtLastName.UseSelectable = true;
		this.txtLastName.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtLastName.WaterMarkFont = new System.Drawing.Font(Module.GetText<string>(2914223807u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtLastName.WordWrap = true;
		// 
		// txtFirstName
		// 
		// 
		// 
		// 
		this.txtFirstName.CustomButton.Image = null;
		this.txtFirstName.CustomButton.Location = new System.Drawing.Point(73, 1);
		this.txtFirstName.CustomButton.Name = "";
		this.txtFirstName.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtFirstName.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtFirstName.CustomButton.TabIndex = 1;
		this.txtFirstName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtFirstName.CustomButton.UseSelectable = true;
		this.txtFirstName.CustomButton.Visible = false;
		this.txtFirstName.Lines = new string[0];
		this.txtFirstName.Location = new System.Drawing.Point(113, 13);
		this.txtFirstName.MaxLength = 50;
		this.txtFirstName.Name = Module.GetMessage<string>(1574860082u);
		this.txtFirstName.PasswordChar = '\0';
		this.txtFirstName.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtFirstName.SelectedText = "";
		this.txtFirstName.SelectionLength = 0;
		this.txtFirstName.SelectionStart = 0;
		this.txtFirstName.ShortcutsEnabled = true;
		this.txtFirstName.Size = new System.Drawing.Size(97, 25);
		this.txtFirstName.TabIndex = 1;
		this.txtFirstName.UseSelectable = true;
		this.txtFirstName.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtFirstName.WaterMarkFont = new System.Drawing.Font(Module.GetCaption<string>(1711786909u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtFirstName.WordWrap = true;
		// 
		// txtName
		// 
		// 
		// 
		// 
		this.txtName.CustomButton.Image = null;
		this.txtName.CustomButton.Location = new System.Drawing.Point(306, 1);
		this.txtName.CustomButton.Name = "";
		this.txtName.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtName.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtName.CustomButton.TabIndex = 1;
		this.txtName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtName.CustomButton.UseSelectable = true;
		this.txtName.CustomButton.Visible = false;
		this.txtName.Lines = new string[0];
		this.txtName.Location = new System.Drawing.Point(113, 45);
		this.txtName.MaxLength = 50;
		this.txtName.Name = Module.GetMessage<string>(2089816774u);
		this.txtName.PasswordChar = '\0';
		this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtName.SelectedText = "";
		this.txtName.SelectionLength = 0;
		this.txtName.SelectionStart = 0;
		this.txtName.ShortcutsEnabled = true;
		this.txtName.Size = new System.Drawing.Size(330, 25);
		this.txtName.TabIndex = 3;
		this.txtName.UseSelectable = true;
		this.txtName.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtName.WaterMarkFont = new System.Drawing.Font(Module.GetLabel<string>(776392022u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtName.WordWrap = true;
		this.txtName.TextChanged += new System.EventHandler(this.TxtName_TextChanged);
		// 
		// lblName
		// 
		this.lblName.AutoSize = true;
		this.lblName.BackColor = System.Drawing.Color.Transparent;
		this.lblName.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblName.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblName.Location = new System.Drawing.Point(11, 47);
		this.lblName.Name = Module.GetCaption<string>(2510832882u);
		this.lblName.Size = new System.Drawing.Size(40, 20);
		this.lblName.TabIndex = 70;
		this.lblName.Tag = Module.GetText<string>(4234736286u);
		this.lblName.Text = Module.GetText<string>(3301369393u);
		// 
		// lblFirstName
		// 
		this.lblFirstName.AutoSize = true;
		this.lblFirstName.BackColor = System.Drawing.Color.Transparent;
		this.lblFirstName.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblFirstName.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblFirstName.Location = new System.Drawing.Point(11, 15);
		this.lblFirstName.Name = Module.GetText<string>(4052501672u);
		this.lblFirstName.Size = new System.Drawing.Size(140, 20);
		this.lblFirstName.TabIndex = 68;
		this.lblFirstName.Tag = Module.GetMessage<string>(3892165196u);
		this.lblFirstName.Text = Module.GetLabel<string>(1045804334u);
		// 
		// lblLastName
		// 
		this.lblLastName.AutoSize = true;
		this.lblLastName.BackColor = System.Drawing.Color.Transparent;
		this.lblLastName.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblLastName.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblLastName.Location = new System.Drawing.Point(265, 15);
		this.lblLastName.Name = Module.GetText<string>(1252400993u);
		this.lblLastName.Size = new System.Drawing.Size(135, 20);
		this.lblLastName.TabIndex = 67;
		this.lblLastName.Tag = Module.GetHint<string>(3746416738u);
		this.lblLastName.Text = Module.GetLabel<string>(255567337u);
		// 
		// lblDispName
		// 
		this.lblDispName.AutoSize = true;
		this.lblDispName.BackColor = System.Drawing.Color.Transparent;
		this.lblDispName.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblDispName.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblDispName.Location = new System.Drawing.Point(11, 79);
		this.lblDispName.Name = Module.GetCaption<string>(1508289835u);
		this.lblDispName.Size = new System.Drawing.Size(54, 20);
		this.lblDispName.TabIndex = 64;
		this.lblDispName.Tag = Module.GetLabel<string>(2208571907u);
		this.lblDispName.Text = Module.GetHint<string>(3865770062u);
		// 
		// tabControl
		// 
		this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.tabControl.Controls.Add(this.tabPageBasic);
		this.tabControl.Controls.Add(this.tabPageSecurity);
		this.tabControl.Controls.Add(this.tabPageThirdParty);
		this.tabControl.Font = new System.Drawing.Font(Module.GetText<string>(2914223807u), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
		this.tabControl.Location = new System.Drawing.Point(18, 42);
		this.tabControl.Name = Module.GetText<string>(887931765u);
		this.tabControl.SelectedIndex = 0;
		this.tabControl.Size = new System.Drawing.Size(631, 482);
		this.tabControl.TabIndex = 84;
		// 
		// tabPageBasic
		// 
		this.tabPageBasic.BackColor = System.Drawing.SystemColors.Window;
		this.tabPageBasic.Controls.Add(this.txtWxAccount);
		this.tabPageBasic.Controls.Add(this.lblWxAccount);
		this.tabPageBasic.Controls.Add(this.lblLoginMark);
		this.tabPageBasic.Controls.Add(this.lblNameMark);
		this.tabPageBasic.Controls.Add(this.txtPwdHint);
		this.tabPageBasic.Controls.Add(this.cboState);
		this.tabPageBasic.Controls.Add(this.lblPwdHint);
		this.tabPageBasic.Controls.Add(this.lblState);
		this.tabPageBasic.Controls.Add(this.txtEmail);
		this.tabPageBasic.Controls.Add(this.txtMobilePhone);
		this.tabPageBasic.Controls.Add(this.txtPwd);
		this.tabPageBasic.Controls.Add(this.txtLogin);
		this.tabPageBasic.Controls.Add(this.txtDept);
		this.tabPageBasic.Controls.Add(this.btnSelDept);
		this.tabPageBasic.Controls.Add(this.txtDispName);
		this.tabPageBasic.Controls.Add(this.txtLastName);
		this.tabPageBasic.Controls.Add(this.txtFirstName);
		this.tabPageBasic.Controls.Add(this.txtName);
		this.tabPageBasic.Controls.Add(this.lblName);
		this.tabPageBasic.Controls.Add(this.lblFirstName);
		this.tabPageBasic.Controls.Add(this.lblLastName);
		this.tabPageBasic.Controls.Add(this.lblDispName);
		this.tabPageBasic.Controls.Add(this.lblEmail);
		this.tabPageBasic.Controls.Add(this.lblMobilePhone);
		this.tabPageBasic.Controls.Add(this.lblPwd);
		this.tabPageBasic.Controls.Add(this.lblLogin);
		this.tabPageBasic.Controls.Add(this.lblDept);
		this.tabPageBasic.Location = new System.Drawing.Point(4, 26);
		this.tabPageBasic.Name = Module.GetText<string>(2193165827u);
		this.tabPageBasic.Padding = new System.Windows.Forms.Padding(3);
		this.tabPageBasic.Size = new System.Drawing.Size(623, 452);
		this.tabPageBasic.TabIndex = 0;
		this.tabPageBasic.Tag = Module.GetText<string>(326432041u);
		this.tabPageBasic.Text = Module.GetMessage<string>(552415755u);
		// 
		// lblEmail
		// 
		this.lblEmail.AutoSize = true;
		this.lblEmail.BackColor = System.Drawing.Color.Transparent;
		this.lblEmail.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblEmail.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblEmail.Location = new System.Drawing.Point(11, 240);
		this.lblEmail.Name = Module.GetLabel<string>(1429012837u);
		this.lblEmail.Size = new System.Drawing.Size(68, 20);
		this.lblEmail.TabIndex = 61;
		this.lblEmail.Tag = Module.GetMessage<string>(3423783091u);
		this.lblEmail.Text = Module.GetCaption<string>(531417674u);
		// 
		// lblMobilePhone
		// 
		this.lblMobilePhone.AutoSize = true;
		this.lblMobilePhone.BackColor = System.Drawing.Color.Transparent;
		this.lblMobilePhone.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblMobilePhone.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblMobilePhone.Location = new System.Drawing.Point(11, 207);
		this.lblMobilePhone.Name = Module.GetHint<string>(505445076u);
		this.lblMobilePhone.Size = new System.Drawing.Size(40, 20);
		this.lblMobilePhone.TabIndex = 60;
		this.lblMobilePhone.Tag = Module.GetText<string>(3323563216u);
		this.lblMobilePhone.Text = Module.GetMessage<string>(1539270083u);
		// 
		// lblPwd
		// 
		this.lblPwd.AutoSize = true;
		this.lblPwd.BackColor = System.Drawing.Color.Transparent;
		this.lblPwd.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblPwd.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblPwd.Location = new System.Drawing.Point(11, 175);
		this.lblPwd.Name = Module.GetText<string>(2018329154u);
		this.lblPwd.Size = new System.Drawing.Size(40, 20);
		this.lblPwd.TabIndex = 59;
		this.lblPwd.Tag = Module.GetCaption<string>(4235049831u);
		this.lblPwd.Text = Module.GetCaption<string>(137194248u);
		// 
		// lblLogin
		// 
		this.lblLogin.AutoSize = true;
		this.lblLogin.BackColor = System.Drawing.Color.Transparent;
		this.lblLogin.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblLogin.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblLogin.Location = new System.Drawing.Point(11, 143);
		this.lblLogin.Name = Module.GetMessage<string>(3084140159u);
		this.lblLogin.Size = new System.Drawing.Size(54, 20);
		this.lblLogin.TabIndex = 58;
		this.lblLogin.Tag = Module.GetHint<string>(2941219893u);
		this.lblLogin.Text = Module.GetHint<string>(2593252062u);
		// 
		// lblDept
		// 
		this.lblDept.AutoSize = true;
		this.lblDept.BackColor = System.Drawing.Color.Transparent;
		this.lblDept.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblDept.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblDept.Location = new System.Drawing.Point(11, 111);
		this.lblDept.Name = Module.GetLabel<string>(3374624996u);
		this.lblDept.Size = new System.Drawing.Size(40, 20);
		this.lblDept.TabIndex = 57;
		this.lblDept.Tag = Module.GetHint<string>(2801682287u);
		this.lblDept.Text = Module.GetMessage<string>(4092084367u);
		// 
		// lblReminder
		// 
		this.lblReminder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.lblReminder.AutoSize = true;
		this.lblReminder.ForeColor = System.Drawing.Color.Red;
		this.lblReminder.Location = new System.Drawing.Point(20, 536);
		this.lblReminder.Name = Module.GetLabel<string>(4029780347u);
		this.lblReminder.Size = new System.Drawing.Size(153, 20);
		this.lblReminder.TabIndex = 88;
		this.lblReminder.Tag = Module.GetCaption<string>(3794863371u);
		this.lblReminder.Text = Module.GetMessage<string>(1549375375u);
		this.lblReminder.UseCustomForeColor = true;
		// 
		// cboState
		// 
		this.cboState.DisplayMember = Module.GetMessage<string>(2280508296u);
		this.cboState.Font = new System.Drawing.Font(Module.GetLabel<string>(776392022u), 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
		this.cboState.FormattingEnabled = true;
		this.cboState.ItemData = null;
		this.cboState.ItemHeight = 22;
		this.cboState.Location = new System.Drawing.Point(113, 304);
		this.cboState.Name = Module.GetMessage<string>(183334590u);
		this.cboState.Size = new System.Drawing.Size(136, 28);
		this.cboState.TabIndex = 11;
		this.cboState.UseSelectable = true;
		this.cboState.ValueMember = Module.GetText<string>(3795805113u);
		// 
		// grpSecurity
		// 
		this.grpSecurity.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.grpSecurity.BackColor = System.Drawing.Color.Transparent;
		this.grpSecurity.Controls.Add(lblEmailVerifyHint);
		this.grpSecurity.Controls.Add(chkEmailVerify);
		this.grpSecurity.Controls.Add(txtMac);
		this.grpSecurity.Controls.Add(chkMac);
		this.grpSecurity.Controls.Add(lblMacHint);
		this.grpSecurity.Controls.Add(lblSmsVerifyHint);
		this.grpSecurity.Controls.Add(chkSmsVerify);
		this.grpSecurity.Controls.Add(txtIp);
		this.grpSecurity.Controls.Add(chkNoAgent);
		this.grpSecurity.Controls.Add(chkExitOnNewLogin);
		this.grpSecurity.Controls.Add(chkPwdNoChange);
		this.grpSecurity.Controls.Add(chkIp);
		this.grpSecurity.Controls.Add(chkNoSynLogin);
		this.grpSecurity.Controls.Add(lblIpHint);
		this.grpSecurity.Font = new System.Drawing.Font(Module.GetCaption<string>(1711786909u), 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
		this.grpSecurity.ForeColor = System.Drawing.SystemColors.ControlText;
		this.grpSecurity.Location = new System.Drawing.Point(14, 20);
		this.grpSecurity.Name = Module.GetMessage<string>(54595417u);
		this.grpSecurity.Size = new System.Drawing.Size(589, 404);
		this.grpSecurity.TabIndex = 55;
		this.grpSecurity.TabStop = false;
		this.grpSecurity.Tag = Module.GetMessage<string>(2500639704u);
		this.grpSecurity.Text = Module.GetMessage<string>(3401813915u);
		// 
		// lblEmailVerifyHint
		// 
		this.lblEmailVerifyHint.FontSize = MetroFramework.MetroLabelSize.Small;
		this.lblEmailVerifyHint.Location = new System.Drawing.Point(39, 353);
		this.lblEmailVerifyHint.MaximumSize = new System.Drawing.Size(529, 60);
		this.lblEmailVerifyHint.Name = Module.GetText<string>(2695482023u);
		this.lblEmailVerifyHint.Size = new System.Drawing.Size(529, 41);
		this.lblEmailVerifyHint.TabIndex = 44;
		this.lblEmailVerifyHint.Tag = Module.GetLabel<string>(1033483649u);
		this.lblEmailVerifyHint.Text = Module.GetMessage<string>(1002344215u);
		this.lblEmailVerifyHint.WrapToLine = true;
		// 
		// chkEmailVerify
		// 
		this.chkEmailVerify.AutoSize = true;
		this.chkEmailVerify.Location = new System.Drawing.Point(24, 330);
		this.chkEmailVerify.Name = Module.GetMessage<string>(1306397148u);
		this.chkEmailVerify.Size = new System.Drawing.Size(168, 17);
		this.chkEmailVerify.TabIndex = 43;
		this.chkEmailVerify.Tag = Module.GetLabel<string>(1856575806u);
		this.chkEmailVerify.Text = Module.GetCaption<string>(1892561350u);
		this.chkEmailVerify.UseSelectable = true;
		this.chkEmailVerify.CheckedChanged += new System.EventHandler(this.ChkEmailVerify_CheckedChanged);
		// 
		// txtMac
		// 
		// 
		// 
		// 
		this.txtMac.CustomButton.Image = null;
		this.txtMac.CustomButton.Location = new System.Drawing.Point(502, 1);
		this.txtMac.CustomButton.Name = "";
		this.txtMac.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtMac.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtMac.CustomButton.TabIndex = 1;
		this.txtMac.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtMac.CustomButton.UseSelectable = true;
		this.txtMac.CustomButton.Visible = false;
		this.txtMac.Enabled = false;
		this.txtMac.Lines = new string[0];
		this.txtMac.Location = new System.Drawing.Point(42, 103);
		this.txtMac.MaxLength = 32767;
		this.txtMac.Name = Module.GetLabel<string>(1027733996u);
		this.txtMac.PasswordChar = '\0';
		this.txtMac.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtMac.SelectedText = "";
		this.txtMac.SelectionLength = 0;
		this.txtMac.SelectionStart = 0;
		this.txtMac.ShortcutsEnabled = true;
		this.txtMac.Size = new System.Drawing.Size(526, 25);
		this.txtMac.TabIndex = 41;
		this.txtMac.UseSelectable = true;
		this.txtMac.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtMac.WaterMarkFont = new System.Drawing.Font(Module.GetHint<string>(3984215152u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtMac.WordWrap = true;
		// 
		// chkMac
		// 
		this.chkMac.BackColor = System.Drawing.Color.Transparent;
		this.chkMac.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkMac.ForeColor = System.Drawing.SystemColors.ControlText;
		this.chkMac.Location = new System.Drawing.Point(24, 83);
		this.chkMac.Name = Module.GetCaption<string>(572908064u);
		this.chkMac.Size = new System.Drawing.Size(544, 20);
		this.chkMac.TabIndex = 40;
		this.chkMac.Tag = Module.GetHint<string>(3010112512u);
		this.chkMac.Text = Module.GetCaption<string>(2124907534u);
		this.chkMac.UseSelectable = true;
		this.chkMac.CheckedChanged += new System.EventHandler(this.ChkMac_CheckedChanged);
		// 
		// lblMacHint
		// 
		this.lblMacHint.BackColor = System.Drawing.Color.Transparent;
		this.lblMacHint.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblMacHint.FontSize = MetroFramework.MetroLabelSize.Small;
		this.lblMacHint.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblMacHint.Location = new System.Drawing.Point(44, 128);
		this.lblMacHint.Name = Module.GetCaption<string>(1300967327u);
		this.lblMacHint.Size = new System.Drawing.Size(524, 21);
		this.lblMacHint.TabIndex = 42;
		this.lblMacHint.Tag = Module.GetText<string>(1222809229u);
		this.lblMacHint.Text = Module.GetText<string>(4022909908u);
		// 
		// lblSmsVerifyHint
		// 
		this.lblSmsVerifyHint.FontSize = MetroFramework.MetroLabelSize.Small;
		this.lblSmsVerifyHint.Location = new System.Drawing.Point(39, 286);
		this.lblSmsVerifyHint.MaximumSize = new System.Drawing.Size(529, 60);
		this.lblSmsVerifyHint.Name = Module.GetLabel<string>(3372982238u);
		this.lblSmsVerifyHint.Size = new System.Drawing.Size(529, 41);
		this.lblSmsVerifyHint.TabIndex = 39;
		this.lblSmsVerifyHint.Tag = Module.GetCaption<string>(4293136377u);
		this.lblSmsVerifyHint.Text = Module.GetText<string>(1230207170u);
		this.lblSmsVerifyHint.WrapToLine = true;
		// 
		// chkSmsVerify
		// 
		this.chkSmsVerify.AutoSize = true;
		this.chkSmsVerify.Location = new System.Drawing.Point(24, 263);
		this.chkSmsVerify.Name = Module.GetText<string>(1090390083u);
		this.chkSmsVerify.Size = new System.Drawing.Size(168, 17);
		this.chkSmsVerify.TabIndex = 7;
		this.chkSmsVerify.Tag = Module.GetHint<string>(1939437332u);
		this.chkSmsVerify.Text = Module.GetHint<string>(199598177u);
		this.chkSmsVerify.UseSelectable = true;
		this.chkSmsVerify.CheckedChanged += new System.EventHandler(this.ChkSmsVerify_CheckedChanged);
		// 
		// txtIp
		// 
		// 
		// 
		// 
		this.txtIp.CustomButton.Image = null;
		this.txtIp.CustomButton.Location = new System.Drawing.Point(502, 1);
		this.txtIp.CustomButton.Name = "";
		this.txtIp.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtIp.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtIp.CustomButton.TabIndex = 1;
		this.txtIp.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtIp.CustomButton.UseSelectable = true;
		this.txtIp.CustomButton.Visible = false;
		this.txtIp.Enabled = false;
		this.txtIp.Lines = new string[0];
		this.txtIp.Location = new System.Drawing.Point(42, 40);
		this.txtIp.MaxLength = 32767;
		this.txtIp.Name = Module.GetCaption<string>(371453149u);
		this.txtIp.PasswordChar = '\0';
		this.txtIp.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtIp.SelectedText = "";
		this.txtIp.SelectionLength = 0;
		this.txtIp.SelectionStart = 0;
		this.txtIp.ShortcutsEnabled = true;
		this.txtIp.Size = new System.Drawing.Size(526, 25);
		this.txtIp.TabIndex = 2;
		this.txtIp.UseSelectable = true;
		this.txtIp.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtIp.WaterMarkFont = new System.Drawing.Font(Module.GetLabel<string>(776392022u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtIp.WordWrap = true;
		// 
		// chkNoAgent
		// 
		this.chkNoAgent.BackColor = System.Drawing.Color.Transparent;
		this.chkNoAgent.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkNoAgent.ForeColor = System.Drawing.SystemColors.ControlText;
		this.chkNoAgent.Location = new System.Drawing.Point(24, 232);
		this.chkNoAgent.Name = Module.GetHint<string>(1021474568u);
		this.chkNoAgent.Size = new System.Drawing.Size(544, 25);
		this.chkNoAgent.TabIndex = 6;
		this.chkNoAgent.Tag = Module.GetText<string>(474390861u);
		this.chkNoAgent.Text = Module.GetMessage<string>(1196990916u);
		this.chkNoAgent.UseSelectable = true;
		// 
		// chkExitOnNewLogin
		// 
		this.chkExitOnNewLogin.BackColor = System.Drawing.Color.Transparent;
		this.chkExitOnNewLogin.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkExitOnNewLogin.ForeColor = System.Drawing.SystemColors.ControlText;
		this.chkExitOnNewLogin.Location = new System.Drawing.Point(46, 173);
		this.chkExitOnNewLogin.Name = Module.GetLabel<string>(2938026858u);
		this.chkExitOnNewLogin.Size = new System.Drawing.Size(522, 24);
		this.chkExitOnNewLogin.TabIndex = 4;
		this.chkExitOnNewLogin.Tag = Module.GetHint<string>(1581377360u);
		this.chkExitOnNewLogin.Text = Module.GetMessage<string>(424555878u);
		this.chkExitOnNewLogin.UseSelectable = true;
		// 
		// chkPwdNoChange
		// 
		this.chkPwdNoChange.BackColor = System.Drawing.Color.Transparent;
		this.chkPwdNoChange.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkPwdNoChange.ForeColor = System.Drawing.SystemColors.ControlText;
		this.chkPwdNoChange.Location = new System.Drawing.Point(24, 203);
		this.chkPwdNoChange.Name = Module.GetCaption<string>(1635320932u);
		this.chkPwdNoChange.Size = new System.Drawing.Size(425, 24);
		this.chkPwdNoChange.TabIndex = 5;
		this.chkPwdNoChange.Tag = Module.GetLabel<string>(2641884529u);
		this.chkPwdNoChange.Text = Module.GetLabel<string>(3033306822u);
		this.chkPwdNoChange.UseSelectable = true;
		// 
		// chkIp
		// 
		this.chkIp.BackColor = System.Drawing.Color.Transparent;
		this.chkIp.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkIp.ForeColor = System.Drawing.SystemColors.ControlText;
		this.chkIp.Location = new System.Drawing.Point(24, 20);
		this.chkIp.Name = Module.GetCaption<string>(946192132u);
		this.chkIp.Size = new System.Drawing.Size(341, 20);
		this.chkIp.TabIndex = 1;
		this.chkIp.Tag = Module.GetMessage<string>(3707184139u);
		this.chkIp.Text = Module.GetCaption<string>(2612581419u);
		this.chkIp.UseSelectable = true;
		this.chkIp.CheckedChanged += new System.EventHandler(this.ChkIp_CheckedChanged);
		// 
		// chkNoSynLogin
		// 
		this.chkNoSynLogin.BackColor = System.Drawing.Color.Transparent;
		this.chkNoSynLogin.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkNoSynLogin.ForeColor = System.Drawing.SystemColors.ControlText;
		this.chkNoSynLogin.Location = new System.Drawing.Point(24, 150);
		this.chkNoSynLogin.Name = Module.GetHint<string>(3358080343u);
		this.chkNoSynLogin.Size = new System.Drawing.Size(417, 21);
		this.chkNoSynLogin.TabIndex = 3;
		this.chkNoSynLogin.Tag = Module.GetMessage<string>(777819633u);
		this.chkNoSynLogin.Text = Module.GetText<string>(4277153813u);
		this.chkNoSynLogin.UseSelectable = true;
		this.chkNoSynLogin.CheckedChanged += new System.EventHandler(this.ChkNoSynLogin_CheckedChanged);
		// 
		// lblIpHint
		// 
		this.lblIpHint.BackColor = System.Drawing.Color.Transparent;
		this.lblIpHint.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblIpHint.FontSize = MetroFramework.MetroLabelSize.Small;
		this.lblIpHint.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblIpHint.Location = new System.Drawing.Point(44, 65);
		this.lblIpHint.Name = Module.GetLabel<string>(1035572296u);
		this.lblIpHint.Size = new System.Drawing.Size(524, 21);
		this.lblIpHint.TabIndex = 36;
		this.lblIpHint.Tag = Module.GetText<string>(626551176u);
		this.lblIpHint.Text = Module.GetMessage<string>(2563471349u);
		// 
		// grpThirdParty
		// 
		this.grpThirdParty.BackColor = System.Drawing.Color.Transparent;
		this.grpThirdParty.Controls.Add(this.txtDingUserId);
		this.grpThirdParty.Controls.Add(this.txtWxUserId);
		this.grpThirdParty.Controls.Add(this.lblWxUserId);
		this.grpThirdParty.Controls.Add(this.lblDingUserId);
		this.grpThirdParty.Controls.Add(this.lblFsUserId);
		this.grpThirdParty.Controls.Add(this.txtFsUserId);
		this.grpThirdParty.Font = new System.Drawing.Font(Module.GetLabel<string>(776392022u), 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
		this.grpThirdParty.ForeColor = System.Drawing.SystemColors.ControlText;
		this.grpThirdParty.Location = new System.Drawing.Point(32, 17);
		this.grpThirdParty.Name = Module.GetMessage<string>(325254938u);
		this.grpThirdParty.Size = new System.Drawing.Size(555, 152);
		this.grpThirdParty.TabIndex = 75;
		this.grpThirdParty.TabStop = false;
		this.grpThirdParty.Tag = Module.GetHint<string>(2275560654u);
		this.grpThirdParty.Text = Module.GetText<string>(1885166216u);
		// 
		// txtDingUserId
		// 
		// 
		// 
		// 
		this.txtDingUserId.CustomButton.Image = null;
		this.txtDingUserId.CustomButton.Location = new System.Drawing.Point(299, 1);
		this.txtDingUserId.CustomButton.Name = "";
		this.txtDingUserId.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtDingUserId.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtDingUserId.CustomButton.TabIndex = 1;
		this.txtDingUserId.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtDingUserId.CustomButton.UseSelectable = true;
		this.txtDingUserId.CustomButton.Visible = false;
		this.txtDingUserId.Lines = new string[0];
		this.txtDingUserId.Location = new System.Drawing.Point(147, 68);
		this.txtDingUserId.MaxLength = 256;
		this.txtDingUserId.Name = Module.GetCaption<string>(2382277394u);
		this.txtDingUserId.PasswordChar = '\0';
		this.txtDingUserId.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtDingUserId.SelectedText = "";
		this.txtDingUserId.SelectionLength = 0;
		this.txtDingUserId.SelectionStart = 0;
		this.txtDingUserId.ShortcutsEnabled = true;
		this.txtDingUserId.Size = new System.Drawing.Size(323, 25);
		this.txtDingUserId.TabIndex = 2;
		this.txtDingUserId.UseSelectable = true;
		this.txtDingUserId.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtDingUserId.WaterMarkFont = new System.Drawing.Font(Module.GetMessage<string>(3543294615u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtDingUserId.WordWrap = true;
		// 
		// txtWxUserId
		// 
		// 
		// 
		// 
		this.txtWxUserId.CustomButton.Image = null;
		this.txtWxUserId.CustomButton.Location = new System.Drawing.Point(299, 1);
		this.txtWxUserId.CustomButton.Name = "";
		this.txtWxUserId.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtWxUserId.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtWxUserId.CustomButton.TabIndex = 1;
		this.txtWxUserId.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtWxUserId.CustomButton.UseSelectable = true;
		this.txtWxUserId.CustomButton.Visible = false;
		this.txtWxUserId.Lines = new string[0];
		this.txtWxUserId.Location = new System.Drawing.Point(147, 37);
		this.txtWxUserId.MaxLength = 256;
		this.txtWxUserId.Name = Module.GetHint<string>(3447157244u);
		this.txtWxUserId.PasswordChar = '\0';
		this.txtWxUserId.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtWxUserId.SelectedText = "";
		this.txtWxUserId.SelectionLength = 0;
		this.txtWxUserId.SelectionStart = 0;
		this.txtWxUserId.ShortcutsEnabled = true;
		this.txtWxUserId.Size = new System.Drawing.Size(323, 25);
		this.txtWxUserId.TabIndex = 1;
		this.txtWxUserId.UseSelectable = true;
		this.txtWxUserId.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtWxUserId.WaterMarkFont = new System.Drawing.Font(Module.GetHint<string>(3984215152u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtWxUserId.WordWrap = true;
		// 
		// lblWxUserId
		// 
		this.lblWxUserId.AutoSize = true;
		this.lblWxUserId.BackColor = System.Drawing.Color.Transparent;
		this.lblWxUserId.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblWxUserId.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblWxUserId.Location = new System.Drawing.Point(32, 39);
		this.lblWxUserId.Name = Module.GetText<string>(4255221247u);
		this.lblWxUserId.Size = new System.Drawing.Size(96, 20);
		this.lblWxUserId.TabIndex = 28;
		this.lblWxUserId.Tag = Module.GetCaption<string>(1396718829u);
		this.lblWxUserId.Text = Module.GetMessage<string>(117427062u);
		// 
		// lblDingUserId
		// 
		this.lblDingUserId.AutoSize = true;
		this.lblDingUserId.BackColor = System.Drawing.Color.Transparent;
		this.lblDingUserId.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblDingUserId.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblDingUserId.Location = new System.Drawing.Point(32, 71);
		this.lblDingUserId.Name = Module.GetMessage<string>(1190399502u);
		this.lblDingUserId.Size = new System.Drawing.Size(82, 20);
		this.lblDingUserId.TabIndex = 27;
		this.lblDingUserId.Tag = Module.GetText<string>(368849568u);
		this.lblDingUserId.Text = Module.GetMessage<string>(3511220147u);
		// 
		// lblFsUserId
		// 
		this.lblFsUserId.AutoSize = true;
		this.lblFsUserId.BackColor = System.Drawing.Color.Transparent;
		this.lblFsUserId.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblFsUserId.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblFsUserId.Location = new System.Drawing.Point(32, 103);
		this.lblFsUserId.Name = Module.GetHint<string>(4033831723u);
		this.lblFsUserId.Size = new System.Drawing.Size(81, 20);
		this.lblFsUserId.TabIndex = 81;
		this.lblFsUserId.Tag = Module.GetLabel<string>(2246355341u);
		this.lblFsUserId.Text = Module.GetMessage<string>(2656620523u);
		// 
		// txtFsUserId
		// 
		// 
		// 
		// 
		this.txtFsUserId.CustomButton.Image = null;
		this.txtFsUserId.CustomButton.Location = new System.Drawing.Point(299, 1);
		this.txtFsUserId.CustomButton.Name = "";
		this.txtFsUserId.CustomButton.Size = new System.Drawing.Size(23, 23);
		this.txtFsUserId.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.txtFsUserId.CustomButton.TabIndex = 1;
		this.txtFsUserId.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.txtFsUserId.CustomButton.UseSelectable = true;
		this.txtFsUserId.CustomButton.Visible = false;
		this.txtFsUserId.Lines = new string[0];
		this.txtFsUserId.Location = new System.Drawing.Point(147, 99);
		this.txtFsUserId.MaxLength = 256;
		this.txtFsUserId.Name = Module.GetText<string>(2614848464u);
		this.txtFsUserId.PasswordChar = '\0';
		this.txtFsUserId.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.txtFsUserId.SelectedText = "";
		this.txtFsUserId.SelectionLength = 0;
		this.txtFsUserId.SelectionStart = 0;
		this.txtFsUserId.ShortcutsEnabled = true;
		this.txtFsUserId.Size = new System.Drawing.Size(323, 25);
		this.txtFsUserId.TabIndex = 82;
		this.txtFsUserId.UseSelectable = true;
		this.txtFsUserId.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtFsUserId.WaterMarkFont = new System.Drawing.Font(Module.GetLabel<string>(776392022u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		this.txtFsUserId.WordWrap = true;
		// 
		// UserEditForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(672, 572);


		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.tabControl);
		this.Controls.Add(this.lblReminder);
		this.Name = Module.GetMessage<string>(1240489620u);
		this.Tag = Module.GetCaption<string>(2776500820u);
		this.Text = Module.GetText<string>(1681481571u);
		this.Load += new System.EventHandler(this.UserEditForm_Load);
		this.tabPageSecurity.ResumeLayout(false);
		this.tabPageThirdParty.ResumeLayout(false);
		this.tabControl.ResumeLayout(false);
		this.tabPageBasic.ResumeLayout(false);
		this.tabPageBasic.PerformLayout();
		grpSecurity.ResumeLayout(false);
		grpSecurity.PerformLayout();
		grpThirdParty.ResumeLayout(false);
		grpThirdParty.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
