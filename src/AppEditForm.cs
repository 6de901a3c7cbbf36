/*
 * Edits one application record in a modal dialog. The caller passes an id and key to
 * ShowEditDialog. The Load handler then reads the record and its linked departments into the
 * controls. Save writes the name, shared-password flag, optional icon file and department links
 * back through the repositories. The fields appRepo, currentApp, deptIds, syncGlobal and
 * iconChanged carry state from loading and from the picker dialogs into OnSaveClick. A pop-up
 * panel of built-in icons opens from the icon box, and an application-wide message filter hides it
 * when the user clicks elsewhere.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Ocx11;

internal class AppEditForm : BaseForm, IMessageFilter
{
	/// <summary>
	/// Record id set by ShowEditDialog before the dialog opens; only OnFormLoad reads it, while
	/// saving uses currentApp.AppId.
	/// </summary>
	private int appId;

	/// <summary>
	/// Only tested for emptiness: a null or empty key skips loading, so the form opens with
	/// designer defaults and a new empty currentApp.
	/// </summary>
	private string appKey;

	/// <summary>
	/// Set true by either icon picker; while false, Save writes no image file and leaves
	/// currentApp.Icon as loaded.
	/// </summary>
	private bool iconChanged;

	/// <summary>
	/// Filled by the department picker through a ref argument; when true, Save copies the home
	/// record into the application's database.
	/// </summary>
	private bool syncGlobal;

	private IContainer components;

	private TabControl infoTabControl;

	private TabPage resourceTabPage;

	private MyGrid resourceGrid;

	private MetroButton saveButton;

	private MetroButton cancelButton;

	private TabPage appTabPage;

	private PictureBox appIconPicture;

	private FlowLayoutPanel defaultIconPanel;

	private PictureBox topMenuIconPicture;

	private PictureBox topMsgIconPicture;

	private PictureBox topManageIconPicture;

	private PictureBox topReportIconPicture;

	private PictureBox leftMenuIconPicture;

	private PictureBox leftMsgIconPicture;

	private PictureBox leftSearchIconPicture;

	private PictureBox browseIconPicture;

	private Panel deptPanel;

	private Label deptLabel;

	internal MetroButton selectDeptButton;

	private MetroLabel operateLabel;

	private MetroCheckBox sharedPwdCheckBox;

	private MetroTextBox appAddressTextBox;

	private MetroLabel appAddressLabel;

	private MetroTextBox dbPathTextBox;

	private MetroLabel dbPathLabel;

	private MetroTextBox dbTextBox;

	private MetroLabel dbLabel;

	private MetroTextBox appNameTextBox;

	private MetroLabel appNameLabel;

	private ToolTip toolTip;

	/// <summary>
	/// One repository instance is shared by loading, the uniqueness check and the update, and its
	/// ErrNumber and ErrDescription are read after each call to report failures.
	/// </summary>
	private ESApplicationRepo appRepo = AppEditForm.CreateAppRepo();

	/// <summary>
	/// Starts as a new object so Save has something to fill even when loading was skipped;
	/// OnFormLoad replaces it with the stored record.
	/// </summary>
	private cESApplication currentApp = AppEditForm.CreateCurrentApp();

	/// <summary>
	/// Comma-separated department ids such as "3,7". An empty value means no links: Save then
	/// removes every existing link and adds none.
	/// </summary>
	private string deptIds = "";

	public AppEditForm()
	{
		this.InitializeComponent();
	}

	/// <summary>
	/// Runs for messages taken from the thread's queue once OnAppIconClick has registered the form,
	/// and closes the icon panel on clicks outside it.
	/// </summary>
	public bool PreFilterMessage(ref Message msg)
	{
		// The messages 513 to 515 are the Win32 left-button messages WM_LBUTTONDOWN, WM_LBUTTONUP
		// and WM_LBUTTONDBLCLK. The panel is hidden only when the target window is neither the
		// panel nor one of its eight pictures. Reading Handle creates a control's window if it
		// does not exist yet, so this comparison also works before the panel has ever been shown.
		if (AppEditForm.GetHandle(this.defaultIconPanel) != msg.HWnd && AppEditForm.GetHandle(this.topMenuIconPicture) != msg.HWnd && AppEditForm.GetHandle(this.topMsgIconPicture) != msg.HWnd && AppEditForm.GetHandle(this.topManageIconPicture) != msg.HWnd && AppEditForm.GetHandle(this.topReportIconPicture) != msg.HWnd && AppEditForm.GetHandle(this.leftMenuIconPicture) != msg.HWnd && AppEditForm.GetHandle(this.leftMsgIconPicture) != msg.HWnd && AppEditForm.GetHandle(this.leftSearchIconPicture) != msg.HWnd && AppEditForm.GetHandle(this.browseIconPicture) != msg.HWnd && msg.Msg >= 513 && msg.Msg <= 515)
		{
			// Hiding the panel leaves the filter registered; it keeps running until Dispose
			// removes it.
			AppEditForm.SetVisible(this.defaultIconPanel, false);
		}
		// Returning false never consumes the message, so the click still reaches the control it
		// was aimed at.
		return false;
	}

	/// <summary>
	/// Stores the id and key before ShowDialog, so OnFormLoad sees them. The returned result is the
	/// DialogResult that the save or cancel handler sets.
	/// </summary>
	public DialogResult ShowEditDialog(Form owner, int appId, string appKey)
	{
		this.appId = appId;
		this.appKey = appKey;
		AppEditForm.SetStartPosition(this, FormStartPosition.CenterParent);
		return AppEditForm.ShowDialogOn(this, owner);
	}

	/// <summary>
	/// Drops the resource tab, connects the application repository and, when a key was given, fills
	/// every field from the stored record and its department links.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		// Removes the page at index 1, which InitializeComponent added second (the resource grid
		// page), so only the basic-information page remains.
		AppEditForm.RemoveTabPage(AppEditForm.GetTabPages(this.infoTabControl), 1);
		AppEditForm.ConnectAppRepo(this.appRepo, AppState.ConnectionState, "", "");
		// With no key, the whole load is skipped and the first tab is simply selected.
		if (!AppEditForm.IsEmptyText(this.appKey))
		{
			// Deletes each file directly in the Skins folder under the startup path whose full
			// path string contains "default", case-sensitive. The test runs on the whole path, not
			// just the file name, and GetFiles throws if the folder is missing.
			foreach (string file in AppEditForm.GetFilePaths(AppEditForm.ConcatPaths(AppEditForm.GetStartupPath(), "\\Skins\\")))
			{
				if (AppEditForm.ContainsText(file, "default") && AppEditForm.HasFile(file))
				{
					AppEditForm.DeleteFile(file);
				}
			}
			this.currentApp = AppEditForm.GetAppById(this.appRepo, this.appId);
			// A nonzero error number means the read failed. The early return also skips the tab
			// selection at the end, and the controls stay blank.
			if (AppEditForm.GetErrNumber(this.appRepo) != 0)
			{
				MessageHelper.OpenErrorDialog(this, AppEditForm.GetErrNumber(this.appRepo), AppEditForm.GetErrDescription(this.appRepo), AppEditForm.GetText(this));
				return;
			}
			else
			{
				AppEditForm.SetText(this.appNameTextBox, this.currentApp.AppName);
				AppEditForm.SetText(this.dbTextBox, this.currentApp.Db);
				AppEditForm.SetText(this.dbPathTextBox, this.currentApp.DbPath);
				// The address box shows the record's creation time, formatted by DateTime.ToString
				// with the current culture.
				AppEditForm.SetText(this.appAddressTextBox, AppEditForm.GetCreTime(this.currentApp).ToString());
				AppEditForm.SetChecked(this.sharedPwdCheckBox, this.currentApp.MultiPwd);
				ESDeptRepo deptRepo = AppEditForm.CreateDeptRepo();
				AppEditForm.ConnectDeptSet(deptRepo, AppState.ConnectionState, "", "");
				List<int> appDeptIds = AppEditForm.GetDeptAppIds(deptRepo, this.currentApp.AppId);
				// Reads the full department list with -1 and an empty filter and keeps only the
				// ids linked to this application. A linked id that is absent from this list ends
				// up in neither deptIds nor the label.
				ESDepts depts = AppEditForm.GetDeptList(deptRepo, -1, "");
				List<ESDept> selectedDepts = new List<ESDept>();
				foreach (ESDept dept in depts)
				{
					if (appDeptIds.Contains(AppEditForm.GetDeptId(dept)))
					{
						List<ESDept> target = selectedDepts;
						// The copies carry only Id and Name, which are the only fields used below.
						ESDept copy = AppEditForm.CreateDept();
						AppEditForm.SetDeptId(copy, AppEditForm.GetDeptId(dept));
						AppEditForm.SetDeptName(copy, AppEditForm.GetDeptName(dept));
						target.Add(copy);
					}
				}
				// Order follows the department list, not the link list. For example, links [7, 3]
				// with a list order of A (3), B (7) give deptIds "3,7" and the label "A； B",
				// joined with a full-width semicolon and a space.
				this.deptIds = string.Join<int>(",", (from x in selectedDepts
				select AppEditForm.GetDeptId(x)).ToArray<int>());
				AppEditForm.SetText(this.deptLabel, AppEditForm.JoinStrings("； ", (from x in selectedDepts
				select AppEditForm.GetDeptName(x)).ToArray<string>()));
				// A null or whitespace Icon path keeps the designer's default picture. A path that
				// does not exist makes FileStream throw out of this Load handler.
				if (!AppEditForm.IsBlank(this.currentApp.Icon))
				{
					using (FileStream fileStream = AppEditForm.OpenFileStream(this.currentApp.Icon, FileMode.Open, FileAccess.Read))
					{
						AppEditForm.SetPictureImage(this.appIconPicture, AppEditForm.ImageFromStream(fileStream));
						AppEditForm.CloseStream(fileStream);
					}
				}
				// Stretch is applied even when no icon file was read, replacing the designer's
				// Zoom mode.
				AppEditForm.SetSizeMode(this.appIconPicture, PictureBoxSizeMode.StretchImage);
			}
		}
		AppEditForm.SetSelectedIndex(this.infoTabControl, 0);
	}

	/// <summary>
	/// Validates the name, writes the edited fields and optional icon, checks uniqueness, updates
	/// the record, rebuilds the department links and then runs the optional sync steps. Any
	/// repository error before the links are touched stops the save with an error dialog.
	/// </summary>
	private void OnSaveClick(object sender, EventArgs e)
	{
		// Only the name is checked; the database, path and address boxes are disabled and never
		// read back.
		if (!this.ValidateInput())
		{
			return;
		}
		this.currentApp.AppName = AppEditForm.TrimText(AppEditForm.GetText(this.appNameTextBox));
		this.currentApp.MultiPwd = AppEditForm.GetChecked(this.sharedPwdCheckBox);
		// For example, AppId 12 gives StartupPath + "\Skins\12", with no file extension. The path
		// is built even when the icon is unchanged and then goes unused.
		string iconPath = AppEditForm.ConcatObjects(AppEditForm.GetStartupPath(), "\\Skins\\", this.currentApp.AppId);
		if (this.iconChanged)
		{
			// Overwrites any existing file at that path, and Icon then points at it.
			AppEditForm.SaveImage(AppEditForm.GetPictureImage(this.appIconPicture), iconPath);
			this.currentApp.Icon = iconPath;
		}
		string checkMessage = "";
		// The repository fills checkMessage by reference, but the dialog shows the repository's
		// error number and description instead.
		if (!AppEditForm.CheckUniqueApp(this.appRepo, ref checkMessage, this.currentApp))
		{
			MessageHelper.OpenErrorDialog(this, AppEditForm.GetErrNumber(this.appRepo), AppEditForm.GetErrDescription(this.appRepo), AppEditForm.GetText(this));
			return;
		}
		if (!AppEditForm.UpdateApp(this.appRepo, this.currentApp))
		{
			MessageHelper.OpenErrorDialog(this, AppEditForm.GetErrNumber(this.appRepo), AppEditForm.GetErrDescription(this.appRepo), AppEditForm.GetText(this));
			return;
		}
		ESDeptRepo deptRepo = AppEditForm.CreateDeptRepo();
		AppEditForm.ConnectDeptSet(deptRepo, AppState.ConnectionState, "", "");
		// Removing every link first and then adding each id from deptIds makes the stored set
		// exactly match deptIds. An empty deptIds leaves the application with no links.
		AppEditForm.DeleteDeptApps(deptRepo, this.currentApp.AppId);
		if (!AppEditForm.IsBlank(this.deptIds))
		{
			string ids = this.deptIds;
			char[] separators = new char[1];
			separators[0] = ',';
			// "3,7" leads to SaveDeptApp(3, appId) and then SaveDeptApp(7, appId). A non-numeric
			// or empty piece, as in "3,,7", makes Convert.ToInt32 throw FormatException after some
			// links have already been written.
			foreach (string id in AppEditForm.SplitText(ids, separators))
			{
				AppEditForm.SaveDeptApp(deptRepo, AppEditForm.ParseInt(id), this.currentApp.AppId);
			}
		}
		// The same cleanup of "default" files in Skins that OnFormLoad performs.
		foreach (string file in AppEditForm.GetFilePaths(AppEditForm.ConcatPaths(AppEditForm.GetStartupPath(), "\\Skins\\")))
		{
			if (AppEditForm.ContainsText(file, "default") && AppEditForm.HasFile(file))
			{
				AppEditForm.DeleteFile(file);
			}
		}
		// Only runs when the department picker turned syncGlobal on. The home record is read and
		// copied into the database named by currentApp.Db.
		if (this.syncGlobal)
		{
			ESHomeRepo homeRepo = AppEditForm.CreateHomeRepo();
			AppEditForm.ConnectDeptSet(homeRepo, AppState.ConnectionState, "", "");
			ESHome home = AppEditForm.GetHome(homeRepo, true, false);
			AppEditForm.SyncHomeToApp(homeRepo, home, this.currentApp.Db);
		}
		// The department and user sync receives the same comma-separated id string that was used
		// for the links.
		if (!AppEditForm.IsBlank(this.deptIds))
		{
			AppEditForm.SyncDeptAndUsers(deptRepo, this.deptIds, this.currentApp.Db);
		}
		// Shows the translated text for key 53317 with the form title before closing.
		MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(53317, ""), true, AppEditForm.GetText(this));
		AppEditForm.CloseForm(this);
		AppEditForm.SetDialogResult(this, DialogResult.OK);
	}

	/// <summary>
	/// Returns false and shows an error when the trimmed name is empty, so a name of only spaces
	/// also fails; errors use the fixed number and translation key 53309.
	/// </summary>
	private bool ValidateInput()
	{
		if (AppEditForm.IsEmptyText(AppEditForm.TrimText(AppEditForm.GetText(this.appNameTextBox))))
		{
			MessageHelper.OpenErrorDialog(this, -2147168195, LocalizationHelper.TranslateKey(53309, ""), AppEditForm.GetText(this));
			return false;
		}
		return true;
	}

	/// <summary>
	/// Writes nothing to the repositories. Any Skins "default" files deleted during load stay
	/// deleted.
	/// </summary>
	private void OnCancelClick(object sender, EventArgs e)
	{
		AppEditForm.CloseForm(this);
		AppEditForm.SetDialogResult(this, DialogResult.Cancel);
	}

	/// <summary>
	/// Opens the department picker and, when it returns OK with a non-blank result, takes the ids
	/// and display names from the result. Exceptions are shown in an error dialog with error number
	/// -1.
	/// </summary>
	private void OnSelectDeptClick(object sender, EventArgs e)
	{
		try
		{
			string deptFilter = "";
			string pickResult = "";
			// deptIds and syncGlobal go by reference, so the picker can change them directly, even
			// if the code below later keeps deptIds as it is.
			if (new DeptPickerDialog(true).ShowPicker(ref this.deptIds, ref pickResult, ref this.syncGlobal, true, deptFilter, false, false, false) == DialogResult.OK && !AppEditForm.IsBlank(pickResult))
			{
				string result = pickResult;
				char[] separators = new char[1];
				separators[0] = '|';
				// The result is split on '|'. The ids are in the first part and the names in the
				// second, and at least four parts are needed because parts[3] is read. A shorter
				// result throws IndexOutOfRangeException, which the catch below reports.
				string[] parts = AppEditForm.SplitText(result, separators);
				string ids = parts[0];
				string names = parts[1];
				pickResult = parts[3];
				// A blank ids part leaves deptIds as the picker set it and leaves the label text
				// unchanged.
				if (!AppEditForm.IsBlank(ids))
				{
					this.deptIds = ids;
					AppEditForm.SetText(this.deptLabel, names);
				}
			}
		}
		catch (Exception ex)
		{
			MessageHelper.OpenErrorDialog(this, -1, AppEditForm.GetExceptionMessage(ex), AppEditForm.GetExceptionSource(ex));
		}
	}

	/// <summary>
	/// Copies the image of the clicked built-in icon into the main icon box, chosen by the Name
	/// that InitializeComponent gave each picture.
	/// </summary>
	private void OnDefaultIconClick(object sender, EventArgs e)
	{
		string name = AppEditForm.GetControlName((Control)sender);
		// Seven names are listed. The browse picture is named "picDefIconLeftManage" but is wired
		// to OnBrowseIconClick, so it never gets here. An unlisted name leaves the image as it
		// was, but the lines after the switch still run.
		switch (name)
		{
		case "picDefIconTopMenu":
			AppEditForm.SetPictureImage(this.appIconPicture, AppEditForm.GetPictureImage(this.topMenuIconPicture));
			break;
		case "picDefIconTopMsg":
			AppEditForm.SetPictureImage(this.appIconPicture, AppEditForm.GetPictureImage(this.topMsgIconPicture));
			break;
		case "picDefIconTopManage":
			AppEditForm.SetPictureImage(this.appIconPicture, AppEditForm.GetPictureImage(this.topManageIconPicture));
			break;
		case "picDefIconTopReport":
			AppEditForm.SetPictureImage(this.appIconPicture, AppEditForm.GetPictureImage(this.topReportIconPicture));
			break;
		case "picDefIconLeftMenu":
			AppEditForm.SetPictureImage(this.appIconPicture, AppEditForm.GetPictureImage(this.leftMenuIconPicture));
			break;
		case "picDefIconLeftMsg":
			AppEditForm.SetPictureImage(this.appIconPicture, AppEditForm.GetPictureImage(this.leftMsgIconPicture));
			break;
		case "picDefIconLeftSearch":
			AppEditForm.SetPictureImage(this.appIconPicture, AppEditForm.GetPictureImage(this.leftSearchIconPicture));
			break;
		}
		AppEditForm.SetVisible(this.defaultIconPanel, false);
		// Makes Save write the current image to the Skins path.
		this.iconChanged = true;
	}

	/// <summary>
	/// Lets the user pick a single bmp, gif or jpg file (or any file) and shows it as the icon.
	/// Cancelling or choosing no name changes nothing.
	/// </summary>
	private void OnBrowseIconClick(object sender, EventArgs e)
	{
		OpenFileDialog dialog = AppEditForm.CreateOpenFileDialog();
		AppEditForm.SetMultiselect(dialog, false);
		AppEditForm.SetFilter(dialog, "图像文件|*.bmp;*.gif;*.jpg|所有文件|*.*");
		if (AppEditForm.ShowFileDialog(dialog) == DialogResult.OK && !AppEditForm.IsBlank(AppEditForm.GetFileName(dialog)))
		{
			try
			{
				// If the file cannot be read as an image, the exception skips the lines below. The
				// icon, panel and iconChanged then stay as they were, and the message is shown.
				AppEditForm.SetPictureImage(this.appIconPicture, AppEditForm.LoadImageFile(AppEditForm.GetFileName(dialog)));
				AppEditForm.SetSizeMode(this.appIconPicture, PictureBoxSizeMode.StretchImage);
				AppEditForm.SetVisible(this.defaultIconPanel, false);
				this.iconChanged = true;
			}
			catch (Exception ex)
			{
				MessageHelper.OpenErrorDialog(this, -1, AppEditForm.GetExceptionMessage(ex), AppEditForm.GetExceptionSource(ex));
			}
		}
	}

	/// <summary>
	/// Toggles the built-in icon panel. When the panel is about to open, the filter is removed and
	/// added again, so the form is registered only once no matter how often the panel opens.
	/// </summary>
	private void OnAppIconClick(object sender, EventArgs e)
	{
		if (!AppEditForm.IsVisible(this.defaultIconPanel))
		{
			Application.RemoveMessageFilter(this);
			AppEditForm.RegisterMessageFilter(this);
		}
		AppEditForm.SetVisible(this.defaultIconPanel, !AppEditForm.IsVisible(this.defaultIconPanel));
	}

	/// <summary>
	/// Unregisters the message filter because Application keeps registered filters and would keep
	/// calling PreFilterMessage on this form's disposed controls. It then disposes the designer
	/// container, which holds the tooltip.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			Application.RemoveMessageFilter(this);
		}
		if (disposing && this.components != null)
		{
			AppEditForm.DisposeResource(this.components);
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the control tree through the static wrappers. It creates each control, suspends
	/// layout, sets positions, sizes, names, tags and Metro text-box options, wires the click and
	/// Load handlers, and then resumes layout without forcing an immediate pass. The picture names
	/// set here are the keys OnDefaultIconClick switches on. The database, path and address boxes
	/// are disabled, and the resource tab with its grid is built here but removed again in
	/// OnFormLoad.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = AppEditForm.CreateContainer();
		ComponentResourceManager resources = AppEditForm.CreateResourceManager(AppEditForm.GetTypeFromHandle(typeof(AppEditForm).TypeHandle));
		DataGridViewCellStyle alternatingRowStyle = AppEditForm.CreateCellStyle();
		DataGridViewCellStyle columnHeaderStyle = AppEditForm.CreateCellStyle();
		DataGridViewCellStyle defaultCellStyle = AppEditForm.CreateCellStyle();
		DataGridViewCellStyle rowHeaderStyle = AppEditForm.CreateCellStyle();
		DataGridViewCellStyle rowsStyle = AppEditForm.CreateCellStyle();
		this.cancelButton = AppEditForm.CreateMetroButton();
		this.saveButton = AppEditForm.CreateMetroButton();
		this.infoTabControl = AppEditForm.CreateTabControl();
		this.appTabPage = AppEditForm.CreateTabPage();
		this.appIconPicture = AppEditForm.CreatePictureBox();
		this.defaultIconPanel = AppEditForm.CreateFlowPanel();
		this.topMenuIconPicture = AppEditForm.CreatePictureBox();
		this.topMsgIconPicture = AppEditForm.CreatePictureBox();
		this.topManageIconPicture = AppEditForm.CreatePictureBox();
		this.topReportIconPicture = AppEditForm.CreatePictureBox();
		this.leftMenuIconPicture = AppEditForm.CreatePictureBox();
		this.leftMsgIconPicture = AppEditForm.CreatePictureBox();
		this.leftSearchIconPicture = AppEditForm.CreatePictureBox();
		this.browseIconPicture = AppEditForm.CreatePictureBox();
		this.deptPanel = AppEditForm.CreatePanel();
		this.deptLabel = AppEditForm.CreateLabel();
		this.selectDeptButton = AppEditForm.CreateMetroButton();
		this.operateLabel = AppEditForm.CreateMetroLabel();
		this.sharedPwdCheckBox = AppEditForm.CreateMetroCheckBox();
		this.appAddressTextBox = AppEditForm.CreateMetroTextBox();
		this.appAddressLabel = AppEditForm.CreateMetroLabel();
		this.dbPathTextBox = AppEditForm.CreateMetroTextBox();
		this.dbPathLabel = AppEditForm.CreateMetroLabel();
		this.dbTextBox = AppEditForm.CreateMetroTextBox();
		this.dbLabel = AppEditForm.CreateMetroLabel();
		this.appNameTextBox = AppEditForm.CreateMetroTextBox();
		this.appNameLabel = AppEditForm.CreateMetroLabel();
		this.resourceTabPage = AppEditForm.CreateTabPage();
		this.resourceGrid = AppEditForm.CreateDeptGrid();
		this.toolTip = AppEditForm.CreateToolTip(this.components);
		AppEditForm.SuspendContainerLayout(this.infoTabControl);
		AppEditForm.SuspendContainerLayout(this.appTabPage);
		AppEditForm.BeginComponentInit(this.appIconPicture);
		AppEditForm.SuspendContainerLayout(this.defaultIconPanel);
		AppEditForm.BeginComponentInit(this.topMenuIconPicture);
		AppEditForm.BeginComponentInit(this.topMsgIconPicture);
		AppEditForm.BeginComponentInit(this.topManageIconPicture);
		AppEditForm.BeginComponentInit(this.topReportIconPicture);
		AppEditForm.BeginComponentInit(this.leftMenuIconPicture);
		AppEditForm.BeginComponentInit(this.leftMsgIconPicture);
		AppEditForm.BeginComponentInit(this.leftSearchIconPicture);
		AppEditForm.BeginComponentInit(this.browseIconPicture);
		AppEditForm.SuspendContainerLayout(this.deptPanel);
		AppEditForm.SuspendContainerLayout(this.resourceTabPage);
		AppEditForm.BeginComponentInit(this.resourceGrid);
		AppEditForm.SuspendFormLayout(this);
		AppEditForm.SetLocation(this.cancelButton, new Point(448, 366));
		AppEditForm.SetName(this.cancelButton, "btnExit");
		AppEditForm.SetSize(this.cancelButton, new Size(75, 25));
		AppEditForm.SetTabIndex(this.cancelButton, 2);
		AppEditForm.SetTag(this.cancelButton, "pnl");
		AppEditForm.SetText(this.cancelButton, "取消");
		AppEditForm.SetUseSelectable(this.cancelButton, true);
		AppEditForm.AddClickHandler(this.cancelButton, new EventHandler(this.OnCancelClick));
		AppEditForm.SetHighlight(this.saveButton, true);
		AppEditForm.SetLocation(this.saveButton, new Point(367, 366));
		AppEditForm.SetName(this.saveButton, "btnComCnn");
		AppEditForm.SetSize(this.saveButton, new Size(75, 25));
		AppEditForm.SetTabIndex(this.saveButton, 1);
		AppEditForm.SetTag(this.saveButton, "app");
		AppEditForm.SetText(this.saveButton, "保存");
		AppEditForm.SetUseSelectable(this.saveButton, true);
		AppEditForm.AddClickHandler(this.saveButton, new EventHandler(this.OnSaveClick));
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.infoTabControl), this.appTabPage);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.infoTabControl), this.resourceTabPage);
		AppEditForm.SetFont(this.infoTabControl, AppEditForm.CreateFontWithCharset("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		AppEditForm.SetLocation(this.infoTabControl, new Point(13, 42));
		AppEditForm.SetName(this.infoTabControl, "tabInfo");
		AppEditForm.SetSelectedIndex(this.infoTabControl, 0);
		AppEditForm.SetSize(this.infoTabControl, new Size(533, 318));
		AppEditForm.SetTabIndex(this.infoTabControl, 0);
		AppEditForm.SetBackColor(this.appTabPage, AppEditForm.GetWindowColor());
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.appIconPicture);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.defaultIconPanel);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.deptPanel);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.selectDeptButton);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.operateLabel);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.sharedPwdCheckBox);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.appAddressTextBox);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.appAddressLabel);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.dbPathTextBox);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.dbPathLabel);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.dbTextBox);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.dbLabel);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.appNameTextBox);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.appTabPage), this.appNameLabel);
		AppEditForm.SetTabLocation(this.appTabPage, new Point(4, 26));
		AppEditForm.SetName(this.appTabPage, "tabPanApp");
		AppEditForm.SetPadding(this.appTabPage, new Padding(3));
		AppEditForm.SetSize(this.appTabPage, new Size(525, 288));
		AppEditForm.SetTabPageIndex(this.appTabPage, 0);
		AppEditForm.SetTag(this.appTabPage, "app");
		AppEditForm.SetText(this.appTabPage, "基本信息");
		AppEditForm.SetBackgroundImageLayout(this.appIconPicture, ImageLayout.None);
		AppEditForm.SetPictureBorderStyle(this.appIconPicture, BorderStyle.FixedSingle);
		AppEditForm.SetPictureImage(this.appIconPicture, IconImages.TopMenuIcon);
		AppEditForm.SetLocation(this.appIconPicture, new Point(454, 19));
		AppEditForm.SetName(this.appIconPicture, "picAppIcon");
		AppEditForm.SetSize(this.appIconPicture, new Size(60, 60));
		AppEditForm.SetSizeMode(this.appIconPicture, PictureBoxSizeMode.Zoom);
		AppEditForm.SetPictureTabIndex(this.appIconPicture, 109);
		AppEditForm.SetPictureTabStop(this.appIconPicture, false);
		AppEditForm.SetTag(this.appIconPicture, "pic,notSysType");
		AppEditForm.SetToolTipText(this.toolTip, this.appIconPicture, "点击选择系统默认图标");
		AppEditForm.AddClickHandler(this.appIconPicture, new EventHandler(this.OnAppIconClick));
		AppEditForm.SetPanelBorderStyle(this.defaultIconPanel, BorderStyle.FixedSingle);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.defaultIconPanel), this.topMenuIconPicture);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.defaultIconPanel), this.topMsgIconPicture);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.defaultIconPanel), this.topManageIconPicture);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.defaultIconPanel), this.topReportIconPicture);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.defaultIconPanel), this.leftMenuIconPicture);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.defaultIconPanel), this.leftMsgIconPicture);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.defaultIconPanel), this.leftSearchIconPicture);
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.defaultIconPanel), this.browseIconPicture);
		AppEditForm.SetLocation(this.defaultIconPanel, new Point(364, 79));
		AppEditForm.SetName(this.defaultIconPanel, "panDefIcon");
		AppEditForm.SetPadding(this.defaultIconPanel, new Padding(2));
		AppEditForm.SetSize(this.defaultIconPanel, new Size(150, 81));
		AppEditForm.SetTabIndex(this.defaultIconPanel, 108);
		AppEditForm.SetVisible(this.defaultIconPanel, false);
		AppEditForm.SetBackgroundImageLayout(this.topMenuIconPicture, ImageLayout.None);
		AppEditForm.SetPictureImage(this.topMenuIconPicture, IconImages.TopMenuIcon);
		AppEditForm.SetLocation(this.topMenuIconPicture, new Point(5, 5));
		AppEditForm.SetName(this.topMenuIconPicture, "picDefIconTopMenu");
		AppEditForm.SetSize(this.topMenuIconPicture, new Size(30, 30));
		AppEditForm.SetSizeMode(this.topMenuIconPicture, PictureBoxSizeMode.Zoom);
		AppEditForm.SetPictureTabIndex(this.topMenuIconPicture, 98);
		AppEditForm.SetPictureTabStop(this.topMenuIconPicture, false);
		AppEditForm.AddClickHandler(this.topMenuIconPicture, new EventHandler(this.OnDefaultIconClick));
		AppEditForm.SetPictureImage(this.topMsgIconPicture, IconImages.TopMessageIcon);
		AppEditForm.SetInitialImage(this.topMsgIconPicture, (Image)AppEditForm.GetResourceObject(resources, "picDefIconTopMenu.InitialImage"));
		AppEditForm.SetLocation(this.topMsgIconPicture, new Point(41, 5));
		AppEditForm.SetName(this.topMsgIconPicture, "picDefIconTopMsg");
		AppEditForm.SetSize(this.topMsgIconPicture, new Size(30, 30));
		AppEditForm.SetSizeMode(this.topMsgIconPicture, PictureBoxSizeMode.Zoom);
		AppEditForm.SetPictureTabIndex(this.topMsgIconPicture, 99);
		AppEditForm.SetPictureTabStop(this.topMsgIconPicture, false);
		AppEditForm.AddClickHandler(this.topMsgIconPicture, new EventHandler(this.OnDefaultIconClick));
		AppEditForm.SetErrorImage(this.topManageIconPicture, IconImages.TopManageIcon);
		AppEditForm.SetPictureImage(this.topManageIconPicture, IconImages.TopManageIcon);
		AppEditForm.SetLocation(this.topManageIconPicture, new Point(77, 5));
		AppEditForm.SetName(this.topManageIconPicture, "picDefIconTopManage");
		AppEditForm.SetSize(this.topManageIconPicture, new Size(30, 30));
		AppEditForm.SetSizeMode(this.topManageIconPicture, PictureBoxSizeMode.Zoom);
		AppEditForm.SetPictureTabIndex(this.topManageIconPicture, 100);
		AppEditForm.SetPictureTabStop(this.topManageIconPicture, false);
		AppEditForm.AddClickHandler(this.topManageIconPicture, new EventHandler(this.OnDefaultIconClick));
		AppEditForm.SetPictureImage(this.topReportIconPicture, IconImages.TopReportIcon);
		AppEditForm.SetLocation(this.topReportIconPicture, new Point(113, 5));
		AppEditForm.SetName(this.topReportIconPicture, "picDefIconTopReport");
		AppEditForm.SetSize(this.topReportIconPicture, new Size(30, 30));
		AppEditForm.SetSizeMode(this.topReportIconPicture, PictureBoxSizeMode.Zoom);
		AppEditForm.SetPictureTabIndex(this.topReportIconPicture, 101);
		AppEditForm.SetPictureTabStop(this.topReportIconPicture, false);
		AppEditForm.AddClickHandler(this.topReportIconPicture, new EventHandler(this.OnDefaultIconClick));
		AppEditForm.SetPictureImage(this.leftMenuIconPicture, IconImages.LeftMenuIcon);
		AppEditForm.SetLocation(this.leftMenuIconPicture, new Point(5, 41));
		AppEditForm.SetName(this.leftMenuIconPicture, "picDefIconLeftMenu");
		AppEditForm.SetSize(this.leftMenuIconPicture, new Size(30, 30));
		AppEditForm.SetSizeMode(this.leftMenuIconPicture, PictureBoxSizeMode.Zoom);
		AppEditForm.SetPictureTabIndex(this.leftMenuIconPicture, 102);
		AppEditForm.SetPictureTabStop(this.leftMenuIconPicture, false);
		AppEditForm.AddClickHandler(this.leftMenuIconPicture, new EventHandler(this.OnDefaultIconClick));
		AppEditForm.SetPictureImage(this.leftMsgIconPicture, IconImages.LeftMessageIcon);
		AppEditForm.SetLocation(this.leftMsgIconPicture, new Point(41, 41));
		AppEditForm.SetName(this.leftMsgIconPicture, "picDefIconLeftMsg");
		AppEditForm.SetSize(this.leftMsgIconPicture, new Size(30, 30));
		AppEditForm.SetSizeMode(this.leftMsgIconPicture, PictureBoxSizeMode.Zoom);
		AppEditForm.SetPictureTabIndex(this.leftMsgIconPicture, 103);
		AppEditForm.SetPictureTabStop(this.leftMsgIconPicture, false);
		AppEditForm.AddClickHandler(this.leftMsgIconPicture, new EventHandler(this.OnDefaultIconClick));
		AppEditForm.SetPictureImage(this.leftSearchIconPicture, IconImages.LeftSearchIcon);
		AppEditForm.SetLocation(this.leftSearchIconPicture, new Point(77, 41));
		AppEditForm.SetName(this.leftSearchIconPicture, "picDefIconLeftSearch");
		AppEditForm.SetSize(this.leftSearchIconPicture, new Size(30, 30));
		AppEditForm.SetSizeMode(this.leftSearchIconPicture, PictureBoxSizeMode.Zoom);
		AppEditForm.SetPictureTabIndex(this.leftSearchIconPicture, 104);
		AppEditForm.SetPictureTabStop(this.leftSearchIconPicture, false);
		AppEditForm.AddClickHandler(this.leftSearchIconPicture, new EventHandler(this.OnDefaultIconClick));
		AppEditForm.SetPictureImage(this.browseIconPicture, IconImages.BrowseIcon);
		AppEditForm.SetLocation(this.browseIconPicture, new Point(113, 41));
		AppEditForm.SetName(this.browseIconPicture, "picDefIconLeftManage");
		AppEditForm.SetPadding(this.browseIconPicture, new Padding(10));
		AppEditForm.SetSize(this.browseIconPicture, new Size(30, 30));
		AppEditForm.SetSizeMode(this.browseIconPicture, PictureBoxSizeMode.Zoom);
		AppEditForm.SetPictureTabIndex(this.browseIconPicture, 105);
		AppEditForm.SetPictureTabStop(this.browseIconPicture, false);
		AppEditForm.AddClickHandler(this.browseIconPicture, new EventHandler(this.OnBrowseIconClick));
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.deptPanel), this.deptLabel);
		AppEditForm.SetLocation(this.deptPanel, new Point(141, 221));
		AppEditForm.SetName(this.deptPanel, "panCntDept");
		AppEditForm.SetSize(this.deptPanel, new Size(373, 60));
		AppEditForm.SetTabIndex(this.deptPanel, 95);
		AppEditForm.SetDock(this.deptLabel, DockStyle.Fill);
		AppEditForm.SetLocation(this.deptLabel, new Point(0, 0));
		AppEditForm.SetName(this.deptLabel, "txtSelDept");
		AppEditForm.SetSize(this.deptLabel, new Size(373, 60));
		AppEditForm.SetTabIndex(this.deptLabel, 96);
		AppEditForm.SetTag(this.deptLabel, "app");
		AppEditForm.SetLocation(this.selectDeptButton, new Point(141, 190));
		AppEditForm.SetName(this.selectDeptButton, "btnSelDept");
		AppEditForm.SetSize(this.selectDeptButton, new Size(34, 25));
		AppEditForm.SetTabIndex(this.selectDeptButton, 93);
		AppEditForm.SetTag(this.selectDeptButton, "app");
		AppEditForm.SetText(this.selectDeptButton, "...");
		AppEditForm.SetUseSelectable(this.selectDeptButton, true);
		AppEditForm.AddClickHandler(this.selectDeptButton, new EventHandler(this.OnSelectDeptClick));
		AppEditForm.SetAutoSize(this.operateLabel, true);
		AppEditForm.SetLocation(this.operateLabel, new Point(10, 192));
		AppEditForm.SetName(this.operateLabel, "lblPCCnt");
		AppEditForm.SetSize(this.operateLabel, new Size(65, 20));
		AppEditForm.SetTabIndex(this.operateLabel, 9);
		AppEditForm.SetTag(this.operateLabel, "s,app");
		AppEditForm.SetText(this.operateLabel, "可以操作：");
		AppEditForm.SetAutoSize(this.sharedPwdCheckBox, true);
		AppEditForm.SetLocation(this.sharedPwdCheckBox, new Point(142, 159));
		AppEditForm.SetName(this.sharedPwdCheckBox, "chkAPPPwd");
		AppEditForm.SetSize(this.sharedPwdCheckBox, new Size(213, 17));
		AppEditForm.SetTabIndex(this.sharedPwdCheckBox, 8);
		AppEditForm.SetTag(this.sharedPwdCheckBox, "app");
		AppEditForm.SetText(this.sharedPwdCheckBox, "Sybase数据连接密码 与 应用服务器默认密码，共用");
		AppEditForm.SetMetroUseSelectable(this.sharedPwdCheckBox, true);
		AppEditForm.SetButtonImage(AppEditForm.GetCustomButton(this.appAddressTextBox), null);
		AppEditForm.SetLocation(AppEditForm.GetCustomButton(this.appAddressTextBox), new Point(162, 1));
		AppEditForm.SetName(AppEditForm.GetCustomButton(this.appAddressTextBox), "");
		AppEditForm.SetSize(AppEditForm.GetCustomButton(this.appAddressTextBox), new Size(23, 23));
		AppEditForm.SetButtonStyle(AppEditForm.GetCustomButton(this.appAddressTextBox), MetroColorStyle.Blue);
		AppEditForm.SetTabIndex(AppEditForm.GetCustomButton(this.appAddressTextBox), 1);
		AppEditForm.SetButtonTheme(AppEditForm.GetCustomButton(this.appAddressTextBox), MetroThemeStyle.Light);
		AppEditForm.SetButtonUseSelectable(AppEditForm.GetCustomButton(this.appAddressTextBox), true);
		AppEditForm.SetVisible(AppEditForm.GetCustomButton(this.appAddressTextBox), false);
		AppEditForm.SetEnabled(this.appAddressTextBox, false);
		AppEditForm.SetLines(this.appAddressTextBox, new string[0]);
		AppEditForm.SetLocation(this.appAddressTextBox, new Point(141, 120));
		AppEditForm.SetMaxLength(this.appAddressTextBox, 32767);
		AppEditForm.SetName(this.appAddressTextBox, "txtAPPIP");
		AppEditForm.SetPasswordChar(this.appAddressTextBox, '\0');
		AppEditForm.SetScrollBars(this.appAddressTextBox, ScrollBars.None);
		AppEditForm.SetSelectedText(this.appAddressTextBox, "");
		AppEditForm.SetSelectionLength(this.appAddressTextBox, 0);
		AppEditForm.SetSelectionStart(this.appAddressTextBox, 0);
		AppEditForm.SetShortcutsEnabled(this.appAddressTextBox, true);
		AppEditForm.SetSize(this.appAddressTextBox, new Size(186, 25));
		AppEditForm.SetTabIndex(this.appAddressTextBox, 7);
		AppEditForm.SetTextUseSelectable(this.appAddressTextBox, true);
		AppEditForm.SetWaterMarkColor(this.appAddressTextBox, Color.FromArgb(109, 109, 109));
		AppEditForm.SetWaterMarkFont(this.appAddressTextBox, AppEditForm.CreateFont("宋体", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		AppEditForm.SetWordWrap(this.appAddressTextBox, true);
		AppEditForm.SetAutoSize(this.appAddressLabel, true);
		AppEditForm.SetLocation(this.appAddressLabel, new Point(8, 122));
		AppEditForm.SetName(this.appAddressLabel, "lblPCIp");
		AppEditForm.SetSize(this.appAddressLabel, new Size(65, 20));
		AppEditForm.SetTabIndex(this.appAddressLabel, 6);
		AppEditForm.SetTag(this.appAddressLabel, "s,app");
		AppEditForm.SetText(this.appAddressLabel, "访问地址：");
		AppEditForm.SetButtonImage(AppEditForm.GetCustomButton(this.dbPathTextBox), null);
		AppEditForm.SetLocation(AppEditForm.GetCustomButton(this.dbPathTextBox), new Point(349, 1));
		AppEditForm.SetName(AppEditForm.GetCustomButton(this.dbPathTextBox), "");
		AppEditForm.SetSize(AppEditForm.GetCustomButton(this.dbPathTextBox), new Size(23, 23));
		AppEditForm.SetButtonStyle(AppEditForm.GetCustomButton(this.dbPathTextBox), MetroColorStyle.Blue);
		AppEditForm.SetTabIndex(AppEditForm.GetCustomButton(this.dbPathTextBox), 1);
		AppEditForm.SetButtonTheme(AppEditForm.GetCustomButton(this.dbPathTextBox), MetroThemeStyle.Light);
		AppEditForm.SetButtonUseSelectable(AppEditForm.GetCustomButton(this.dbPathTextBox), true);
		AppEditForm.SetVisible(AppEditForm.GetCustomButton(this.dbPathTextBox), false);
		AppEditForm.SetEnabled(this.dbPathTextBox, false);
		AppEditForm.SetLines(this.dbPathTextBox, new string[0]);
		AppEditForm.SetLocation(this.dbPathTextBox, new Point(141, 85));
		AppEditForm.SetMaxLength(this.dbPathTextBox, 32767);
		AppEditForm.SetName(this.dbPathTextBox, "txtAppDbPath");
		AppEditForm.SetPasswordChar(this.dbPathTextBox, '\0');
		AppEditForm.SetScrollBars(this.dbPathTextBox, ScrollBars.None);
		AppEditForm.SetSelectedText(this.dbPathTextBox, "");
		AppEditForm.SetSelectionLength(this.dbPathTextBox, 0);
		AppEditForm.SetSelectionStart(this.dbPathTextBox, 0);
		AppEditForm.SetShortcutsEnabled(this.dbPathTextBox, true);
		AppEditForm.SetSize(this.dbPathTextBox, new Size(373, 25));
		AppEditForm.SetTabIndex(this.dbPathTextBox, 5);
		AppEditForm.SetTextUseSelectable(this.dbPathTextBox, true);
		AppEditForm.SetWaterMarkColor(this.dbPathTextBox, Color.FromArgb(109, 109, 109));
		AppEditForm.SetWaterMarkFont(this.dbPathTextBox, AppEditForm.CreateFont("宋体", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		AppEditForm.SetWordWrap(this.dbPathTextBox, true);
		AppEditForm.SetAutoSize(this.dbPathLabel, true);
		AppEditForm.SetLocation(this.dbPathLabel, new Point(8, 87));
		AppEditForm.SetName(this.dbPathLabel, "lblAppDbPath");
		AppEditForm.SetSize(this.dbPathLabel, new Size(107, 20));
		AppEditForm.SetTabIndex(this.dbPathLabel, 4);
		AppEditForm.SetTag(this.dbPathLabel, "app");
		AppEditForm.SetText(this.dbPathLabel, "数据库路径：");
		AppEditForm.SetButtonImage(AppEditForm.GetCustomButton(this.dbTextBox), null);
		AppEditForm.SetLocation(AppEditForm.GetCustomButton(this.dbTextBox), new Point(162, 1));
		AppEditForm.SetName(AppEditForm.GetCustomButton(this.dbTextBox), "");
		AppEditForm.SetSize(AppEditForm.GetCustomButton(this.dbTextBox), new Size(23, 23));
		AppEditForm.SetButtonStyle(AppEditForm.GetCustomButton(this.dbTextBox), MetroColorStyle.Blue);
		AppEditForm.SetTabIndex(AppEditForm.GetCustomButton(this.dbTextBox), 1);
		AppEditForm.SetButtonTheme(AppEditForm.GetCustomButton(this.dbTextBox), MetroThemeStyle.Light);
		AppEditForm.SetButtonUseSelectable(AppEditForm.GetCustomButton(this.dbTextBox), true);
		AppEditForm.SetVisible(AppEditForm.GetCustomButton(this.dbTextBox), false);
		AppEditForm.SetEnabled(this.dbTextBox, false);
		AppEditForm.SetLines(this.dbTextBox, new string[0]);
		AppEditForm.SetLocation(this.dbTextBox, new Point(141, 54));
		AppEditForm.SetMaxLength(this.dbTextBox, 32767);
		AppEditForm.SetName(this.dbTextBox, "txtAppDb");
		AppEditForm.SetPasswordChar(this.dbTextBox, '\0');
		AppEditForm.SetScrollBars(this.dbTextBox, ScrollBars.None);
		AppEditForm.SetSelectedText(this.dbTextBox, "");
		AppEditForm.SetSelectionLength(this.dbTextBox, 0);
		AppEditForm.SetSelectionStart(this.dbTextBox, 0);
		AppEditForm.SetShortcutsEnabled(this.dbTextBox, true);
		AppEditForm.SetSize(this.dbTextBox, new Size(186, 25));
		AppEditForm.SetTabIndex(this.dbTextBox, 3);
		AppEditForm.SetTextUseSelectable(this.dbTextBox, true);
		AppEditForm.SetWaterMarkColor(this.dbTextBox, Color.FromArgb(109, 109, 109));
		AppEditForm.SetWaterMarkFont(this.dbTextBox, AppEditForm.CreateFont("宋体", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		AppEditForm.SetWordWrap(this.dbTextBox, true);
		AppEditForm.SetAutoSize(this.dbLabel, true);
		AppEditForm.SetLocation(this.dbLabel, new Point(8, 56));
		AppEditForm.SetName(this.dbLabel, "lblAppDb");
		AppEditForm.SetSize(this.dbLabel, new Size(65, 20));
		AppEditForm.SetTabIndex(this.dbLabel, 2);
		AppEditForm.SetTag(this.dbLabel, "s,app");
		AppEditForm.SetText(this.dbLabel, "数据库库：");
		AppEditForm.SetButtonImage(AppEditForm.GetCustomButton(this.appNameTextBox), null);
		AppEditForm.SetLocation(AppEditForm.GetCustomButton(this.appNameTextBox), new Point(162, 1));
		AppEditForm.SetName(AppEditForm.GetCustomButton(this.appNameTextBox), "");
		AppEditForm.SetSize(AppEditForm.GetCustomButton(this.appNameTextBox), new Size(23, 23));
		AppEditForm.SetButtonStyle(AppEditForm.GetCustomButton(this.appNameTextBox), MetroColorStyle.Blue);
		AppEditForm.SetTabIndex(AppEditForm.GetCustomButton(this.appNameTextBox), 1);
		AppEditForm.SetButtonTheme(AppEditForm.GetCustomButton(this.appNameTextBox), MetroThemeStyle.Light);
		AppEditForm.SetButtonUseSelectable(AppEditForm.GetCustomButton(this.appNameTextBox), true);
		AppEditForm.SetVisible(AppEditForm.GetCustomButton(this.appNameTextBox), false);
		AppEditForm.SetLines(this.appNameTextBox, new string[0]);
		AppEditForm.SetLocation(this.appNameTextBox, new Point(141, 23));
		AppEditForm.SetMaxLength(this.appNameTextBox, 32767);
		AppEditForm.SetName(this.appNameTextBox, "txtAPPCnn");
		AppEditForm.SetPasswordChar(this.appNameTextBox, '\0');
		AppEditForm.SetScrollBars(this.appNameTextBox, ScrollBars.None);
		AppEditForm.SetSelectedText(this.appNameTextBox, "");
		AppEditForm.SetSelectionLength(this.appNameTextBox, 0);
		AppEditForm.SetSelectionStart(this.appNameTextBox, 0);
		AppEditForm.SetShortcutsEnabled(this.appNameTextBox, true);
		AppEditForm.SetSize(this.appNameTextBox, new Size(186, 25));
		AppEditForm.SetTabIndex(this.appNameTextBox, 1);
		AppEditForm.SetTextUseSelectable(this.appNameTextBox, true);
		AppEditForm.SetWaterMarkColor(this.appNameTextBox, Color.FromArgb(109, 109, 109));
		AppEditForm.SetWaterMarkFont(this.appNameTextBox, AppEditForm.CreateFont("宋体", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		AppEditForm.SetWordWrap(this.appNameTextBox, true);
		AppEditForm.SetAutoSize(this.appNameLabel, true);
		AppEditForm.SetLocation(this.appNameLabel, new Point(8, 25));
		AppEditForm.SetName(this.appNameLabel, "lblAPPCnn");
		AppEditForm.SetSize(this.appNameLabel, new Size(93, 20));
		AppEditForm.SetTabIndex(this.appNameLabel, 0);
		AppEditForm.SetTag(this.appNameLabel, "s,app");
		AppEditForm.SetText(this.appNameLabel, "应用服务器名：");
		AppEditForm.SetBackColor(this.resourceTabPage, AppEditForm.GetWindowColor());
		AppEditForm.AddControl(AppEditForm.GetControlCollection(this.resourceTabPage), this.resourceGrid);
		AppEditForm.SetTabLocation(this.resourceTabPage, new Point(4, 26));
		AppEditForm.SetName(this.resourceTabPage, "tabPanMater");
		AppEditForm.SetPadding(this.resourceTabPage, new Padding(3));
		AppEditForm.SetSize(this.resourceTabPage, new Size(526, 288));
		AppEditForm.SetTabPageIndex(this.resourceTabPage, 1);
		AppEditForm.SetTag(this.resourceTabPage, "res");
		AppEditForm.SetText(this.resourceTabPage, "初始资源");
		AppEditForm.SetAllowAddRows(this.resourceGrid, false);
		AppEditForm.SetAllowDeleteRows(this.resourceGrid, false);
		AppEditForm.SetCellBackColor(alternatingRowStyle, Color.FromArgb(247, 247, 248));
		AppEditForm.SetAlternatingRowStyle(this.resourceGrid, alternatingRowStyle);
		AppEditForm.SetAutoSort(this.resourceGrid, true);
		AppEditForm.SetGridBackColor(this.resourceGrid, AppEditForm.GetWindowColor());
		AppEditForm.SetGridBorderStyle(this.resourceGrid, BorderStyle.Fixed3D);
		AppEditForm.SetCanPaste2Popup(this.resourceGrid, false);
		AppEditForm.SetChkMultiSelect(this.resourceGrid, false);
		AppEditForm.SetClickCellToChecked(this.resourceGrid, true);
		AppEditForm.SetClipboardCopyMode(this.resourceGrid, DataGridViewClipboardCopyMode.Disable);
		AppEditForm.SetCellAlignment(columnHeaderStyle, DataGridViewContentAlignment.MiddleCenter);
		AppEditForm.SetCellBackColor(columnHeaderStyle, Color.FromArgb(239, 239, 240));
		AppEditForm.SetCellFont(columnHeaderStyle, AppEditForm.CreateFontWithCharset("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		AppEditForm.SetCellForeColor(columnHeaderStyle, AppEditForm.GetWindowTextColor());
		AppEditForm.SetCellSelectionBackColor(columnHeaderStyle, AppEditForm.GetHighlightColor());
		AppEditForm.SetCellSelectionForeColor(columnHeaderStyle, AppEditForm.GetHighlightTextColor());
		AppEditForm.SetColumnHeaderStyle(this.resourceGrid, columnHeaderStyle);
		AppEditForm.SetColumnHeadersSizeMode(this.resourceGrid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
		AppEditForm.SetCtrlShiftSelectMode(this.resourceGrid, false);
		AppEditForm.SetCellAlignment(defaultCellStyle, DataGridViewContentAlignment.MiddleLeft);
		AppEditForm.SetCellBackColor(defaultCellStyle, AppEditForm.GetWindowColor());
		AppEditForm.SetCellFont(defaultCellStyle, AppEditForm.CreateFontWithCharset("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		AppEditForm.SetCellForeColor(defaultCellStyle, AppEditForm.GetControlTextColor());
		AppEditForm.SetCellSelectionBackColor(defaultCellStyle, Color.FromArgb(204, 232, 255));
		AppEditForm.SetCellSelectionForeColor(defaultCellStyle, AppEditForm.GetWindowTextColor());
		AppEditForm.SetWrapMode(defaultCellStyle, DataGridViewTriState.False);
		AppEditForm.SetDefaultCellStyle(this.resourceGrid, defaultCellStyle);
		AppEditForm.SetDock(this.resourceGrid, DockStyle.Fill);
		AppEditForm.SetEditMode(this.resourceGrid, DataGridViewEditMode.EditOnEnter);
		AppEditForm.SetGridColor(this.resourceGrid, AppEditForm.GetControlColor());
		AppEditForm.SetImageValue(this.resourceGrid, null);
		AppEditForm.SetLocation(this.resourceGrid, new Point(3, 3));
		AppEditForm.SetMultiSelectChecked(this.resourceGrid, false);
		AppEditForm.SetName(this.resourceGrid, "grdResource");
		AppEditForm.SetCellBackColor(rowHeaderStyle, Color.FromArgb(239, 239, 240));
		AppEditForm.SetCellFont(rowHeaderStyle, AppEditForm.CreateFontWithCharset("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		AppEditForm.SetCellForeColor(rowHeaderStyle, AppEditForm.GetWindowTextColor());
		AppEditForm.SetCellSelectionBackColor(rowHeaderStyle, AppEditForm.GetHighlightColor());
		AppEditForm.SetCellSelectionForeColor(rowHeaderStyle, AppEditForm.GetHighlightTextColor());
		AppEditForm.SetRowHeaderStyle(this.resourceGrid, rowHeaderStyle);
		AppEditForm.SetRowHeadersWidth(this.resourceGrid, 30);
		AppEditForm.SetCellBackColor(rowsStyle, AppEditForm.GetWindowColor());
		AppEditForm.SetRowsDefaultStyle(this.resourceGrid, rowsStyle);
		AppEditForm.SetRowHeight(AppEditForm.GetRowTemplate(this.resourceGrid), 23);
		AppEditForm.SetResizable(AppEditForm.GetRowTemplate(this.resourceGrid), DataGridViewTriState.False);
		AppEditForm.SetSelectionMode(this.resourceGrid, DataGridViewSelectionMode.FullRowSelect);
		AppEditForm.SetSize(this.resourceGrid, new Size(520, 282));
		AppEditForm.SetTabIndex(this.resourceGrid, 0);
		AppEditForm.SetGridValue(this.resourceGrid, null);
		AppEditForm.SetValueIsIcon(this.resourceGrid, false);
		AppEditForm.SetAutoScaleDimensions(this, new SizeF(6f, 12f));
		AppEditForm.SetAutoScaleMode(this, AutoScaleMode.Font);
		AppEditForm.SetClientSize(this, new Size(557, 404));
		AppEditForm.AddControl(AppEditForm.GetRootControls(this), this.cancelButton);
		AppEditForm.AddControl(AppEditForm.GetRootControls(this), this.saveButton);
		AppEditForm.AddControl(AppEditForm.GetRootControls(this), this.infoTabControl);
		AppEditForm.SetControlName(this, "frmAPPEdit");
		AppEditForm.SetControlTag(this, "app");
		AppEditForm.SetText(this, "应用服务器配置");
		AppEditForm.AddLoadHandler(this, new EventHandler(this.OnFormLoad));
		AppEditForm.ResumeChildLayout(this.infoTabControl, false);
		AppEditForm.ResumeChildLayout(this.appTabPage, false);
		AppEditForm.PerformContainerLayout(this.appTabPage);
		AppEditForm.EndComponentInit(this.appIconPicture);
		AppEditForm.ResumeChildLayout(this.defaultIconPanel, false);
		AppEditForm.EndComponentInit(this.topMenuIconPicture);
		AppEditForm.EndComponentInit(this.topMsgIconPicture);
		AppEditForm.EndComponentInit(this.topManageIconPicture);
		AppEditForm.EndComponentInit(this.topReportIconPicture);
		AppEditForm.EndComponentInit(this.leftMenuIconPicture);
		AppEditForm.EndComponentInit(this.leftMsgIconPicture);
		AppEditForm.EndComponentInit(this.leftSearchIconPicture);
		AppEditForm.EndComponentInit(this.browseIconPicture);
		AppEditForm.ResumeChildLayout(this.deptPanel, false);
		AppEditForm.ResumeChildLayout(this.resourceTabPage, false);
		AppEditForm.EndComponentInit(this.resourceGrid);
		AppEditForm.ResumeFormLayout(this, false);
	}

	internal static ESApplicationRepo CreateAppRepo()
	{
		return new ESApplicationRepo();
	}

	internal static cESApplication CreateCurrentApp()
	{
		return new cESApplication();
	}

	/// <summary>
	/// Reading Control.Handle creates the window when it does not exist yet.
	/// </summary>
	internal static IntPtr GetHandle(Control control)
	{
		return control.Handle;
	}

	internal static void SetVisible(Control control, bool value)
	{
		control.Visible = value;
	}

	internal static void SetStartPosition(Form form, FormStartPosition value)
	{
		form.StartPosition = value;
	}

	internal static DialogResult ShowDialogOn(Form form, IWin32Window owner)
	{
		return form.ShowDialog(owner);
	}

	internal static TabControl.TabPageCollection GetTabPages(TabControl tabControl)
	{
		return tabControl.TabPages;
	}

	internal static void RemoveTabPage(TabControl.TabPageCollection pages, int index)
	{
		pages.RemoveAt(index);
	}

	/// <summary>
	/// Forwards the shared connection state and the two strings to the repository; OnFormLoad
	/// passes empty strings for both.
	/// </summary>
	internal static void ConnectAppRepo(ESApplicationRepo repo, CESTypeConnState state, string server, string database)
	{
		repo.Connect(state, server, database);
	}

	/// <summary>
	/// Only null and "" count as empty here, while IsBlank below also treats whitespace as blank: "
	/// " is not empty but is blank.
	/// </summary>
	internal static bool IsEmptyText(string value)
	{
		return string.IsNullOrEmpty(value);
	}

	internal static string GetStartupPath()
	{
		return Application.StartupPath;
	}

	/// <summary>
	/// Plain concatenation with no separator handling, so callers pass "\Skins\" with both
	/// backslashes.
	/// </summary>
	internal static string ConcatPaths(string first, string second)
	{
		return first + second;
	}

	/// <summary>
	/// Returns the full paths of the files directly in the folder, not subfolders, and throws
	/// DirectoryNotFoundException when the folder is missing.
	/// </summary>
	internal static string[] GetFilePaths(string path)
	{
		return Directory.GetFiles(path);
	}

	/// <summary>
	/// Ordinal and case-sensitive, so "Default.png" does not match "default".
	/// </summary>
	internal static bool ContainsText(string value, string part)
	{
		return value.Contains(part);
	}

	internal static bool HasFile(string path)
	{
		return File.Exists(path);
	}

	internal static void DeleteFile(string path)
	{
		File.Delete(path);
	}

	internal static cESApplication GetAppById(ESApplicationRepo repo, int id)
	{
		return repo.GetOne(id);
	}

	/// <summary>
	/// Repositories report failure through this number, and callers read it right after each call.
	/// </summary>
	internal static int GetErrNumber(ESBaseObj obj)
	{
		return obj.ErrNumber;
	}

	internal static string GetErrDescription(ESBaseObj obj)
	{
		return obj.ErrDescription;
	}

	internal static string GetText(Control control)
	{
		return control.Text;
	}

	internal static void SetText(Control control, string value)
	{
		control.Text = value;
	}

	internal static DateTime GetCreTime(BOItem item)
	{
		return item.CreTime;
	}

	internal static void SetChecked(CheckBox checkBox, bool value)
	{
		checkBox.Checked = value;
	}

	internal static ESDeptRepo CreateDeptRepo()
	{
		return new ESDeptRepo();
	}

	/// <summary>
	/// Accepts any BOSet, so both the department and the home repositories connect through it.
	/// </summary>
	internal static void ConnectDeptSet(BOSet set, CESTypeConnState state, string server, string database)
	{
		set.Connect(state, server, database);
	}

	internal static List<int> GetDeptAppIds(ESDeptRepo repo, int appId)
	{
		return repo.GetDeptAppList(appId);
	}

	internal static ESDepts GetDeptList(ESDeptRepo repo, int parentId, string filter)
	{
		return repo.GetList(parentId, filter);
	}

	internal static int GetDeptId(ESDept dept)
	{
		return dept.Id;
	}

	internal static ESDept CreateDept()
	{
		return new ESDept();
	}

	internal static void SetDeptId(ESDept dept, int value)
	{
		dept.Id = value;
	}

	internal static string GetDeptName(ESDept dept)
	{
		return dept.Name;
	}

	internal static void SetDeptName(ESDept dept, string value)
	{
		dept.Name = value;
	}

	internal static string JoinStrings(string separator, string[] values)
	{
		return string.Join(separator, values);
	}

	internal static bool IsBlank(string value)
	{
		return string.IsNullOrWhiteSpace(value);
	}

	internal static FileStream OpenFileStream(string path, FileMode mode, FileAccess access)
	{
		return new FileStream(path, mode, access);
	}

	internal static Image ImageFromStream(Stream stream)
	{
		return Image.FromStream(stream);
	}

	internal static void SetPictureImage(PictureBox pictureBox, Image value)
	{
		pictureBox.Image = value;
	}

	internal static void CloseStream(Stream stream)
	{
		stream.Close();
	}

	internal static void DisposeResource(IDisposable resource)
	{
		resource.Dispose();
	}

	internal static void SetSizeMode(PictureBox pictureBox, PictureBoxSizeMode value)
	{
		pictureBox.SizeMode = value;
	}

	internal static void SetSelectedIndex(TabControl tabControl, int value)
	{
		tabControl.SelectedIndex = value;
	}

	/// <summary>
	/// Throws NullReferenceException on a null string.
	/// </summary>
	internal static string TrimText(string value)
	{
		return value.Trim();
	}

	internal static bool GetChecked(CheckBox checkBox)
	{
		return checkBox.Checked;
	}

	/// <summary>
	/// string.Concat turns null into an empty string and calls ToString on the other values, so an
	/// int AppId of 12 becomes "12".
	/// </summary>
	internal static string ConcatObjects(object first, object second, object third)
	{
		return string.Concat(new object[]
		{
			first,
			second,
			third
		});
	}

	internal static Image GetPictureImage(PictureBox pictureBox)
	{
		return pictureBox.Image;
	}

	internal static void SaveImage(Image image, string path)
	{
		image.Save(path);
	}

	internal static bool CheckUniqueApp(ESApplicationRepo repo, ref string message, cESApplication app)
	{
		return repo.CheckUnique(ref message, app);
	}

	internal static bool UpdateApp(ESApplicationRepo repo, cESApplication app)
	{
		return repo.Update(app);
	}

	internal static bool DeleteDeptApps(ESDeptRepo repo, int appId)
	{
		return repo.DelDeptApp(appId);
	}

	/// <summary>
	/// Empty entries are kept, so "3,,7" splits into "3", "" and "7".
	/// </summary>
	internal static string[] SplitText(string value, char[] separators)
	{
		return value.Split(separators);
	}

	/// <summary>
	/// Convert.ToInt32 gives 0 for null, throws FormatException for "" or non-digits, and throws
	/// OverflowException beyond the int range.
	/// </summary>
	internal static int ParseInt(string value)
	{
		return Convert.ToInt32(value);
	}

	internal static bool SaveDeptApp(ESDeptRepo repo, int deptId, int appId)
	{
		return repo.SaveDeptApp(deptId, appId);
	}

	internal static ESHomeRepo CreateHomeRepo()
	{
		return new ESHomeRepo();
	}

	internal static ESHome GetHome(ESHomeRepo repo, bool first, bool second)
	{
		return repo.GetOne(first, second);
	}

	internal static bool SyncHomeToApp(ESHomeRepo repo, ESHome home, string database)
	{
		return repo.SyncGlobalToApp(home, database);
	}

	internal static bool SyncDeptAndUsers(ESDeptRepo repo, string deptIds, string database)
	{
		return repo.SyncGlobalDeptAndUser(deptIds, database);
	}

	internal static void CloseForm(Form form)
	{
		form.Close();
	}

	internal static void SetDialogResult(Form form, DialogResult value)
	{
		form.DialogResult = value;
	}

	internal static string GetExceptionMessage(Exception ex)
	{
		return ex.Message;
	}

	internal static string GetExceptionSource(Exception ex)
	{
		return ex.Source;
	}

	internal static string GetControlName(Control control)
	{
		return control.Name;
	}

	internal static OpenFileDialog CreateOpenFileDialog()
	{
		return new OpenFileDialog();
	}

	internal static void SetMultiselect(OpenFileDialog dialog, bool value)
	{
		dialog.Multiselect = value;
	}

	internal static void SetFilter(FileDialog dialog, string value)
	{
		dialog.Filter = value;
	}

	internal static DialogResult ShowFileDialog(CommonDialog dialog)
	{
		return dialog.ShowDialog();
	}

	internal static string GetFileName(FileDialog dialog)
	{
		return dialog.FileName;
	}

	/// <summary>
	/// Image.FromFile keeps the file open for as long as the returned image exists.
	/// </summary>
	internal static Image LoadImageFile(string path)
	{
		return Image.FromFile(path);
	}

	internal static bool IsVisible(Control control)
	{
		return control.Visible;
	}

	/// <summary>
	/// Once added, the filter sees messages for every window on the thread until it is removed.
	/// </summary>
	internal static void RegisterMessageFilter(IMessageFilter filter)
	{
		Application.AddMessageFilter(filter);
	}

	internal static Container CreateContainer()
	{
		return new Container();
	}

	internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
	{
		return Type.GetTypeFromHandle(handle);
	}

	internal static ComponentResourceManager CreateResourceManager(Type type)
	{
		return new ComponentResourceManager(type);
	}

	internal static DataGridViewCellStyle CreateCellStyle()
	{
		return new DataGridViewCellStyle();
	}

	internal static MetroButton CreateMetroButton()
	{
		return new MetroButton();
	}

	internal static TabControl CreateTabControl()
	{
		return new TabControl();
	}

	internal static TabPage CreateTabPage()
	{
		return new TabPage();
	}

	internal static PictureBox CreatePictureBox()
	{
		return new PictureBox();
	}

	internal static FlowLayoutPanel CreateFlowPanel()
	{
		return new FlowLayoutPanel();
	}

	internal static Panel CreatePanel()
	{
		return new Panel();
	}

	internal static Label CreateLabel()
	{
		return new Label();
	}

	internal static MetroLabel CreateMetroLabel()
	{
		return new MetroLabel();
	}

	internal static MetroCheckBox CreateMetroCheckBox()
	{
		return new MetroCheckBox();
	}

	internal static MetroTextBox CreateMetroTextBox()
	{
		return new MetroTextBox();
	}

	internal static MyGrid CreateDeptGrid()
	{
		return new MyGrid();
	}

	/// <summary>
	/// The tooltip is added to the container, so disposing components in Dispose also disposes it.
	/// </summary>
	internal static ToolTip CreateToolTip(IContainer container)
	{
		return new ToolTip(container);
	}

	internal static void SuspendContainerLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void BeginComponentInit(ISupportInitialize component)
	{
		component.BeginInit();
	}

	internal static void SuspendFormLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void SetLocation(Control control, Point value)
	{
		control.Location = value;
	}

	internal static void SetName(Control control, string value)
	{
		control.Name = value;
	}

	internal static void SetSize(Control control, Size value)
	{
		control.Size = value;
	}

	internal static void SetTabIndex(Control control, int value)
	{
		control.TabIndex = value;
	}

	internal static void SetTag(Control control, object value)
	{
		control.Tag = value;
	}

	internal static void SetUseSelectable(MetroButton button, bool value)
	{
		button.UseSelectable = value;
	}

	internal static void AddClickHandler(Control control, EventHandler handler)
	{
		control.Click += handler;
	}

	internal static void SetHighlight(MetroButton button, bool value)
	{
		button.Highlight = value;
	}

	internal static Control.ControlCollection GetControlCollection(Control control)
	{
		return control.Controls;
	}

	internal static void AddControl(Control.ControlCollection controls, Control control)
	{
		controls.Add(control);
	}

	internal static Font CreateFontWithCharset(string family, float size, FontStyle style, GraphicsUnit unit, byte charset)
	{
		return new Font(family, size, style, unit, charset);
	}

	internal static void SetFont(Control control, Font value)
	{
		control.Font = value;
	}

	internal static Color GetWindowColor()
	{
		return SystemColors.Window;
	}

	internal static void SetBackColor(Control control, Color value)
	{
		control.BackColor = value;
	}

	internal static void SetTabLocation(TabPage page, Point value)
	{
		page.Location = value;
	}

	internal static void SetPadding(Control control, Padding value)
	{
		control.Padding = value;
	}

	internal static void SetTabPageIndex(TabPage page, int value)
	{
		page.TabIndex = value;
	}

	internal static void SetBackgroundImageLayout(Control control, ImageLayout value)
	{
		control.BackgroundImageLayout = value;
	}

	internal static void SetPictureBorderStyle(PictureBox pictureBox, BorderStyle value)
	{
		pictureBox.BorderStyle = value;
	}

	internal static void SetPictureTabIndex(PictureBox pictureBox, int value)
	{
		pictureBox.TabIndex = value;
	}

	internal static void SetPictureTabStop(PictureBox pictureBox, bool value)
	{
		pictureBox.TabStop = value;
	}

	internal static void SetToolTipText(ToolTip toolTip, Control control, string text)
	{
		toolTip.SetToolTip(control, text);
	}

	internal static void SetPanelBorderStyle(Panel panel, BorderStyle value)
	{
		panel.BorderStyle = value;
	}

	/// <summary>
	/// Looks up an object by key in the form's resources and returns null when the key is absent.
	/// </summary>
	internal static object GetResourceObject(ResourceManager resources, string name)
	{
		return resources.GetObject(name);
	}

	internal static void SetInitialImage(PictureBox pictureBox, Image value)
	{
		pictureBox.InitialImage = value;
	}

	internal static void SetErrorImage(PictureBox pictureBox, Image value)
	{
		pictureBox.ErrorImage = value;
	}

	internal static void SetDock(Control control, DockStyle value)
	{
		control.Dock = value;
	}

	internal static void SetAutoSize(Control control, bool value)
	{
		control.AutoSize = value;
	}

	internal static void SetMetroUseSelectable(MetroCheckBox checkBox, bool value)
	{
		checkBox.UseSelectable = value;
	}

	internal static MetroTextBox.MetroTextButton GetCustomButton(MetroTextBox textBox)
	{
		return textBox.CustomButton;
	}

	internal static void SetButtonImage(MetroTextBox.MetroTextButton button, Image value)
	{
		button.Image = value;
	}

	internal static void SetButtonStyle(MetroTextBox.MetroTextButton button, MetroColorStyle value)
	{
		button.Style = value;
	}

	internal static void SetButtonTheme(MetroTextBox.MetroTextButton button, MetroThemeStyle value)
	{
		button.Theme = value;
	}

	internal static void SetButtonUseSelectable(MetroTextBox.MetroTextButton button, bool value)
	{
		button.UseSelectable = value;
	}

	internal static void SetEnabled(Control control, bool value)
	{
		control.Enabled = value;
	}

	internal static void SetLines(MetroTextBox textBox, string[] value)
	{
		textBox.Lines = value;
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

	internal static void SetTextUseSelectable(MetroTextBox textBox, bool value)
	{
		textBox.UseSelectable = value;
	}

	internal static void SetWaterMarkColor(MetroTextBox textBox, Color value)
	{
		textBox.WaterMarkColor = value;
	}

	internal static Font CreateFont(string family, float size, FontStyle style, GraphicsUnit unit)
	{
		return new Font(family, size, style, unit);
	}

	internal static void SetWaterMarkFont(MetroTextBox textBox, Font value)
	{
		textBox.WaterMarkFont = value;
	}

	internal static void SetWordWrap(MetroTextBox textBox, bool value)
	{
		textBox.WordWrap = value;
	}

	internal static void SetAllowAddRows(DataGridView grid, bool value)
	{
		grid.AllowUserToAddRows = value;
	}

	internal static void SetAllowDeleteRows(DataGridView grid, bool value)
	{
		grid.AllowUserToDeleteRows = value;
	}

	internal static void SetCellBackColor(DataGridViewCellStyle style, Color value)
	{
		style.BackColor = value;
	}

	internal static void SetAlternatingRowStyle(DataGridView grid, DataGridViewCellStyle value)
	{
		grid.AlternatingRowsDefaultCellStyle = value;
	}

	internal static void SetAutoSort(MyGrid grid, bool value)
	{
		grid.AutoSort = value;
	}

	internal static void SetGridBackColor(DataGridView grid, Color value)
	{
		grid.BackgroundColor = value;
	}

	internal static void SetGridBorderStyle(DataGridView grid, BorderStyle value)
	{
		grid.BorderStyle = value;
	}

	internal static void SetCanPaste2Popup(MyGrid grid, bool value)
	{
		grid.CanPaste2Popup = value;
	}

	internal static void SetChkMultiSelect(MyGrid grid, bool value)
	{
		grid.ChkMultiSelect = value;
	}

	internal static void SetClickCellToChecked(MyGrid grid, bool value)
	{
		grid.ClickCellToChecked = value;
	}

	internal static void SetClipboardCopyMode(DataGridView grid, DataGridViewClipboardCopyMode value)
	{
		grid.ClipboardCopyMode = value;
	}

	internal static void SetCellAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment value)
	{
		style.Alignment = value;
	}

	internal static void SetCellFont(DataGridViewCellStyle style, Font value)
	{
		style.Font = value;
	}

	internal static Color GetWindowTextColor()
	{
		return SystemColors.WindowText;
	}

	internal static void SetCellForeColor(DataGridViewCellStyle style, Color value)
	{
		style.ForeColor = value;
	}

	internal static Color GetHighlightColor()
	{
		return SystemColors.Highlight;
	}

	internal static void SetCellSelectionBackColor(DataGridViewCellStyle style, Color value)
	{
		style.SelectionBackColor = value;
	}

	internal static Color GetHighlightTextColor()
	{
		return SystemColors.HighlightText;
	}

	internal static void SetCellSelectionForeColor(DataGridViewCellStyle style, Color value)
	{
		style.SelectionForeColor = value;
	}

	internal static void SetColumnHeaderStyle(DataGridView grid, DataGridViewCellStyle value)
	{
		grid.ColumnHeadersDefaultCellStyle = value;
	}

	internal static void SetColumnHeadersSizeMode(DataGridView grid, DataGridViewColumnHeadersHeightSizeMode value)
	{
		grid.ColumnHeadersHeightSizeMode = value;
	}

	internal static void SetCtrlShiftSelectMode(MyGrid grid, bool value)
	{
		grid.CtrlShiftSelectMode = value;
	}

	internal static Color GetControlTextColor()
	{
		return SystemColors.ControlText;
	}

	internal static void SetWrapMode(DataGridViewCellStyle style, DataGridViewTriState value)
	{
		style.WrapMode = value;
	}

	internal static void SetDefaultCellStyle(DataGridView grid, DataGridViewCellStyle value)
	{
		grid.DefaultCellStyle = value;
	}

	internal static void SetEditMode(DataGridView grid, DataGridViewEditMode value)
	{
		grid.EditMode = value;
	}

	internal static Color GetControlColor()
	{
		return SystemColors.Control;
	}

	internal static void SetGridColor(DataGridView grid, Color value)
	{
		grid.GridColor = value;
	}

	internal static void SetImageValue(MyGrid grid, object value)
	{
		grid.ImageValue = value;
	}

	internal static void SetMultiSelectChecked(MyGrid grid, bool value)
	{
		grid.MultiSelectChecked = value;
	}

	internal static void SetRowHeaderStyle(DataGridView grid, DataGridViewCellStyle value)
	{
		grid.RowHeadersDefaultCellStyle = value;
	}

	internal static void SetRowHeadersWidth(DataGridView grid, int value)
	{
		grid.RowHeadersWidth = value;
	}

	internal static void SetRowsDefaultStyle(DataGridView grid, DataGridViewCellStyle value)
	{
		grid.RowsDefaultCellStyle = value;
	}

	internal static DataGridViewRow GetRowTemplate(DataGridView grid)
	{
		return grid.RowTemplate;
	}

	internal static void SetRowHeight(DataGridViewRow row, int value)
	{
		row.Height = value;
	}

	internal static void SetResizable(DataGridViewBand band, DataGridViewTriState value)
	{
		band.Resizable = value;
	}

	internal static void SetSelectionMode(DataGridView grid, DataGridViewSelectionMode value)
	{
		grid.SelectionMode = value;
	}

	internal static void SetGridValue(MyGrid grid, object value)
	{
		grid.Value = value;
	}

	internal static void SetValueIsIcon(MyGrid grid, bool value)
	{
		grid.ValueIsIcon = value;
	}

	internal static void SetAutoScaleDimensions(ContainerControl control, SizeF value)
	{
		control.AutoScaleDimensions = value;
	}

	internal static void SetAutoScaleMode(ContainerControl control, AutoScaleMode value)
	{
		control.AutoScaleMode = value;
	}

	internal static void SetClientSize(Form form, Size value)
	{
		form.ClientSize = value;
	}

	internal static Control.ControlCollection GetRootControls(Control control)
	{
		return control.Controls;
	}

	internal static void SetControlName(Control control, string value)
	{
		control.Name = value;
	}

	internal static void SetControlTag(Control control, object value)
	{
		control.Tag = value;
	}

	internal static void AddLoadHandler(Form form, EventHandler handler)
	{
		form.Load += handler;
	}

	/// <summary>
	/// Passing false resumes layout without running an immediate layout pass.
	/// </summary>
	internal static void ResumeChildLayout(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}

	internal static void PerformContainerLayout(Control control)
	{
		control.PerformLayout();
	}

	internal static void EndComponentInit(ISupportInitialize component)
	{
		component.EndInit();
	}

	internal static void ResumeFormLayout(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}
}
