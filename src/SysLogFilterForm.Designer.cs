using MetroFramework;
using MetroFramework.Controls;

internal class SysLogFilterForm : BaseForm
{
	private global::System.ComponentModel.IContainer components;
	private global::MetroFramework.Controls.MetroCheckBox cbDate;
	private global::System.Windows.Forms.GroupBox groupBox1;
	private global::MetroFramework.Controls.MetroTextBox txtDesc;
	private global::MetroFramework.Controls.MetroLabel lblDesc;
	private global::MetroFramework.Controls.MetroLabel lblBeginDate;
	private global::MetroFramework.Controls.MetroLabel lblEndDate;
	private global::System.Windows.Forms.DateTimePicker dtpBeginDate;
	private global::MetroFramework.Controls.MetroButton btnOK;
	private global::MetroFramework.Controls.MetroButton btnCancel;
	private global::System.Windows.Forms.DateTimePicker dtpEndDate;
	private CESType_FilterSysLog m_filter = CreateFilter();
	public SysLogFilterForm()
	{
		InitializeComponent();
	}
	private void SysLogFilterForm_Load(object sender, global::System.EventArgs e)
	{
		if (m_filter.StartDate != global::System.DateTime.MinValue)
		{
			SetPickerValue(dtpBeginDate, m_filter.StartDate);
		}
		if (m_filter.EndDate != global::System.DateTime.MinValue)
		{
			SetPickerValue(dtpEndDate, m_filter.EndDate);
		}
	}
	private void SysLogFilterForm_FormClosed(object sender, global::System.Windows.Forms.FormClosedEventArgs e)
	{
		CloseForm(this);
	}
	private void btnCancel_Click(object sender, global::System.EventArgs e)
	{
		CloseForm(this);
		SetDialogResult(this, global::System.Windows.Forms.DialogResult.Cancel);
	}
	private void cbDate_CheckedChanged(object sender, global::System.EventArgs e)
	{
		SetEnabled(this.groupBox1, !IsChecked(this.cbDate));
	}
	private void btnOK_Click(object sender, global::System.EventArgs e)
	{
		if (!IsChecked(this.cbDate))
		{
			m_filter.StartDate = GetPickerValue(this.dtpBeginDate).Date;
			m_filter.EndDate = GetPickerValue(this.dtpEndDate).Date;
			if (!IsTextEmpty(TrimText(GetText(this.txtDesc))))
			{
				SetDescription(this.m_filter, TrimText(GetText(this.txtDesc)));
			}
			else
			{
				SetDescription(this.m_filter, "");
			}
		}
		else
		{
			m_filter.StartDate = global::System.DateTime.MinValue;
			m_filter.EndDate = global::System.DateTime.MinValue;
			SetDescription(m_filter, "");
		}
		CloseForm(this);
		SetDialogResult(this, global::System.Windows.Forms.DialogResult.OK);
	}
	public global::System.Windows.Forms.DialogResult ShowFilterDialog(global::System.Windows.Forms.Form form, CESType_FilterSysLog filter)
	{
		m_filter = filter;
		SetStartPosition(this, global::System.Windows.Forms.FormStartPosition.CenterParent);
		return ShowAsDialog(this, form);
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			DisposeObject(this.components);
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		this.cbDate = CreateAllDatesCheckBox();
		this.groupBox1 = CreateDateRangeGroup();
		this.dtpEndDate = CreateDatePicker();
		this.dtpBeginDate = CreateDatePicker();
		this.txtDesc = CreateDescriptionTextBox();
		this.lblDesc = CreateLabel();
		this.lblBeginDate = CreateLabel();
		this.lblEndDate = CreateLabel();
		this.btnOK = CreateButton();
		this.btnCancel = CreateButton();
		SuspendGroupLayout(this.groupBox1);
		SuspendFormLayout(this);
		this.cbDate.AutoSize = true;
		this.cbDate.Location = new global::System.Drawing.Point(13, 45);
		this.cbDate.Name = global::Module.fz<string>(4078084298u);
		this.cbDate.Size = new global::System.Drawing.Size(72, 17);
		this.cbDate.TabIndex = 0;
		this.cbDate.Tag = global::Module.fy<string>(32235509u);
		this.cbDate.Text = global::Module.fz<string>(1320018728u);
		this.cbDate.UseSelectable = true;
		this.cbDate.CheckedChanged += new global::System.EventHandler(this.cbDate_CheckedChanged);
		this.groupBox1.BackColor = global::System.Drawing.Color.Transparent;
		AddControl(GetGroupControls(this.groupBox1), this.dtpEndDate);
		AddControl(GetGroupControls(this.groupBox1), this.dtpBeginDate);
		AddControl(GetGroupControls(this.groupBox1), this.txtDesc);
		AddControl(GetGroupControls(this.groupBox1), this.lblDesc);
		AddControl(GetGroupControls(this.groupBox1), this.lblBeginDate);
		AddControl(GetGroupControls(this.groupBox1), this.lblEndDate);
		this.groupBox1.Location = new global::System.Drawing.Point(13, 67);
		this.groupBox1.Name = global::Module.fw<string>(3016973079u);
		this.groupBox1.Size = new global::System.Drawing.Size(462, 216);
		this.groupBox1.TabIndex = 1;
		this.groupBox1.TabStop = false;
		this.groupBox1.Tag = global::Module.fy<string>(1956011386u);
		this.groupBox1.Text = global::Module.fx<string>(3029637668u);
		this.dtpEndDate.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
		this.dtpEndDate.Location = new global::System.Drawing.Point(108, 49);
		this.dtpEndDate.Name = global::Module.fz<string>(1027792249u);
		this.dtpEndDate.Size = new global::System.Drawing.Size(133, 21);
		this.dtpEndDate.TabIndex = 9;
		this.dtpBeginDate.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
		this.dtpBeginDate.Location = new global::System.Drawing.Point(108, 22);
		this.dtpBeginDate.Name = global::Module.fw<string>(3814914564u);
		this.dtpBeginDate.Size = new global::System.Drawing.Size(133, 21);
		this.dtpBeginDate.TabIndex = 8;
		SetButtonImage(GetCustomButton(this.txtDesc), null);
		GetCustomButton(this.txtDesc).Location = new global::System.Drawing.Point(209, 2);
		GetCustomButton(this.txtDesc).Name = "";
		GetCustomButton(this.txtDesc).Size = new global::System.Drawing.Size(115, 115);
		SetButtonStyle(GetCustomButton(this.txtDesc), global::MetroFramework.MetroColorStyle.Blue);
		GetCustomButton(this.txtDesc).TabIndex = 1;
		SetButtonTheme(GetCustomButton(this.txtDesc), global::MetroFramework.MetroThemeStyle.Light);
		GetCustomButton(this.txtDesc).UseSelectable = true;
		GetCustomButton(this.txtDesc).Visible = false;
		this.txtDesc.Lines = new string[0];
		this.txtDesc.Location = new global::System.Drawing.Point(108, 76);
		this.txtDesc.MaxLength = 32767;
		this.txtDesc.Multiline = true;
		this.txtDesc.Name = global::Module.fx<string>(2372936272u);
		this.txtDesc.PasswordChar = '\0';
		this.txtDesc.ScrollBars = global::System.Windows.Forms.ScrollBars.None;
		this.txtDesc.SelectedText = "";
		this.txtDesc.SelectionLength = 0;
		this.txtDesc.SelectionStart = 0;
		this.txtDesc.ShortcutsEnabled = true;
		this.txtDesc.Size = new global::System.Drawing.Size(335, 117);
		this.txtDesc.TabIndex = 7;
		this.txtDesc.UseSelectable = true;
		this.txtDesc.WaterMarkColor = global::System.Drawing.Color.FromArgb(109, 109, 109);
		this.txtDesc.WaterMarkFont = CreateFont(global::Module.fz<string>(2593059899u), 12f, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Pixel);
		this.lblDesc.AutoSize = true;
		this.lblDesc.Location = new global::System.Drawing.Point(23, 76);
		this.lblDesc.Name = global::Module.fw<string>(230840591u);
		this.lblDesc.Size = new global::System.Drawing.Size(51, 20);
		this.lblDesc.TabIndex = 6;
		this.lblDesc.Tag = global::Module.fz<string>(2426670365u);
		this.lblDesc.Text = global::Module.fv<string>(2135660048u);
		this.lblBeginDate.AutoSize = true;
		this.lblBeginDate.Location = new global::System.Drawing.Point(23, 49);
		this.lblBeginDate.Name = global::Module.fy<string>(559189187u);
		this.lblBeginDate.Size = new global::System.Drawing.Size(79, 20);
		this.lblBeginDate.TabIndex = 3;
		this.lblBeginDate.Tag = global::Module.fz<string>(3567590958u);
		this.lblBeginDate.Text = global::Module.fv<string>(729052203u);
		this.lblEndDate.AutoSize = true;
		this.lblEndDate.Location = new global::System.Drawing.Point(23, 22);
		this.lblEndDate.Name = global::Module.fv<string>(1187527473u);
		this.lblEndDate.Size = new global::System.Drawing.Size(79, 20);
		this.lblEndDate.TabIndex = 0;
		this.lblEndDate.Tag = global::Module.fy<string>(1730687976u);
		this.lblEndDate.Text = global::Module.fx<string>(559955082u);
		this.btnOK.Highlight = true;
		this.btnOK.Location = new global::System.Drawing.Point(121, 289);
		this.btnOK.Name = global::Module.fz<string>(617628154u);
		this.btnOK.Size = new global::System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 2;
		this.btnOK.Tag = global::Module.fz<string>(1074815055u);
		this.btnOK.Text = global::Module.fx<string>(407365919u);
		this.btnOK.UseSelectable = true;
		this.btnOK.Click += new global::System.EventHandler(this.btnOK_Click);
		this.btnCancel.Location = new global::System.Drawing.Point(202, 289);
		this.btnCancel.Name = global::Module.fv<string>(124433964u);
		this.btnCancel.Size = new global::System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Tag = global::Module.fw<string>(696280063u);
		this.btnCancel.Text = global::Module.fw<string>(725296117u);
		this.btnCancel.UseSelectable = true;
		this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
		SetAutoScaleDimensions(this, new global::System.Drawing.SizeF(6f, 12f));
		SetAutoScaleMode(this, global::System.Windows.Forms.AutoScaleMode.Font);
		SetClientSize(this, new global::System.Drawing.Size(489, 329));
		AddControl(GetFormControls(this), this.btnCancel);
		AddControl(GetFormControls(this), this.btnOK);
		AddControl(GetFormControls(this), this.groupBox1);
		AddControl(GetFormControls(this), this.cbDate);
		SetMaximizeBox(this, false);
		SetMinimizeBox(this, false);
		SetFormName(this, global::Module.fw<string>(737164355u));
		SetFormTag(this, global::Module.fx<string>(3700100539u));
		SetText(this, global::Module.fw<string>(140561336u));
		SubscribeFormClosed(this, new global::System.Windows.Forms.FormClosedEventHandler(this.SysLogFilterForm_FormClosed));
		SubscribeLoad(this, new global::System.EventHandler(this.SysLogFilterForm_Load));
		ResumeGroupLayout(this.groupBox1, false);
		PerformGroupLayout(this.groupBox1);
		ResumeFormLayout(this, false);
		PerformFormLayout(this);
	}
	internal static CESType_FilterSysLog CreateFilter()
	{
		return new CESType_FilterSysLog();
	}
	internal static void SetPickerValue(global::System.Windows.Forms.DateTimePicker target, global::System.DateTime value)
	{
		target.Value = value;
	}
	internal static void CloseForm(global::System.Windows.Forms.Form target)
	{
		target.Close();
	}
	internal static void SetDialogResult(global::System.Windows.Forms.Form target, global::System.Windows.Forms.DialogResult value)
	{
		target.DialogResult = value;
	}
	internal static bool IsChecked(global::System.Windows.Forms.CheckBox target)
	{
		return target.Checked;
	}
	internal static void SetEnabled(global::System.Windows.Forms.Control target, bool value)
	{
		target.Enabled = value;
	}
	internal static global::System.DateTime GetPickerValue(global::System.Windows.Forms.DateTimePicker target)
	{
		return target.Value;
	}
	internal static string GetText(global::System.Windows.Forms.Control target)
	{
		return target.Text;
	}
	internal static string TrimText(string target)
	{
		return target.Trim();
	}
	internal static bool IsTextEmpty(string target)
	{
		return global::System.String.IsNullOrEmpty(target);
	}
	internal static void SetDescription(CESType_FilterSysLog target, string value)
	{
		target.Desc = value;
	}
	internal static void SetStartPosition(global::System.Windows.Forms.Form target, global::System.Windows.Forms.FormStartPosition value)
	{
		target.StartPosition = value;
	}
	internal static global::System.Windows.Forms.DialogResult ShowAsDialog(global::System.Windows.Forms.Form target, global::System.Windows.Forms.IWin32Window owner)
	{
		return target.ShowDialog(owner);
	}
	internal static void DisposeObject(global::System.IDisposable target)
	{
		target.Dispose();
	}
	internal static global::MetroFramework.Controls.MetroCheckBox CreateAllDatesCheckBox()
	{
		return new global::MetroFramework.Controls.MetroCheckBox();
	}
	internal static global::System.Windows.Forms.GroupBox CreateDateRangeGroup()
	{
		return new global::System.Windows.Forms.GroupBox();
	}
	internal static global::System.Windows.Forms.DateTimePicker CreateDatePicker()
	{
		return new global::System.Windows.Forms.DateTimePicker();
	}
	internal static global::MetroFramework.Controls.MetroTextBox CreateDescriptionTextBox()
	{
		return new global::MetroFramework.Controls.MetroTextBox();
	}
	internal static global::MetroFramework.Controls.MetroLabel CreateLabel()
	{
		return new global::MetroFramework.Controls.MetroLabel();
	}
	internal static global::MetroFramework.Controls.MetroButton CreateButton()
	{
		return new global::MetroFramework.Controls.MetroButton();
	}
	internal static void SuspendGroupLayout(global::System.Windows.Forms.Control target)
	{
		target.SuspendLayout();
	}
	internal static void SuspendFormLayout(global::System.Windows.Forms.Control target)
	{
		target.SuspendLayout();
	}
	internal static void SetAutoSize(global::System.Windows.Forms.Control target, bool value)
	{
		target.AutoSize = value;
	}
	internal static void SetLocation(global::System.Windows.Forms.Control target, global::System.Drawing.Point value)
	{
		target.Location = value;
	}
	internal static void SetName(global::System.Windows.Forms.Control target, string value)
	{
		target.Name = value;
	}
	internal static void SetSize(global::System.Windows.Forms.Control target, global::System.Drawing.Size value)
	{
		target.Size = value;
	}
	internal static void SetTabIndex(global::System.Windows.Forms.Control target, int value)
	{
		target.TabIndex = value;
	}
	internal static void SetTag(global::System.Windows.Forms.Control target, object value)
	{
		target.Tag = value;
	}
	internal static void SetText(global::System.Windows.Forms.Control target, string value)
	{
		target.Text = value;
	}
	internal static void SetCheckBoxUseSelectable(global::MetroFramework.Controls.MetroCheckBox target, bool value)
	{
		target.UseSelectable = value;
	}
	internal static void SubscribeCheckedChanged(global::System.Windows.Forms.CheckBox target, global::System.EventHandler handler)
	{
		target.CheckedChanged += handler;
	}
	internal static void SetBackColor(global::System.Windows.Forms.Control target, global::System.Drawing.Color value)
	{
		target.BackColor = value;
	}
	internal static global::System.Windows.Forms.Control.ControlCollection GetGroupControls(global::System.Windows.Forms.Control target)
	{
		return target.Controls;
	}
	internal static void AddControl(global::System.Windows.Forms.Control.ControlCollection target, global::System.Windows.Forms.Control value)
	{
		target.Add(value);
	}
	internal static void SetTabStop(global::System.Windows.Forms.GroupBox target, bool value)
	{
		target.TabStop = value;
	}
	internal static void SetPickerFormat(global::System.Windows.Forms.DateTimePicker target, global::System.Windows.Forms.DateTimePickerFormat value)
	{
		target.Format = value;
	}
	internal static global::MetroFramework.Controls.MetroTextBox.MetroTextButton GetCustomButton(global::MetroFramework.Controls.MetroTextBox target)
	{
		return target.CustomButton;
	}
	internal static void SetButtonImage(global::MetroFramework.Controls.MetroTextBox.MetroTextButton target, global::System.Drawing.Image value)
	{
		target.Image = value;
	}
	internal static void SetButtonStyle(global::MetroFramework.Controls.MetroTextBox.MetroTextButton target, global::MetroFramework.MetroColorStyle value)
	{
		target.Style = value;
	}
	internal static void SetButtonTheme(global::MetroFramework.Controls.MetroTextBox.MetroTextButton target, global::MetroFramework.MetroThemeStyle value)
	{
		target.Theme = value;
	}
	internal static void SetTextButtonUseSelectable(global::MetroFramework.Controls.MetroTextBox.MetroTextButton target, bool value)
	{
		target.UseSelectable = value;
	}
	internal static void SetVisible(global::System.Windows.Forms.Control target, bool value)
	{
		target.Visible = value;
	}
	internal static void SetLines(global::MetroFramework.Controls.MetroTextBox target, string[] value)
	{
		target.Lines = value;
	}
	internal static void SetMaxLength(global::MetroFramework.Controls.MetroTextBox target, int value)
	{
		target.MaxLength = value;
	}
	internal static void SetMultiline(global::MetroFramework.Controls.MetroTextBox target, bool value)
	{
		target.Multiline = value;
	}
	internal static void SetPasswordChar(global::MetroFramework.Controls.MetroTextBox target, char value)
	{
		target.PasswordChar = value;
	}
	internal static void SetScrollBars(global::MetroFramework.Controls.MetroTextBox target, global::System.Windows.Forms.ScrollBars value)
	{
		target.ScrollBars = value;
	}
	internal static void SetSelectedText(global::MetroFramework.Controls.MetroTextBox target, string value)
	{
		target.SelectedText = value;
	}
	internal static void SetSelectionLength(global::MetroFramework.Controls.MetroTextBox target, int value)
	{
		target.SelectionLength = value;
	}
	internal static void SetSelectionStart(global::MetroFramework.Controls.MetroTextBox target, int value)
	{
		target.SelectionStart = value;
	}
	internal static void SetShortcutsEnabled(global::MetroFramework.Controls.MetroTextBox target, bool value)
	{
		target.ShortcutsEnabled = value;
	}
	internal static void SetTextBoxUseSelectable(global::MetroFramework.Controls.MetroTextBox target, bool value)
	{
		target.UseSelectable = value;
	}
	internal static void SetWaterMarkColor(global::MetroFramework.Controls.MetroTextBox target, global::System.Drawing.Color value)
	{
		target.WaterMarkColor = value;
	}
	internal static global::System.Drawing.Font CreateFont(string familyName, float emSize, global::System.Drawing.FontStyle style, global::System.Drawing.GraphicsUnit unit)
	{
		return new global::System.Drawing.Font(familyName, emSize, style, unit);
	}
	internal static void SetWaterMarkFont(global::MetroFramework.Controls.MetroTextBox target, global::System.Drawing.Font value)
	{
		target.WaterMarkFont = value;
	}
	internal static void SetHighlight(global::MetroFramework.Controls.MetroButton target, bool value)
	{
		target.Highlight = value;
	}
	internal static void SetButtonUseSelectable(global::MetroFramework.Controls.MetroButton target, bool value)
	{
		target.UseSelectable = value;
	}
	internal static void SubscribeClick(global::System.Windows.Forms.Control target, global::System.EventHandler handler)
	{
		target.Click += handler;
	}
	internal static void SetAutoScaleDimensions(global::System.Windows.Forms.ContainerControl target, global::System.Drawing.SizeF value)
	{
		target.AutoScaleDimensions = value;
	}
	internal static void SetAutoScaleMode(global::System.Windows.Forms.ContainerControl target, global::System.Windows.Forms.AutoScaleMode value)
	{
		target.AutoScaleMode = value;
	}
	internal static void SetClientSize(global::System.Windows.Forms.Form target, global::System.Drawing.Size value)
	{
		target.ClientSize = value;
	}
	internal static global::System.Windows.Forms.Control.ControlCollection GetFormControls(global::System.Windows.Forms.Control target)
	{
		return target.Controls;
	}
	internal static void SetMaximizeBox(global::System.Windows.Forms.Form target, bool value)
	{
		target.MaximizeBox = value;
	}
	internal static void SetMinimizeBox(global::System.Windows.Forms.Form target, bool value)
	{
		target.MinimizeBox = value;
	}
	internal static void SetFormName(global::System.Windows.Forms.Control target, string value)
	{
		target.Name = value;
	}
	internal static void SetFormTag(global::System.Windows.Forms.Control target, object value)
	{
		target.Tag = value;
	}
	internal static void SubscribeFormClosed(global::System.Windows.Forms.Form target, global::System.Windows.Forms.FormClosedEventHandler handler)
	{
		target.FormClosed += handler;
	}
	internal static void SubscribeLoad(global::System.Windows.Forms.Form target, global::System.EventHandler handler)
	{
		target.Load += handler;
	}
	internal static void ResumeGroupLayout(global::System.Windows.Forms.Control target, bool performLayout)
	{
		target.ResumeLayout(performLayout);
	}
	internal static void PerformGroupLayout(global::System.Windows.Forms.Control target)
	{
		target.PerformLayout();
	}
	internal static void ResumeFormLayout(global::System.Windows.Forms.Control target, bool performLayout)
	{
		target.ResumeLayout(performLayout);
	}
	internal static void PerformFormLayout(global::System.Windows.Forms.Control target)
	{
		target.PerformLayout();
	}
}
