/*
 * A modal dialog that, on load, fills its caption and version labels from localized text and the
 * client version. About 10 ms after the message loop starts, its timer fires once and passes the
 * stored connection state to a COM wrapper, together with the window handles of the icon and
 * banner picture boxes. If that call returns false, an error dialog shows the wrapper's error
 * number and description. The buttons close the dialog or open help keyed by the form's Tag, and
 * the link opens a localized target.
 */
using CLDBCommon;
using Ocx11;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

internal class ServerConnectionDialog : BaseForm
{
	private IContainer components;
	private MetroFramework.Controls.MetroLabel metroLabel1;
	private MetroFramework.Controls.MetroLabel metroLabel2;
	private MetroFramework.Controls.MetroLabel metroLabel3;
	private MetroFramework.Controls.MetroButton metroButton1;
	private MetroFramework.Controls.MetroButton metroButton2;
	private LinkLabel linkLabel1;
	private MetroFramework.Controls.MetroLabel metroLabel4;
	internal PictureBox bannerPictureBox;
	private GroupBox groupBox1;
	internal PictureBox iconPictureBox;
	/// <summary>
	/// Starts enabled with a 10 ms interval, and its tick handler disables it first, so the connect
	/// call runs once per dialog.
	/// </summary>
	internal System.Windows.Forms.Timer connectTimer;

	public ServerConnectionDialog()
	{
		this.InitializeComponent();
	}

	private void Form_Load(object sender, EventArgs e)
	{
		string caption = "";
		caption = LocalizationHelper.TranslateKey(3121, "");
		caption = caption.Replace(Module.fx<string>(1639582893u), Module.fv<string>(257750256u));
		this.metroLabel1.Text = caption;
		// The version line is a translated prefix, then ClientVersion, then a fixed suffix
		// appended on the next line.
		this.metroLabel4.Text = LocalizationHelper.TranslateKey(3103, "") + AppState.ClientVersion;
		this.metroLabel4.Text = this.metroLabel4.Text + Module.fv<string>(1696562570u);
		string databaseName = Module.fv<string>(1707297393u);
		CLDBCommon.cDBAccessorCreator creator = new CLDBCommon.cDBAccessorCreator();
		CLDBCommon.IDBAccessor accessor = creator.CreateAccessor_Local(databaseName, null);
		IESRecordset recordset;
		string record;
		try
		{
			recordset = accessor.SelectTable(Module.fx<string>(1254836674u), Module.fv<string>(2785285940u), null, null, null, null, null);
			// Reads the first field of the selected row as text. Any exception from the select or
			// the read falls to the catch, which builds the record from ClientVersion instead.
			record = recordset.get_fields(0, "").ToString();
		}
		catch
		{
			record = Module.fv<string>(1664358101u) + AppState.ClientVersion + Module.fx<string>(3605153246u);
		}
		record = Module.fv<string>(1664358101u) + AppState.ClientVersion + Module.fy<string>(190911253u);
		// The record is split on the same separator that joins it. Indexes 0 to 8 are read below,
		// so fewer than nine pieces throws IndexOutOfRangeException.
		string[] parts = record.Split(new string[]
		{
			Module.fv<string>(1664358101u)
		}, StringSplitOptions.None);
		string part0 = parts[0];
		string part8 = parts[8];
		string part3 = parts[3];
		string part5 = parts[5];
		string part2 = parts[2];
		string info = "";
		// Server text is added only when part0 is non-empty and differs from the compared value.
		if (part0 != "")
		{
			if (part0 != Module.fz<string>(850551870u))
			{
				info += LocalizationHelper.TranslateKey(3115, "") + part0;
				info = info + Environment.NewLine + Module.fy<string>(483831686u) + LocalizationHelper.TranslateKey(Module.fv<string>(1610683986u)) + part2 + Module.fz<string>(2588205378u);
				if (part8 == Module.fx<string>(298525530u))
				{
					info += LocalizationHelper.TranslateKey(3125, "");
				}
			}
		}
		if (part8 == Module.fz<string>(3289834750u))
		{
			info += MessageHelper.FormatString(LocalizationHelper.TranslateKey(Module.fy<string>(4260555139u)), new object[]
			{
				part5
			});
		}
		info += Environment.NewLine;
		if (part3 != Module.fv<string>(1239125396u))
		{
			info += LocalizationHelper.TranslateKey(3110, "");
			// A negative count such as "-1" appends the text for key 3111, while "5" appends "5"
			// itself.
			if (Pubfunc.ToInt(part3) < 0)
			{
				info += LocalizationHelper.TranslateKey(3111, "");
			}
			else
			{
				info += part3;
			}
			info += Environment.NewLine;
		}
		info += LocalizationHelper.TranslateKey(3104, "");
		info = info + Environment.NewLine + LocalizationHelper.TranslateKey(3105, "");
		info = info + Environment.NewLine + LocalizationHelper.TranslateKey(3106, "");
		this.metroLabel2.Text = LocalizationHelper.TranslateKey(3100, "");
	}

