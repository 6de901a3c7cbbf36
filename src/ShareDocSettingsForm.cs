/*
 * A modal settings dialog for the shared-document server. On load it copies
 * AppState.ShareDocSetting into the check boxes and text boxes. OK validates the input, writes the
 * trimmed values back into that same shared object and saves it through ESSysSettingRepo. It then
 * starts a service stop or restart on a worker thread, and the completion callback closes the form
 * on the UI thread. The enabled state of the two group boxes follows the two check boxes, and it
 * is refreshed after loading and on every check change.
 */
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

internal class ShareDocSettingsForm : BaseForm
{
	/// <summary>
	/// InitializeComponent does not create this container, so Dispose skips it while it stays null.
	/// </summary>
	private IContainer components;

	private MetroCheckBox chkUseShareDoc;

	private GroupBox grpShareDoc;

	private MetroTextBox txtListenPort;

	private MetroTextBox txtIpPort;

	private MetroLabel lblListenPort;

	private MetroLabel lblIpPort;

	private MetroButton btnOK;

	private MetroButton btnCancel;

	/// <summary>
	/// Placed inside grpShareDoc, so clearing chkUseShareDoc disables this box along with
	/// everything else in that group.
	/// </summary>
	private MetroCheckBox chkUseSSL;

	/// <summary>
	/// Nested in grpShareDoc, so it is usable only when both check boxes are ticked.
	/// </summary>
	private GroupBox grpSSL;

	private MetroLabel lblKeyFile;

	private MetroButton btnBrowseKeyFile;

	private MetroTextBox txtKeyFile;

	private MetroLabel lblCertFile;

	private MetroButton btnBrowseCertFile;

	private MetroTextBox txtCertFile;

	private MetroTextBox txtSSLPort;

	private MetroTextBox txtSSLIpPort;

	private MetroLabel lblSSLPort;

	private MetroLabel lblSSLIpPort;

	public ShareDocSettingsForm()
	{
		InitializeComponent();
	}

	private void 取消设置按钮_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Filters typing in the listen-port box to digits. Enter (13) becomes Tab, and the test still
	/// uses the saved original code, so Enter is not blanked. '7' (55) passes, backspace (8)
	/// passes, and 'x' (120) is replaced by '\0', which discards it.
	/// </summary>
	private void txtListenPort_KeyPress(object sender, KeyPressEventArgs e)
	{
		byte b = (byte)e.KeyChar;
		if (b == 13)
		{
			e.KeyChar = '\t';
		}
		if ((b < 48 || b > 57) && b != 8 && b != 13)
		{
			e.KeyChar = '\0';
		}
	}

	private void ShareDocSettingsForm_Load(object sender, EventArgs e)
	{
		chkUseShareDoc.Checked = AppState.ShareDocSetting.UseShareDoc;
		txtIpPort.Text = AppState.ShareDocSetting.ShareDocSvrIpPort;
		txtListenPort.Text = AppState.ShareDocSetting.ShareDocSvrListenPort.ToString();
		// A stored port of 0 is shown as a preset text rather than "0".
		if (AppState.ShareDocSetting.ShareDocSvrListenPort == 0)
		{
			txtListenPort.Text = Module.fz<string>(2744311252u);
		}
		chkUseSSL.Checked = AppState.ShareDocSetting.ShareDocUseSSL;
		txtSSLIpPort.Text = AppState.ShareDocSetting.ShareDocSvrSSLIpPort;
		txtSSLPort.Text = AppState.ShareDocSetting.ShareDocSvrSSLPort.ToString();
		if (AppState.ShareDocSetting.ShareDocSvrSSLPort == 0)
		{
			txtSSLPort.Text = Module.fy<string>(2877189560u);
		}
		txtCertFile.Text = AppState.ShareDocSetting.ShareDocSvrSSLCertFile;
		txtKeyFile.Text = AppState.ShareDocSetting.ShareDocSvrSSLKeyFile;
		// Setting Checked to its current value raises no CheckedChanged, so the group states are
		// synced explicitly here.
		UpdateEnabledState();
	}

	private void chkUseShareDoc_CheckedChanged(object sender, EventArgs e)
	{
		UpdateEnabledState();
	}

