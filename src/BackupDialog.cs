/*
 * Modal dialog that collects a backup folder and an optional second folder, then asks an
 * ESBackUpRepo to back up the application whose id was passed in. ShowBackupDialog stores the id
 * and shows the form. The Load handler rejects one DBMS type; otherwise it connects the repo,
 * checks for an NFS server and sets control states in FillCB. The check-box and text handlers
 * enable, disable or mirror the two folder fields according to the special-database flag and the
 * NFS result. The OK handler runs the backup behind a progress display, and the small static
 * wrappers at the end each forward one property or call.
 */
using System;
using System.Windows.Forms;

internal partial class BackupDialog : BaseForm
{
	  /// <summary>
	  /// When the server settings report this DBMS value, Load shows a warning and closes the
	  /// dialog.
	  /// </summary>
	  private const CLDBCommon.DBMSTypes UnsupportedDbmsType = (CLDBCommon.DBMSTypes) 15;

	  /// <summary>
	  /// BackupApps fills this by reference; only an empty value after a successful run lets OK set
	  /// DialogResult.OK.
	  /// </summary>
	  private string backupResult = "";
	  private int appId;
	  /// <summary>
	  /// Set once in Load; FillCB and the folder TextChanged handler read it instead of querying
	  /// the repo again.
	  /// </summary>
	  private bool hasNfsServer;
	  private ESBackUpRepo backupRepo;

	  public BackupDialog()
	  {
		InitializeComponent();
	  }

	  /// <summary>
	  /// by is kept as appId and later passed, as a string, to BackupApps; the call blocks until
	  /// the form closes.
	  /// </summary>
	  public DialogResult ShowBackupDialog(Form owner, int by)
	  {
		appId = by;
		SetStartPosition(this, FormStartPosition.CenterParent);
		return ShowDialogWithOwner(this, owner);
	  }

