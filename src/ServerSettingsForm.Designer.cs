using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
internal class ServerSettingsForm : BaseForm
{
	private System.ComponentModel.IContainer components;
	private MetroFramework.Controls.MetroCheckBox restrictCheckBox;
	private MetroFramework.Controls.MetroLabel hintLabel;
	private MetroFramework.Controls.MetroTextBox ipListTextBox;
	private MetroFramework.Controls.MetroButton okButton;
	private MetroFramework.Controls.MetroButton cancelButton;
	private ESSysSettingRepo settingRepo = ServerSettingsForm.CreateSettingRepo();
	public ServerSettingsForm()
	{
		this.InitializeComponent();
	}
	public System.Windows.Forms.DialogResult ShowSettingsDialog()
	{
		ServerSettingsForm.ShowDialogFor(this);
		return ServerSettingsForm.GetDialogResult(this);
	}
	private void CancelButton_Click(object sender, System.EventArgs e)
	{
		ServerSettingsForm.SetDialogResult(this, System.Windows.Forms.DialogResult.Cancel);
		ServerSettingsForm.CloseForm(this);
	}
	private void OkButton_Click(object sender, System.EventArgs e)
	{
		cESSysSetting setting = ServerSettingsForm.GetSysSetting(this.settingRepo, false);
		if (setting == null)
		{
			MessageHelper.OpenErrorDialog(this, ServerSettingsForm.GetErrorNumber(this.settingRepo), ServerSettingsForm.GetErrorDescription(this.settingRepo), "");
			return;
		}
		ServerSettingsForm.SetIpList(setting, ServerSettingsForm.GetControlText(this.ipListTextBox));
		if (!ServerSettingsForm.SaveSysSetting(this.settingRepo, setting))
		{
			MessageHelper.OpenErrorDialog(this, ServerSettingsForm.GetErrorNumber(this.settingRepo), ServerSettingsForm.GetErrorDescription(this.settingRepo), "");
			return;
		}
		ServerSettingsForm.SetDialogResult(this, System.Windows.Forms.DialogResult.OK);
		ServerSettingsForm.CloseForm(this);
	}
	private void RestrictCheckBox_CheckedChanged(object sender, System.EventArgs e)
	{
		ServerSettingsForm.SetEnabled(this.ipListTextBox, ServerSettingsForm.IsChecked(this.restrictCheckBox));
		if (!ServerSettingsForm.IsChecked(this.restrictCheckBox))
		{
			ServerSettingsForm.SetControlText(this.ipListTextBox, "");
		}
	}
	private void ServerSettingsForm_Load(object sender, System.EventArgs e)
	{
		ServerSettingsForm.ConnectRepo(this.settingRepo, AppState.ConnectionState, "", "");
		cESSysSetting setting = ServerSettingsForm.GetSysSetting(this.settingRepo, false);
		if (setting == null)
		{
			MessageHelper.OpenErrorDialog(this, ServerSettingsForm.GetErrorNumber(this.settingRepo), ServerSettingsForm.GetErrorDescription(this.settingRepo), "");
			return;
		}
		MetroFramework.Controls.MetroCheckBox checkBox = this.restrictCheckBox;
		bool hasIpList;
		ServerSettingsForm.SetEnabled(this.ipListTextBox, hasIpList = ServerSettingsForm.IsDifferent(ServerSettingsForm.GetIpList(setting), ""));
		ServerSettingsForm.SetChecked(checkBox, hasIpList);
		ServerSettingsForm.SetControlText(this.ipListTextBox, ServerSettingsForm.GetIpList(setting));
		ServerSettingsForm.SetControlText(this, ServerSettingsForm.Concatenate(Module.fx<string>(2406874224u), ServerSettingsForm.GetControlText(this)));
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			ServerSettingsForm.DisposeObject(this.components);
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = ServerSettingsForm.CreateResourceManager(ServerSettingsForm.GetTypeFromHandle(typeof(ServerSettingsForm).TypeHandle));
		this.restrictCheckBox = ServerSettingsForm.CreateRestrictCheckBox();
		this.hintLabel = ServerSettingsForm.CreateHintLabel();
		this.ipListTextBox = ServerSettingsForm.CreateIpListTextBox();
		this.okButton = ServerSettingsForm.CreateButton();
		this.cancelButton = ServerSettingsForm.CreateButton();
		ServerSettingsForm.SuspendControlLayout(this);
		ServerSettingsForm.SetBackColor(this.restrictCheckBox, System.Drawing.Color.Transparent);
		ServerSettingsForm.SetCursor(this.restrictCheckBox, ServerSettingsForm.GetDefaultCursor());
		ServerSettingsForm.SetForeColor(this.restrictCheckBox, ServerSettingsForm.GetControlTextColor());
		ServerSettingsForm.SetLocation(this.restrictCheckBox, new System.Drawing.Point(12, 38));
		ServerSettingsForm.SetControlName(this.restrictCheckBox, Module.fx<string>(3055091132u));
		ServerSettingsForm.SetSize(this.restrictCheckBox, new System.Drawing.Size(333, 21));
		ServerSettingsForm.SetTabIndex(this.restrictCheckBox, 2);
		ServerSettingsForm.SetTag(this.restrictCheckBox, Module.fw<string>(3950217239u));
		ServerSettingsForm.SetControlText(this.restrictCheckBox, Module.fx<string>(3582032510u));
		ServerSettingsForm.SetUseSelectable(this.restrictCheckBox, true);
		ServerSettingsForm.SetUseVisualStyleBackColor(this.restrictCheckBox, false);
		ServerSettingsForm.AddCheckedChangedHandler(this.restrictCheckBox, new System.EventHandler(this.RestrictCheckBox_CheckedChanged));
		ServerSettingsForm.SetBackColor(this.hintLabel, System.Drawing.Color.Transparent);
		ServerSettingsForm.SetCursor(this.hintLabel, ServerSettingsForm.GetDefaultCursor());
		ServerSettingsForm.SetForeColor(this.hintLabel, ServerSettingsForm.GetControlTextColor());
		ServerSettingsForm.SetLocation(this.hintLabel, new System.Drawing.Point(25, 97));
		ServerSettingsForm.SetControlName(this.hintLabel, Module.fv<string>(3751766042u));
		ServerSettingsForm.SetSize(this.hintLabel, new System.Drawing.Size(303, 19));
		ServerSettingsForm.SetTabIndex(this.hintLabel, 11);
		ServerSettingsForm.SetTag(this.hintLabel, Module.fx<string>(462223500u));
		ServerSettingsForm.SetControlText(this.hintLabel, Module.fz<string>(456380450u));
		ServerSettingsForm.SetButtonImage(ServerSettingsForm.GetCustomButton(this.ipListTextBox), null);
		ServerSettingsForm.SetLocation(ServerSettingsForm.GetCustomButton(this.ipListTextBox), new System.Drawing.Point(378, 1));
		ServerSettingsForm.SetControlName(ServerSettingsForm.GetCustomButton(this.ipListTextBox), "");
		ServerSettingsForm.SetSize(ServerSettingsForm.GetCustomButton(this.ipListTextBox), new System.Drawing.Size(23, 23));
		ServerSettingsForm.SetButtonStyle(ServerSettingsForm.GetCustomButton(this.ipListTextBox), MetroFramework.MetroColorStyle.Blue);
		ServerSettingsForm.SetTabIndex(ServerSettingsForm.GetCustomButton(this.ipListTextBox), 1);
		ServerSettingsForm.SetButtonTheme(ServerSettingsForm.GetCustomButton(this.ipListTextBox), MetroFramework.MetroThemeStyle.Light);
		ServerSettingsForm.SetButtonUseSelectable(ServerSettingsForm.GetCustomButton(this.ipListTextBox), true);
		ServerSettingsForm.SetVisible(ServerSettingsForm.GetCustomButton(this.ipListTextBox), false);
		ServerSettingsForm.SetEnabled(this.ipListTextBox, false);
		ServerSettingsForm.SetLines(this.ipListTextBox, new string[0]);
		ServerSettingsForm.SetLocation(this.ipListTextBox, new System.Drawing.Point(25, 65));
		ServerSettingsForm.SetMaxLength(this.ipListTextBox, 32767);
		ServerSettingsForm.SetControlName(this.ipListTextBox, Module.fx<string>(1252635567u));
		ServerSettingsForm.SetPasswordChar(this.ipListTextBox, '\0');
		ServerSettingsForm.SetScrollBars(this.ipListTextBox, System.Windows.Forms.ScrollBars.None);
		ServerSettingsForm.SetSelectedText(this.ipListTextBox, "");
		ServerSettingsForm.SetSelectionLength(this.ipListTextBox, 0);
		ServerSettingsForm.SetSelectionStart(this.ipListTextBox, 0);
		ServerSettingsForm.SetShortcutsEnabled(this.ipListTextBox, true);
		ServerSettingsForm.SetSize(this.ipListTextBox, new System.Drawing.Size(402, 25));
		ServerSettingsForm.SetTabIndex(this.ipListTextBox, 12);
		ServerSettingsForm.SetTextBoxUseSelectable(this.ipListTextBox, true);
		ServerSettingsForm.SetWaterMarkColor(this.ipListTextBox, System.Drawing.Color.FromArgb(109, 109, 109));
		ServerSettingsForm.SetWaterMarkFont(this.ipListTextBox, ServerSettingsForm.CreateFont(Module.fv<string>(3818251172u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
		ServerSettingsForm.SetWordWrap(this.ipListTextBox, true);
		ServerSettingsForm.SetBackColor(this.okButton, ServerSettingsForm.GetControlBackColor());
		ServerSettingsForm.SetCursor(this.okButton, ServerSettingsForm.GetDefaultCursor());
		ServerSettingsForm.SetForeColor(this.okButton, ServerSettingsForm.GetControlTextColor());
		ServerSettingsForm.SetHighlight(this.okButton, true);
		ServerSettingsForm.SetLocation(this.okButton, new System.Drawing.Point(268, 190));
		ServerSettingsForm.SetControlName(this.okButton, Module.fy<string>(1743177918u));
		ServerSettingsForm.SetSize(this.okButton, new System.Drawing.Size(77, 25));
		ServerSettingsForm.SetTabIndex(this.okButton, 20);
		ServerSettingsForm.SetTag(this.okButton, Module.fz<string>(494836017u));
		ServerSettingsForm.SetControlText(this.okButton, Module.fw<string>(3261835626u));
		ServerSettingsForm.SetButtonSelectable(this.okButton, true);
		ServerSettingsForm.SetUseVisualStyleBackColor(this.okButton, false);
		ServerSettingsForm.AddClickHandler(this.okButton, new System.EventHandler(this.OkButton_Click));
		ServerSettingsForm.SetBackColor(this.cancelButton, ServerSettingsForm.GetControlBackColor());
		ServerSettingsForm.SetCursor(this.cancelButton, ServerSettingsForm.GetDefaultCursor());
		ServerSettingsForm.SetForeColor(this.cancelButton, ServerSettingsForm.GetControlTextColor());
		ServerSettingsForm.SetLocation(this.cancelButton, new System.Drawing.Point(351, 190));
		ServerSettingsForm.SetControlName(this.cancelButton, Module.fw<string>(46966672u));
		ServerSettingsForm.SetSize(this.cancelButton, new System.Drawing.Size(77, 25));
		ServerSettingsForm.SetTabIndex(this.cancelButton, 21);
		ServerSettingsForm.SetTag(this.cancelButton, Module.fx<string>(2122483906u));
		ServerSettingsForm.SetControlText(this.cancelButton, Module.fw<string>(725296117u));
		ServerSettingsForm.SetButtonSelectable(this.cancelButton, true);
		ServerSettingsForm.SetUseVisualStyleBackColor(this.cancelButton, false);
		ServerSettingsForm.AddClickHandler(this.cancelButton, new System.EventHandler(this.CancelButton_Click));
		ServerSettingsForm.SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 12f));
		ServerSettingsForm.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
		ServerSettingsForm.SetClientSize(this, new System.Drawing.Size(439, 225));
		ServerSettingsForm.AddControl(ServerSettingsForm.GetControls(this), this.okButton);
		ServerSettingsForm.AddControl(ServerSettingsForm.GetControls(this), this.cancelButton);
		ServerSettingsForm.AddControl(ServerSettingsForm.GetControls(this), this.ipListTextBox);
		ServerSettingsForm.AddControl(ServerSettingsForm.GetControls(this), this.hintLabel);
		ServerSettingsForm.AddControl(ServerSettingsForm.GetControls(this), this.restrictCheckBox);
		ServerSettingsForm.SetIcon(this, (System.Drawing.Icon)ServerSettingsForm.GetResourceObject(resources, Module.fv<string>(2379092826u)));
		ServerSettingsForm.SetFormName(this, Module.fy<string>(192043553u));
		ServerSettingsForm.SetFormTag(this, Module.fx<string>(4251169047u));
		ServerSettingsForm.SetControlText(this, Module.fw<string>(1033512508u));
		ServerSettingsForm.AddLoadHandler(this, new System.EventHandler(this.ServerSettingsForm_Load));
		ServerSettingsForm.ResumeControlLayout(this, false);
	}
	internal static ESSysSettingRepo CreateSettingRepo()
	{
		return new ESSysSettingRepo();
	}
	internal static System.Windows.Forms.DialogResult ShowDialogFor(System.Windows.Forms.Form form)
	{
		return form.ShowDialog();
	}
	internal static System.Windows.Forms.DialogResult GetDialogResult(System.Windows.Forms.Form form)
	{
		return form.DialogResult;
	}
	internal static void SetDialogResult(System.Windows.Forms.Form form, System.Windows.Forms.DialogResult result)
	{
		form.DialogResult = result;
	}
	internal static void CloseForm(System.Windows.Forms.Form form)
	{
		form.Close();
	}
	internal static cESSysSetting GetSysSetting(ESSysSettingRepo repo, bool flag)
	{
		return repo.GetOption(flag);
	}
	internal static int GetErrorNumber(ESBaseObj obj)
	{
		return obj.ErrNumber;
	}
	internal static string GetErrorDescription(ESBaseObj obj)
	{
		return obj.ErrDescription;
	}
	internal static string GetControlText(Control control)
	{
		return control.Text;
	}
	internal static void SetIpList(cESSysSetting setting, string value)
	{
		setting.IpList = value;
	}
	internal static bool SaveSysSetting(ESSysSettingRepo repo, cESSysSetting setting)
	{
		return repo.SetOption(setting);
	}
	internal static bool IsChecked(System.Windows.Forms.CheckBox checkBox)
	{
		return checkBox.Checked;
	}
	internal static void SetEnabled(Control control, bool value)
	{
		control.Enabled = value;
	}
	internal static void SetControlText(Control control, string value)
	{
		control.Text = value;
	}
	internal static void ConnectRepo(ESSysSettingRepo repo, CESTypeConnState state, string first, string second)
	{
		repo.Connect(state, first, second);
	}
	internal static string GetIpList(cESSysSetting setting)
	{
		return setting.IpList;
	}
	internal static bool IsDifferent(string left, string right)
	{
		return left != right;
	}
	internal static void SetChecked(System.Windows.Forms.CheckBox checkBox, bool value)
	{
		checkBox.Checked = value;
	}
	internal static string Concatenate(string left, string right)
	{
		return left + right;
	}
	internal static void DisposeObject(System.IDisposable disposable)
	{
		disposable.Dispose();
	}
	internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
	{
		return System.Type.GetTypeFromHandle(handle);
	}
	internal static System.ComponentModel.ComponentResourceManager CreateResourceManager(System.Type type)
	{
		return new System.ComponentModel.ComponentResourceManager(type);
	}
	internal static MetroFramework.Controls.MetroCheckBox CreateRestrictCheckBox()
	{
		return new MetroFramework.Controls.MetroCheckBox();
	}
	internal static MetroFramework.Controls.MetroLabel CreateHintLabel()
	{
		return new MetroFramework.Controls.MetroLabel();
	}
	internal static MetroFramework.Controls.MetroTextBox CreateIpListTextBox()
	{
		return new MetroFramework.Controls.MetroTextBox();
	}
	internal static MetroFramework.Controls.MetroButton CreateButton()
	{
		return new MetroFramework.Controls.MetroButton();
	}
	internal static void SuspendControlLayout(Control control)
	{
		control.SuspendLayout();
	}
	internal static void SetBackColor(Control control, System.Drawing.Color color)
	{
		control.BackColor = color;
	}
	internal static System.Windows.Forms.Cursor GetDefaultCursor()
	{
		return System.Windows.Forms.Cursors.Default;
	}
	internal static void SetCursor(Control control, System.Windows.Forms.Cursor cursor)
	{
		control.Cursor = cursor;
	}
	internal static System.Drawing.Color GetControlTextColor()
	{
		return System.Drawing.SystemColors.ControlText;
	}
	internal static void SetForeColor(Control control, System.Drawing.Color color)
	{
		control.ForeColor = color;
	}
	internal static void SetLocation(Control control, System.Drawing.Point location)
	{
		control.Location = location;
	}
	internal static void SetControlName(Control control, string name)
	{
		control.Name = name;
	}
	internal static void SetSize(Control control, System.Drawing.Size size)
	{
		control.Size = size;
	}
	internal static void SetTabIndex(Control control, int index)
	{
		control.TabIndex = index;
	}
	internal static void SetTag(Control control, object tag)
	{
		control.Tag = tag;
	}
	internal static void SetUseSelectable(MetroFramework.Controls.MetroCheckBox checkBox, bool value)
	{
		checkBox.UseSelectable = value;
	}
	internal static void SetUseVisualStyleBackColor(System.Windows.Forms.ButtonBase button, bool value)
	{
		button.UseVisualStyleBackColor = value;
	}
	internal static void AddCheckedChangedHandler(System.Windows.Forms.CheckBox checkBox, System.EventHandler handler)
	{
		checkBox.CheckedChanged += handler;
	}
	internal static MetroFramework.Controls.MetroTextBox.MetroTextButton GetCustomButton(MetroTextBox textBox)
	{
		return textBox.CustomButton;
	}
	internal static void SetButtonImage(MetroFramework.Controls.MetroTextBox.MetroTextButton button, System.Drawing.Image image)
	{
		button.Image = image;
	}
	internal static void SetButtonStyle(MetroFramework.Controls.MetroTextBox.MetroTextButton button, MetroFramework.MetroColorStyle style)
	{
		button.Style = style;
	}
	internal static void SetButtonTheme(MetroFramework.Controls.MetroTextBox.MetroTextButton button, MetroFramework.MetroThemeStyle theme)
	{
		button.Theme = theme;
	}
	internal static void SetButtonUseSelectable(MetroFramework.Controls.MetroTextBox.MetroTextButton button, bool value)
	{
		button.UseSelectable = value;
	}
	internal static void SetVisible(Control control, bool value)
	{
		control.Visible = value;
	}
	internal static void SetLines(MetroTextBox textBox, string[] lines)
	{
		textBox.Lines = lines;
	}
	internal static void SetMaxLength(MetroTextBox textBox, int length)
	{
		textBox.MaxLength = length;
	}
	internal static void SetPasswordChar(MetroTextBox textBox, char value)
	{
		textBox.PasswordChar = value;
	}
	internal static void SetScrollBars(MetroTextBox textBox, System.Windows.Forms.ScrollBars scrollBars)
	{
		textBox.ScrollBars = scrollBars;
	}
	internal static void SetSelectedText(MetroTextBox textBox, string text)
	{
		textBox.SelectedText = text;
	}
	internal static void SetSelectionLength(MetroTextBox textBox, int length)
	{
		textBox.SelectionLength = length;
	}
	internal static void SetSelectionStart(MetroTextBox textBox, int start)
	{
		textBox.SelectionStart = start;
	}
	internal static void SetShortcutsEnabled(MetroTextBox textBox, bool value)
	{
		textBox.ShortcutsEnabled = value;
	}
	internal static void SetTextBoxUseSelectable(MetroTextBox textBox, bool value)
	{
		textBox.UseSelectable = value;
	}
	internal static void SetWaterMarkColor(MetroTextBox textBox, System.Drawing.Color color)
	{
		textBox.WaterMarkColor = color;
	}
	internal static System.Drawing.Font CreateFont(string familyName, float emSize, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit)
	{
		return new System.Drawing.Font(familyName, emSize, style, unit);
	}
	internal static void SetWaterMarkFont(MetroTextBox textBox, System.Drawing.Font font)
	{
		textBox.WaterMarkFont = font;
	}
	internal static void SetWordWrap(MetroTextBox textBox, bool value)
	{
		textBox.WordWrap = value;
	}
	internal static System.Drawing.Color GetControlBackColor()
	{
		return System.Drawing.SystemColors.Control;
	}
	internal static void SetHighlight(MetroFramework.Controls.MetroButton button, bool value)
	{
		button.Highlight = value;
	}
	internal static void SetButtonSelectable(MetroFramework.Controls.MetroButton button, bool value)
	{
		button.UseSelectable = value;
	}
	internal static void AddClickHandler(Control control, System.EventHandler handler)
	{
		control.Click += handler;
	}
	internal static void SetAutoScaleDimensions(System.Windows.Forms.ContainerControl control, System.Drawing.SizeF dimensions)
	{
		control.AutoScaleDimensions = dimensions;
	}
	internal static void SetAutoScaleMode(System.Windows.Forms.ContainerControl control, System.Windows.Forms.AutoScaleMode mode)
	{
		control.AutoScaleMode = mode;
	}
	internal static void SetClientSize(System.Windows.Forms.Form form, System.Drawing.Size size)
	{
		form.ClientSize = size;
	}
	internal static System.Windows.Forms.Control.ControlCollection GetControls(Control control)
	{
		return control.Controls;
	}
	internal static void AddControl(System.Windows.Forms.Control.ControlCollection controls, Control control)
	{
		controls.Add(control);
	}
	internal static object GetResourceObject(System.Resources.ResourceManager resources, string name)
	{
		return resources.GetObject(name);
	}
	internal static void SetIcon(System.Windows.Forms.Form form, System.Drawing.Icon icon)
	{
		form.Icon = icon;
	}
	internal static void SetFormName(Control control, string name)
	{
		control.Name = name;
	}
	internal static void SetFormTag(Control control, object tag)
	{
		control.Tag = tag;
	}
	internal static void AddLoadHandler(System.Windows.Forms.Form form, System.EventHandler handler)
	{
		form.Load += handler;
	}
	internal static void ResumeControlLayout(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}
}