	private void UpdateEnabledState()
	{
		grpShareDoc.Enabled = chkUseShareDoc.Checked;
		grpSSL.Enabled = chkUseSSL.Checked;
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		try
		{
			// Nothing is written unless validation passes. When sharing is off, the port boxes are
			// not checked, and a TryParse failure below stores 0.
			if (ValidateInput())
			{
				AppState.ShareDocSetting.UseShareDoc = chkUseShareDoc.Checked;
				AppState.ShareDocSetting.ShareDocSvrIpPort = txtIpPort.Text.Trim();
				int.TryParse(txtListenPort.Text.Trim(), out AppState.ShareDocSetting.ShareDocSvrListenPort);
				AppState.ShareDocSetting.ShareDocUseSSL = chkUseSSL.Checked;
				AppState.ShareDocSetting.ShareDocSvrSSLIpPort = txtSSLIpPort.Text.Trim();
				int.TryParse(txtSSLPort.Text.Trim(), out AppState.ShareDocSetting.ShareDocSvrSSLPort);
				AppState.ShareDocSetting.ShareDocSvrSSLCertFile = txtCertFile.Text.Trim();
				AppState.ShareDocSetting.ShareDocSvrSSLKeyFile = txtKeyFile.Text.Trim();
				ESSysSettingRepo eSSysSettingRepo = new ESSysSettingRepo();
				// Persists the whole settings object. On failure it reports the repository's error
				// number and text and keeps the dialog open.
				eSSysSettingRepo.Connect(AppState.ConnectionState, "", "");
				if (!eSSysSettingRepo.SetShareDoc(AppState.ShareDocSetting))
				{
					MessageHelper.OpenErrorDialog(this, eSSysSettingRepo.ErrNumber, eSSysSettingRepo.ErrDescription, Text);
					return;
				}
				if (!chkUseShareDoc.Checked)
				{
					// The delegate's BeginInvoke runs the service call on a thread-pool thread,
					// keeping the UI responsive, and OnServiceActionCompleted is called when it
					// finishes.
					new Action<string>(ServiceHelper.StopService).BeginInvoke(Module.fx<string>(2437604675u), OnServiceActionCompleted, null);
				}
				else
				{
					MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fx<string>(3858389901u), Module.fv<string>(2257203421u)), false, "");
					new Action<string>(ServiceHelper.RestartService).BeginInvoke(Module.fz<string>(672930890u), OnServiceActionCompleted, null);
				}
			}
		}
		catch (Exception ex)
		{
			MessageHelper.OpenErrorDialog(this, -1, ex.Message, Text);
		}
	}

	public DialogResult ShowSettingsDialog()
	{
		base.StartPosition = FormStartPosition.CenterParent;
		return ShowDialog();
	}

	/// <summary>
	/// Checks run in order: listen port, then the SSL port, certificate and key file only when SSL
	/// is ticked. The first failure shows a message, focuses the offending box and returns false.
	/// With sharing unticked it returns true without checking anything.
	/// </summary>
	private bool ValidateInput()
	{
		if (chkUseShareDoc.Checked)
		{
			int listenPort;
			if (!int.TryParse(txtListenPort.Text.Trim(), out listenPort))
			{
				MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fx<string>(2440680555u), Module.fy<string>(2358945717u)), Text);
				txtListenPort.Focus();
				return false;
			}
			if (chkUseSSL.Checked)
			{
				int sslPort;
				if (!int.TryParse(txtSSLPort.Text.Trim(), out sslPort))
				{
					MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fx<string>(232559142u), Module.fx<string>(4264055749u)), Text);
					txtSSLPort.Focus();
					return false;
				}
				if (string.IsNullOrEmpty(txtCertFile.Text))
				{
					MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fy<string>(3544449955u), Module.fx<string>(2846346403u)), Text);
					txtCertFile.Focus();
					return false;
				}
				// File.Exists returns false for a missing file and also for a malformed or
				// inaccessible path.
				if (!File.Exists(txtCertFile.Text))
				{
					MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fz<string>(3088415058u), Module.fx<string>(638224990u)), Text);
					txtCertFile.Focus();
					return false;
				}
				if (string.IsNullOrEmpty(txtKeyFile.Text))
				{
					MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fv<string>(1645318510u), Module.fx<string>(4163699848u)), Text);
					txtKeyFile.Focus();
					return false;
				}
				if (!File.Exists(txtKeyFile.Text))
				{
					MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fw<string>(353725882u), Module.fv<string>(1580909572u)), Text);
					txtKeyFile.Focus();
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Runs on the worker thread. If EndServiceAction reports failure, the form stays open.
	/// </summary>
	private void OnServiceActionCompleted(IAsyncResult asyncResult)
	{
		if (!MessageHelper.EndServiceAction(this, btnOK, asyncResult))
		{
			return;
		}
		if (asyncResult.IsCompleted)
		{
			// Controls may only be touched from the UI thread, so CloseWithOk is marshalled there
			// through btnOK's BeginInvoke.
			if (btnOK.InvokeRequired)
			{
				Action<string> action = CloseWithOk;
				btnOK.BeginInvoke(action, string.Empty);
			}
			else
			{
				btnOK.Enabled = false;
			}
		}
	}

	private void CloseWithOk(string unused)
	{
		Close();
		DialogResult = DialogResult.OK;
	}

	private void chkUseSSL_CheckedChanged(object sender, EventArgs e)
	{
		UpdateEnabledState();
	}

	/// <summary>
	/// The box is updated only when the user confirms with OK and the chosen name is non-empty.
	/// Cancel leaves the current path unchanged.
	/// </summary>
	private void btnBrowseCertFile_Click(object sender, EventArgs e)
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		string filter = Module.fv<string>(1404646157u);
		openFileDialog.Filter = filter;
		openFileDialog.FilterIndex = 0;
		openFileDialog.RestoreDirectory = true;
		if (openFileDialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		string fileName = openFileDialog.FileName;
		if (string.IsNullOrEmpty(fileName))
		{
			return;
		}
		if (!string.IsNullOrEmpty(fileName))
		{
			txtCertFile.Text = fileName;
		}
	}

	/// <summary>
	/// Same flow as the certificate browser, with its own filter and target box.
	/// </summary>
	private void btnBrowseKeyFile_Click(object sender, EventArgs e)
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		string filter = Module.fz<string>(4168797793u);
		openFileDialog.Filter = filter;
		openFileDialog.FilterIndex = 0;
		openFileDialog.RestoreDirectory = true;
		if (openFileDialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		string fileName = openFileDialog.FileName;
		if (string.IsNullOrEmpty(fileName))
		{
			return;
		}
		if (!string.IsNullOrEmpty(fileName))
		{
			txtKeyFile.Text = fileName;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls and nests the SSL group and SSL check box inside grpShareDoc. Layout is
	/// suspended while properties are set and then resumed once.
	/// </summary>
	private void InitializeComponent()
	{
		btnCancel = new MetroButton();
		btnOK = new MetroButton();
		grpShareDoc = new GroupBox();
		grpSSL = new GroupBox();
		lblKeyFile = new MetroLabel();
		btnBrowseKeyFile = new MetroButton();
		txtKeyFile = new MetroTextBox();
		lblCertFile = new MetroLabel();
		btnBrowseCertFile = new MetroButton();
		txtCertFile = new MetroTextBox();
		txtSSLPort = new MetroTextBox();
		txtSSLIpPort = new MetroTextBox();
		lblSSLPort = new MetroLabel();
		lblSSLIpPort = new MetroLabel();
		chkUseSSL = new MetroCheckBox();
		txtListenPort = new MetroTextBox();
		txtIpPort = new MetroTextBox();
		lblListenPort = new MetroLabel();
		lblIpPort = new MetroLabel();
		chkUseShareDoc = new MetroCheckBox();
		grpShareDoc.SuspendLayout();
		grpSSL.SuspendLayout();
		SuspendLayout();
		btnCancel.Location = new Point(111, 599);
		btnCancel.Name = Module.fz<string>(3097269606u);
		btnCancel.Size = new Size(75, 25);
		btnCancel.TabIndex = 4;
		btnCancel.Tag = Module.fv<string>(81494672u);
		btnCancel.Text = Module.fz<string>(994571804u);
		btnCancel.UseSelectable = true;
		btnCancel.Click += 取消设置按钮_Click;
		btnOK.Highlight = true;
		btnOK.Location = new Point(30, 599);
		btnOK.Name = Module.fy<string>(311333436u);
		btnOK.Size = new Size(75, 25);
		btnOK.TabIndex = 3;
		btnOK.Tag = Module.fw<string>(3815505868u);
		btnOK.Text = Module.fw<string>(870376387u);
		btnOK.UseSelectable = true;
		btnOK.Click += btnOK_Click;
		grpShareDoc.BackColor = Color.Transparent;
		grpShareDoc.Controls.Add(grpSSL);
		grpShareDoc.Controls.Add(chkUseSSL);
		grpShareDoc.Controls.Add(txtListenPort);
		grpShareDoc.Controls.Add(txtIpPort);
		grpShareDoc.Controls.Add(lblListenPort);
		grpShareDoc.Controls.Add(lblIpPort);
		grpShareDoc.Location = new Point(30, 66);
		grpShareDoc.Name = Module.fx<string>(395673930u);
		grpShareDoc.Size = new Size(420, 527);
		grpShareDoc.TabIndex = 2;
		grpShareDoc.TabStop = false;
		grpSSL.Controls.Add(lblKeyFile);
		grpSSL.Controls.Add(btnBrowseKeyFile);
		grpSSL.Controls.Add(txtKeyFile);
		grpSSL.Controls.Add(lblCertFile);
		grpSSL.Controls.Add(btnBrowseCertFile);
		grpSSL.Controls.Add(txtCertFile);
		grpSSL.Controls.Add(txtSSLPort);
		grpSSL.Controls.Add(txtSSLIpPort);
		grpSSL.Controls.Add(lblSSLPort);
		grpSSL.Controls.Add(lblSSLIpPort);
		grpSSL.Location = new Point(20, 203);
		grpSSL.Name = Module.fv<string>(88423143u);
		grpSSL.Size = new Size(377, 303);
		grpSSL.TabIndex = 15;
		grpSSL.TabStop = false;
		grpSSL.Tag = Module.fv<string>(99157966u);
		grpSSL.Text = Module.fx<string>(3272931880u);
		lblKeyFile.AutoSize = true;
		lblKeyFile.Location = new Point(5, 144);
		lblKeyFile.Name = Module.fw<string>(913900468u);
		lblKeyFile.Size = new Size(106, 20);
		lblKeyFile.TabIndex = 24;
		lblKeyFile.Tag = Module.fz<string>(1678779389u);
		lblKeyFile.Text = Module.fy<string>(804214188u);
		btnBrowseKeyFile.Location = new Point(325, 167);
		btnBrowseKeyFile.Name = Module.fz<string>(1090139820u);
		btnBrowseKeyFile.Size = new Size(38, 25);
		btnBrowseKeyFile.TabIndex = 23;
		btnBrowseKeyFile.Tag = "";
		btnBrowseKeyFile.Text = Module.fy<string>(1436434979u);
		btnBrowseKeyFile.UseSelectable = true;
		btnBrowseKeyFile.Click += btnBrowseKeyFile_Click;
		txtKeyFile.CustomButton.Image = null;
		txtKeyFile.CustomButton.Location = new Point(290, 1);
		txtKeyFile.CustomButton.Name = "";
		txtKeyFile.CustomButton.Size = new Size(23, 23);
		txtKeyFile.CustomButton.Style = MetroColorStyle.Blue;
		txtKeyFile.CustomButton.TabIndex = 1;
		txtKeyFile.CustomButton.Theme = MetroThemeStyle.Light;
		txtKeyFile.CustomButton.UseSelectable = true;
		txtKeyFile.CustomButton.Visible = false;
		txtKeyFile.Lines = new string[0];
		txtKeyFile.Location = new Point(5, 167);
		txtKeyFile.MaxLength = 32767;
		txtKeyFile.Name = Module.fz<string>(38790919u);
		txtKeyFile.PasswordChar = '\0';
		txtKeyFile.ScrollBars = ScrollBars.None;
		txtKeyFile.SelectedText = "";
		txtKeyFile.SelectionLength = 0;
		txtKeyFile.SelectionStart = 0;
		txtKeyFile.ShortcutsEnabled = true;
		txtKeyFile.Size = new Size(314, 25);
		txtKeyFile.TabIndex = 22;
		txtKeyFile.UseSelectable = true;
		txtKeyFile.WaterMarkColor = Color.FromArgb(109, 109, 109);
		txtKeyFile.WaterMarkFont = new Font(Module.fv<string>(3818251172u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
		txtKeyFile.WordWrap = true;
		lblCertFile.AutoSize = true;
		lblCertFile.Location = new Point(5, 79);
		lblCertFile.Name = Module.fz<string>(1376369975u);
		lblCertFile.Size = new Size(108, 20);
		lblCertFile.TabIndex = 21;
		lblCertFile.Tag = Module.fv<string>(3363236222u);
		lblCertFile.Text = Module.fy<string>(240905663u);
		btnBrowseCertFile.Location = new Point(325, 102);
		btnBrowseCertFile.Name = Module.fz<string>(2179183086u);
		btnBrowseCertFile.Size = new Size(38, 25);
		btnBrowseCertFile.TabIndex = 20;
		btnBrowseCertFile.Tag = "";
		btnBrowseCertFile.Text = Module.fv<string>(2476398297u);
		btnBrowseCertFile.UseSelectable = true;
		btnBrowseCertFile.Click += btnBrowseCertFile_Click;
		txtCertFile.CustomButton.Image = null;
		txtCertFile.CustomButton.Location = new Point(290, 1);
		txtCertFile.CustomButton.Name = "";
		txtCertFile.CustomButton.Size = new Size(23, 23);
		txtCertFile.CustomButton.Style = MetroColorStyle.Blue;
		txtCertFile.CustomButton.TabIndex = 1;
		txtCertFile.CustomButton.Theme = MetroThemeStyle.Light;
		txtCertFile.CustomButton.UseSelectable = true;
		txtCertFile.CustomButton.Visible = false;
		txtCertFile.Lines = new string[0];
		txtCertFile.Location = new Point(5, 102);
		txtCertFile.MaxLength = 32767;
		txtCertFile.Name = Module.fy<string>(2711502431u);
		txtCertFile.PasswordChar = '\0';
		txtCertFile.ScrollBars = ScrollBars.None;
		txtCertFile.SelectedText = "";
		txtCertFile.SelectionLength = 0;
		txtCertFile.SelectionStart = 0;
		txtCertFile.ShortcutsEnabled = true;
		txtCertFile.Size = new Size(314, 25);
		txtCertFile.TabIndex = 19;
		txtCertFile.UseSelectable = true;
		txtCertFile.WaterMarkColor = Color.FromArgb(109, 109, 109);
		txtCertFile.WaterMarkFont = new Font(Module.fw<string>(2611930931u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
		txtCertFile.WordWrap = true;
		txtSSLPort.CustomButton.Image = null;
		txtSSLPort.CustomButton.Location = new Point(334, 1);
		txtSSLPort.CustomButton.Name = "";
		txtSSLPort.CustomButton.Size = new Size(23, 23);
		txtSSLPort.CustomButton.Style = MetroColorStyle.Blue;
		txtSSLPort.CustomButton.TabIndex = 1;
		txtSSLPort.CustomButton.Theme = MetroThemeStyle.Light;
		txtSSLPort.CustomButton.UseSelectable = true;
		txtSSLPort.CustomButton.Visible = false;
		txtSSLPort.Lines = new string[1] { Module.fx<string>(1386797799u) };
		txtSSLPort.Location = new Point(5, 40);
		txtSSLPort.MaxLength = 32767;
		txtSSLPort.Name = Module.fz<string>(858451199u);
		txtSSLPort.PasswordChar = '\0';
		txtSSLPort.ScrollBars = ScrollBars.None;
		txtSSLPort.SelectedText = "";
		txtSSLPort.SelectionLength = 0;
		txtSSLPort.SelectionStart = 0;
		txtSSLPort.ShortcutsEnabled = true;
		txtSSLPort.Size = new Size(358, 25);
		txtSSLPort.TabIndex = 18;
		txtSSLPort.Text = Module.fz<string>(3475067750u);
		txtSSLPort.UseSelectable = true;
		txtSSLPort.WaterMarkColor = Color.FromArgb(109, 109, 109);
		txtSSLPort.WaterMarkFont = new Font(Module.fy<string>(2800116288u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
		txtSSLPort.WordWrap = true;
		txtSSLIpPort.CustomButton.Image = null;
		txtSSLIpPort.CustomButton.Location = new Point(334, 1);
		txtSSLIpPort.CustomButton.Name = "";
		txtSSLIpPort.CustomButton.Size = new Size(23, 23);
		txtSSLIpPort.CustomButton.Style = MetroColorStyle.Blue;
		txtSSLIpPort.CustomButton.TabIndex = 1;
		txtSSLIpPort.CustomButton.Theme = MetroThemeStyle.Light;
		txtSSLIpPort.CustomButton.UseSelectable = true;
		txtSSLIpPort.CustomButton.Visible = false;
		txtSSLIpPort.Lines = new string[0];
		txtSSLIpPort.Location = new Point(5, 265);
		txtSSLIpPort.MaxLength = 32767;
		txtSSLIpPort.Name = Module.fw<string>(2007640960u);
		txtSSLIpPort.PasswordChar = '\0';
		txtSSLIpPort.ScrollBars = ScrollBars.None;
		txtSSLIpPort.SelectedText = "";
		txtSSLIpPort.SelectionLength = 0;
		txtSSLIpPort.SelectionStart = 0;
		txtSSLIpPort.ShortcutsEnabled = true;
		txtSSLIpPort.Size = new Size(358, 25);
		txtSSLIpPort.TabIndex = 17;
		txtSSLIpPort.UseSelectable = true;
		txtSSLIpPort.WaterMarkColor = Color.FromArgb(109, 109, 109);
		txtSSLIpPort.WaterMarkFont = new Font(Module.fx<string>(2109465583u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
		txtSSLIpPort.WordWrap = true;
		lblSSLPort.AutoSize = true;
		lblSSLPort.Location = new Point(5, 17);
		lblSSLPort.Name = Module.fw<string>(3685524929u);
		lblSSLPort.Size = new Size(102, 20);
		lblSSLPort.TabIndex = 16;
		lblSSLPort.Tag = Module.fy<string>(466229073u);
		lblSSLPort.Text = Module.fy<string>(4152823162u);
		lblSSLIpPort.Location = new Point(5, 205);
		lblSSLIpPort.Name = Module.fy<string>(2434486161u);
		lblSSLIpPort.Size = new Size(358, 57);
		lblSSLIpPort.TabIndex = 15;
		lblSSLIpPort.Tag = Module.fy<string>(83179276u);
		lblSSLIpPort.Text = Module.fx<string>(3557322198u);
		lblSSLIpPort.WrapToLine = true;
		chkUseSSL.AutoSize = true;
		chkUseSSL.Location = new Point(20, 180);
		chkUseSSL.Name = Module.fz<string>(1910468010u);
		chkUseSSL.Size = new Size(68, 17);
		chkUseSSL.TabIndex = 4;
		chkUseSSL.Tag = Module.fz<string>(3036918332u);
		chkUseSSL.Text = Module.fy<string>(4018378209u);
		chkUseSSL.UseSelectable = true;
		chkUseSSL.CheckedChanged += chkUseSSL_CheckedChanged;
		txtListenPort.CustomButton.Image = null;
		txtListenPort.CustomButton.Location = new Point(339, 1);
		txtListenPort.CustomButton.Name = "";
		txtListenPort.CustomButton.Size = new Size(23, 23);
		txtListenPort.CustomButton.Style = MetroColorStyle.Blue;
		txtListenPort.CustomButton.TabIndex = 1;
		txtListenPort.CustomButton.Theme = MetroThemeStyle.Light;
		txtListenPort.CustomButton.UseSelectable = true;
		txtListenPort.CustomButton.Visible = false;
		txtListenPort.Lines = new string[1] { Module.fv<string>(2289407890u) };
		txtListenPort.Location = new Point(20, 40);
		txtListenPort.MaxLength = 32767;
		txtListenPort.Name = Module.fz<string>(1254812933u);
		txtListenPort.PasswordChar = '\0';
		txtListenPort.ScrollBars = ScrollBars.None;
		txtListenPort.SelectedText = "";
		txtListenPort.SelectionLength = 0;
		txtListenPort.SelectionStart = 0;
		txtListenPort.ShortcutsEnabled = true;
		txtListenPort.Size = new Size(363, 25);
		txtListenPort.TabIndex = 3;
		txtListenPort.Text = Module.fy<string>(2741995514u);
		txtListenPort.UseSelectable = true;
		txtListenPort.WaterMarkColor = Color.FromArgb(109, 109, 109);
		txtListenPort.WaterMarkFont = new Font(Module.fy<string>(2800116288u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
		txtListenPort.WordWrap = true;
		txtListenPort.KeyPress += new KeyPressEventHandler(txtListenPort_KeyPress);
		txtIpPort.CustomButton.Image = null;
		txtIpPort.CustomButton.Location = new Point(339, 1);
		txtIpPort.CustomButton.Name = "";
		txtIpPort.CustomButton.Size = new Size(23, 23);
		txtIpPort.CustomButton.Style = MetroColorStyle.Blue;
		txtIpPort.CustomButton.TabIndex = 1;
		txtIpPort.CustomButton.Theme = MetroThemeStyle.Light;
		txtIpPort.CustomButton.UseSelectable = true;
		txtIpPort.CustomButton.Visible = false;
		txtIpPort.Lines = new string[0];
		txtIpPort.Location = new Point(20, 138);
		txtIpPort.MaxLength = 32767;
		txtIpPort.Name = Module.fy<string>(3133755146u);
		txtIpPort.PasswordChar = '\0';
		txtIpPort.ScrollBars = ScrollBars.None;
		txtIpPort.SelectedText = "";
		txtIpPort.SelectionLength = 0;
		txtIpPort.SelectionStart = 0;
		txtIpPort.ShortcutsEnabled = true;
		txtIpPort.Size = new Size(363, 25);
		txtIpPort.TabIndex = 2;
		txtIpPort.UseSelectable = true;
		txtIpPort.WaterMarkColor = Color.FromArgb(109, 109, 109);
		txtIpPort.WaterMarkFont = new Font(Module.fv<string>(3818251172u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
		txtIpPort.WordWrap = true;
		lblListenPort.AutoSize = true;
		lblListenPort.Location = new Point(20, 17);
		lblListenPort.Name = Module.fw<string>(3669834294u);
		lblListenPort.Size = new Size(163, 20);
		lblListenPort.TabIndex = 1;
		lblListenPort.Tag = Module.fv<string>(1850318243u);
		lblListenPort.Text = Module.fw<string>(1178909509u);
		lblIpPort.Location = new Point(20, 78);
		lblIpPort.Name = Module.fx<string>(1239617244u);
		lblIpPort.Size = new Size(377, 57);
		lblIpPort.TabIndex = 0;
		lblIpPort.Tag = Module.fv<string>(3213986796u);
		lblIpPort.Text = Module.fy<string>(15582253u);
		lblIpPort.WrapToLine = true;
		chkUseShareDoc.AutoSize = true;
		chkUseShareDoc.Location = new Point(14, 44);
		chkUseShareDoc.Name = Module.fy<string>(3572844060u);
		chkUseShareDoc.Size = new Size(120, 17);
		chkUseShareDoc.TabIndex = 0;
		chkUseShareDoc.Tag = Module.fw<string>(322935916u);
		chkUseShareDoc.Text = Module.fy<string>(2953496418u);
		chkUseShareDoc.UseSelectable = true;
		chkUseShareDoc.CheckedChanged += chkUseShareDoc_CheckedChanged;
		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(475, 650);
		Controls.Add(btnCancel);
		Controls.Add(btnOK);
		Controls.Add(grpShareDoc);
		Controls.Add(chkUseShareDoc);
		Name = Module.fw<string>(584080402u);
		Tag = Module.fx<string>(1390456861u);
		Text = Module.fx<string>(2180868928u);
		Load += ShareDocSettingsForm_Load;
		grpShareDoc.ResumeLayout(false);
		grpShareDoc.PerformLayout();
		grpSSL.ResumeLayout(false);
		grpSSL.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