	private static string sLocalIP()
	{
		// Reads a local-machine registry value and tries a second location when the first is null
		// or empty. The second result is returned as is, empty or not.
		string text = RegistryReader.ReadRegistryValue(RegistryReader.LocalMachineRoot, Module.fw<string>(2443747647u), Module.fz<string>(3721700535u));
		if (string.IsNullOrEmpty(text))
		{
			text = RegistryReader.ReadRegistryValue(RegistryReader.LocalMachineRoot, Module.fz<string>(298938756u), Module.fw<string>(2429239620u));
		}
		return text;
	}

	private void CloseButton_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	private void HelpButton_Click(object sender, EventArgs e)
	{
		// The help key is the form's Tag, which InitializeComponent sets, so a null Tag would
		// throw here.
		ProcessLauncher.OpenHelp(this.Tag.ToString(), this);
	}

	public DialogResult ShowCentered(Form owner)
	{
		// CenterParent only takes effect because the dialog is shown with ShowDialog and an owner.
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		return base.ShowDialog(owner);
	}

	private void Form_Paint(object sender, PaintEventArgs e)
	{
	}

	private void ConnectTimer_Tick(object sender, EventArgs e)
	{
		try
		{
			this.connectTimer.Enabled = false;
			CoESDBWrapperLib.cESDBWrapperReg cESDBWrapperReg = new CoESDBWrapperLib.cESDBWrapperRegClass();
			// The window handles are narrowed to int for the call.
			if (!cESDBWrapperReg.D7BD26C4C(AppState.ConnectionState.server, AppState.ConnectionState.port, "", "", AppState.ConnectionState.token, (int)AppState.ConnectionState.dbmsType, (int)AppState.ConnectionState.dbDriverType, 1, 0, CultureInfo.CurrentCulture.ToString(), AppState.ConnectionState.loginInfo.sesId, AppState.ConnectionState.clientInfo.version, this.iconPictureBox.Handle.ToInt32(), this.bannerPictureBox.Handle.ToInt32()))
			{
				MessageHelper.OpenErrorDialog(this, cESDBWrapperReg.errNumber, cESDBWrapperReg.errDescription, "");
			}
		}
		catch
		{
		}
	}

