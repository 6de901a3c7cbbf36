/*
 * A modal dialog for instant-messaging settings. On Load it copies AppState.ImSetting and the
 * target mask from AppState.ServerIniSettings into its check boxes and text boxes; on OK it reads
 * them back, saves the setting through an ESSysSettingRepo, writes the target mask and the
 * remaining-action flag to the ini, then stops or restarts a service on a background delegate.
 * Several check boxes gate others: chkUseIm enables grpIm, chkEnableETalk enables the file-send
 * and screenshot boxes, and the four target boxes decide whether chkRemainingAction is enabled.
 * The service callback marshals the close back to the UI thread. Each static helper at the end
 * wraps one property access or call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

/// <summary>
/// Shown modally through ShowSettings. All persistent state it reads and writes lives in AppState,
/// not in the form.
/// </summary>
internal class ImSettingsForm : BaseForm
{
	public ImSettingsForm()
	{
		this.InitializeComponent();
	}

	/// <summary>
	/// Closes without touching AppState, the repo or the ini.
	/// </summary>
	private void btnCancel_Click(object sender, EventArgs e)
	{
		ImSettingsForm.CloseForm(this);
	}

	private void txtListenPort_KeyPress(object sender, KeyPressEventArgs e)
	{
		// if the key press is an enter then just treat it as a tab
		// this prevents the dialog box from closing
		int num = (int)ImSettingsForm.GetKeyChar(e);
		// num keeps the original character, so after Enter is rewritten to a tab the digit test
		// below still sees 13 and leaves the tab alone.
		if (num == 13)
		{
            ImSettingsForm.SetKeyChar(e, '\t');
		}
		// Digits 0-9 (48..57) and Backspace (8) pass through. Anything else, such as 'a' (97), is
		// replaced by '\0', the usual way to cancel a key press. Text pasted through the enabled
		// shortcuts does not raise KeyPress, so ValidateInput still parses the port.
		if (num != 13 && (num < 48 || num > 57) && num != 8)
		{
			// but only accept numbers
			ImSettingsForm.SetKeyChar(e, '\0');
		}
	}

	/// <summary>
	/// The order matters: values are copied first, the feature gate then overrides them, and
	/// UpdateImEnabled runs last. Each SetChecked that changes a value raises that box's
	/// CheckedChanged handler along the way.
	/// </summary>
	private void ImSettingsForm_Load(object sender, EventArgs e)
	{
		ImSettingsForm.SetChecked(this.chkUseIm, AppState.ImSetting.UseIm);
		ImSettingsForm.SetText(this.txtConnIpPort, AppState.ImSetting.ImConnIpPort);
		ImSettingsForm.SetText(this.txtListenPort, AppState.ImSetting.ImListenPort.ToString());
		// A stored port of 0, which btnOk_Click leaves when the box could not be parsed, is
		// replaced by the default text rather than shown as "0".
		if (ImSettingsForm.IsEmpty(AppState.ImSetting.ImListenPort.ToString()) || AppState.ImSetting.ImListenPort == 0)
		{
			ImSettingsForm.SetText(this.txtListenPort, Module.fz<string>(2280366825U));
		}
		// With loginInfo.feature at zero or below, ETalk is forced off and all three ETalk boxes
		// are locked, so the next OK saves EnableETalk as false.
		if (AppState.ConnectionState.loginInfo.feature <= 0)
		{
			ImSettingsForm.SetChecked(this.chkEnableETalk, false);
			ImSettingsForm.SetEnabled(this.chkEnableETalk, false);
			ImSettingsForm.SetEnabled(this.chkFileSend, false);
			ImSettingsForm.SetEnabled(this.chkScreenShot, false);
		}
		else
		{
			// Setting Checked raises chkEnableETalk_CheckedChanged only when the value changes, so
			// the two checks below still disable the sub-options when the box stays unchecked.
			ImSettingsForm.SetChecked(this.chkEnableETalk, AppState.ImSetting.EnableETalk);
			ImSettingsForm.SetChecked(this.chkFileSend, AppState.ImSetting.ImFileSend);
			ImSettingsForm.SetChecked(this.chkScreenShot, AppState.ImSetting.ImScreenShot);
			if (!ImSettingsForm.IsChecked(this.chkEnableETalk))
			{
				ImSettingsForm.SetEnabled(this.chkFileSend, false);
			}
			if (!ImSettingsForm.IsChecked(this.chkEnableETalk))
			{
				ImSettingsForm.SetEnabled(this.chkScreenShot, false);
			}
		}
		// btnOk_Click writes this mask as 0 for all four targets, -1 for none, or a sum of 1, 2, 4
		// and 8. Each change fires a target handler that recomputes chkRemainingAction's enabled
		// state.
		ImSettingsForm.SetChecked(this.chkTargetEmployee, ImSettingsForm.IsTargetEnabled(AppState.ServerIniSettings.imTargetEnable, CESEnum_ImQTargetEnable.CES_ImQTargetEnable_Employee));
		ImSettingsForm.SetChecked(this.chkTargetGuard, ImSettingsForm.IsTargetEnabled(AppState.ServerIniSettings.imTargetEnable, CESEnum_ImQTargetEnable.CES_ImQTargetEnable_Guard));
		ImSettingsForm.SetChecked(this.chkTargetAutodetection, ImSettingsForm.IsTargetEnabled(AppState.ServerIniSettings.imTargetEnable, CESEnum_ImQTargetEnable.CES_ImQTargetEnable_Autodetection));
		ImSettingsForm.SetChecked(this.chkTargetCamera, ImSettingsForm.IsTargetEnabled(AppState.ServerIniSettings.imTargetEnable, CESEnum_ImQTargetEnable.CES_ImQTargetEnable_Camera));
		// Only the Employee box is left, so on OK the mask can only be 1 (Employee checked) or -1
		// (unchecked).
		if (AppState.ConnectionState.loginInfo.feature <= 0)
		{
			ImSettingsForm.SetChecked(this.chkTargetGuard, false);
			ImSettingsForm.SetChecked(this.chkTargetAutodetection, false);
			ImSettingsForm.SetChecked(this.chkTargetCamera, false);
			ImSettingsForm.SetVisible(this.chkTargetGuard, false);
			ImSettingsForm.SetVisible(this.chkTargetAutodetection, false);
			ImSettingsForm.SetVisible(this.chkTargetCamera, false);
		}
		// Only a stored 1 checks the box; any other value leaves it unchecked.
		ImSettingsForm.SetChecked(this.chkRemainingAction, AppState.ServerIniSettings.imRemainingAction == 1);
		// SetChecked on chkUseIm raises CheckedChanged only on a change, so this call makes grpIm
		// match the box even when its state did not change.
		this.UpdateImEnabled();
	}

	private void chkUseIm_CheckedChanged(object sender, EventArgs e)
	{
		this.UpdateImEnabled();
	}

	/// <summary>
	/// chkUseIm is added to the form, not to grpIm, so disabling the group never locks the box that
	/// re-enables it. Children keep their own Enabled values while the group is off.
	/// </summary>
	private void UpdateImEnabled()
	{
		ImSettingsForm.SetEnabled(this.grpIm, ImSettingsForm.IsChecked(this.chkUseIm));
	}

	/// <summary>
	/// AppState.ImSetting is overwritten before the save, so after a failed save it holds the new,
	/// unsaved values. Any exception ends in an error dialog with number -1, and the dialog stays
	/// open.
	/// </summary>
	private void btnOk_Click(object sender, EventArgs e)
	{
		try
		{
			if (!this.ValidateInput())
			{
				return;
			}
			AppState.ImSetting.UseIm = ImSettingsForm.IsChecked(this.chkUseIm);
			AppState.ImSetting.ImConnIpPort = ImSettingsForm.TrimText(ImSettingsForm.GetText(this.txtConnIpPort));
			// ValidateInput checks the port only when messaging is on. With messaging off, an empty
			// box or one that is not a number leaves the port at 0, which the next load shows as
			// the default text.
			int.TryParse(ImSettingsForm.TrimText(ImSettingsForm.GetText(this.txtListenPort)), out AppState.ImSetting.ImListenPort);
			AppState.ImSetting.EnableETalk = ImSettingsForm.IsChecked(this.chkEnableETalk);
			AppState.ImSetting.ImFileSend = ImSettingsForm.IsChecked(this.chkFileSend);
			AppState.ImSetting.ImScreenShot = ImSettingsForm.IsChecked(this.chkScreenShot);
			// A new repo is created and connected on each click, using the current connection
			// state.
			ESSysSettingRepo esssysSettingRepo = ImSettingsForm.CreateSettingRepo();
			ImSettingsForm.ConnectRepo(esssysSettingRepo, AppState.ConnectionState, "", "");
			// On a failed save the repo's error number and description are shown with the form
			// title. The ini and the service are left untouched.
			if (!ImSettingsForm.SaveIm(esssysSettingRepo, AppState.ImSetting))
			{
				MessageHelper.OpenErrorDialog(this, ImSettingsForm.GetErrNumber(esssysSettingRepo), ImSettingsForm.GetErrDescription(esssysSettingRepo), ImSettingsForm.GetText(this));
			}
			else
			{
				// Example: Employee and Camera checked gives 1 + 8 = 9. All four checked gives 0
				// rather than 15, and none checked gives -1.
				int num = 0;
				if (ImSettingsForm.IsChecked(this.chkTargetEmployee) && ImSettingsForm.IsChecked(this.chkTargetGuard) && ImSettingsForm.IsChecked(this.chkTargetAutodetection) && ImSettingsForm.IsChecked(this.chkTargetCamera))
				{
					num = 0;
				}
				else if (!ImSettingsForm.IsChecked(this.chkTargetEmployee) && !ImSettingsForm.IsChecked(this.chkTargetGuard) && !ImSettingsForm.IsChecked(this.chkTargetAutodetection) && !ImSettingsForm.IsChecked(this.chkTargetCamera))
				{
					num = -1;
				}
				else
				{
					if (ImSettingsForm.IsChecked(this.chkTargetEmployee))
					{
						num++;
					}
					if (ImSettingsForm.IsChecked(this.chkTargetGuard))
					{
						num += 2;
					}
					if (ImSettingsForm.IsChecked(this.chkTargetAutodetection))
					{
						num += 4;
					}
					if (ImSettingsForm.IsChecked(this.chkTargetCamera))
					{
						num += 8;
					}
				}
				// The mask is written to the ini only when it differs from the loaded value; the
				// remaining-action flag below is written on every successful OK.
				if (AppState.ServerIniSettings.imTargetEnable != num)
				{
					AppState.ServerIniSettings.imTargetEnable = num;
					ImSettingsForm.WriteIni(AppState.ServerIniSettings, Module.fy<string>(1510477237U), Module.fx<string>(3018820452U), num.ToString());
				}
				// RemainingAction counts as 1 only if it is checked and Employee is the sole target
				// (num 1), the rule UpdateRemainingActionEnabled enables it by. The rule is read here
				// rather than the box's Enabled, which is also false while messaging is off.
				if (ImSettingsForm.IsChecked(this.chkRemainingAction) && num == 1)
				{
					AppState.ServerIniSettings.imRemainingAction = 1;
					ImSettingsForm.WriteIni(AppState.ServerIniSettings, Module.fy<string>(1510477237U), Module.fw<string>(3843064741U), Module.fx<string>(298525530U));
				}
				else
				{
					AppState.ServerIniSettings.imRemainingAction = 0;
					ImSettingsForm.WriteIni(AppState.ServerIniSettings, Module.fv<string>(3607022863U), Module.fz<string>(4152043916U), Module.fw<string>(1106052643U));
				}
				// BeginInvoke runs the stop or restart off the UI thread, so the dialog stays
				// responsive. OnServiceActionCompleted is called when the service action finishes.
				if (!ImSettingsForm.IsChecked(this.chkUseIm))
				{
					Action<string> action = new Action<string>(ServiceHelper.StopService);
					action.BeginInvoke(Module.fw<string>(3799540660U), new AsyncCallback(this.OnServiceActionCompleted), null);
				}
				else
				{
					// The warning is shown before the restart is started.
					MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fv<string>(3091751359U), Module.fx<string>(1985857325U)), false, "");
					Action<string> action2 = new Action<string>(ServiceHelper.RestartService);
					action2.BeginInvoke(Module.fy<string>(1780865329U), new AsyncCallback(this.OnServiceActionCompleted), null);
				}
			}
		}
		catch (Exception ex)
		{
			MessageHelper.OpenErrorDialog(this, -1, ImSettingsForm.GetExceptionMessage(ex), ImSettingsForm.GetText(this));
		}
	}

	/// <summary>
	/// Centres the dialog over owner and blocks until it closes, returning the form's DialogResult.
	/// </summary>
	public DialogResult ShowSettings(Form owner)
	{
		ImSettingsForm.SetStartPosition(this, FormStartPosition.CenterParent);
		return ImSettingsForm.ShowDialogWith(this, owner);
	}

	/// <summary>
	/// The port is parsed only while messaging is on, and only with int.TryParse on the trimmed
	/// text. For example, "8080" passes, an empty box fails, and no port range is applied.
	/// </summary>
	private bool ValidateInput()
	{
		int listenPort;
		if (ImSettingsForm.IsChecked(this.chkUseIm) && !int.TryParse(ImSettingsForm.TrimText(ImSettingsForm.GetText(this.txtListenPort)), out listenPort))
		{
			MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fz<string>(1200652000U), Module.fx<string>(1479835576U)), ImSettingsForm.GetText(this));
			return false;
		}
		return true;
	}

	/// <summary>
	/// Runs on the callback thread of the service delegate. If MessageHelper.EndServiceAction
	/// returns false, the dialog is left as it is.
	/// </summary>
	private void OnServiceActionCompleted(IAsyncResult result)
	{
		if (!MessageHelper.EndServiceAction(this, this.btnOk, result))
		{
			return;
		}
		if (ImSettingsForm.IsCompleted(result))
		{
			// Off the UI thread, the close is queued on btnOk's thread. The one-element array
			// fills CloseWithOk's string parameter, which it ignores.
			if (ImSettingsForm.IsInvokeRequired(this.btnOk))
			{
				Action<string> closeAction = new Action<string>(this.CloseWithOk);
				MetroButton control = this.btnOk;
				Delegate method = closeAction;
				object[] array = new object[1];
                array[0] = "";
				ImSettingsForm.BeginInvokeOn(control, method, array);
				return;
			}
			// When the callback already runs on the UI thread, OK is only disabled and the form
			// stays open.
			ImSettingsForm.SetEnabled(this.btnOk, false);
		}
	}

	/// <summary>
	/// Takes a string only to fit Action&lt;string&gt; for BeginInvoke. It closes the form, then
	/// sets DialogResult to OK.
	/// </summary>
	private void CloseWithOk(string value)
	{
		ImSettingsForm.CloseForm(this);
		ImSettingsForm.SetDialogResult(this, DialogResult.OK);
	}

	/// <summary>
	/// Only Enabled follows the ETalk box. The checked values of the two sub-options are kept and
	/// still saved by btnOk_Click while they are disabled.
	/// </summary>
	private void chkEnableETalk_CheckedChanged(object sender, EventArgs e)
	{
		if (ImSettingsForm.IsChecked(this.chkEnableETalk))
		{
			ImSettingsForm.SetEnabled(this.chkFileSend, true);
			ImSettingsForm.SetEnabled(this.chkScreenShot, true);
			return;
		}
		ImSettingsForm.SetEnabled(this.chkFileSend, false);
		ImSettingsForm.SetEnabled(this.chkScreenShot, false);
	}

	/// <summary>
	/// All four target handlers share the same recomputation.
	/// </summary>
	private void chkTargetGuard_CheckedChanged(object sender, EventArgs e)
	{
		this.UpdateRemainingActionEnabled();
	}

	private void chkTargetAutodetection_CheckedChanged(object sender, EventArgs e)
	{
		this.UpdateRemainingActionEnabled();
	}

	private void chkTargetCamera_CheckedChanged(object sender, EventArgs e)
	{
		this.UpdateRemainingActionEnabled();
	}

	private void chkTargetEmployee_CheckedChanged(object sender, EventArgs e)
	{
		this.UpdateRemainingActionEnabled();
	}

	/// <summary>
	/// Enabled only when Employee is the sole target, the same case as mask 1 in btnOk_Click.
	/// Disabling does not uncheck the box, which is why btnOk_Click tests num == 1 as well as the
	/// check.
	/// </summary>
	private void UpdateRemainingActionEnabled()
	{
		ImSettingsForm.SetEnabled(this.chkRemainingAction, false);
		if (ImSettingsForm.IsChecked(this.chkTargetEmployee) && !ImSettingsForm.IsChecked(this.chkTargetGuard) && !ImSettingsForm.IsChecked(this.chkTargetAutodetection) && !ImSettingsForm.IsChecked(this.chkTargetCamera))
		{
			ImSettingsForm.SetEnabled(this.chkRemainingAction, true);
		}
	}

	/// <summary>
	/// components is disposed only on an explicit Dispose, not from a finalizer, and only when it
	/// is not null.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			ImSettingsForm.DisposeComponent(this.components);
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the control tree with layout suspended, then resumes and applies layout group by
	/// group. grpTarget sits inside grpIm, and chkUseIm, grpIm and the two buttons sit on the form.
	/// Handlers are wired here for Load, both buttons, chkUseIm, chkEnableETalk, the four target
	/// boxes and the port box's KeyPress.
	/// </summary>
	private void InitializeComponent()
	{
		this.btnCancel = ImSettingsForm.CreateButton();
		this.btnOk = ImSettingsForm.CreateButton();
		this.grpIm = ImSettingsForm.CreateGroupBox();
		this.grpTarget = ImSettingsForm.CreateGroupBox();
		this.chkTargetCamera = ImSettingsForm.CreateCheckBox();
		this.chkTargetAutodetection = ImSettingsForm.CreateCheckBox();
		this.chkTargetGuard = ImSettingsForm.CreateCheckBox();
		this.chkTargetEmployee = ImSettingsForm.CreateCheckBox();
		this.chkRemainingAction = ImSettingsForm.CreateCheckBox();
		this.chkEnableETalk = ImSettingsForm.CreateCheckBox();
		this.chkScreenShot = ImSettingsForm.CreateCheckBox();
		this.chkFileSend = ImSettingsForm.CreateCheckBox();
		this.txtListenPort = ImSettingsForm.CreateTextBox();
		this.txtConnIpPort = ImSettingsForm.CreateTextBox();
		this.lblListenPort = ImSettingsForm.CreateLabel();
		this.lblConnIpPort = ImSettingsForm.CreateLabel();
		this.chkUseIm = ImSettingsForm.CreateCheckBox();
		ImSettingsForm.SuspendGroupLayout(this.grpIm);
		ImSettingsForm.SuspendGroupLayout(this.grpTarget);
		ImSettingsForm.SuspendFormLayout(this);
		ImSettingsForm.SetLocation(this.btnCancel, new Point(111, 463));
		ImSettingsForm.SetControlName(this.btnCancel, Module.fz<string>(3097269606U));
		ImSettingsForm.SetSize(this.btnCancel, new Size(75, 25));
		ImSettingsForm.SetTabIndex(this.btnCancel, 4);
		ImSettingsForm.SetControlTag(this.btnCancel, Module.fw<string>(696280063U));
		ImSettingsForm.SetText(this.btnCancel, Module.fw<string>(725296117U));
		ImSettingsForm.SetButtonSelectable(this.btnCancel, true);
		ImSettingsForm.AddClickHandler(this.btnCancel, new EventHandler(this.btnCancel_Click));
		ImSettingsForm.SetButtonHighlight(this.btnOk, true);
		ImSettingsForm.SetLocation(this.btnOk, new Point(30, 463));
		ImSettingsForm.SetControlName(this.btnOk, Module.fw<string>(4061551023U));
		ImSettingsForm.SetSize(this.btnOk, new Size(75, 25));
		ImSettingsForm.SetTabIndex(this.btnOk, 3);
		ImSettingsForm.SetControlTag(this.btnOk, Module.fz<string>(1074815055U));
		ImSettingsForm.SetText(this.btnOk, Module.fv<string>(38555380U));
		ImSettingsForm.SetButtonSelectable(this.btnOk, true);
		ImSettingsForm.AddClickHandler(this.btnOk, new EventHandler(this.btnOk_Click));
		ImSettingsForm.SetBackColor(this.grpIm, Color.Transparent);
		ImSettingsForm.AddControl(ImSettingsForm.GetControls(this.grpIm), this.grpTarget);
		ImSettingsForm.AddControl(ImSettingsForm.GetControls(this.grpIm), this.chkEnableETalk);
		ImSettingsForm.AddControl(ImSettingsForm.GetControls(this.grpIm), this.chkScreenShot);
		ImSettingsForm.AddControl(ImSettingsForm.GetControls(this.grpIm), this.chkFileSend);
		ImSettingsForm.AddControl(ImSettingsForm.GetControls(this.grpIm), this.txtListenPort);
		ImSettingsForm.AddControl(ImSettingsForm.GetControls(this.grpIm), this.txtConnIpPort);
		ImSettingsForm.AddControl(ImSettingsForm.GetControls(this.grpIm), this.lblListenPort);
		ImSettingsForm.AddControl(ImSettingsForm.GetControls(this.grpIm), this.lblConnIpPort);
		ImSettingsForm.SetLocation(this.grpIm, new Point(30, 66));
		ImSettingsForm.SetControlName(this.grpIm, Module.fv<string>(3005872775U));
		ImSettingsForm.SetSize(this.grpIm, new Size(474, 379));
		ImSettingsForm.SetTabIndex(this.grpIm, 2);
		ImSettingsForm.SetGroupTabStop(this.grpIm, false);
		ImSettingsForm.AddControl(ImSettingsForm.GetControls(this.grpTarget), this.chkTargetCamera);
		ImSettingsForm.AddControl(ImSettingsForm.GetControls(this.grpTarget), this.chkTargetAutodetection);
		ImSettingsForm.AddControl(ImSettingsForm.GetControls(this.grpTarget), this.chkTargetGuard);
		ImSettingsForm.AddControl(ImSettingsForm.GetControls(this.grpTarget), this.chkTargetEmployee);
		ImSettingsForm.AddControl(ImSettingsForm.GetControls(this.grpTarget), this.chkRemainingAction);
		ImSettingsForm.SetLocation(this.grpTarget, new Point(20, 254));
		ImSettingsForm.SetControlName(this.grpTarget, Module.fz<string>(1219689483U));
		ImSettingsForm.SetSize(this.grpTarget, new Size(429, 101));
		ImSettingsForm.SetTabIndex(this.grpTarget, 6);
		ImSettingsForm.SetGroupTabStop(this.grpTarget, false);
		ImSettingsForm.SetControlTag(this.grpTarget, Module.fv<string>(3016607598U));
		ImSettingsForm.SetText(this.grpTarget, Module.fy<string>(1884817199U));
		ImSettingsForm.SetAutoSize(this.chkTargetCamera, true);
		ImSettingsForm.SetLocation(this.chkTargetCamera, new Point(290, 30));
		ImSettingsForm.SetControlName(this.chkTargetCamera, Module.fz<string>(2841308380U));
		ImSettingsForm.SetSize(this.chkTargetCamera, new Size(48, 17));
		ImSettingsForm.SetTabIndex(this.chkTargetCamera, 8);
		ImSettingsForm.SetControlTag(this.chkTargetCamera, Module.fy<string>(2155205291U));
		ImSettingsForm.SetText(this.chkTargetCamera, Module.fz<string>(1931408498U));
		ImSettingsForm.SetCheckBoxSelectable(this.chkTargetCamera, true);
		ImSettingsForm.AddCheckedChangedHandler(this.chkTargetCamera, new EventHandler(this.chkTargetCamera_CheckedChanged));
		ImSettingsForm.SetAutoSize(this.chkTargetAutodetection, true);
		ImSettingsForm.SetLocation(this.chkTargetAutodetection, new Point(219, 30));
		ImSettingsForm.SetControlName(this.chkTargetAutodetection, Module.fw<string>(955967368U));
		ImSettingsForm.SetSize(this.chkTargetAutodetection, new Size(48, 17));
		ImSettingsForm.SetTabIndex(this.chkTargetAutodetection, 8);
		ImSettingsForm.SetControlTag(this.chkTargetAutodetection, Module.fw<string>(883427233U));
		ImSettingsForm.SetText(this.chkTargetAutodetection, Module.fw<string>(1043015530U));
		ImSettingsForm.SetCheckBoxSelectable(this.chkTargetAutodetection, true);
		ImSettingsForm.AddCheckedChangedHandler(this.chkTargetAutodetection, new EventHandler(this.chkTargetAutodetection_CheckedChanged));
		ImSettingsForm.SetAutoSize(this.chkTargetGuard, true);
		ImSettingsForm.SetLocation(this.chkTargetGuard, new Point(125, 30));
		ImSettingsForm.SetControlName(this.chkTargetGuard, Module.fv<string>(31634740U));
		ImSettingsForm.SetSize(this.chkTargetGuard, new Size(72, 17));
		ImSettingsForm.SetTabIndex(this.chkTargetGuard, 8);
		ImSettingsForm.SetControlTag(this.chkTargetGuard, Module.fz<string>(238874791U));
		ImSettingsForm.SetText(this.chkTargetGuard, Module.fx<string>(3851071777U));
		ImSettingsForm.SetCheckBoxSelectable(this.chkTargetGuard, true);
		ImSettingsForm.AddCheckedChangedHandler(this.chkTargetGuard, new EventHandler(this.chkTargetGuard_CheckedChanged));
		ImSettingsForm.SetAutoSize(this.chkTargetEmployee, true);
		ImSettingsForm.SetLocation(this.chkTargetEmployee, new Point(16, 30));
		ImSettingsForm.SetControlName(this.chkTargetEmployee, Module.fx<string>(204321389U));
		ImSettingsForm.SetSize(this.chkTargetEmployee, new Size(92, 17));
		ImSettingsForm.SetTabIndex(this.chkTargetEmployee, 8);
		ImSettingsForm.SetControlTag(this.chkTargetEmployee, Module.fz<string>(2124734844U));
		ImSettingsForm.SetText(this.chkTargetEmployee, Module.fx<string>(1642950364U));
		ImSettingsForm.SetCheckBoxSelectable(this.chkTargetEmployee, true);
		ImSettingsForm.AddCheckedChangedHandler(this.chkTargetEmployee, new EventHandler(this.chkTargetEmployee_CheckedChanged));
		ImSettingsForm.SetAutoSize(this.chkRemainingAction, true);
		ImSettingsForm.SetLocation(this.chkRemainingAction, new Point(16, 60));
		ImSettingsForm.SetControlName(this.chkRemainingAction, Module.fx<string>(1258204145U));
		ImSettingsForm.SetSize(this.chkRemainingAction, new Size(312, 17));
		ImSettingsForm.SetTabIndex(this.chkRemainingAction, 0);
		ImSettingsForm.SetControlTag(this.chkRemainingAction, Module.fx<string>(2696833120U));
		ImSettingsForm.SetText(this.chkRemainingAction, Module.fz<string>(1304406654U));
		ImSettingsForm.SetCheckBoxSelectable(this.chkRemainingAction, true);
		ImSettingsForm.SetAutoSize(this.chkEnableETalk, true);
		ImSettingsForm.SetLocation(this.chkEnableETalk, new Point(22, 172));
		ImSettingsForm.SetControlName(this.chkEnableETalk, Module.fz<string>(4175555319U));
		ImSettingsForm.SetSize(this.chkEnableETalk, new Size(132, 17));
		ImSettingsForm.SetTabIndex(this.chkEnableETalk, 5);
		ImSettingsForm.SetControlTag(this.chkEnableETalk, Module.fz<string>(1483550038U));
		ImSettingsForm.SetText(this.chkEnableETalk, Module.fw<string>(1826448988U));
		ImSettingsForm.SetCheckBoxSelectable(this.chkEnableETalk, true);
		ImSettingsForm.AddCheckedChangedHandler(this.chkEnableETalk, new EventHandler(this.chkEnableETalk_CheckedChanged));
		ImSettingsForm.SetAutoSize(this.chkScreenShot, true);
		ImSettingsForm.SetLocation(this.chkScreenShot, new Point(36, 218));
		ImSettingsForm.SetControlName(this.chkScreenShot, Module.fw<string>(1942513204U));
		ImSettingsForm.SetSize(this.chkScreenShot, new Size(120, 17));
		ImSettingsForm.SetTabIndex(this.chkScreenShot, 4);
		ImSettingsForm.SetControlTag(this.chkScreenShot, Module.fy<string>(2780998168U));
		ImSettingsForm.SetText(this.chkScreenShot, Module.fx<string>(3629440346U));
		ImSettingsForm.SetCheckBoxSelectable(this.chkScreenShot, true);
		ImSettingsForm.SetAutoSize(this.chkFileSend, true);
		ImSettingsForm.SetLocation(this.chkFileSend, new Point(36, 195));
		ImSettingsForm.SetControlName(this.chkFileSend, Module.fz<string>(239255392U));
		ImSettingsForm.SetSize(this.chkFileSend, new Size(120, 17));
		ImSettingsForm.SetTabIndex(this.chkFileSend, 4);
		ImSettingsForm.SetControlTag(this.chkFileSend, Module.fv<string>(514009711U));
		ImSettingsForm.SetText(this.chkFileSend, Module.fv<string>(524744534U));
		ImSettingsForm.SetCheckBoxSelectable(this.chkFileSend, true);
		ImSettingsForm.SetButtonImage(ImSettingsForm.GetCustomButton(this.txtListenPort), null);
		ImSettingsForm.SetLocation(ImSettingsForm.GetCustomButton(this.txtListenPort), new Point(403, 1));
		ImSettingsForm.SetControlName(ImSettingsForm.GetCustomButton(this.txtListenPort), "");
		ImSettingsForm.SetSize(ImSettingsForm.GetCustomButton(this.txtListenPort), new Size(23, 23));
		ImSettingsForm.SetButtonStyle(ImSettingsForm.GetCustomButton(this.txtListenPort), MetroColorStyle.Blue);
		ImSettingsForm.SetTabIndex(ImSettingsForm.GetCustomButton(this.txtListenPort), 1);
		ImSettingsForm.SetButtonTheme(ImSettingsForm.GetCustomButton(this.txtListenPort), MetroThemeStyle.Light);
		ImSettingsForm.SetButtonUseSelectable(ImSettingsForm.GetCustomButton(this.txtListenPort), true);
		ImSettingsForm.SetVisible(ImSettingsForm.GetCustomButton(this.txtListenPort), false);
		MetroTextBox obj = this.txtListenPort;
		string[] value = new string[]
		{
			Module.fw<string>(3712492498U)
		};
		ImSettingsForm.SetLines(obj, value);
		ImSettingsForm.SetLocation(this.txtListenPort, new Point(22, 40));
		ImSettingsForm.SetMaxLength(this.txtListenPort, 32767);
		ImSettingsForm.SetControlName(this.txtListenPort, Module.fy<string>(2578207099U));
		ImSettingsForm.SetPasswordChar(this.txtListenPort, '\0');
		ImSettingsForm.SetScrollBars(this.txtListenPort, ScrollBars.None);
		ImSettingsForm.SetSelectedText(this.txtListenPort, "");
		ImSettingsForm.SetSelectionLength(this.txtListenPort, 0);
		ImSettingsForm.SetSelectionStart(this.txtListenPort, 0);
		ImSettingsForm.SetShortcutsEnabled(this.txtListenPort, true);
		ImSettingsForm.SetSize(this.txtListenPort, new Size(427, 25));
		ImSettingsForm.SetTabIndex(this.txtListenPort, 3);
		ImSettingsForm.SetText(this.txtListenPort, Module.fy<string>(1555541919U));
		ImSettingsForm.SetTextBoxSelectable(this.txtListenPort, true);
		ImSettingsForm.SetWaterMarkColor(this.txtListenPort, Color.FromArgb(109, 109, 109));
		ImSettingsForm.SetWaterMarkFont(this.txtListenPort, ImSettingsForm.CreateFont(Module.fy<string>(2800116288U), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		ImSettingsForm.SetWordWrap(this.txtListenPort, true);
		ImSettingsForm.AddKeyPressHandler(this.txtListenPort, new KeyPressEventHandler(this.txtListenPort_KeyPress));
		ImSettingsForm.SetButtonImage(ImSettingsForm.GetCustomButton(this.txtConnIpPort), null);
		ImSettingsForm.SetLocation(ImSettingsForm.GetCustomButton(this.txtConnIpPort), new Point(403, 1));
		ImSettingsForm.SetControlName(ImSettingsForm.GetCustomButton(this.txtConnIpPort), "");
		ImSettingsForm.SetSize(ImSettingsForm.GetCustomButton(this.txtConnIpPort), new Size(23, 23));
		ImSettingsForm.SetButtonStyle(ImSettingsForm.GetCustomButton(this.txtConnIpPort), MetroColorStyle.Blue);
		ImSettingsForm.SetTabIndex(ImSettingsForm.GetCustomButton(this.txtConnIpPort), 1);
		ImSettingsForm.SetButtonTheme(ImSettingsForm.GetCustomButton(this.txtConnIpPort), MetroThemeStyle.Light);
		ImSettingsForm.SetButtonUseSelectable(ImSettingsForm.GetCustomButton(this.txtConnIpPort), true);
		ImSettingsForm.SetVisible(ImSettingsForm.GetCustomButton(this.txtConnIpPort), false);
		ImSettingsForm.SetLines(this.txtConnIpPort, new string[0]);
		ImSettingsForm.SetLocation(this.txtConnIpPort, new Point(22, 138));
		ImSettingsForm.SetMaxLength(this.txtConnIpPort, 32767);
		ImSettingsForm.SetControlName(this.txtConnIpPort, Module.fz<string>(3251853076U));
		ImSettingsForm.SetPasswordChar(this.txtConnIpPort, '\0');
		ImSettingsForm.SetScrollBars(this.txtConnIpPort, ScrollBars.None);
		ImSettingsForm.SetSelectedText(this.txtConnIpPort, "");
		ImSettingsForm.SetSelectionLength(this.txtConnIpPort, 0);
		ImSettingsForm.SetSelectionStart(this.txtConnIpPort, 0);
		ImSettingsForm.SetShortcutsEnabled(this.txtConnIpPort, true);
		ImSettingsForm.SetSize(this.txtConnIpPort, new Size(427, 25));
		ImSettingsForm.SetTabIndex(this.txtConnIpPort, 2);
		ImSettingsForm.SetTextBoxSelectable(this.txtConnIpPort, true);
		ImSettingsForm.SetWaterMarkColor(this.txtConnIpPort, Color.FromArgb(109, 109, 109));
		ImSettingsForm.SetWaterMarkFont(this.txtConnIpPort, ImSettingsForm.CreateFont(Module.fx<string>(2109465583U), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		ImSettingsForm.SetWordWrap(this.txtConnIpPort, true);
		ImSettingsForm.SetAutoSize(this.lblListenPort, true);
		ImSettingsForm.SetLocation(this.lblListenPort, new Point(20, 17));
		ImSettingsForm.SetControlName(this.lblListenPort, Module.fz<string>(2489305245U));
		ImSettingsForm.SetSize(this.lblListenPort, new Size(149, 20));
		ImSettingsForm.SetTabIndex(this.lblListenPort, 1);
		ImSettingsForm.SetControlTag(this.lblListenPort, Module.fy<string>(1992366233U));
		ImSettingsForm.SetText(this.lblListenPort, Module.fy<string>(2105027938U));
		ImSettingsForm.SetLocation(this.lblConnIpPort, new Point(20, 78));
		ImSettingsForm.SetControlName(this.lblConnIpPort, Module.fx<string>(1239617244U));
		ImSettingsForm.SetSize(this.lblConnIpPort, new Size(429, 57));
		ImSettingsForm.SetTabIndex(this.lblConnIpPort, 0);
		ImSettingsForm.SetControlTag(this.lblConnIpPort, Module.fy<string>(1541719413U));
		ImSettingsForm.SetText(this.lblConnIpPort, Module.fv<string>(3273551286U));
		ImSettingsForm.SetWrapToLine(this.lblConnIpPort, true);
		ImSettingsForm.SetAutoSize(this.chkUseIm, true);
		ImSettingsForm.SetLocation(this.chkUseIm, new Point(14, 44));
		ImSettingsForm.SetControlName(this.chkUseIm, Module.fx<string>(1078411972U));
		ImSettingsForm.SetSize(this.chkUseIm, new Size(180, 17));
		ImSettingsForm.SetTabIndex(this.chkUseIm, 0);
		ImSettingsForm.SetControlTag(this.chkUseIm, Module.fv<string>(2135314016U));
		ImSettingsForm.SetText(this.chkUseIm, Module.fy<string>(3885082877U));
		ImSettingsForm.SetCheckBoxSelectable(this.chkUseIm, true);
		ImSettingsForm.AddCheckedChangedHandler(this.chkUseIm, new EventHandler(this.chkUseIm_CheckedChanged));
		ImSettingsForm.SetAutoScaleDimensions(this, new SizeF(6f, 12f));
		ImSettingsForm.SetAutoScaleMode(this, AutoScaleMode.Font);
		ImSettingsForm.SetClientSize(this, new Size(536, 506));
		ImSettingsForm.AddControl(ImSettingsForm.GetFormControls(this), this.btnCancel);
		ImSettingsForm.AddControl(ImSettingsForm.GetFormControls(this), this.btnOk);
		ImSettingsForm.AddControl(ImSettingsForm.GetFormControls(this), this.grpIm);
		ImSettingsForm.AddControl(ImSettingsForm.GetFormControls(this), this.chkUseIm);
		ImSettingsForm.SetFormName(this, Module.fv<string>(696501702U));
		ImSettingsForm.SetFormTag(this, Module.fw<string>(1868199157U));
		ImSettingsForm.SetText(this, Module.fv<string>(664297233U));
		ImSettingsForm.AddLoadHandler(this, new EventHandler(this.ImSettingsForm_Load));
		ImSettingsForm.ResumeGroupLayout(this.grpIm, false);
	    ImSettingsForm.ApplyGroupLayout(this.grpIm);
		ImSettingsForm.ResumeGroupLayout(this.grpTarget, false);
	    ImSettingsForm.ApplyGroupLayout(this.grpTarget);
		ImSettingsForm.ResumeFormLayout(this, false);
		ImSettingsForm.ApplyFormLayout(this);
	}

	internal static void CloseForm(Form form)
	{
		form.Close();
	}

	internal static char GetKeyChar(KeyPressEventArgs e)
	{
		return e.KeyChar;
	}

	internal static void SetKeyChar(KeyPressEventArgs e, char value)
	{
		e.KeyChar = value;
	}

	/// <summary>
	/// Assigning Checked raises CheckedChanged only when the value differs, which the Load handler
	/// relies on.
	/// </summary>
	internal static void SetChecked(CheckBox checkBox, bool value)
	{
		checkBox.Checked = value;
	}

	internal static void SetText(Control control, string value)
	{
		control.Text = value;
	}

	internal static bool IsEmpty(string value)
	{
		return string.IsNullOrEmpty(value);
	}

	internal static void SetEnabled(Control control, bool value)
	{
		control.Enabled = value;
	}

	internal static bool IsChecked(CheckBox checkBox)
	{
		return checkBox.Checked;
	}

	/// <summary>
	/// Decoding the mask is left entirely to Pubfunc.CheckImTargetEnable.
	/// </summary>
	internal static bool IsTargetEnabled(int targetEnable, CESEnum_ImQTargetEnable target)
	{
		return Pubfunc.CheckImTargetEnable(targetEnable, target);
	}

	internal static void SetVisible(Control control, bool value)
	{
		control.Visible = value;
	}

	internal static string GetText(Control control)
	{
		return control.Text;
	}

	internal static string TrimText(string value)
	{
		return value.Trim();
	}

	internal static ESSysSettingRepo CreateSettingRepo()
	{
		return new ESSysSettingRepo();
	}

	internal static void ConnectRepo(ESSysSettingRepo repo, CESTypeConnState connState, string user, string password)
	{
		repo.Connect(connState, user, password);
	}

	/// <summary>
	/// Returns the repo's success flag. On false, the details come from GetErrNumber and
	/// GetErrDescription on the same repo.
	/// </summary>
	internal static bool SaveIm(ESSysSettingRepo repo, ESImSetting setting)
	{
		return repo.SetIm(setting);
	}

	internal static int GetErrNumber(ESBaseObj obj)
	{
		return obj.ErrNumber;
	}

	internal static string GetErrDescription(ESBaseObj obj)
	{
		return obj.ErrDescription;
	}

	/// <summary>
	/// Writes a single key under a section through the IniHelper.
	/// </summary>
	internal static void WriteIni(IniHelper ini, string section, string key, string value)
	{
		ini.IniWrite(section, key, value);
	}

	internal static string GetExceptionMessage(Exception ex)
	{
		return ex.Message;
	}

	internal static void SetStartPosition(Form form, FormStartPosition position)
	{
		form.StartPosition = position;
	}

	internal static DialogResult ShowDialogWith(Form form, IWin32Window owner)
	{
		return form.ShowDialog(owner);
	}

	internal static bool IsCompleted(IAsyncResult result)
	{
		return result.IsCompleted;
	}

	/// <summary>
	/// True when called from a thread other than the one that created the control, as in the
	/// service callback.
	/// </summary>
	internal static bool IsInvokeRequired(Control control)
	{
		return control.InvokeRequired;
	}

	/// <summary>
	/// Queues the delegate on the control's UI thread and returns without waiting for it to run.
	/// </summary>
	internal static IAsyncResult BeginInvokeOn(Control control, Delegate method, object[] args)
	{
		return control.BeginInvoke(method, args);
	}

	internal static void SetDialogResult(Form form, DialogResult result)
	{
		form.DialogResult = result;
	}

	internal static void DisposeComponent(IDisposable disposable)
	{
		disposable.Dispose();
	}

	internal static MetroButton CreateButton()
	{
		return new MetroButton();
	}

	internal static GroupBox CreateGroupBox()
	{
		return new GroupBox();
	}

	internal static MetroCheckBox CreateCheckBox()
	{
		return new MetroCheckBox();
	}

	internal static MetroTextBox CreateTextBox()
	{
		return new MetroTextBox();
	}

	internal static MetroLabel CreateLabel()
	{
		return new MetroLabel();
	}

	internal static void SuspendGroupLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void SuspendFormLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void SetLocation(Control control, Point location)
	{
		control.Location = location;
	}

	internal static void SetControlName(Control control, string name)
	{
		control.Name = name;
	}

	internal static void SetSize(Control control, Size size)
	{
		control.Size = size;
	}

	internal static void SetTabIndex(Control control, int index)
	{
		control.TabIndex = index;
	}

	internal static void SetControlTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	internal static void SetButtonSelectable(MetroButton button, bool value)
	{
		button.UseSelectable = value;
	}

	internal static void AddClickHandler(Control control, EventHandler handler)
	{
		control.Click += handler;
	}

	internal static void SetButtonHighlight(MetroButton button, bool value)
	{
		button.Highlight = value;
	}

	internal static void SetBackColor(Control control, Color color)
	{
		control.BackColor = color;
	}

	internal static Control.ControlCollection GetControls(Control control)
	{
		return control.Controls;
	}

	internal static void AddControl(Control.ControlCollection controls, Control control)
	{
		controls.Add(control);
	}

	internal static void SetGroupTabStop(GroupBox groupBox, bool value)
	{
		groupBox.TabStop = value;
	}

	internal static void SetAutoSize(Control control, bool value)
	{
		control.AutoSize = value;
	}

	internal static void SetCheckBoxSelectable(MetroCheckBox checkBox, bool value)
	{
		checkBox.UseSelectable = value;
	}

	internal static void AddCheckedChangedHandler(CheckBox checkBox, EventHandler handler)
	{
		checkBox.CheckedChanged += handler;
	}

	internal static MetroTextBox.MetroTextButton GetCustomButton(MetroTextBox textBox)
	{
		return textBox.CustomButton;
	}

	internal static void SetButtonImage(MetroTextBox.MetroTextButton button, Image image)
	{
		button.Image = image;
	}

	internal static void SetButtonStyle(MetroTextBox.MetroTextButton button, MetroColorStyle style)
	{
		button.Style = style;
	}

	internal static void SetButtonTheme(MetroTextBox.MetroTextButton button, MetroThemeStyle theme)
	{
		button.Theme = theme;
	}

	internal static void SetButtonUseSelectable(MetroTextBox.MetroTextButton button, bool value)
	{
		button.UseSelectable = value;
	}

	internal static void SetLines(MetroTextBox textBox, string[] lines)
	{
		textBox.Lines = lines;
	}

	internal static void SetMaxLength(MetroTextBox textBox, int value)
	{
		textBox.MaxLength = value;
	}

	internal static void SetPasswordChar(MetroTextBox textBox, char value)
	{
		textBox.PasswordChar = value;
	}

	internal static void SetScrollBars(MetroTextBox textBox, ScrollBars value)
	{
		textBox.ScrollBars = value;
	}

	internal static void SetSelectedText(MetroTextBox textBox, string value)
	{
		textBox.SelectedText = value;
	}

	internal static void SetSelectionLength(MetroTextBox textBox, int value)
	{
		textBox.SelectionLength = value;
	}

	internal static void SetSelectionStart(MetroTextBox textBox, int value)
	{
		textBox.SelectionStart = value;
	}

	internal static void SetShortcutsEnabled(MetroTextBox textBox, bool value)
	{
		textBox.ShortcutsEnabled = value;
	}

	internal static void SetTextBoxSelectable(MetroTextBox textBox, bool value)
	{
		textBox.UseSelectable = value;
	}

	internal static void SetWaterMarkColor(MetroTextBox textBox, Color color)
	{
		textBox.WaterMarkColor = color;
	}

	internal static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit)
	{
		return new Font(familyName, emSize, style, unit);
	}

	internal static void SetWaterMarkFont(MetroTextBox textBox, Font font)
	{
		textBox.WaterMarkFont = font;
	}

	internal static void SetWordWrap(MetroTextBox textBox, bool value)
	{
		textBox.WordWrap = value;
	}

	internal static void AddKeyPressHandler(Control control, KeyPressEventHandler handler)
	{
		control.KeyPress += handler;
	}

	internal static void SetWrapToLine(MetroLabel label, bool value)
	{
		label.WrapToLine = value;
	}

	internal static void SetAutoScaleDimensions(ContainerControl control, SizeF value)
	{
		control.AutoScaleDimensions = value;
	}

	internal static void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode)
	{
		control.AutoScaleMode = mode;
	}

	internal static void SetClientSize(Form form, Size size)
	{
		form.ClientSize = size;
	}

	internal static Control.ControlCollection GetFormControls(Control control)
	{
		return control.Controls;
	}

	internal static void SetFormName(Control control, string name)
	{
		control.Name = name;
	}

	internal static void SetFormTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	internal static void AddLoadHandler(Form form, EventHandler handler)
	{
		form.Load += handler;
	}

	/// <summary>
	/// Called with false, so the layout is applied afterwards by the separate PerformLayout call.
	/// </summary>
	internal static void ResumeGroupLayout(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}

	internal static void ApplyGroupLayout(Control control)
	{
		control.PerformLayout();
	}

	internal static void ResumeFormLayout(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}

	internal static void ApplyFormLayout(Control control)
	{
		control.PerformLayout();
	}

	/// <summary>
	/// Null-checked in Dispose before it is disposed.
	/// </summary>
	private IContainer components;

	/// <summary>
	/// Kept outside grpIm so it stays usable while the group is disabled.
	/// </summary>
	private MetroCheckBox chkUseIm;

	/// <summary>
	/// Disabled as a whole by UpdateImEnabled when messaging is off.
	/// </summary>
	private GroupBox grpIm;

	private MetroTextBox txtListenPort;

	private MetroTextBox txtConnIpPort;

	private MetroLabel lblListenPort;

	private MetroLabel lblConnIpPort;

	private MetroButton btnOk;

	private MetroButton btnCancel;

	private MetroCheckBox chkFileSend;

	private MetroCheckBox chkEnableETalk;

	private MetroCheckBox chkScreenShot;

	/// <summary>
	/// Nested in grpIm, so it is also disabled when messaging is off.
	/// </summary>
	private GroupBox grpTarget;

	private MetroCheckBox chkTargetEmployee;

	private MetroCheckBox chkTargetGuard;

	private MetroCheckBox chkTargetAutodetection;

	private MetroCheckBox chkTargetCamera;

	/// <summary>
	/// Saved as 1 only when checked and Employee is the sole target.
	/// </summary>
	private MetroCheckBox chkRemainingAction;
}
