/*
 * A dialog that registers an application: it takes a name, either a new database alias or an
 * existing database picked from a list, a folder path, an icon and a set of departments, then
 * writes them through the repository classes. The load handler connects appRepo, adapts the path
 * controls to the DBMS type and fills the database list before the user can save. The department
 * picker fills deptIds and syncGlobalHome, which the save handler reads later. An application-wide
 * message filter hides the icon panel on outside clicks; it is added once and removed again in
 * Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CLDBCommon;
using MetroFramework;
using MetroFramework.Controls;
using Ocx11;

internal class AppEditDialog : BaseForm, IMessageFilter
{
    /// <summary>
    /// Passed by ref to the department picker, which may set it; when true, the save handler copies
    /// the global home record into the new application's database.
    /// </summary>
    private bool syncGlobalHome;
    /// <summary>
    /// Keeps the filter from being registered twice and tells Dispose whether it must be removed.
    /// </summary>
    private bool messageFilterAdded;
    private IContainer components;
    private PictureBox picHeader;
    private PictureBox picLogo;
    private MetroLabel lblTitle;
    private MetroLabel lblDescription;
    private GroupBox grpApp;
    private MetroLabel lblAppName;
    private MetroTextBox txtAppName;
    private MetroLabel lblAlias;
    private MetroTextBox txtAlias;
    private MetroLabel lblDbPath;
    private MetroTextBox txtDbPath;
    private MetroButton btnBrowse;
    private MetroLabel lblStatus;
    private MetroButton btnSave;
    private MetroButton btnCancel;
    private MetroLabel lblDbHint;
    internal MetroButton pickDatabaseButton;
    private MetroLabel lblDept;
    private Panel pnlDept;
    private Label lblDeptNames;
    private PictureBox picIcon;
    private ToolTip toolTip;
    private MetroRadioButton rdoExistingDb;
    private MetroRadioButton rdoNewDb;
    private MetroLabel lblDbMode;
    private MyNoEditCbo cboDatabase;
    private FlowLayoutPanel pnlIcons;
    private PictureBox picIcon1;
    private PictureBox picIcon2;
    private PictureBox picIcon3;
    private PictureBox picIcon4;
    private PictureBox picIcon5;
    private PictureBox picIcon6;
    private PictureBox picIcon7;
    private PictureBox picCustomIcon;
    /// <summary>
    /// Connected in the load handler; LoadDatabaseList and the save handler both need that
    /// connection to exist first.
    /// </summary>
    private ESApplicationRepo appRepo = new ESApplicationRepo();
    /// <summary>
    /// Comma-separated department ids; an empty string means the save handler links no departments.
    /// </summary>
    private string deptIds = "";

    public AppEditDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Messages numbered 513 to 515 whose window is neither the icon panel nor one of its eight
    /// picture boxes hide the panel. Returning false lets every message through, so the clicked
    /// control still handles it.
    /// </summary>
    public bool PreFilterMessage(ref Message msg)
    {
        if (pnlIcons.Handle != msg.HWnd && picIcon1.Handle != msg.HWnd && picIcon2.Handle != msg.HWnd && picIcon3.Handle != msg.HWnd
            && picIcon4.Handle != msg.HWnd && picIcon5.Handle != msg.HWnd && picIcon6.Handle != msg.HWnd && picIcon7.Handle != msg.HWnd
            && picCustomIcon.Handle != msg.HWnd && msg.Msg >= 513 && msg.Msg <= 515)
        {
            pnlIcons.Visible = false;
        }
        return false;
    }

    /// <summary>
    /// CenterParent only takes effect for a modal dialog with an owner, so it is set just before
    /// ShowDialog.
    /// </summary>
    public DialogResult ShowCenteredDialog(Form owner)
    {
        this.StartPosition = FormStartPosition.CenterParent;
        return this.ShowDialog(owner);
    }

    /// <summary>
    /// Any DBMS other than Access hides the path controls, because the save handler then uses the
    /// startup folder. Oracle is also locked to existing-database mode. A local Access database
    /// gets a folder browser. A non-local Access database needs the path typed in, with a hint
    /// shown.
    /// </summary>
    private void AppEditDialog_Load(object sender, EventArgs e)
    {
        appRepo.Connect(AppState.ConnectionState, "", "");
        if (AppState.ConnectionState.dbmsType != DBMSTypes.Access)
        {
            lblDbPath.Visible = false;
            btnBrowse.Visible = false;
            txtDbPath.Visible = false;
            lblDbHint.Text = "";
            if (AppState.ConnectionState.dbmsType == DBMSTypes.Oracle)
            {
                rdoExistingDb.Checked = true;
                rdoExistingDb.Enabled = false;
                rdoNewDb.Enabled = false;
            }
        }
        else if (AppState.IsLocalDatabase)
        {
            lblDbPath.Text = LocalizationHelper.TranslateKey(52608, "");
            btnBrowse.Enabled = true;
            lblDbHint.Text = "";
        }
        else
        {
            lblDbPath.Text = LocalizationHelper.TranslateKey(52624, "");
            btnBrowse.Enabled = false;
            txtDbPath.Enabled = true;
            lblDbHint.Text = LocalizationHelper.TranslateKey(52625, "");
        }
        // Runs last because it queries through appRepo, which must already be connected.
        LoadDatabaseList();
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
        string folder = FolderPicker.SelectFolder("");
        // A null or empty result, as on cancel, leaves the typed path unchanged.
        if (!string.IsNullOrEmpty(folder))
        {
            txtDbPath.Text = folder;
        }
    }

    /// <summary>
    /// Steps run in a fixed order: validate, build the record, write the icon file, check
    /// uniqueness, create, link departments, delete matching files, sync home, sync users, then
    /// delete the icon file. A failure before creation re-enables Save and keeps the dialog open
    /// for a retry.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
        if (!ValidateInput())
        {
            return;
        }
        cESApplication app = new cESApplication();
        app.AppName = txtAppName.Text.Trim();
        // In new mode the alias is typed in; otherwise it is the selected database's text. Db
        // always equals the alias.
        app.Alias = rdoNewDb.Checked ? txtAlias.Text.Trim() : cboDatabase.Text;
        app.Db = app.Alias;
        string dbPath = txtDbPath.Text.Trim();
        if (AppState.ConnectionState.dbmsType != DBMSTypes.Access)
        {
            dbPath = Application.StartupPath;
        }
        else
        {
            // When the path ends with this fixed suffix, its last character is dropped.
            if (dbPath.EndsWith(Module.fz<string>(1433482424u)))
            {
                dbPath = dbPath.Substring(0, dbPath.Length - 1);
            }
            // Folders are only created for a local database, and only for a non-empty path that
            // does not exist yet.
            if (dbPath != "" && !Directory.Exists(dbPath) && AppState.IsLocalDatabase)
            {
                Directory.CreateDirectory(dbPath);
            }
        }
        app.DbPath = dbPath;
        // The preview image is written to a file under the startup folder, so the record can refer
        // to it by path. The file is deleted at the end of a successful save.
        string iconPath = Application.StartupPath + Module.fv<string>(73528105u) + app.AppId;
        picIcon.Image.Save(iconPath);
        app.Icon = iconPath;
        btnSave.Enabled = false;
        Cursor.Current = Cursors.WaitCursor;
        lblStatus.Text = LocalizationHelper.TranslateKey(52621, "");
        // Lets the status text and wait cursor paint before the long synchronous repository calls.
        Application.DoEvents();
        string message = "";
        if (!appRepo.CheckUnique(ref message, app))
        {
            MessageHelper.OpenErrorDialog(this, -2147168881, appRepo.ErrDescription, this.Text);
            btnSave.Enabled = true;
            return;
        }
        // New mode and existing mode take different creation calls on the repository.
        if (rdoNewDb.Checked)
        {
            if (!appRepo.Create(app, true))
            {
                MessageHelper.OpenErrorDialog(this, appRepo.ErrNumber, appRepo.ErrDescription, this.Text);
                btnSave.Enabled = true;
                return;
            }
        }
        else if (!appRepo.CreateWithDB(app))
        {
            MessageHelper.OpenErrorDialog(this, appRepo.ErrNumber, appRepo.ErrDescription, this.Text);
            btnSave.Enabled = true;
            return;
        }
        if (!string.IsNullOrEmpty(deptIds))
        {
            ESDeptRepo deptRepo = new ESDeptRepo();
            deptRepo.Connect(AppState.ConnectionState, "", "");
            // For deptIds "3,7", SaveDeptApp runs for 3 and then 7, and both ids go to
            // SyncGlobalDeptAndUser. A non-numeric piece makes Convert.ToInt32 throw.
            foreach (string deptId in deptIds.Split(','))
            {
                deptRepo.SaveDeptApp(Convert.ToInt32(deptId), app.AppId);
            }
            deptRepo.SyncGlobalDeptAndUser(deptIds, app.Db);
        }
        // Deletes each file in this startup subfolder whose full path contains the fixed
        // substring. Directory.GetFiles throws if the folder is absent.
        foreach (string file in Directory.GetFiles(Application.StartupPath + Module.fx<string>(2577015545u)))
        {
            if (file.Contains(Module.fy<string>(1359561971u)) && File.Exists(file))
            {
                File.Delete(file);
            }
        }
        if (syncGlobalHome)
        {
            ESHomeRepo homeRepo = new ESHomeRepo();
            homeRepo.Connect(AppState.ConnectionState, "", "");
            ESHome home = homeRepo.GetOne(true, false);
            homeRepo.SyncGlobalToApp(home, app.Db);
        }
        lblStatus.Text = LocalizationHelper.TranslateKey(Module.fv<string>(2908213441u), Module.fy<string>(993931844u));
        Cursor.Current = Cursors.Default;
        btnSave.Enabled = true;
        MessageBox.Show(LocalizationHelper.TranslateKey(52612, ""), LocalizationHelper.TranslateKey(52613, ""), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        // Runs after the success message; its own failures are ignored inside it.
        SyncUserToDatabase();
        if (File.Exists(iconPath))
        {
            File.Delete(iconPath);
        }
        // Setting OK is what ShowCenteredDialog returns to the caller.
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, which shows an error and focuses the
    /// control at fault. The path is required only for Access. The alias is checked only in new
    /// mode: it must be non-empty and match two patterns in turn.
    /// </summary>
    private bool ValidateInput()
    {
        if (string.IsNullOrEmpty(txtAppName.Text.Trim()))
        {
            MessageHelper.OpenErrorDialog(this, -2147168890, LocalizationHelper.TranslateKey(52614, ""), this.Text);
            txtAppName.Focus();
            return false;
        }
        if (string.IsNullOrEmpty(txtDbPath.Text.Trim()) && AppState.ConnectionState.dbmsType == DBMSTypes.Access)
        {
            MessageHelper.OpenErrorDialog(this, -2147168884, LocalizationHelper.TranslateKey(52620, ""), this.Text);
            btnBrowse.Focus();
            return false;
        }
        if (rdoNewDb.Checked)
        {
            if (string.IsNullOrEmpty(txtAlias.Text.Trim()))
            {
                MessageHelper.OpenErrorDialog(this, -2147168889, LocalizationHelper.TranslateKey(52615, ""), this.Text);
                txtAlias.Focus();
                return false;
            }
            if (!Regex.IsMatch(txtAlias.Text.Trim(), Module.fw<string>(1372518865u)))
            {
                MessageHelper.OpenErrorDialog(this, -2147168886, LocalizationHelper.TranslateKey(52618, ""), this.Text);
                txtAlias.Focus();
                // Selects the first character after the first pattern fails.
                txtAlias.Select(0, 1);
                return false;
            }
            if (!Regex.IsMatch(txtAlias.Text.Trim(), Module.fz<string>(4037057816u)))
            {
                MessageHelper.OpenErrorDialog(this, -2147168885, LocalizationHelper.TranslateKey(52619, ""), this.Text);
                txtAlias.Focus();
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Runs only when a settings record exists and ConsolidatedAccount is set. The database name
    /// uses the same expression as the save handler. Every exception, including the one thrown on
    /// failure, is caught and ignored, so the save still ends with OK.
    /// </summary>
    private void SyncUserToDatabase()
    {
        try
        {
            ESSysSettingRepo settingRepo = new ESSysSettingRepo();
            settingRepo.Connect(AppState.ConnectionState, "", "");
            cESSysSetting setting = settingRepo.GetOption(false);
            if ((object)setting == null)
            {
                return;
            }
            if (!setting.ConsolidatedAccount)
            {
                return;
            }
            ESUserRepo userRepo = new ESUserRepo();
            userRepo.Connect(AppState.ConnectionState, "", "");
            if (!userRepo.SynchronousUserToThisdb(rdoNewDb.Checked ? txtAlias.Text.Trim() : cboDatabase.Text))
            {
                throw new Exception(userRepo.ErrDescription);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Opens the department picker with deptIds and syncGlobalHome passed by ref, so the picker can
    /// change them directly. The result is split on '|': field 0 holds ids and field 1 names. For
    /// "3,7|A,B|x|y", deptIds becomes "3,7" and the label shows "A,B". Fewer than four fields
    /// throws at parts[3], which the catch reports. A blank result or blank ids leave the label as
    /// it was.
    /// </summary>
    private void pickDatabaseButton_Click(object sender, EventArgs e)
    {
        try
        {
            string filter = "";
            string result = "";
            DeptPickerDialog picker = new DeptPickerDialog(true);
            if (picker.ShowPicker(ref deptIds, ref result, ref syncGlobalHome, true, filter, false, false, false) == DialogResult.OK)
            {
                if (string.IsNullOrWhiteSpace(result))
                {
                    return;
                }
                string[] parts = result.Split('|');
                string ids = parts[0];
                string names = parts[1];
                string deptKind = parts[3];
                if (string.IsNullOrWhiteSpace(ids))
                {
                    return;
                }
                deptIds = ids;
                lblDeptNames.Text = names;
            }
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, ex.Source);
        }
    }

    /// <summary>
    /// Matches the sender's Name against fixed strings and copies that box's image into the
    /// preview. An unmatched name leaves the preview as it was, and the panel is hidden either way.
    /// </summary>
    private void IconImage_Click(object sender, EventArgs e)
    {
        string name = ((Control)sender).Name;
        if (name == Module.fy<string>(1241787595u))
        {
            picIcon.Image = picIcon1.Image;
        }
        else if (name == Module.fw<string>(1633663351u))
        {
            picIcon.Image = picIcon2.Image;
        }
        else if (name == Module.fy<string>(565817365u))
        {
            picIcon.Image = picIcon3.Image;
        }
        else if (name == Module.fx<string>(3630898301u))
        {
            picIcon.Image = picIcon4.Image;
        }
        else if (name == Module.fv<string>(3122217837u))
        {
            picIcon.Image = picIcon5.Image;
        }
        else if (name == Module.fw<string>(1691695459u))
        {
            picIcon.Image = picIcon6.Image;
        }
        else if (name == Module.fz<string>(2896137223u))
        {
            picIcon.Image = picIcon7.Image;
        }
        pnlIcons.Visible = false;
    }

    /// <summary>
    /// The preview switches to stretch mode for a chosen file. The panel is hidden only when a file
    /// was picked.
    /// </summary>
    private void picCustomIcon_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Multiselect = false;
        dialog.Filter = Module.fy<string>(227832250u);
        if (dialog.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(dialog.FileName))
        {
            picIcon.Image = Image.FromFile(dialog.FileName);
            picIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            pnlIcons.Visible = false;
        }
    }

    /// <summary>
    /// The filter is registered on the first opening of the panel and stays registered until
    /// Dispose; each click toggles the panel.
    /// </summary>
    private void picIcon_Click(object sender, EventArgs e)
    {
        if (!pnlIcons.Visible && !messageFilterAdded)
        {
            Application.AddMessageFilter(this);
            messageFilterAdded = true;
        }
        pnlIcons.Visible = !pnlIcons.Visible;
    }

    /// <summary>
    /// Existing application databases are passed to the database manager's GetDBList. The returned
    /// list is comma-separated, and each item's second and first '|' fields go to AddItem. A failed
    /// query shows an error and leaves the list empty.
    /// </summary>
    private void LoadDatabaseList()
    {
        try
        {
            string appDbs = appRepo.GetAllAppDb();
            Pubfunc.f_appItemToList(Module.fx<string>(3915288619u), ref appDbs, Module.fx<string>(2602760600u), false);
            string dbList = "";
            IDatabaseManager dbManager = IDBMFactory.CreateIDBM(AppState.ConnectionState.dbmsType, AppState.ConnectionState);
            if (!dbManager.GetDBList(ref dbList, appDbs, true))
            {
                MessageHelper.OpenErrorDialog(this, dbManager.ErrNumber, dbManager.ErrDescription, this.Text);
                return;
            }
            if (!string.IsNullOrEmpty(dbList))
            {
                foreach (string item in dbList.Split(','))
                {
                    string[] parts = item.Split('|');
                    cboDatabase.AddItem(parts[1], parts[0], true);
                }
            }
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, this.Text);
        }
    }

    private void rdoNewDb_CheckedChanged(object sender, EventArgs e)
    {
        if (rdoNewDb.Checked)
        {
            // Clears any path copied from a previously selected database.
            txtDbPath.Text = "";
            SetNewDatabaseMode(true);
        }
    }

    private void rdoExistingDb_CheckedChanged(object sender, EventArgs e)
    {
        if (rdoExistingDb.Checked)
        {
            if (cboDatabase.Items.Count > 0)
            {
                // Selecting the first entry lets the selection handler fill the path.
                cboDatabase.SelectedIndex = 0;
            }
            SetNewDatabaseMode(false);
        }
    }

    /// <summary>
    /// The alias box and the database list share one location, so exactly one is shown. Browsing
    /// also requires a local database.
    /// </summary>
    private void SetNewDatabaseMode(bool isNew)
    {
        txtAlias.Visible = isNew;
        cboDatabase.Visible = !isNew;
        txtDbPath.Enabled = isNew;
        btnBrowse.Enabled = isNew && AppState.IsLocalDatabase;
    }

    private void cboDatabase_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The path follows the selected entry's ItemData.
        txtDbPath.Text = cboDatabase.ItemData.ToString();
    }

    protected override void Dispose(bool disposing)
    {
        // The application-wide filter list holds this form until it is removed here.
        if (disposing && messageFilterAdded)
        {
            Application.RemoveMessageFilter(this);
            messageFilterAdded = false;
        }
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The dialog starts in new-database mode with rdoNewDb checked, the database list hidden and
    /// the icon panel hidden. The alias box and the list overlap, and each icon box is wired to
    /// IconImage_Click except the custom one.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppEditDialog));
        this.toolTip = new ToolTip(this.components);
        this.picIcon = new PictureBox();
        this.btnCancel = new MetroButton();
        this.btnSave = new MetroButton();
        this.lblStatus = new MetroLabel();
        this.grpApp = new GroupBox();
        this.lblDbMode = new MetroLabel();
        this.rdoExistingDb = new MetroRadioButton();
        this.rdoNewDb = new MetroRadioButton();
        this.pnlIcons = new FlowLayoutPanel();
        this.picIcon1 = new PictureBox();
        this.picIcon2 = new PictureBox();
        this.picIcon3 = new PictureBox();
        this.picIcon4 = new PictureBox();
        this.picIcon5 = new PictureBox();
        this.picIcon6 = new PictureBox();
        this.picIcon7 = new PictureBox();
        this.picCustomIcon = new PictureBox();
        this.pnlDept = new Panel();
        this.lblDeptNames = new Label();
        this.pickDatabaseButton = new MetroButton();
        this.lblDept = new MetroLabel();
        this.lblDbHint = new MetroLabel();
        this.btnBrowse = new MetroButton();
        this.txtDbPath = new MetroTextBox();
        this.lblDbPath = new MetroLabel();
        this.txtAlias = new MetroTextBox();
        this.lblAlias = new MetroLabel();
        this.txtAppName = new MetroTextBox();
        this.lblAppName = new MetroLabel();
        this.cboDatabase = new MyNoEditCbo();
        this.lblDescription = new MetroLabel();
        this.lblTitle = new MetroLabel();
        this.picLogo = new PictureBox();
        this.picHeader = new PictureBox();
        ((ISupportInitialize)(this.picIcon)).BeginInit();
        this.grpApp.SuspendLayout();
        this.pnlIcons.SuspendLayout();
        ((ISupportInitialize)(this.picIcon1)).BeginInit();
        ((ISupportInitialize)(this.picIcon2)).BeginInit();
        ((ISupportInitialize)(this.picIcon3)).BeginInit();
        ((ISupportInitialize)(this.picIcon4)).BeginInit();
        ((ISupportInitialize)(this.picIcon5)).BeginInit();
        ((ISupportInitialize)(this.picIcon6)).BeginInit();
        ((ISupportInitialize)(this.picIcon7)).BeginInit();
        ((ISupportInitialize)(this.picCustomIcon)).BeginInit();
        this.pnlDept.SuspendLayout();
        ((ISupportInitialize)(this.picLogo)).BeginInit();
        ((ISupportInitialize)(this.picHeader)).BeginInit();
        this.SuspendLayout();
        // 
        // picIcon
        // 
        this.picIcon.BackgroundImageLayout = ImageLayout.None;
        this.picIcon.BorderStyle = BorderStyle.FixedSingle;
        this.picIcon.Image = IconImages.TopMenuIcon;
        this.picIcon.Location = new Point(438, 25);
        this.picIcon.Name = Module.fy<string>(4229879113u);
        this.picIcon.Size = new Size(64, 64);
        this.picIcon.SizeMode = PictureBoxSizeMode.Zoom;
        this.picIcon.TabIndex = 107;
        this.picIcon.TabStop = false;
        this.picIcon.Tag = Module.fv<string>(147979802u);
        this.toolTip.SetToolTip(this.picIcon, Module.fz<string>(972582805u));
        this.picIcon.Click += new EventHandler(this.picIcon_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new Point(456, 448);
        this.btnCancel.Name = Module.fz<string>(3097269606u);
        this.btnCancel.Size = new Size(70, 25);
        this.btnCancel.TabIndex = 7;
        this.btnCancel.Tag = Module.fw<string>(696280063u);
        this.btnCancel.Text = Module.fz<string>(994571804u);
        this.btnCancel.UseSelectable = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // btnSave
        // 
        this.btnSave.Highlight = true;
        this.btnSave.Location = new Point(380, 448);
        this.btnSave.Name = Module.fz<string>(617628154u);
        this.btnSave.Size = new Size(70, 25);
        this.btnSave.TabIndex = 6;
        this.btnSave.Tag = Module.fy<string>(3963088185u);
        this.btnSave.Text = Module.fy<string>(1749806096u);
        this.btnSave.UseSelectable = true;
        this.btnSave.Click += new EventHandler(this.btnSave_Click);
        // 
        // lblStatus
        // 
        this.lblStatus.BackColor = Color.Transparent;
        this.lblStatus.Location = new Point(14, 439);
        this.lblStatus.Name = Module.fx<string>(260345334u);
        this.lblStatus.Size = new Size(338, 43);
        this.lblStatus.TabIndex = 5;
        this.lblStatus.WrapToLine = true;
        // 
        // grpApp
        // 
        this.grpApp.BackColor = Color.Transparent;
        this.grpApp.Controls.Add(this.lblDbMode);
        this.grpApp.Controls.Add(this.rdoExistingDb);
        this.grpApp.Controls.Add(this.rdoNewDb);
        this.grpApp.Controls.Add(this.picIcon);
        this.grpApp.Controls.Add(this.pnlIcons);
        this.grpApp.Controls.Add(this.pnlDept);
        this.grpApp.Controls.Add(this.pickDatabaseButton);
        this.grpApp.Controls.Add(this.lblDept);
        this.grpApp.Controls.Add(this.lblDbHint);
        this.grpApp.Controls.Add(this.btnBrowse);
        this.grpApp.Controls.Add(this.txtDbPath);
        this.grpApp.Controls.Add(this.lblDbPath);
        this.grpApp.Controls.Add(this.txtAlias);
        this.grpApp.Controls.Add(this.lblAlias);
        this.grpApp.Controls.Add(this.txtAppName);
        this.grpApp.Controls.Add(this.lblAppName);
        this.grpApp.Controls.Add(this.cboDatabase);
        this.grpApp.Location = new Point(14, 129);
        this.grpApp.Name = Module.fv<string>(2005450213u);
        this.grpApp.Size = new Size(512, 304);
        this.grpApp.TabIndex = 4;
        this.grpApp.TabStop = false;
        this.grpApp.Tag = Module.fx<string>(1970637895u);
        this.grpApp.Text = Module.fx<string>(1058950298u);
        // 
        // lblDbMode
        // 
        this.lblDbMode.Location = new Point(14, 54);
        this.lblDbMode.Name = Module.fz<string>(56686599u);
        this.lblDbMode.Size = new Size(121, 40);
        this.lblDbMode.TabIndex = 112;
        this.lblDbMode.Tag = Module.fv<string>(1983980567u);
        this.lblDbMode.Text = Module.fz<string>(755745056u);
        this.lblDbMode.TextAlign = ContentAlignment.MiddleLeft;
        this.lblDbMode.WrapToLine = true;
        // 
        // rdoExistingDb
        // 
        this.rdoExistingDb.AutoSize = true;
        this.rdoExistingDb.Location = new Point(261, 66);
        this.rdoExistingDb.Name = Module.fy<string>(2165613576u);
        this.rdoExistingDb.Size = new Size(108, 17);
        this.rdoExistingDb.TabIndex = 111;
        this.rdoExistingDb.TabStop = true;
        this.rdoExistingDb.Tag = Module.fx<string>(2761049962u);
        this.rdoExistingDb.Text = Module.fv<string>(491494138u);
        this.rdoExistingDb.UseSelectable = true;
        this.rdoExistingDb.CheckedChanged += new EventHandler(this.rdoExistingDb_CheckedChanged);
        // 
        // rdoNewDb
        // 
        this.rdoNewDb.AutoSize = true;
        this.rdoNewDb.Checked = true;
        this.rdoNewDb.Location = new Point(141, 66);
        this.rdoNewDb.Name = Module.fx<string>(1343340616u);
        this.rdoNewDb.Size = new Size(84, 17);
        this.rdoNewDb.TabIndex = 110;
        this.rdoNewDb.TabStop = true;
        this.rdoNewDb.Tag = Module.fw<string>(1807759675u);
        this.rdoNewDb.Text = Module.fw<string>(1851283756u);
        this.rdoNewDb.UseSelectable = true;
        this.rdoNewDb.CheckedChanged += new EventHandler(this.rdoNewDb_CheckedChanged);
        // 
        // pnlIcons
        // 
        this.pnlIcons.BorderStyle = BorderStyle.FixedSingle;
        this.pnlIcons.Controls.Add(this.picIcon1);
        this.pnlIcons.Controls.Add(this.picIcon2);
        this.pnlIcons.Controls.Add(this.picIcon3);
        this.pnlIcons.Controls.Add(this.picIcon4);
        this.pnlIcons.Controls.Add(this.picIcon5);
        this.pnlIcons.Controls.Add(this.picIcon6);
        this.pnlIcons.Controls.Add(this.picIcon7);
        this.pnlIcons.Controls.Add(this.picCustomIcon);
        this.pnlIcons.Location = new Point(351, 89);
        this.pnlIcons.Name = Module.fw<string>(1923823891u);
        this.pnlIcons.Padding = new Padding(2);
        this.pnlIcons.Size = new Size(151, 81);
        this.pnlIcons.TabIndex = 109;
        this.pnlIcons.Visible = false;
        // 
        // picIcon1
        // 
        this.picIcon1.BackgroundImageLayout = ImageLayout.None;
        this.picIcon1.Image = IconImages.TopMenuIcon;
        this.picIcon1.Location = new Point(5, 5);
        this.picIcon1.Name = Module.fx<string>(3367427612u);
        this.picIcon1.Size = new Size(30, 30);
        this.picIcon1.SizeMode = PictureBoxSizeMode.Zoom;
        this.picIcon1.TabIndex = 98;
        this.picIcon1.TabStop = false;
        this.picIcon1.Click += new EventHandler(this.IconImage_Click);
        // 
        // picIcon2
        // 
        this.picIcon2.Image = IconImages.TopMessageIcon;
        this.picIcon2.InitialImage = ((Image)(resources.GetObject(Module.fy<string>(1354449300u))));
        this.picIcon2.Location = new Point(41, 5);
        this.picIcon2.Name = Module.fy<string>(633414388u);
        this.picIcon2.Size = new Size(30, 30);
        this.picIcon2.SizeMode = PictureBoxSizeMode.Zoom;
        this.picIcon2.TabIndex = 99;
        this.picIcon2.TabStop = false;
        this.picIcon2.Click += new EventHandler(this.IconImage_Click);
        // 
        // picIcon3
        // 
        this.picIcon3.ErrorImage = IconImages.TopManageIcon;
        this.picIcon3.Image = IconImages.TopManageIcon;
        this.picIcon3.Location = new Point(77, 5);
        this.picIcon3.Name = Module.fz<string>(2806565531u);
        this.picIcon3.Size = new Size(30, 30);
        this.picIcon3.SizeMode = PictureBoxSizeMode.Zoom;
        this.picIcon3.TabIndex = 100;
        this.picIcon3.TabStop = false;
        this.picIcon3.Click += new EventHandler(this.IconImage_Click);
        // 
        // picIcon4
        // 
        this.picIcon4.Image = IconImages.TopReportIcon;
        this.picIcon4.Location = new Point(113, 5);
        this.picIcon4.Name = Module.fx<string>(3630898301u);
        this.picIcon4.Size = new Size(30, 30);
        this.picIcon4.SizeMode = PictureBoxSizeMode.Zoom;
        this.picIcon4.TabIndex = 101;
        this.picIcon4.TabStop = false;
        this.picIcon4.Click += new EventHandler(this.IconImage_Click);
        // 
        // picIcon5
        // 
        this.picIcon5.Image = IconImages.LeftMenuIcon;
        this.picIcon5.Location = new Point(5, 41);
        this.picIcon5.Name = Module.fw<string>(1764235594u);
        this.picIcon5.Size = new Size(30, 30);
        this.picIcon5.SizeMode = PictureBoxSizeMode.Zoom;
        this.picIcon5.TabIndex = 102;
        this.picIcon5.TabStop = false;
        this.picIcon5.Click += new EventHandler(this.IconImage_Click);
        // 
        // picIcon6
        // 
        this.picIcon6.Image = IconImages.LeftMessageIcon;
        this.picIcon6.Location = new Point(41, 41);
        this.picIcon6.Name = Module.fy<string>(903802480u);
        this.picIcon6.Size = new Size(30, 30);
        this.picIcon6.SizeMode = PictureBoxSizeMode.Zoom;
        this.picIcon6.TabIndex = 103;
        this.picIcon6.TabStop = false;
        this.picIcon6.Click += new EventHandler(this.IconImage_Click);
        // 
        // picIcon7
        // 
        this.picIcon7.Image = IconImages.LeftSearchIcon;
        this.picIcon7.Location = new Point(77, 41);
        this.picIcon7.Name = Module.fw<string>(1735219540u);
        this.picIcon7.Size = new Size(30, 30);
        this.picIcon7.SizeMode = PictureBoxSizeMode.Zoom;
        this.picIcon7.TabIndex = 104;
        this.picIcon7.TabStop = false;
        this.picIcon7.Click += new EventHandler(this.IconImage_Click);
        // 
        // picCustomIcon
        // 
        this.picCustomIcon.Image = IconImages.BrowseIcon;
        this.picCustomIcon.Location = new Point(113, 41);
        this.picCustomIcon.Name = Module.fx<string>(1870281994u);
        this.picCustomIcon.Padding = new Padding(10);
        this.picCustomIcon.Size = new Size(30, 30);
        this.picCustomIcon.SizeMode = PictureBoxSizeMode.Zoom;
        this.picCustomIcon.TabIndex = 105;
        this.picCustomIcon.TabStop = false;
        this.picCustomIcon.Click += new EventHandler(this.picCustomIcon_Click);
        // 
        // pnlDept
        // 
        this.pnlDept.Controls.Add(this.lblDeptNames);
        this.pnlDept.Location = new Point(141, 222);
        this.pnlDept.Name = Module.fw<string>(109137908u);
        this.pnlDept.Size = new Size(361, 72);
        this.pnlDept.TabIndex = 96;
        // 
        // lblDeptNames
        // 
        this.lblDeptNames.AutoSize = true;
        this.lblDeptNames.Location = new Point(4, 5);
        this.lblDeptNames.Name = Module.fv<string>(1812223399u);
        this.lblDeptNames.Size = new Size(0, 12);
        this.lblDeptNames.TabIndex = 0;
        // 
        // pickDatabaseButton
        // 
        this.pickDatabaseButton.Location = new Point(141, 191);
        this.pickDatabaseButton.Name = Module.fv<string>(394880731u);
        this.pickDatabaseButton.Size = new Size(34, 25);
        this.pickDatabaseButton.TabIndex = 95;
        this.pickDatabaseButton.Tag = Module.fz<string>(1748459104u);
        this.pickDatabaseButton.Text = Module.fv<string>(2174439125u);
        this.pickDatabaseButton.UseSelectable = true;
        this.pickDatabaseButton.Click += new EventHandler(this.pickDatabaseButton_Click);
        // 
        // lblDept
        // 
        this.lblDept.AutoSize = true;
        this.lblDept.Location = new Point(14, 196);
        this.lblDept.Name = Module.fy<string>(3656345246u);
        this.lblDept.Size = new Size(65, 20);
        this.lblDept.TabIndex = 94;
        this.lblDept.Tag = Module.fy<string>(2359694810u);
        this.lblDept.Text = Module.fy<string>(2472356515u);
        // 
        // lblDbHint
        // 
        this.lblDbHint.FontSize = MetroLabelSize.Small;
        this.lblDbHint.Location = new Point(141, 167);
        this.lblDbHint.Name = Module.fw<string>(1789112520u);
        this.lblDbHint.Size = new Size(348, 21);
        this.lblDbHint.TabIndex = 8;
        this.lblDbHint.WrapToLine = true;
        // 
        // btnBrowse
        // 
        this.btnBrowse.Location = new Point(457, 139);
        this.btnBrowse.Name = Module.fz<string>(1778728033u);
        this.btnBrowse.Size = new Size(45, 25);
        this.btnBrowse.TabIndex = 7;
        this.btnBrowse.Tag = Module.fv<string>(2735764209u);
        this.btnBrowse.Text = Module.fw<string>(4071603191u);
        this.btnBrowse.UseSelectable = true;
        this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
        // 
        // txtDbPath
        // 
        this.txtDbPath.CustomButton.Image = null;
        this.txtDbPath.CustomButton.Location = new Point(286, 1);
        this.txtDbPath.CustomButton.Name = "";
        this.txtDbPath.CustomButton.Size = new Size(23, 23);
        this.txtDbPath.CustomButton.Style = MetroColorStyle.Blue;
        this.txtDbPath.CustomButton.TabIndex = 1;
        this.txtDbPath.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtDbPath.CustomButton.UseSelectable = true;
        this.txtDbPath.CustomButton.Visible = false;
        this.txtDbPath.Lines = new string[0];
        this.txtDbPath.Location = new Point(141, 139);
        this.txtDbPath.MaxLength = 32767;
        this.txtDbPath.Name = Module.fw<string>(4115127272u);
        this.txtDbPath.PasswordChar = '\0';
        this.txtDbPath.ScrollBars = ScrollBars.None;
        this.txtDbPath.SelectedText = "";
        this.txtDbPath.SelectionLength = 0;
        this.txtDbPath.SelectionStart = 0;
        this.txtDbPath.ShortcutsEnabled = true;
        this.txtDbPath.Size = new Size(310, 25);
        this.txtDbPath.TabIndex = 6;
        this.txtDbPath.UseSelectable = true;
        this.txtDbPath.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtDbPath.WaterMarkFont = new Font(Module.fx<string>(2109465583u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtDbPath.WordWrap = true;
        // 
        // lblDbPath
        // 
        this.lblDbPath.Location = new Point(14, 131);
        this.lblDbPath.Name = Module.fx<string>(67826429u);
        this.lblDbPath.Size = new Size(121, 40);
        this.lblDbPath.TabIndex = 5;
        this.lblDbPath.Tag = Module.fz<string>(227643345u);
        this.lblDbPath.Text = Module.fy<string>(2314630128u);
        this.lblDbPath.TextAlign = ContentAlignment.MiddleLeft;
        this.lblDbPath.WrapToLine = true;
        // 
        // txtAlias
        // 
        this.txtAlias.CustomButton.Image = null;
        this.txtAlias.CustomButton.Location = new Point(201, 2);
        this.txtAlias.CustomButton.Name = "";
        this.txtAlias.CustomButton.Size = new Size(23, 23);
        this.txtAlias.CustomButton.Style = MetroColorStyle.Blue;
        this.txtAlias.CustomButton.TabIndex = 1;
        this.txtAlias.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtAlias.CustomButton.UseSelectable = true;
        this.txtAlias.CustomButton.Visible = false;
        this.txtAlias.Lines = new string[0];
        this.txtAlias.Location = new Point(141, 100);
        this.txtAlias.MaxLength = 32767;
        this.txtAlias.Name = Module.fz<string>(2688627915u);
        this.txtAlias.PasswordChar = '\0';
        this.txtAlias.ScrollBars = ScrollBars.None;
        this.txtAlias.SelectedText = "";
        this.txtAlias.SelectionLength = 0;
        this.txtAlias.SelectionStart = 0;
        this.txtAlias.ShortcutsEnabled = true;
        this.txtAlias.Size = new Size(227, 28);
        this.txtAlias.TabIndex = 3;
        this.txtAlias.UseSelectable = true;
        this.txtAlias.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtAlias.WaterMarkFont = new Font(Module.fx<string>(2109465583u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtAlias.WordWrap = true;
        // 
        // lblAlias
        // 
        this.lblAlias.AutoSize = true;
        this.lblAlias.Location = new Point(14, 102);
        this.lblAlias.Name = Module.fv<string>(4088697939u);
        this.lblAlias.Size = new Size(65, 20);
        this.lblAlias.TabIndex = 2;
        this.lblAlias.Tag = Module.fz<string>(1316686611u);
        this.lblAlias.Text = Module.fz<string>(996094208u);
        // 
        // txtAppName
        // 
        this.txtAppName.CustomButton.Image = null;
        this.txtAppName.CustomButton.Location = new Point(203, 1);
        this.txtAppName.CustomButton.Name = "";
        this.txtAppName.CustomButton.Size = new Size(23, 23);
        this.txtAppName.CustomButton.Style = MetroColorStyle.Blue;
        this.txtAppName.CustomButton.TabIndex = 1;
        this.txtAppName.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtAppName.CustomButton.UseSelectable = true;
        this.txtAppName.CustomButton.Visible = false;
        this.txtAppName.Lines = new string[0];
        this.txtAppName.Location = new Point(141, 25);
        this.txtAppName.MaxLength = 32767;
        this.txtAppName.Name = Module.fw<string>(2787801167u);
        this.txtAppName.PasswordChar = '\0';
        this.txtAppName.ScrollBars = ScrollBars.None;
        this.txtAppName.SelectedText = "";
        this.txtAppName.SelectionLength = 0;
        this.txtAppName.SelectionStart = 0;
        this.txtAppName.ShortcutsEnabled = true;
        this.txtAppName.Size = new Size(227, 25);
        this.txtAppName.TabIndex = 1;
        this.txtAppName.UseSelectable = true;
        this.txtAppName.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtAppName.WaterMarkFont = new Font(Module.fv<string>(3818251172u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtAppName.WordWrap = true;
        // 
        // lblAppName
        // 
        this.lblAppName.AutoSize = true;
        this.lblAppName.Location = new Point(14, 27);
        this.lblAppName.Name = Module.fv<string>(660483050u);
        this.lblAppName.Size = new Size(93, 20);
        this.lblAppName.TabIndex = 0;
        this.lblAppName.Tag = Module.fw<string>(3636362381u);
        this.lblAppName.Text = Module.fx<string>(1912121252u);
        // 
        // cboDatabase
        // 
        this.cboDatabase.DisplayMember = Module.fx<string>(348849276u);
        this.cboDatabase.Font = new Font(Module.fz<string>(56305998u), 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
        this.cboDatabase.FormattingEnabled = true;
        this.cboDatabase.ItemData = null;
        this.cboDatabase.ItemHeight = 22;
        this.cboDatabase.Location = new Point(141, 100);
        this.cboDatabase.Name = Module.fv<string>(1125194727u);
        this.cboDatabase.Size = new Size(227, 28);
        this.cboDatabase.TabIndex = 113;
        this.cboDatabase.UseSelectable = true;
        this.cboDatabase.ValueMember = Module.fy<string>(2845180970u);
        this.cboDatabase.Visible = false;
        this.cboDatabase.SelectedIndexChanged += new EventHandler(this.cboDatabase_SelectedIndexChanged);
        // 
        // lblDescription
        // 
        this.lblDescription.BackColor = SystemColors.Window;
        this.lblDescription.FontSize = MetroLabelSize.Small;
        this.lblDescription.Location = new Point(134, 67);
        this.lblDescription.Name = Module.fy<string>(1605902215u);
        this.lblDescription.Size = new Size(392, 40);
        this.lblDescription.TabIndex = 3;
        this.lblDescription.Tag = Module.fx<string>(3087279538u);
        this.lblDescription.Text = Module.fw<string>(502037245u);
        this.lblDescription.WrapToLine = true;
        // 
        // lblTitle
        // 
        this.lblTitle.AutoSize = true;
        this.lblTitle.BackColor = SystemColors.Window;
        this.lblTitle.Location = new Point(86, 41);
        this.lblTitle.Name = Module.fy<string>(3444278192u);
        this.lblTitle.Size = new Size(163, 20);
        this.lblTitle.TabIndex = 2;
        this.lblTitle.Tag = Module.fx<string>(3898611234u);
        this.lblTitle.Text = Module.fw<string>(269908813u);
        // 
        // picLogo
        // 
        this.picLogo.Image = ((Image)(resources.GetObject(Module.fx<string>(2217431199u))));
        this.picLogo.InitialImage = null;
        this.picLogo.Location = new Point(28, 41);
        this.picLogo.Name = Module.fw<string>(1996955330u);
        this.picLogo.Size = new Size(50, 48);
        this.picLogo.TabIndex = 1;
        this.picLogo.TabStop = false;
        // 
        // picHeader
        // 
        this.picHeader.BackColor = SystemColors.Window;
        this.picHeader.Dock = DockStyle.Top;
        this.picHeader.Location = new Point(1, 30);
        this.picHeader.Name = Module.fx<string>(1832684980u);
        this.picHeader.Size = new Size(537, 78);
        this.picHeader.TabIndex = 0;
        this.picHeader.TabStop = false;
        // 
        // AppEditDialog
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(539, 488);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.lblStatus);
        this.Controls.Add(this.grpApp);
        this.Controls.Add(this.lblDescription);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.picLogo);
        this.Controls.Add(this.picHeader);
        this.Name = Module.fy<string>(2647502572u);
        this.Padding = new Padding(1, 30, 1, 1);
        this.Tag = Module.fx<string>(536251164u);
        this.Text = Module.fx<string>(1974880139u);
        this.Load += new EventHandler(this.AppEditDialog_Load);
        ((ISupportInitialize)(this.picIcon)).EndInit();
        this.grpApp.ResumeLayout(false);
        this.grpApp.PerformLayout();
        this.pnlIcons.ResumeLayout(false);
        ((ISupportInitialize)(this.picIcon1)).EndInit();
        ((ISupportInitialize)(this.picIcon2)).EndInit();
        ((ISupportInitialize)(this.picIcon3)).EndInit();
        ((ISupportInitialize)(this.picIcon4)).EndInit();
        ((ISupportInitialize)(this.picIcon5)).EndInit();
        ((ISupportInitialize)(this.picIcon6)).EndInit();
        ((ISupportInitialize)(this.picIcon7)).EndInit();
        ((ISupportInitialize)(this.picCustomIcon)).EndInit();
        this.pnlDept.ResumeLayout(false);
        this.pnlDept.PerformLayout();
        ((ISupportInitialize)(this.picLogo)).EndInit();
        ((ISupportInitialize)(this.picHeader)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