	  private void BackupDialog_Load(object sender, EventArgs e)
	  {
		if (AppState.ServerIniSettings.dbmsType == UnsupportedDbmsType)
		{
		  MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fv<string>(821851427u), Module.fv<string>(2206989626u)), false, "");
		  CloseForm(this);
		  return;
		}
		// Order matters: the repo is connected before FindNfsServer queries it, and FillCB reads
		// hasNfsServer.
		backupRepo = CreateBackupRepo();
		ConnectRepo(backupRepo, AppState.ConnectionState, "", "");
		hasNfsServer = FindNfsServer();
		FillCB();
	  }

	  private bool FindNfsServer()
	  {
		return HasNfsServer(backupRepo, appId);
	  }

	  private void FillCB()
	  {
		// Setting Checked raises CheckedChanged when the value changes, so
		// checkBoxBackUNB_CheckedChanged can run here, clearing and enabling the folder box.
		SetChecked(checkBoxNewBackUpFolder, true);
		if (AppState.IsSpecialDatabase())
		{
		  SetVisible(metroLabel1_1, false);
		  SetEnabled(btnPasswordHide, true);
		  SetEnabled(btnPasswordShow, false);
		  SetEnabled(textBoxBackUpFolderPassword, false);
		  // Without an NFS server the second-folder option is forced off and locked.
		  if (!hasNfsServer)
		  {
			SetChecked(checkBoxESFtpPasswordChg, false);
			SetEnabled(checkBoxESFtpPasswordChg, false);
		  }
		}
		else
		{
		  SetVisible(metroLabel1_1, true);
		  SetEnabled(btnPasswordHide, false);
		  if (!hasNfsServer)
		  {
			SetChecked(checkBoxESFtpPasswordChg, false);
			SetEnabled(checkBoxESFtpPasswordChg, false);
			SetEnabled(textBoxBackUpFolderPassword, false);
			SetEnabled(btnPasswordShow, false);
		  }
		  // Only a box still checked at this point disables the second-folder field and its picker
		  // button.
		  if (IsChecked(checkBoxESFtpPasswordChg))
		  {
			SetEnabled(textBoxBackUpFolderPassword, false);
			SetEnabled(btnPasswordShow, false);
		  }
		}
	  }

	  /// <summary>
	  /// Any toggle clears the folder text first; unchecking also disables the folder field and its
	  /// picker button.
	  /// </summary>
	  private void checkBoxBackUNB_CheckedChanged(object sender, EventArgs e)
	  {
		SetText(textBoxBackUpFolder, "");
		if (IsChecked(checkBoxNewBackUpFolder))
		{
		  if (AppState.IsSpecialDatabase())
			SetEnabled(btnPasswordHide, true);
		  SetEnabled(textBoxBackUpFolder, true);
		}
		else
		{
		  SetEnabled(btnPasswordHide, false);
		  SetEnabled(textBoxBackUpFolder, false);
		}
	  }

	  private void checkBoxESFtpPasswordChg_CheckedChanged(object sender, EventArgs e)
	  {
		if (!IsChecked(checkBoxESFtpPasswordChg))
		{
		  SetEnabled(textBoxBackUpFolderPassword, false);
		  SetEnabled(btnPasswordShow, false);
		}
		else
		{
		  // For a special database the second folder starts as a copy of the first, and
		  // textBoxBackUpFolder_TextChanged keeps it in step afterwards.
		  if (AppState.IsSpecialDatabase())
			SetText(textBoxBackUpFolderPassword, GetText(textBoxBackUpFolder));
		  else
		  {
			// Otherwise the field stays read-only, so only the picker button can fill it.
			SetEnabled(textBoxBackUpFolderPassword, false);
			SetEnabled(btnPasswordShow, true);
		  }
		}
	  }

	  private void textBoxBackUpFolder_TextChanged(object sender, EventArgs e)
	  {
		// Mirroring needs all three conditions: special database, NFS server found, and the
		// second-folder box checked.
		if (!AppState.IsSpecialDatabase() || !hasNfsServer || !IsChecked(checkBoxESFtpPasswordChg))
			return;
		SetText(textBoxBackUpFolderPassword, GetText(textBoxBackUpFolder));
	  }

	  private void metroButton_R_OK_Click(object sender, EventArgs e)
	  {
		try
		{
		  string bd8;
		  // Trim turns whitespace-only input into an empty string, e.g. "  " becomes "", so the
		  // check below returns without backing up.
		  if (IsChecked(checkBoxNewBackUpFolder))
			bd8 = TrimText(GetText(textBoxBackUpFolder));
		  else
			bd8 = "";
		  string bd9;
		  if (IsChecked(checkBoxESFtpPasswordChg))
			bd9 = TrimText(GetText(textBoxBackUpFolderPassword));
		  else
			bd9 = "";
		  // With the new-folder box unchecked, the click returns without running a backup or
		  // closing.
		  if (IsChecked(checkBoxNewBackUpFolder))
		  {
			if (IsNullOrEmptyText(bd8))
			  return;
			WorkerThreadHost.ShowProgress("", true);
			// Passes mode 0 and the id as text; on false, the repo's ErrNumber and ErrDescription
			// are shown under the form's title.
			if (!RunBackup(backupRepo, 0, appId.ToString(), bd8, ref backupResult, bd9))
			{
			  WorkerThreadHost.CloseProgress();
			  MessageHelper.OpenErrorDialog(this, GetErrorNumber(backupRepo), GetErrorDescription(backupRepo), GetText(this));
			  return;
			}
			else
			{
			  WorkerThreadHost.CloseProgress();
			  // A non-empty backupResult closes the form without setting DialogResult.OK.
			  if (IsNullOrEmptyText(backupResult))
			  {
				SetDialogResult(this, DialogResult.OK);
				CloseForm(this);
			  }
			  else
				CloseForm(this);
			}
		  }
		}
		catch (Exception ex)
		{
		  // Any exception hides the progress display and reports only the exception message.
		  WorkerThreadHost.CloseProgress();
		  MessageHelper.OpenErrorDialog(this, 0, GetExceptionMessage(ex), LocalizationHelper.TranslateKey(Module.fx<string>(3978922279u), Module.fx<string>(3067234682u)));
		}
	  }

	  private void metroButton_PasswordShow_Click(object sender, EventArgs e)
	  {
		SetText(textBoxBackUpFolderPassword, FolderPicker.SelectFolder(GetText(textBoxBackUpFolderPassword)));
	  }

	  private void metroButton_PasswordHide_Click(object sender, EventArgs e)
	  {
		SetText(textBoxBackUpFolder, FolderPicker.SelectFolder(GetText(textBoxBackUpFolder)));
	  }

	  private void metroButton_R_Cancel_Click(object sender, EventArgs e)
	  {
		SetDialogResult(this, DialogResult.Cancel);
		CloseForm(this);
	  }

	  /// <summary>
	  /// Thin wrappers: each forwards one property access or call unchanged and adds no checks of
	  /// its own.
	  /// </summary>
	  internal static void SetStartPosition(Form form, FormStartPosition position)
	  {
		form.StartPosition = position;
	  }

	  internal static DialogResult ShowDialogWithOwner(Form form, IWin32Window owner)
	  {
		return form.ShowDialog(owner);
	  }

	  internal static void CloseForm(Form form)
	  {
		form.Close();
	  }

	  internal static ESBackUpRepo CreateBackupRepo()
	  {
		return new ESBackUpRepo();
	  }

	  internal static void ConnectRepo(ESBackUpRepo repo, CESTypeConnState connState, string first, string second)
	  {
		repo.Connect(connState, first, second);
	  }

	  internal static bool HasNfsServer(ESBackUpRepo repo, int id)
	  {
		return repo.FindNFSServer(id);
	  }

	  internal static void SetChecked(CheckBox checkBox, bool value)
	  {
		checkBox.Checked = value;
	  }

	  internal static void SetVisible(Control control, bool value)
	  {
		control.Visible = value;
	  }

	  internal static void SetEnabled(Control control, bool value)
	  {
		control.Enabled = value;
	  }

	  internal static bool IsChecked(CheckBox checkBox)
	  {
		return checkBox.Checked;
	  }

	  internal static void SetText(Control control, string text)
	  {
		control.Text = text;
	  }

	  internal static string GetText(Control control)
	  {
		return control.Text;
	  }

	  internal static string TrimText(string text)
	  {
		return text.Trim();
	  }

	  internal static bool IsNullOrEmptyText(string text)
	  {
		return string.IsNullOrEmpty(text);
	  }

	  internal static bool RunBackup(ESBackUpRepo repo, int mode, string id, string folder, ref string result, string secondFolder)
	  {
		return repo.BackupApps(mode, id, folder, ref result, secondFolder);
	  }

	  internal static int GetErrorNumber(ESBaseObj obj)
	  {
		return obj.ErrNumber;
	  }

	  internal static string GetErrorDescription(ESBaseObj obj)
	  {
		return obj.ErrDescription;
	  }

	  internal static void SetDialogResult(Form form, DialogResult result)
	  {
		form.DialogResult = result;
	  }

	  internal static string GetExceptionMessage(Exception ex)
	  {
		return ex.Message;
	  }
}
