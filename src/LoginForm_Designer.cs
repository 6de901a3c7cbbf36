/*
 * Holds the designer half of LoginForm: disposal, control construction and layout, and a set of
 * one-line static wrappers. Each wrapper forwards a single WinForms or MetroFramework property
 * set, method call or event subscription. InitializeComponent builds every field control, places
 * it on the form, and wires the Click, Load and Activated handlers used by the other half. The
 * remaining wrappers are called by those handlers for dialogs, repository access, path building
 * and logging. The wrappers add no checks, so they fail exactly as the member they forward to
 * would.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;



partial class LoginForm : BaseForm
{
	/// <summary>
	/// Disposes the components container only when called from Dispose(), not from a finalizer,
	/// then lets the base form release its own resources and child controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			DisposeObject(components);
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// Builds the controls inside a SuspendLayout/ResumeLayout pair so that the many property sets
	/// don't each trigger a layout pass. The user box is disabled and preset to a fixed name, and
	/// the password box masks input with '*'. Both text boxes hide their built-in custom button.
	/// The password box and the link share tab index 0, the user box has 1, login 4 and cancel 5.
	/// Load and Activated are subscribed here, so they only fire after this method has run.
	/// </summary>
	private void InitializeComponent()
	{
		this.changeLink = CreateMetroLink();
		this.cancelButton = CreateMetroButton();
		this.loginButton = CreateMetroButton();
		this.workPasswordTextBox = CreateMetroTextBox();
		this.workPasswordLabel = CreateMetroLabel();
		this.userTextBox = CreateMetroTextBox();
		this.userLabel = CreateMetroLabel();
		SuspendControlLayout(this);
		SetBackColor(this.changeLink, Color.Transparent);
		SetCursor(this.changeLink, GetHandCursor());
		SetFontUnderLine(this.changeLink, false);
		SetLocation(this.changeLink, new Point(13, 164));
		SetControlName(this.changeLink, "metroLink1");
		SetSize(this.changeLink, new Size(108, 30));
		SetTabIndex(this.changeLink, 0);
		SetTag(this.changeLink, "http://www.vendor.example");
		SetText(this.changeLink, "修改用户名/密码");
		SetButtonTextAlign(this.changeLink, ContentAlignment.MiddleLeft);
		SetLinkUseCustomBackColor(this.changeLink, true);
		SetLinkSelectable(this.changeLink, true);
		AddClickHandler(this.changeLink, new EventHandler(this.ChangeLink_Click));

		SetLocation(this.cancelButton, new Point(196, 133));
		SetControlName(this.cancelButton, "cancel_btn");
		SetSize(this.cancelButton, new Size(75, 25));
		SetTabIndex(this.cancelButton, 5);
		SetTag(this.cancelButton, "CANCEL");
		SetText(this.cancelButton, "取消");
		SetButtonSelectable(this.cancelButton, true);
		AddClickHandler(this.cancelButton, new EventHandler(this.CancelButton_Click));

		SetButtonHighlight(this.loginButton, true);
		SetLocation(this.loginButton, new Point(104, 133));
		SetControlName(this.loginButton, "login_btn");
		SetSize(this.loginButton, new Size(75, 25));
		SetTabIndex(this.loginButton, 4);
		SetTag(this.loginButton, "ACCEPT");
		SetText(this.loginButton, "登录");
		SetButtonSelectable(this.loginButton, true);
		AddClickHandler(this.loginButton, new EventHandler(this.LoginButton_Click));

		SetTextButtonImage(GetCustomButton(this.workPasswordTextBox), null);
		SetLocation(GetCustomButton(this.workPasswordTextBox), new Point(210, 1));
		SetControlName(GetCustomButton(this.workPasswordTextBox), "");
		SetSize(GetCustomButton(this.workPasswordTextBox), new Size(23, 23));
		SetTextButtonStyle(GetCustomButton(this.workPasswordTextBox), MetroFramework.MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(this.workPasswordTextBox), 1);
		SetTextButtonTheme(GetCustomButton(this.workPasswordTextBox), MetroFramework.MetroThemeStyle.Light);
		SetTextButtonSelectable(GetCustomButton(this.workPasswordTextBox), true);
		SetVisible(GetCustomButton(this.workPasswordTextBox), false);

		SetLines(this.workPasswordTextBox, new string[0]);
		SetLocation(this.workPasswordTextBox, new Point(104, 84));
		SetMargin(this.workPasswordTextBox, new Padding(6));
		SetMaxLength(this.workPasswordTextBox, 32767);
		SetControlName(this.workPasswordTextBox, "txt_workpwd");
		SetPasswordChar(this.workPasswordTextBox, '*');
		SetScrollBars(this.workPasswordTextBox, ScrollBars.None);
		SetSelectedText(this.workPasswordTextBox, "");
		SetSelectionLength(this.workPasswordTextBox, 0);
		SetSelectionStart(this.workPasswordTextBox, 0);
		SetShortcutsEnabled(this.workPasswordTextBox, true);
		SetSize(this.workPasswordTextBox, new Size(234, 25));
		SetTabIndex(this.workPasswordTextBox, 0);
		SetTextBoxSelectable(this.workPasswordTextBox, true);
		SetWaterMarkColor(this.workPasswordTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(this.workPasswordTextBox, CreateFont("Britannic Bold", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(this.workPasswordTextBox, true);

		SetBackColor(this.workPasswordLabel, Color.Transparent);
		SetLocation(this.workPasswordLabel, new Point(13, 86));
		SetMargin(this.workPasswordLabel, new Padding(6, 0, 6, 0));
		SetControlName(this.workPasswordLabel, "lb_workpwd");
		SetSize(this.workPasswordLabel, new Size(84, 20));
		SetTabIndex(this.workPasswordLabel, 2);
		SetTag(this.workPasswordLabel, "work_pwd");
		SetText(this.workPasswordLabel, "工作密码:");
		SetLabelTextAlign(this.workPasswordLabel, ContentAlignment.MiddleRight);

		SetTextButtonImage(GetCustomButton(this.userTextBox), null);
		SetLocation(GetCustomButton(this.userTextBox), new Point(210, 1));
		SetControlName(GetCustomButton(this.userTextBox), "");
		SetSize(GetCustomButton(this.userTextBox), new Size(23, 23));
		SetTextButtonStyle(GetCustomButton(this.userTextBox), MetroFramework.MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(this.userTextBox), 1);
		SetTextButtonTheme(GetCustomButton(this.userTextBox), MetroFramework.MetroThemeStyle.Light);
		SetTextButtonSelectable(GetCustomButton(this.userTextBox), true);
		SetVisible(GetCustomButton(this.userTextBox), false);

		SetEnabled(this.userTextBox, false);
		MetroFramework.Controls.MetroTextBox userBox = this.userTextBox;
		string[] userLines = new string[] { "Admin" };
		SetLines(userBox, userLines);
		SetLocation(this.userTextBox, new Point(104, 47));
		SetMargin(this.userTextBox, new Padding(6));
		SetMaxLength(this.userTextBox, 32767);
		SetControlName(this.userTextBox, "txt_user");
		SetPasswordChar(this.userTextBox, '\0');
		SetScrollBars(this.userTextBox, ScrollBars.None);
		SetSelectedText(this.userTextBox, "");
		SetSelectionLength(this.userTextBox, 0);
		SetSelectionStart(this.userTextBox, 0);
		SetShortcutsEnabled(this.userTextBox, true);
		SetSize(this.userTextBox, new Size(234, 25));
		SetTabIndex(this.userTextBox, 1);
		SetText(this.userTextBox, "Admin");
		SetTextBoxSelectable(this.userTextBox, true);
		SetWaterMarkColor(this.userTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(this.userTextBox, CreateFont("Britannic Bold", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(this.userTextBox, true);

		SetBackColor(this.userLabel, Color.Transparent);
		SetLocation(this.userLabel, new Point(13, 49));
		SetMargin(this.userLabel, new Padding(6, 0, 6, 0));
		SetControlName(this.userLabel, "lb_user");
		SetSize(this.userLabel, new Size(84, 25));
		SetTabIndex(this.userLabel, 0);
		SetTag(this.userLabel, "user_name");
		SetText(this.userLabel, "操作员:");
		SetLabelTextAlign(this.userLabel, ContentAlignment.MiddleRight);
		SetAutoScaleDimensions(this, new SizeF(6f, 12f));
		SetAutoScaleMode(this, AutoScaleMode.Font);
		SetClientSize(this, new Size(383, 215));
		AddControl(GetControls(this), this.changeLink);
		AddControl(GetControls(this), this.cancelButton);
		AddControl(GetControls(this), this.loginButton);
		AddControl(GetControls(this), this.workPasswordTextBox);
		AddControl(GetControls(this), this.workPasswordLabel);
		AddControl(GetControls(this), this.userTextBox);
		AddControl(GetControls(this), this.userLabel);
		SetFormMargin(this, new Padding(6));
		SetFormName(this, "ISysLogin");
		SetFormPadding(this, new Padding(18, 60, 18, 18));
		SetFormTag(this, "正在验证信息,请稍后...");
		SetText(this, "权限控制系统");
		AddActivatedHandler(this, new EventHandler(this.LoginForm_Activated));
		AddLoadHandler(this, new EventHandler(this.LoginForm_Load));
		ResumeControlLayout(this, false);
	}
	
	/// <summary>
	/// Modal display: the call returns only after the form closes. A form closed with Close while
	/// DialogResult is still None returns Cancel.
	/// </summary>
	internal static DialogResult ShowDialogOn(Form form, IWin32Window owner)
	{
		return form.ShowDialog(owner);
	}

	internal static void SetText(Control control, string text)
	{
		control.Text = text;
	}

	internal static void SetAcceptButton(Form form, IButtonControl button)
	{
		form.AcceptButton = button;
	}

	internal static ESSysSettingRepo CreateSettingRepo()
	{
		return new ESSysSettingRepo();
	}

	internal static void ConnectSettingRepo(ESSysSettingRepo settingDal, CESTypeConnState state, string ipaddr, string database)
	{
		settingDal.Connect(state, ipaddr, database);
	}

	internal static string GetControlText(Control control)
	{
		return control.Text;
	}

	/// <summary>
	/// Calls the instance method Trim, so a null value throws NullReferenceException instead of
	/// returning an empty string.
	/// </summary>
	internal static string TrimText(string value)
	{
		return value.Trim();
	}

	/// <summary>
	/// The boolean passes through unchanged. LoginButton_Click passes false and reads the
	/// repository's error properties when this returns false.
	/// </summary>
	internal static bool CheckPassword(ESSysSettingRepo esSysSettingRepo, string pwd, bool isUserPassword)
	{
		return esSysSettingRepo.CheckPwd(pwd, isUserPassword);
	}

	internal static int GetErrNumber(ESBaseObj esBaseObj)
	{
		return esBaseObj.ErrNumber;
	}

	internal static string GetErrDescription(ESBaseObj esBaseObj)
	{
		return esBaseObj.ErrDescription;
	}

	internal static string GetErrSource(ESBaseObj esBaseObj)
	{
		return esBaseObj.ErrSource;
	}

	internal static string GetStartupPath()
	{
		return Application.StartupPath;
	}

	/// <summary>
	/// Plain string concatenation with no separator handling, so the second part must bring its own
	/// leading backslash. For example, "C:\App" plus "\SysAdmin" gives "C:\App\SysAdmin", while
	/// "C:\App" plus "SysAdmin" gives "C:\AppSysAdmin".
	/// </summary>
	internal static string CombinePath(string first, string second)
	{
		return first + second;
	}

	/// <summary>
	/// Whitespace-only text counts as non-empty here, which is why callers trim before testing.
	/// </summary>
	internal static bool IsNullOrEmptyText(string input)
	{
		return string.IsNullOrEmpty(input);
	}

	internal static void HideControl(Control control)
	{
		control.Hide();
	}

	internal static ESSysLogRepo CreateLogRepo()
	{
		return new ESSysLogRepo();
	}

	internal static void ConnectLogRepo(ESSysLogRepo esSysLogRepo, CESTypeConnState state, string ipaddr, string database)
	{
		esSysLogRepo.Connect(state, ipaddr, database);
	}

	internal static string GetLocalIps()
	{
		return ComputerHelper.GetIps();
	}

	/// <summary>
	/// string.Concat treats null array elements as empty strings, so unfilled slots add nothing.
	/// </summary>
	internal static string ConcatStrings(string[] values)
	{
		return string.Concat(values);
	}

	internal static ESLogItem CreateLogItem(string sourPath, string detailInfo, CESEnum_AppNo appNo, CESEnum_LogType logType, string extra)
	{
		return new ESLogItem(sourPath, detailInfo, appNo, logType, extra);
	}

	internal static bool AddLogItem(ESSysLogRepo esSysLogRepo, ESLogItem e)
	{
		return esSysLogRepo.Add(e);
	}

	internal static void CloseForm(Form form)
	{
		form.Close();
	}

	/// <summary>
	/// Returns whether focus was actually taken. This can be false when the control isn't yet
	/// visible or selectable. LoginForm_Activated ignores the result.
	/// </summary>
	internal static bool FocusControl(Control control)
	{
		return control.Focus();
	}

	internal static void DisposeObject(IDisposable disposable)
	{
		disposable.Dispose();
	}

	internal static MetroFramework.Controls.MetroLink CreateMetroLink()
	{
		return new MetroFramework.Controls.MetroLink();
	}

	internal static MetroFramework.Controls.MetroButton CreateMetroButton()
	{
		return new MetroFramework.Controls.MetroButton();
	}

	internal static MetroFramework.Controls.MetroTextBox CreateMetroTextBox()
	{
		return new MetroFramework.Controls.MetroTextBox();
	}

	internal static MetroFramework.Controls.MetroLabel CreateMetroLabel()
	{
		return new MetroFramework.Controls.MetroLabel();
	}

	/// <summary>
	/// Must be paired with ResumeControlLayout on the same control. Otherwise layout stays
	/// suspended and later size or position changes won't be laid out.
	/// </summary>
	internal static void SuspendControlLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void SetBackColor(Control control, Color color)
	{
		control.BackColor = color;
	}

	internal static Cursor GetHandCursor()
	{
		return Cursors.Hand;
	}

	internal static void SetCursor(Control control, Cursor cursor)
	{
		control.Cursor = cursor;
	}

	internal static void SetFontUnderLine(MetroFramework.Controls.MetroLink metroLink, bool value)
	{
		metroLink.FontUnderLine = value;
	}

	internal static void SetLocation(Control control, Point point)
	{
		control.Location = point;
	}

	internal static void SetControlName(Control control, string name)
	{
		control.Name = name;
	}

	internal static void SetSize(Control control, Size size)
	{
		control.Size = size;
	}

	internal static void SetTabIndex(Control control, int tabIndex)
	{
		control.TabIndex = tabIndex;
	}

	internal static void SetTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	internal static void SetButtonTextAlign(ButtonBase buttonBase, ContentAlignment contentAlignment)
	{
		buttonBase.TextAlign = contentAlignment;
	}

	internal static void SetLinkUseCustomBackColor(MetroFramework.Controls.MetroLink metroLink, bool value)
	{
		metroLink.UseCustomBackColor = value;
	}

	internal static void SetLinkSelectable(MetroFramework.Controls.MetroLink metroLink, bool value)
	{
		metroLink.UseSelectable = value;
	}

	internal static void AddClickHandler(Control control, EventHandler handler)
	{
		control.Click += handler;
	}

	internal static void SetButtonSelectable(MetroFramework.Controls.MetroButton metroButton, bool value)
	{
		metroButton.UseSelectable = value;
	}

	internal static void SetButtonHighlight(MetroFramework.Controls.MetroButton metroButton, bool value)
	{
		metroButton.Highlight = value;
	}

	/// <summary>
	/// Returns the text box's embedded button so that InitializeComponent can style it and hide it.
	/// Both text boxes set its Visible to false.
	/// </summary>
	internal static MetroFramework.Controls.MetroTextBox.MetroTextButton GetCustomButton(MetroFramework.Controls.MetroTextBox metroTextBox)
	{
		return metroTextBox.CustomButton;
	}

	internal static void SetTextButtonImage(MetroFramework.Controls.MetroTextBox.MetroTextButton metroTextButton, Image image)
	{
		metroTextButton.Image = image;
	}

	internal static void SetTextButtonStyle(MetroFramework.Controls.MetroTextBox.MetroTextButton metroTextButton, MetroFramework.MetroColorStyle metroColorStyle)
	{
		metroTextButton.Style = metroColorStyle;
	}

	internal static void SetTextButtonTheme(MetroFramework.Controls.MetroTextBox.MetroTextButton metroTextButton, MetroFramework.MetroThemeStyle metroThemeStyle)
	{
		metroTextButton.Theme = metroThemeStyle;
	}

	internal static void SetTextButtonSelectable(MetroFramework.Controls.MetroTextBox.MetroTextButton metroTextButton, bool value)
	{
		metroTextButton.UseSelectable = value;
	}

	internal static void SetVisible(Control control, bool value)
	{
		control.Visible = value;
	}

	internal static void SetLines(MetroFramework.Controls.MetroTextBox metroTextBox, string[] value)
	{
		metroTextBox.Lines = value;
	}

	internal static void SetMargin(Control control, Padding padding)
	{
		control.Margin = padding;
	}

	internal static void SetMaxLength(MetroFramework.Controls.MetroTextBox metroTextBox, int value)
	{
		metroTextBox.MaxLength = value;
	}

	/// <summary>
	/// A value of '\0' disables masking, which is how the user box shows plain text while the
	/// password box uses '*'.
	/// </summary>
	internal static void SetPasswordChar(MetroFramework.Controls.MetroTextBox metroTextBox, char value)
	{
		metroTextBox.PasswordChar = value;
	}

	internal static void SetScrollBars(MetroFramework.Controls.MetroTextBox metroTextBox, ScrollBars scrollBars)
	{
		metroTextBox.ScrollBars = scrollBars;
	}

	internal static void SetSelectedText(MetroFramework.Controls.MetroTextBox metroTextBox, string value)
	{
		metroTextBox.SelectedText = value;
	}

	internal static void SetSelectionLength(MetroFramework.Controls.MetroTextBox metroTextBox, int value)
	{
		metroTextBox.SelectionLength = value;
	}

	internal static void SetSelectionStart(MetroFramework.Controls.MetroTextBox metroTextBox, int value)
	{
		metroTextBox.SelectionStart = value;
	}

	internal static void SetShortcutsEnabled(MetroFramework.Controls.MetroTextBox metroTextBox, bool value)
	{
		metroTextBox.ShortcutsEnabled = value;
	}

	internal static void SetTextBoxSelectable(MetroFramework.Controls.MetroTextBox metroTextBox, bool value)
	{
		metroTextBox.UseSelectable = value;
	}

	internal static void SetWaterMarkColor(MetroFramework.Controls.MetroTextBox metroTextBox, Color value)
	{
		metroTextBox.WaterMarkColor = value;
	}

	internal static Font CreateFont(string familyName, float emSize, FontStyle fontStyle, GraphicsUnit graphicsUnit)
	{
		return new Font(familyName, emSize, fontStyle, graphicsUnit);
	}

	internal static void SetWaterMarkFont(MetroFramework.Controls.MetroTextBox metroTextBox, Font value)
	{
		metroTextBox.WaterMarkFont = value;
	}

	internal static void SetWordWrap(MetroFramework.Controls.MetroTextBox metroTextBox, bool value)
	{
		metroTextBox.WordWrap = value;
	}

	internal static void SetLabelTextAlign(Label label, ContentAlignment contentAlignment)
	{
		label.TextAlign = contentAlignment;
	}

	internal static void SetEnabled(Control control, bool value)
	{
		control.Enabled = value;
	}

	/// <summary>
	/// These dimensions are the font size the layout was designed for (6 by 12). With
	/// AutoScaleMode.Font, positions and sizes are scaled by the ratio of the actual font to this
	/// base.
	/// </summary>
	internal static void SetAutoScaleDimensions(ContainerControl containerControl, SizeF sizeF)
	{
		containerControl.AutoScaleDimensions = sizeF;
	}

	internal static void SetAutoScaleMode(ContainerControl containerControl, AutoScaleMode autoScaleMode)
	{
		containerControl.AutoScaleMode = autoScaleMode;
	}

	internal static void SetClientSize(Form form, Size size)
	{
		form.ClientSize = size;
	}

	internal static Control.ControlCollection GetControls(Control control)
	{
		return control.Controls;
	}

	/// <summary>
	/// Adding a control parents it to the form. Until this happens, the location and size set
	/// earlier have no visible effect.
	/// </summary>
	internal static void AddControl(Control.ControlCollection controlCollection, Control control)
	{
		controlCollection.Add(control);
	}

	internal static void SetFormMargin(Form form, Padding padding)
	{
		form.Margin = padding;
	}

	internal static void SetFormName(Control control, string name)
	{
		control.Name = name;
	}

	internal static void SetFormPadding(MetroForm metroForm, Padding padding)
	{
		metroForm.Padding = padding;
	}

	internal static void SetFormTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	/// <summary>
	/// Activated fires each time the form becomes the active window, not just once, so the password
	/// box is refocused on every return to the dialog.
	/// </summary>
	internal static void AddActivatedHandler(Form form, EventHandler value)
	{
		form.Activated += (value);
	}

	internal static void AddLoadHandler(Form form, EventHandler value)
	{
		form.Load += (value);
	}

	/// <summary>
	/// Passing false resumes layout without forcing an immediate layout pass. The pending layout
	/// then happens when the form is first shown.
	/// </summary>
	internal static void ResumeControlLayout(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}
}
