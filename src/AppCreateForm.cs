/*
 * Dialog that creates a new application: the user enters a name, picks a local database alias or
 * an existing server database, an icon and optionally departments. c_Create_Click validates, saves
 * the icon to a temporary file, checks uniqueness and creates the record. The Load handler
 * connects m_ESAppRepo and fills cboServer, and the two radio buttons switch the form between
 * alias and server modes through do_Checked. The department picker fills m_DeptList and
 * ckcUseGlobal, which creation reads later. An application-wide message filter hides the icon
 * panel when the user clicks elsewhere.
 */
using CLDBCommon;

internal partial class AppCreateForm : BaseForm, System.Windows.Forms.IMessageFilter
{
	/// <summary>
	/// Set by reference from the department picker; when true, creation copies the global home
	/// settings into the new database.
	/// </summary>
	private bool ckcUseGlobal;
	/// <summary>
	/// Shared by database listing and creation; connected once in the Load handler.
	/// </summary>
	private ESApplicationRepo m_ESAppRepo = new ESApplicationRepo();
	/// <summary>
	/// Comma-separated department ids chosen in the picker, e.g. "3,7"; empty means no departments
	/// are linked.
	/// </summary>
	private string m_DeptList = "";

	public AppCreateForm()
	{
		this.InitializeComponent();
		// picIcon_Click registers the form as an application-wide filter, so it is removed here
		// when the form closes.
		this.FormClosed += (s, e) => System.Windows.Forms.Application.RemoveMessageFilter(this);
	}

	public bool PreFilterMessage(ref System.Windows.Forms.Message msg)
	{
		// Hides the icon panel on messages 513 to 515 (Win32 left-button down, up and
		// double-click) aimed at any window other than the panel or its eight thumbnails, so a
		// click outside closes it.
		if (this.flpIcon.Handle != msg.HWnd && this.picIcon1.Handle != msg.HWnd && this.picIcon2.Handle != msg.HWnd && this.picIcon3.Handle != msg.HWnd && this.picIcon4.Handle != msg.HWnd && this.picIcon5.Handle != msg.HWnd && this.picIcon6.Handle != msg.HWnd && this.picIcon7.Handle != msg.HWnd && this.picIcon8.Handle != msg.HWnd && msg.Msg >= 513 && msg.Msg <= 515)
		{
			this.flpIcon.Visible = false;
		}
		// Returning false lets every message reach its target, so the filter only observes.
		return false;
	}

	public System.Windows.Forms.DialogResult ShowDialogCentered(System.Windows.Forms.Form owner)
	{
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		return this.ShowDialog(owner);
	}

	/// <summary>
	/// Connects the repository that show_dbms then queries. The path controls follow the database
	/// mode: non-default hides the path fields, mixed also locks the form to server mode, mobile
	/// enables the browse button, and otherwise the path is typed by hand.
	/// </summary>
	private void WelcomeBat_Load(object sender, System.EventArgs e)
	{
		this.m_ESAppRepo.Connect(AppState.CurrentSession, "", "");
		if (AppState.CurrentSession.dbmsType != DBMSTypes.DBMSDefault)
		{
			this.lblPath.Visible = false;
			this.brdApp.Visible = false;
			this.txtPath.Visible = false;
			this.lblHint.Text = "";
			if (AppState.CurrentSession.dbmsType == DBMSTypes.DBMSMixed)
			{
				this.radDBMS.Checked = true;
				this.radDBMS.Enabled = false;
				this.radSqlLocalDB.Enabled = false;
			}
		}
		else if (AppState.IsMobileVersion)
		{
			this.lblPath.Text = ResourceText.ComposeText(52608, "");
			this.brdApp.Enabled = true;
			this.lblHint.Text = "";
		}
		else
		{
			this.lblPath.Text = ResourceText.ComposeText(52624, "");
			this.brdApp.Enabled = false;
			this.txtPath.Enabled = true;
			this.lblHint.Text = ResourceText.ComposeText(52625, "");
		}
		this.show_dbms();
	}

	private void brdPath_Click(object sender, System.EventArgs e)
	{
		// An empty result means the user cancelled, so the current path is kept.
		string path = FolderPicker.SelectFolder("");
		if (!string.IsNullOrEmpty(path))
		{
			this.txtPath.Text = path;
		}
	}