	private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		Process.Start(LocalizationHelper.TranslateKey(Module.fz<string>(3952721246u)));
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The timer is built with the components container, so Dispose frees it with the form.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
		this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
		this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
		this.metroButton1 = new MetroFramework.Controls.MetroButton();
		this.metroButton2 = new MetroFramework.Controls.MetroButton();
		this.linkLabel1 = new LinkLabel();
		this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
		this.bannerPictureBox = new PictureBox();
		this.groupBox1 = new GroupBox();
		this.iconPictureBox = new PictureBox();
		this.connectTimer = new System.Windows.Forms.Timer(this.components);
		((ISupportInitialize)this.bannerPictureBox).BeginInit();
		((ISupportInitialize)this.iconPictureBox).BeginInit();
		base.SuspendLayout();
		this.metroLabel1.BackColor = Color.Transparent;
		this.metroLabel1.Location = new System.Drawing.Point(80, 45);
		this.metroLabel1.Name = Module.fx<string>(2066168370u);
		this.metroLabel1.Size = new Size(284, 19);
		this.metroLabel1.TabIndex = 1;
		this.metroLabel1.Tag = Module.fy<string>(2016030874u);
		this.metroLabel1.Text = Module.fz<string>(1864206406u);
		this.metroLabel2.AutoSize = true;
		this.metroLabel2.BackColor = Color.Transparent;
		this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Small;
		this.metroLabel2.Location = new System.Drawing.Point(80, 203);
		this.metroLabel2.Name = Module.fy<string>(2218821943u);
		this.metroLabel2.Size = new Size(272, 17);
		this.metroLabel2.TabIndex = 4;
		this.metroLabel2.Tag = Module.fx<string>(2856580437u);
		this.metroLabel2.Text = Module.fy<string>(1700578100u);
		this.metroLabel3.BackColor = Color.Transparent;
		this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Small;
		this.metroLabel3.Location = new System.Drawing.Point(22, 241);
		this.metroLabel3.Name = Module.fz<string>(4235619284u);
		this.metroLabel3.Size = new Size(295, 58);
		this.metroLabel3.TabIndex = 5;
		this.metroLabel3.Tag = Module.fz<string>(3184270383u);
		this.metroLabel3.Text = Module.fx<string>(4052658352u);
		this.metroLabel3.WrapToLine = true;
		this.metroButton1.Location = new System.Drawing.Point(331, 236);
		this.metroButton1.Name = Module.fx<string>(2686730707u);
		this.metroButton1.Size = new Size(75, 25);
		this.metroButton1.TabIndex = 6;
		this.metroButton1.Tag = Module.fy<string>(3963088185u);
		this.metroButton1.Text = Module.fv<string>(38555380u);
		this.metroButton1.UseSelectable = true;
		this.metroButton1.Click += this.CloseButton_Click;
		this.metroButton2.Location = new System.Drawing.Point(331, 269);
		this.metroButton2.Name = Module.fw<string>(1181549298u);
		this.metroButton2.Size = new Size(75, 25);
		this.metroButton2.TabIndex = 7;
		this.metroButton2.Tag = Module.fy<string>(1736932947u);
		this.metroButton2.Text = Module.fz<string>(4259130687u);
		this.metroButton2.UseSelectable = true;
		this.metroButton2.Click += this.HelpButton_Click;
		this.linkLabel1.AutoSize = true;
		this.linkLabel1.Location = new System.Drawing.Point(80, 183);
		this.linkLabel1.Name = Module.fv<string>(4048180871u);
		this.linkLabel1.Size = new Size(131, 12);
		this.linkLabel1.TabIndex = 8;
		this.linkLabel1.TabStop = true;
		this.linkLabel1.Tag = Module.fw<string>(1254089433u);
		this.linkLabel1.Text = Module.fx<string>(2655868635u);
		this.linkLabel1.LinkClicked += this.LinkLabel_LinkClicked;
		this.metroLabel4.BackColor = Color.Transparent;
		this.metroLabel4.Location = new System.Drawing.Point(80, 64);
		this.metroLabel4.Name = Module.fw<string>(456147948u);
		this.metroLabel4.Size = new Size(284, 17);
		this.metroLabel4.TabIndex = 9;
		this.metroLabel4.Text = Module.fv<string>(1127616951u);
		this.bannerPictureBox.BackColor = Color.Transparent;
		this.bannerPictureBox.Location = new System.Drawing.Point(80, 84);
		this.bannerPictureBox.Name = Module.fw<string>(572212164u);
		this.bannerPictureBox.Size = new Size(326, 90);
		this.bannerPictureBox.TabIndex = 12;
		this.bannerPictureBox.TabStop = false;
		this.groupBox1.Location = new System.Drawing.Point(13, 222);
		this.groupBox1.Name = Module.fw<string>(3522388808u);
		this.groupBox1.Size = new Size(397, 8);
		this.groupBox1.TabIndex = 13;
		this.groupBox1.TabStop = false;
		this.iconPictureBox.Location = new System.Drawing.Point(13, 45);
		this.iconPictureBox.Name = Module.fz<string>(4117681668u);
		this.iconPictureBox.Size = new Size(53, 50);
		this.iconPictureBox.TabIndex = 14;
		this.iconPictureBox.TabStop = false;
		this.connectTimer.Enabled = true;
		this.connectTimer.Interval = 10;
		this.connectTimer.Tick += this.ConnectTimer_Tick;
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new Size(417, 319);
		this.Controls.Add(this.iconPictureBox);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.bannerPictureBox);
		this.Controls.Add(this.metroLabel4);
		this.Controls.Add(this.linkLabel1);
		this.Controls.Add(this.metroButton2);
		this.Controls.Add(this.metroButton1);
		this.Controls.Add(this.metroLabel3);
		this.Controls.Add(this.metroLabel2);
		this.Controls.Add(this.metroLabel1);
		this.Name = Module.fx<string>(1622905508u);
		this.Tag = Module.fy<string>(1106027399u);
		this.Text = Module.fz<string>(232878467u);
		this.Load += this.Form_Load;
		this.Paint += this.Form_Paint;
		((ISupportInitialize)this.bannerPictureBox).EndInit();
		((ISupportInitialize)this.iconPictureBox).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