	/// <summary>
	/// Each failure re-enables the button and returns, leaving the dialog open; only full success
	/// closes it with OK.
	/// </summary>
	private void c_Create_Click(object sender, System.EventArgs e)
	{
		if (!this.check_valid())
		{
			return;
		}
		cESApplication cESApplication = new cESApplication();
		cESApplication.AppName = this.c_Name.Text.Trim();
		// Local mode uses the typed alias and server mode uses the combo text; either way the
		// alias also becomes the database name.
		cESApplication.Alias = (this.radSqlLocalDB.Checked ? this.c_Alias.Text.Trim() : this.cboServer.Text);
		cESApplication.Db = cESApplication.Alias;
		string dbPath = this.txtPath.Text.Trim();
		// Outside the default DBMS the path field is hidden, so the startup folder is stored
		// instead.
		if (AppState.CurrentSession.dbmsType != DBMSTypes.DBMSDefault)
		{
			dbPath = System.Windows.Forms.Application.StartupPath;
		}
		else
		{
			// Strips one trailing backslash, e.g. C:\Data\ becomes C:\Data.
			if (dbPath.EndsWith("\\"))
			{
				dbPath = dbPath.Substring(0, dbPath.Length - 1);
			}
			// The folder is created automatically only in the mobile version; otherwise the path
			// is passed on as typed.
			if (dbPath != "" && !System.IO.Directory.Exists(dbPath) && AppState.IsMobileVersion)
			{
				System.IO.Directory.CreateDirectory(dbPath);
			}
		}
		cESApplication.DbPath = dbPath;
		// The chosen icon is saved beside the executable under a name ending in the application
		// id, and that path is stored on the record.
		string iconPath = System.Windows.Forms.Application.StartupPath + "\\AppIcon." + cESApplication.AppId;
		this.picIcon.Image.Save(iconPath);
		cESApplication.Icon = iconPath;
		this.c_Create.Enabled = false;
		this.lblState.Text = ResourceText.ComposeText(52621, "");
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// Pumps pending messages so the status text and wait cursor appear before the blocking
		// repository calls.
		System.Windows.Forms.Application.DoEvents();
		string duplicateMessage = "";
		if (!this.m_ESAppRepo.CheckUnique(ref duplicateMessage, cESApplication))
		{
			ErrorReporter.ShowError(this, -2147168881, this.m_ESAppRepo.ErrDescription, this.Text);
			this.c_Create.Enabled = true;
			return;
		}
		if (this.radSqlLocalDB.Checked)
		{
			if (!this.m_ESAppRepo.Create(cESApplication, true))
			{
				ErrorReporter.ShowError(this, this.m_ESAppRepo.ErrNumber, this.m_ESAppRepo.ErrDescription, this.Text);
				this.c_Create.Enabled = true;
				return;
			}
		}
		else if (!this.m_ESAppRepo.CreateWithDB(cESApplication))
		{
			ErrorReporter.ShowError(this, this.m_ESAppRepo.ErrNumber, this.m_ESAppRepo.ErrDescription, this.Text);
			this.c_Create.Enabled = true;
			return;
		}
		// For "3,7" this saves the links (3, AppId) and (7, AppId), then syncs global departments
		// and users for the whole list into the new database; Convert.ToInt32 throws on a
		// non-numeric id.
		if (!string.IsNullOrEmpty(this.m_DeptList))
		{
			ESDeptRepo eSDeptRepo = new ESDeptRepo();
			eSDeptRepo.Connect(AppState.CurrentSession, "", "");
			string deptList = this.m_DeptList;
			char[] separator = new char[]
			{
				','
			};
			string[] splitDeptIds = deptList.Split(separator);
			string[] deptIds = splitDeptIds;
			for (int i = 0; i < deptIds.Length; i++)
			{
				string deptId = deptIds[i];
				eSDeptRepo.SaveDeptApp(System.Convert.ToInt32(deptId), cESApplication.AppId);
			}
			eSDeptRepo.SyncGlobalDeptAndUser(this.m_DeptList, cESApplication.Db);
		}
		// Deletes every file in the startup folder whose path contains "AppIcon.", clearing this
		// and any earlier temporary icon.
		string[] files = System.IO.Directory.GetFiles(System.Windows.Forms.Application.StartupPath + "\\");
		for (int j = 0; j < files.Length; j++)
		{
			string filePath = files[j];
			if (filePath.Contains("AppIcon.") && System.IO.File.Exists(filePath))
			{
				System.IO.File.Delete(filePath);
			}
		}
		if (this.ckcUseGlobal)
		{
			ESHomeRepo eSHomeRepo = new ESHomeRepo();
			eSHomeRepo.Connect(AppState.CurrentSession, "", "");
			// The home record read here is copied into the database named by Db.
			ESHome oneHome = eSHomeRepo.GetOne(true, false);
			eSHomeRepo.SyncGlobalToApp(oneHome, cESApplication.Db);
		}
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		this.lblState.Text = ESBaseObj.StringsManager.FromResourceKey("ESCoreLib_GlobalStrings_Complete");
		this.c_Create.Enabled = true;
		System.Windows.Forms.MessageBox.Show(ResourceText.ComposeText(52612, ""), ResourceText.ComposeText(52613, ""), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		// Runs after the success message; it catches its own exceptions, so a failed user sync
		// does not stop the dialog from closing.
		this.check_SysSetting();
		if (System.IO.File.Exists(iconPath))
		{
			System.IO.File.Delete(iconPath);
		}
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.Close();
	}

	private void c_Cancel_Click(object sender, System.EventArgs e)
	{
		this.Close();
	}

	/// <summary>
	/// Stops at the first failure and focuses the offending control. The name is always required,
	/// the path only for the default DBMS, and in local mode the alias must be word characters only
	/// and start with a letter.
	/// </summary>
	private bool check_valid()
	{
		if (string.IsNullOrEmpty(this.c_Name.Text.Trim()))
		{
			ErrorReporter.ShowError(this, -2147168890, ResourceText.ComposeText(52614, ""), this.Text);
			this.c_Name.Focus();
			return false;
		}
		if (string.IsNullOrEmpty(this.txtPath.Text.Trim()) && AppState.CurrentSession.dbmsType == DBMSTypes.DBMSDefault)
		{
			ErrorReporter.ShowError(this, -2147168884, ResourceText.ComposeText(52620, ""), this.Text);
			this.brdApp.Focus();
			return false;
		}
		if (this.radSqlLocalDB.Checked)
		{
			if (string.IsNullOrEmpty(this.c_Alias.Text.Trim()))
			{
				ErrorReporter.ShowError(this, -2147168889, ResourceText.ComposeText(52615, ""), this.Text);
				this.c_Alias.Focus();
				return false;
			}
			// Letters, digits and underscores pass; e.g. my-db fails here.
			if (!System.Text.RegularExpressions.Regex.IsMatch(this.c_Alias.Text.Trim(), "^\\w*$"))
			{
				ErrorReporter.ShowError(this, -2147168886, ResourceText.ComposeText(52618, ""), this.Text);
				this.c_Alias.Focus();
				this.c_Alias.Select(0, 1);
				return false;
			}
			// e.g. 9db passes the previous rule but fails here because it starts with a digit.
			if (!System.Text.RegularExpressions.Regex.IsMatch(this.c_Alias.Text.Trim(), "^[A-Za-z]"))
			{
				ErrorReporter.ShowError(this, -2147168885, ResourceText.ComposeText(52619, ""), this.Text);
				this.c_Alias.Focus();
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Acts only when a system setting exists and ConsolidatedAccount is on, syncing users into the
	/// database named as in c_Create_Click. A sync failure is thrown and caught inside, so it is
	/// never reported.
	/// </summary>
	private void check_SysSetting()
	{
		try
		{
			ESSysSettingRepo eSSysSettingRepo = new ESSysSettingRepo();
			eSSysSettingRepo.Connect(AppState.CurrentSession, "", "");
			cESSysSetting option = eSSysSettingRepo.GetOption(false);
			if (option == null)
			{
				return;
			}
			if (!option.ConsolidatedAccount)
			{
				return;
			}
			ESUserRepo eSUserRepo = new ESUserRepo();
			eSUserRepo.Connect(AppState.CurrentSession, "", "");
			if (!eSUserRepo.SynchronousUserToThisdb(this.radSqlLocalDB.Checked ? this.c_Alias.Text.Trim() : this.cboServer.Text))
			{
				throw new System.Exception(eSUserRepo.ErrDescription);
			}
		}
		catch (System.Exception)
		{
		}
	}

	private void c_Empower_Click(object sender, System.EventArgs e)
	{
		try
		{
			string deptFilter = "";
			string pickResult = "";
			DeptPickerDialog deptPicker = new DeptPickerDialog(true);
			// Through ref, the picker can change m_DeptList and ckcUseGlobal directly, even when
			// the result is not OK.
			System.Windows.Forms.DialogResult dialogResult = deptPicker.ShowPicker(ref this.m_DeptList, ref pickResult, ref this.ckcUseGlobal, true, deptFilter, false, false, false);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				if (!string.IsNullOrWhiteSpace(pickResult))
				{
					string resultText = pickResult;
					char[] separator = new char[]
					{
						'|'
					};
					// The result is pipe-separated: field 0 holds department ids and field 1 their
					// names. A result with fewer than four fields throws on indexing, and the
					// catch below reports it.
					string[] fields = resultText.Split(separator);
					string deptIds = fields[0];
					string deptNames = fields[1];
					string text5 = fields[3];
					// An empty id field keeps the earlier selection and label.
					if (!string.IsNullOrWhiteSpace(deptIds))
					{
						this.m_DeptList = deptIds;
						this.lblDeptName.Text = deptNames;
					}
				}
			}
			deptPicker = null;
		}
		catch (System.Exception ex)
		{
			ErrorReporter.ShowError(this, -1, ex.Message, ex.Source);
		}
	}

	private void radIcon_Click(object sender, System.EventArgs e)
	{
		// Shared click handler for the thumbnails; the sender's control name picks which image is
		// copied into the preview, and a name with no case only hides the panel.
		string name = ((System.Windows.Forms.Control)sender).Name;
		switch (name)
		{
		case "picIcon1":
			this.picIcon.Image = this.picIcon1.Image;
			break;
		case "picIcon2":
			this.picIcon.Image = this.picIcon2.Image;
			break;
		case "picIcon3":
			this.picIcon.Image = this.picIcon3.Image;
			break;
		case "picIcon4":
			this.picIcon.Image = this.picIcon4.Image;
			break;
		case "picIcon5":
			this.picIcon.Image = this.picIcon5.Image;
			break;
		case "picIcon6":
			this.picIcon.Image = this.picIcon6.Image;
			break;
		case "picIcon7":
			this.picIcon.Image = this.picIcon7.Image;
			break;
		}
		this.flpIcon.Visible = false;
	}

	private void brdApp_Click(object sender, System.EventArgs e)
	{
		System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
		openFileDialog.Multiselect = false;
		openFileDialog.Filter = ESBaseObj.StringsManager.FromResourceKey("Common_FileDialog_filterActions");
		if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrWhiteSpace(openFileDialog.FileName))
		{
			// The file is loaded as the preview, stretched to fit, and replaces any thumbnail
			// chosen earlier.
			this.picIcon.Image = System.Drawing.Image.FromFile(openFileDialog.FileName);
			this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.flpIcon.Visible = false;
		}
	}

	private void picIcon_Click(object sender, System.EventArgs e)
	{
		if (!this.flpIcon.Visible)
		{
			// Removing before adding keeps the filter registered at most once when the panel is
			// opened repeatedly.
			System.Windows.Forms.Application.RemoveMessageFilter(this);
			System.Windows.Forms.Application.AddMessageFilter(this);
		}
		this.flpIcon.Visible = !this.flpIcon.Visible;
	}

	private void show_dbms()
	{
		try
		{
			string appDbs = this.m_ESAppRepo.GetAllAppDb();
			Pubfunc.f_appItemToList("", ref appDbs, "", false);
			string dbList = "";
			IDBM20 iDBM = IDBMFactory.CreateIDBM(AppState.CurrentSession.dbmsType, AppState.CurrentSession);
			// The existing application databases are passed along with the request; a false result
			// is shown to the user and the combo stays empty.
			if (!iDBM.GetDBList(ref dbList, appDbs, true))
			{
				ErrorReporter.ShowError(this, iDBM.ErrNumber, iDBM.ErrDescription, this.Text);
			}
			else
			{
				if (!string.IsNullOrEmpty(dbList))
				{
					string entriesText = dbList;
					char[] separator = new char[]
					{
						','
					};
					// Entries are comma-separated, and each one splits on "|"; part 1 and part 0
					// go to AddItem in that order. An entry without "|" throws, which the catch
					// below reports.
					string[] splitEntries = entriesText.Split(separator);
					string[] entries = splitEntries;
					for (int i = 0; i < entries.Length; i++)
					{
						string entry = entries[i];
						char[] separator2 = new char[]
						{
							'|'
						};
						string[] entryParts = entry.Split(separator2);
						this.cboServer.AddItem(entryParts[1], entryParts[0], true);
					}
				}
			}
		}
		catch (System.Exception ex)
		{
			ErrorReporter.ShowError(this, -1, ex.Message, this.Text);
		}
	}

	private void radSqlLocalDB_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.radSqlLocalDB.Checked)
		{
			// Clears any path that a server selection filled in.
			this.txtPath.Text = "";
			this.do_Checked(true);
		}
	}

	private void radDBMS_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.radDBMS.Checked)
		{
			if (this.cboServer.Items.Count > 0)
			{
				// Preselects the first database when there is one; with an empty list nothing is
				// selected.
				this.cboServer.SelectedIndex = 0;
			}
			this.do_Checked(false);
		}
	}

	/// <summary>
	/// True shows the alias box and enables the path; false shows the server list and disables the
	/// path. Icon browsing is enabled only for local mode in the mobile version.
	/// </summary>
	private void do_Checked(bool @checked)
	{
		this.c_Alias.Visible = @checked;
		this.cboServer.Visible = !@checked;
		this.txtPath.Enabled = @checked;
		this.brdApp.Enabled = @checked && AppState.IsMobileVersion;
	}

	private void cboServer_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// In server mode the path box is disabled, so the selected item's data is the only source
		// of its text.
		this.txtPath.Text = this.cboServer.ItemData.ToString();
	}
}
