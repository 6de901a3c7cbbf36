/*
 * A step-by-step dialog that restores one application's database from a backup file and can then
 * restore its file-server folders. ShowForTarget stores the target and opens the dialog, Load
 * connects repo and shows the password page, and each Next click runs the step for whichever page
 * is attached to tabControl: password, optional backup first, restore, folder source, folder list.
 * The restore runs on one background thread while a second updates the elapsed-time label, and
 * both report back through Invoke. Grid cells are addressed through GridColumn, whose values
 * follow the AddCol order in ShowFolderListPage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CLDBCommon;
using ClESNfs;
using CuteNFSClass;
using MetroFramework;
using MetroFramework.Controls;
using Ocx11;

/// <summary>
/// 执行恢复数据库工作
/// </summary>
internal class BackupForm : BaseForm
{
    /// <summary>
    /// Id of the application being restored; ShowForTarget sets it and every repository call in the
    /// dialog uses it.
    /// </summary>
    private int _appId;
    /// <summary>
    /// Set in Load from CheckConv (repo found a file server for the application); while false the
    /// file-backup checkbox is cleared and disabled.
    /// </summary>
    private bool _isConvAccun = false;
    /// <summary>
    /// _t1 runs RunRestore and _t2 runs RunTimer; StartRestore replaces both and FinishRestore
    /// stops them.
    /// </summary>
    private Thread _t1, _t2;

    private IContainer components;
    private TabControl tabControl;
    private TabPage pagePassword;
    private TabPage pageBackup;
    private MetroButton btnBack;
    private MetroButton btnNext;
    private MetroButton btnCancel;
    private TabPage pageRestore;
    private TabPage pageFolders;
    private TabPage pageFolderList;
    private MetroLabel lblPasswordTip;
    private MetroTextBox txtPassword;
    private MetroLabel lblBackupTitle;
    private MetroCheckBox chkBackupDb;
    private MetroTextBox txtBackupPath;
    private MetroButton btnBackupPath;
    private MetroLabel lblBackupTip;
    private MetroCheckBox chkBackupFiles;
    private MetroTextBox txtFilesBackupPath;
    private MetroButton btnFilesBackupPath;
    private MetroLabel lblRestoreTitle;
    private MetroTextBox txtBackupFile;
    private MetroButton btnBackupFile;
    private MetroLabel lblRestoreTip;
    private MetroLabel lblFoldersTip;
    private MetroCheckBox chkRestoreFiles;
    private MetroTextBox txtFolderPath;
    private MetroLabel lblFolderPathTip;
    private MetroButton btnFolderPath;
    private MetroLabel lblFolderListTip;
    private MyGrid gridFolders;
    private MetroLabel lblElapsed;

    /// <summary>
    /// Connected once in Load and shared by CheckConv and BackupNext.
    /// </summary>
    private ESBackUpRepo repo = new ESBackUpRepo();

    /// <summary>
    /// Display name of the application, put into the page titles, the form caption and the progress
    /// label.
    /// </summary>
    private string AppNameConv = "";

    public BackupForm()
    {
        InitializeComponent();
    }

    public DialogResult ShowForTarget(Form owner, int appId, string appName)
    {
        // Load reads _appId and AppNameConv, so they must be stored before ShowDialog raises Load.
        _appId = appId;
        AppNameConv = appName;
        this.StartPosition = FormStartPosition.CenterParent;

        return this.ShowDialog(owner);
    }

    private void BackupForm_Load(object sender, EventArgs e)
    {
        // The accelerator DBMS is turned away before anything connects, so no page is shown at
        // all.
        if (AppState.ConnectionState.dbmsType == CLDBCommon.DBMSTypes.DBMS_ACCELERATOR)
        {
            // 当前正在使用加速器版
            ErrorReporter.ShowMessage(ResourceText.Get("AccelUnSupportSeWorkRun", "The accelerator edition does not support this operation."), false, "");
            Close();    // 关闭窗体
            return;
        }
        // Must come before CheckConv, which queries through repo.
        repo.Connect(AppState.ConnectionState, "", "");
        _isConvAccun = CheckConv(_appId);
        ShowPasswordPage();
        lblBackupTitle.Text = ResourceText.Format(ResourceText.Get("BackThe", "Back up {0} before restoring"), new string[] { AppNameConv });
        lblRestoreTitle.Text = ResourceText.Format(ResourceText.Get("LbRestoreMessageText", "Select the backup file of {0}"), new string[] { AppNameConv });
        // Tag is "BackupForm" from InitializeComponent, so the caption key looked up is
        // "FormTitle_BackupForm".
        this.Text = ResourceText.Get("FormTitle_" + this.Tag.ToString()) + " - " + AppNameConv;
    }

    /// <summary>
    /// 显示密码确认页
    /// </summary>
    private void ShowPasswordPage()
    {
        ShowPage(0);
        // There is no earlier page, so Back is hidden.
        btnBack.Visible = false;
    }

    private void PasswordNext()
    {
        string pwd = string.IsNullOrEmpty(txtPassword.Text.Trim()) ? "<none>" : txtPassword.Text.Trim();
        // The page stays only when verification fails and the box is enabled; when txtPassword is
        // disabled the wizard moves on whatever VerifyPassword returns.
        if (!AppState.VerifyPassword(this, pwd) && txtPassword.Enabled)
        {
            txtPassword.Text = "";
            txtPassword.Focus();
            return;
        }
        ShowBackupPage();
    }

    /// <summary>
    /// 显示恢复前备份页
    /// </summary>
    private void ShowBackupPage()
    {
        ShowPage(1);
        btnBack.Visible = false;
        // For a local database the path boxes start disabled; chkBackupDb_CheckedChanged turns
        // them back on, and the files path is then filled by mirroring txtBackupPath.
        if (AppState.IsLocalDatabase)
        {
            lblBackupTip.Visible = false;
            btnBackupPath.Enabled = false;
            txtBackupPath.Enabled = false;
            btnFilesBackupPath.Enabled = false;
            txtFilesBackupPath.Enabled = false;
            // Setting Checked to false raises chkBackupFiles_CheckedChanged if the box was
            // checked, which also disables its path controls.
            if (!_isConvAccun)
            {
                chkBackupFiles.Checked = false;
                chkBackupFiles.Enabled = false;
                return;
            }
        }
        else
        {
            lblBackupTip.Visible = true;
            // A remote server's folders cannot be browsed from here, so the browse button stays
            // off and the tip tells the user to type a server path.
            btnBackupPath.Enabled = false;
            if (!_isConvAccun)
            {
                chkBackupFiles.Checked = false;
                chkBackupFiles.Enabled = false;
                txtFilesBackupPath.Enabled = false;
                btnFilesBackupPath.Enabled = false;
            }
            // Keeps the files path controls in step with the checkbox, since they may still be
            // enabled from an earlier visit.
            if (!chkBackupFiles.Checked)
            {
                txtFilesBackupPath.Enabled = false;
                btnFilesBackupPath.Enabled = false;
            }
        }
    }

    private void BackupNext()
    {
        string backupPath = "";
        string filesPath = "";
        string backFolder = "";
        // Set here so the label shows the target name before the restore page appears.
        lblElapsed.Text = ResourceText.Format(ResourceText.Get(44489, "Restoring {0}"), new string[] { AppNameConv });
        if (chkBackupDb.Checked)
        {
            backupPath = txtBackupPath.Text.Trim();
        }
        else
        {
            backupPath = "";
        }
        if (chkBackupFiles.Checked)
        {
            filesPath = txtFilesBackupPath.Text.Trim();
        }
        else
        {
            filesPath = "";
        }
        // With the database box cleared the backup is skipped and the wizard goes straight to the
        // restore page; with it checked but no path typed, Next does nothing.
        if (chkBackupDb.Checked)
        {
            if (string.IsNullOrEmpty(backupPath))
            {
                return;
            }
            // The first argument 0 and the string form of _appId are passed as they stand;
            // backFolder receives a value from the call but nothing here reads it.
            if (!repo.BackupApps(0, _appId.ToString(), backupPath, ref backFolder, filesPath))
            {
                ErrorReporter.ShowError(this, repo.ErrNumber, repo.ErrDescription, this.Text);
                return;
            }
        }
        ShowRestorePage();
    }

    /// <summary>
    /// 显示选择备份文件页
    /// </summary>
    private void ShowRestorePage()
    {
        ShowPage(2);
        btnBack.Visible = true;
        // Local databases can use the file dialog; for a remote server the path is typed and
        // lblRestoreTip explains that it is on the server.
        btnBackupFile.Enabled = AppState.IsLocalDatabase;
        lblRestoreTip.Visible = !AppState.IsLocalDatabase;
    }

    //开线程执行恢复
    private void StartRestore()
    {
        // Next does nothing until a backup file is named.
        if (string.IsNullOrEmpty(txtBackupFile.Text))
        {
            return;
        }
        // Any threads left from an earlier attempt are stopped before new ones start, so only one
        // restore and one timer run at a time.
        if (_t1 != null)
        {
            _t1.Abort();
        }
        if (_t2 != null)
        {
            _t2.Abort();
        }
        try
        {
            // Cancel and Back are disabled too, so the dialog cannot be left while the restore
            // runs; FinishRestore enables them again.
            SetRestoreControlsEnabled(false);
            _t1 = new Thread(new ThreadStart(RunRestore));
            // Background threads do not keep the process alive if the dialog's owner exits.
            _t1.IsBackground = true;
            _t1.Start();
            // The timer thread starts after the worker, and its first tick shows 1 second.
            _t2 = new Thread(new ThreadStart(RunTimer));   //异步更新耗时
            _t2.IsBackground = true;
            _t2.Start();
        }
        catch (Exception ex)
        {
            // Reports a failure to create or start the threads with code -112; controls stay
            // disabled in that case.
            ErrorReporter.ShowError(this, -112, ex.Message, this.Text);
        }
    }

    private void SetRestoreControlsEnabled(bool enabled)
    {
        txtBackupFile.Enabled = enabled;
        btnBackupFile.Enabled = enabled;
        btnBack.Enabled = enabled;
        btnNext.Enabled = enabled;
        btnCancel.Enabled = enabled;
    }

    private void RunTimer()
    {
        // Counts whole seconds and loops with no exit; only the Abort in FinishRestore or
        // StartRestore ends it.
        int seconds = 0;
        while (true)
        {
            seconds++;
            UpdateElapsed(seconds);
            Thread.Sleep(1000);
        }
    }

    /// <summary>
    /// 显示恢复耗时
    /// </summary>
    private void UpdateElapsed(int seconds)
    {
        // Called from the timer thread; Invoke re-runs this method on the UI thread, which owns
        // lblElapsed.
        if (InvokeRequired)
        {
            Invoke(new ElapsedCallback(UpdateElapsed), new object[] { seconds });
            return;
        }
        // Splits the count for display, e.g. 125 gives minutes 2 and seconds 5.
        int minutes = seconds / 60;
        seconds %= 60;
        lblElapsed.Text = ResourceText.Format(ResourceText.Get("RestoreElapsed", "Restoring {0}, elapsed {1} min {2} s"),
            new string[] { AppNameConv, minutes.ToString(), seconds.ToString() });
    }

    /// <summary>
    /// 恢复结束
    /// </summary>
    public void FinishRestore(int errNum, string errDesc)
    {
        // RunRestore calls this from the worker; Invoke waits while the UI thread runs it, so the
        // worker does not continue until the page change is done.
        if (InvokeRequired)
        {
            Invoke(new ErrorCallback(FinishRestore), new object[] { errNum, errDesc });
            return;
        }
        // The timer is stopped first so it cannot overwrite the label set just below.
        if (_t2 != null)
        {
            _t2.Abort();
        }
        try
        {
            lblElapsed.Text = ResourceText.Format(ResourceText.Get(44489, "Restoring {0}"), new string[] { AppNameConv });
            if (errNum == 0)
            {
                // Asks again after the restore because the restored data decides whether the
                // application has a file server; without one the dialog closes with OK and no
                // folder pages are shown.
                if (CheckConv(_appId))
                {
                    ShowFoldersPage();
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                lblElapsed.Text = ResourceText.Get(44488, "Restore completed");
            }
            else
            {
                // On failure the user stays on the restore page and can pick another file once the
                // controls are enabled again.
                ErrorReporter.ShowError(this, errNum, errDesc, this.Text);
            }
            SetRestoreControlsEnabled(true);
        }
        finally
        {
            // In finally, so the worker thread is aborted whichever branch ran, even if the code
            // above throws.
            if (_t1 != null)
            {
                _t1.Abort();
            }
        }
    }

    private void RunRestore()
    {
        // Uses its own cESRestore connection on this thread instead of the shared repo.
        cESRestore restore = new cESRestore();
        restore.Connect(AppState.ConnectionState, "", "");
        // Each outcome that returns normally ends in a single FinishRestore call: the restore
        // error, -1 with the exception text from SyncUsers, or 0 with an empty description.
        if (!restore.RestoreDB(_appId, txtBackupFile.Text.Trim()))
        {
            FinishRestore(restore.ErrNumber, restore.ErrDescription);
            return;
        }
        try
        {
            SyncUsers();
        }
        catch (Exception ex)
        {
            FinishRestore(-1, ex.Message);
            return;
        }
        FinishRestore(0, "");
    }

    /// <summary>
    /// 合并账套时同步用户到其他资料库
    /// </summary>
    private void SyncUsers()
    {
        // Runs after a successful RestoreDB; it does nothing when there is no setting record or
        // ConsolidatedAccount is false.
        ESSysSettingRepo settingRepo = new ESSysSettingRepo();
        settingRepo.Connect(AppState.ConnectionState, "", "");
        cESSysSetting setting = settingRepo.GetOption(false);
        if (setting == null)
        {
            return;
        }
        if (!setting.ConsolidatedAccount)
        {
            return;
        }
        ESUserRepo userRepo = new ESUserRepo();
        userRepo.Connect(AppState.ConnectionState, "", "");
        if (!userRepo.SynchronousUserToOtherdb(""))
        {
            // Turned into an exception so RunRestore reports it through FinishRestore with code
            // -1.
            throw new Exception(userRepo.ErrDescription);
        }
    }

    private bool CheckConv(int appId)
    {
        // A repository error is reported and counts as no file server, so a failed lookup hides
        // the file steps instead of stopping the dialog.
        bool found = repo.FindNFSServer(appId);
        if (repo.ErrNumber != 0)
        {
            ErrorReporter.ShowError(this, repo.ErrNumber, repo.ErrDescription, this.Text);
            return false;
        }
        return found;
    }

    /// <summary>
    /// 显示恢复文件夹选择页
    /// </summary>
    private void ShowFoldersPage()
    {
        ShowPage(3);
        // The database is already restored at this point, so going back is blocked.
        btnBack.Enabled = false;
        // The button text tells the user whether Next will close the dialog or go on to the folder
        // steps; FoldersNext checks the same box.
        if (!chkRestoreFiles.Checked)
        {
            btnNext.Text = ResourceText.Get(44224, "");
            return;
        }
        btnNext.Text = ResourceText.Get(44421, "");
    }

    private void FoldersNext()
    {
        // With file restore off, the dialog ends here with OK.
        if (!chkRestoreFiles.Checked)
        {
            this.DialogResult = DialogResult.OK;
            Close();
            return;
        }
        // Checks run cheapest first: path present, names match, then the database comparison
        // against the folder's XML.
        if (string.IsNullOrEmpty(txtFolderPath.Text.Trim()))
        {
            return;
        }
        if (!IsMatchingFolder())
        {
            ErrorReporter.ShowError(this, 6607, ResourceText.Get(44472, ""), this.Text);
            return;
        }
        if (!CompareWithXml())
        {
            return;
        }
        ShowFolderListPage();
    }

    /// <summary>
    /// 判断文件夹与备份文件是否为同一次备份
    /// </summary>
    private bool IsMatchingFolder()
    {
        // Two files belong to the same backup when their names match from the first '_' onward.
        // For example, "DB_x1.bak" gives "_x1" once the extension is dropped, and folder "NFS_x1"
        // gives "_x1". A name without '_' does not match.
        FileInfo file;
        string path = txtBackupFile.Text.Trim();
        file = new FileInfo(path);
        if (file.Name.IndexOf("_") < 0)
        {
            return false;
        }
        string backupName = file.Name.Replace(file.Extension, "").Substring(file.Name.IndexOf("_"));
        path = txtFolderPath.Text.Trim();
        file = new FileInfo(path);
        if (file.Name.IndexOf("_") < 0)
        {
            return false;
        }
        string folderName = file.Name.Substring(file.Name.IndexOf("_"));
        if (backupName != folderName)
        {
            return false;
        }
        return true;
    }

    private bool CompareWithXml()
    {
        cESRestore restore = new cESRestore();
        restore.Connect(AppState.ConnectionState, "", "");
        string message = "";
        // A non-empty message lists differences between the restored database and the folder's
        // XML. Either that or an error description, also when the comparison fails, keeps the
        // user on this page.
        if (restore.CompareDBwithXML(_appId, txtFolderPath.Text.Trim(), ref message))
        {
            if (!string.IsNullOrEmpty(message))
            {
                ErrorReporter.ShowMessage(ResourceText.Format(44480, new string[] { message }), false, "");
                return false;
            }
        }
        // Checked even when the comparison returned true with no message, so an error description
        // set by CompareDBwithXML also keeps the user here.
        if (!string.IsNullOrEmpty(restore.ErrDescription))
        {
            ErrorReporter.ShowError(this, restore.ErrNumber, restore.ErrDescription, this.Text);
            return false;
        }
        return true;
    }

    /// <summary>
    /// 显示文件服务器文件夹列表
    /// </summary>
    private void ShowFolderListPage()
    {
        ShowPage(4);
        btnBack.Visible = false;
        // This text marks the "check and restore" state that btnNext_Click compares against;
        // RestoreFolders later swaps it for the closing text.
        btnNext.Text = ResourceText.Get(1, "");
        // Columns are rebuilt on every call, so a second visit does not add them twice.
        gridFolders.ClearCols();
        // The header-less first column holds the status image that CheckAllFolders and
        // UploadFolders set to "Error", "OK" or "Done".
        gridFolders.AddCol("", 100, MyGrid.CESEnum_GridColEditStyle.esNone, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        gridFolders.AddCol(ResourceText.Get(44473, ""), 100, MyGrid.CESEnum_GridColEditStyle.esNone, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        // The user name and password columns use text-box editing so the user can type
        // credentials; GetCredentials reads them back.
        gridFolders.AddCol(ResourceText.Get(44474, ""), 100, MyGrid.CESEnum_GridColEditStyle.esTextBox, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        gridFolders.AddCol(ResourceText.Get(44483, ""), 100, MyGrid.CESEnum_GridColEditStyle.esTextBox, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        gridFolders.AddCol(ResourceText.Get(44484, ""), 100, MyGrid.CESEnum_GridColEditStyle.esTextBox, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        // The only popup column, the target path: clicking it raises gridFolders_popup.
        gridFolders.AddCol(ResourceText.Get(44475, ""), 300, MyGrid.CESEnum_GridColEditStyle.esBtnPopup, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        gridFolders.AddCol(ResourceText.Get(44476, ""), 300, MyGrid.CESEnum_GridColEditStyle.esNone, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        // Columns of width 0 hold the values the code reads back and that the user does not need
        // to see.
        gridFolders.AddCol("FolderId", 0, MyGrid.CESEnum_GridColEditStyle.esNone, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        gridFolders.AddCol("ServerId", 0, MyGrid.CESEnum_GridColEditStyle.esNone, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        gridFolders.AddCol("Port", 0, MyGrid.CESEnum_GridColEditStyle.esNone, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        gridFolders.AddCol("FolderName", 0, MyGrid.CESEnum_GridColEditStyle.esNone, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        gridFolders.AddCol("ServerIp", 0, MyGrid.CESEnum_GridColEditStyle.esNone, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        gridFolders.AddCol("ServerName", 0, MyGrid.CESEnum_GridColEditStyle.esNone, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        gridFolders.AddCol("FolderPath", 0, MyGrid.CESEnum_GridColEditStyle.esNone, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        gridFolders.AddCol("WinUserPwd", 0, MyGrid.CESEnum_GridColEditStyle.esNone, MyGrid.CESEnum_GridColDataType.dtString, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

        cNFSFolder folder;
        NFSFolderRepo nfsFolderRepo = new NFSFolderRepo();
        ESApplicationRepo appRepo = new ESApplicationRepo();
        appRepo.Connect(AppState.ConnectionState, "", "");
        // Reads the folders from the database of _appId, so the list reflects the restored data.
        // The database is given to Connect: the shared connection state itself is left alone.
        CESTypeConnState connState = AppState.ConnectionState;
        nfsFolderRepo.Connect(connState, appRepo.GetDBNameByAppId(_appId), "");
        CESType_FolderFilter filter = new CESType_FolderFilter();
        cNFSFolders folders = nfsFolderRepo.GetAll(filter);
        for (int i = 0; i < ((List<cNFSFolder>)folders).Count; i++)
        {
            folder = ((List<cNFSFolder>)folders)[i];
            // Only folders with UseFor equal to 1 are listed, and only they are checked, sized and
            // uploaded.
            if (folder.UseFor == 1)
            {
                gridFolders.RowCount = gridFolders.RowCount + 1;
                // Items are stored in column order. The target path starts as folder.Path, while
                // the hidden FolderPath column keeps the original. The password input starts
                // empty, so GetCredentials falls back to the stored WinUserPwd until the user
                // types one.
                gridFolders.SetRow(gridFolders.RowCount - 1, new object[]
                {
                    "",
                    folder.ServerName + "\\" + folder.FolderName,
                    folder.Ip,
                    folder.WinUser,
                    "",
                    folder.Path,
                    "",
                    folder.AppId,
                    folder.ServerId,
                    folder.Port,
                    folder.FolderName,
                    folder.Ip,
                    folder.ServerName,
                    folder.Path,
                    folder.WinUserPwd
                });
            }
        }
    }

    private void btnNext_Click(object sender, EventArgs e)
    {
        // ShowPage keeps exactly one page attached to tabControl, so testing Parent tells which
        // step is current.
        if (pagePassword.Parent == tabControl)
        {
            PasswordNext();
            return;
        }
        if (pageBackup.Parent == tabControl)
        {
            BackupNext();
            return;
        }
        if (pageRestore.Parent == tabControl)
        {
            StartRestore();
            return;
        }
        if (pageFolders.Parent == tabControl)
        {
            FoldersNext();
            return;
        }
        if (pageFolderList.Parent == tabControl)
        {
            // On the folder list the button text selects the action: the text set by
            // ShowFolderListPage starts checks and uploads, and the text RestoreFolders sets after
            // success closes the dialog with OK.
            if (btnNext.Text.Trim() == ResourceText.Get(1, ""))
            {
                RestoreFolders();
                return;
            }
            if (btnNext.Text == ResourceText.Get(44224, ""))
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }
    }

    /// <summary>
    /// 恢复文件服务器上的文件夹
    /// </summary>
    private void RestoreFolders()
    {
        // The per-row check runs only when there are rows; an empty grid goes straight to the
        // disk-space check.
        if (gridFolders.RowCount > 0 && !CheckAllFolders())
        {
            return;
        }
        if (!CheckDiskSpace())
        {
            return;
        }
        // Choosing No leaves the grid and button unchanged, so the user can edit rows and press
        // Next again.
        if (MessageBox.Show(ResourceText.Get(44479, ""), "", MessageBoxButtons.YesNo) == DialogResult.No)
        {
            return;
        }
        if (!UploadFolders())
        {
            return;
        }
        // Switches the button to the closing text, so the next click closes with OK instead of
        // uploading again.
        btnNext.Text = ResourceText.Get(44224, "");
    }

    private bool CheckAllFolders()
    {
        string ip;
        string user = "";
        string pwd = "";
        string port, toPath, folderName, error;
        cESRestore restore = new cESRestore();
        restore.Connect(AppState.ConnectionState, "", "");
        int failed = 0;
        // Every row is checked without stopping at the first failure, so each row gets its own
        // icon and error text.
        for (int row = 0; row < gridFolders.RowCount; row++)
        {
            ip = gridFolders.get_Text(row, (int)GridColumn.Ip);
            GetCredentials(row, ref user, ref pwd);
            port = gridFolders.get_Text(row, (int)GridColumn.eGhPort);
            toPath = gridFolders.get_Text(row, (int)GridColumn.eGhToPath);
            folderName = gridFolders.get_Text(row, (int)GridColumn.eGhFolderName);
            error = "";
            if (!restore.CheckFolders(_appId, ip, port, user, pwd, folderName, toPath, ref error))
            {
                gridFolders.set_ImageValue(row, (int)GridColumn.eGhIcon, "Error");
                failed = 1;
            }
            else
            {
                gridFolders.set_ImageValue(row, (int)GridColumn.eGhIcon, "OK");
            }
            // Written for passing rows too, which clears an error left from an earlier check.
            gridFolders.set_Text(row, (int)GridColumn.eGhErrMsg, error);
        }
        try
        {
            if (failed == 1)
            {
                // Scrolls to the far right so the error-message column is visible; an exception
                // from this is ignored.
                gridFolders.HorizontalScrollingOffset = 9999;
            }
        }
        catch
        {
        }
        if (failed == 0)
        {
            return true;
        }
        return false;
    }

    private bool UploadFolders()
    {
        string ip;
        string user = "";
        string pwd = "";
        string port, toPath, folderName, serverName, folderPath, lastPart, localPath;
        string[] subFolders;
        int row, i;
        int count = 0;
        // GetNFSCmd fills NFSCmd.g_oNFSCmd; if it stays null the upload ends with false and no
        // message is shown here.
        NFSCmd.GetNFSCmd(AppState.ConnectionState);
        if (NFSCmd.g_oNFSCmd == null)
        {
            return false;
        }
        cESRestore restore = new cESRestore();
        restore.Connect(AppState.ConnectionState, "", "");
        for (row = 0; row < gridFolders.RowCount; row++)
        {
            ip = gridFolders.get_Text(row, (int)GridColumn.Ip);
            GetCredentials(row, ref user, ref pwd);
            port = gridFolders.get_Text(row, (int)GridColumn.eGhPort);
            toPath = gridFolders.get_Text(row, (int)GridColumn.eGhToPath);
            folderName = gridFolders.get_Text(row, (int)GridColumn.eGhFolderName);
            serverName = gridFolders.get_Text(row, (int)GridColumn.eGhServerName);
            folderPath = gridFolders.get_Text(row, (int)GridColumn.eGhFolderPath);
            // lastPart keeps its leading backslash. Example: FolderPath "D:\Share\Docs", server
            // "SRV1", folder box "E:\Bak\NFS_x1" gives localPath "E:\Bak\NFS_x1\SRV1\Docs".
            lastPart = folderPath.Substring(folderPath.LastIndexOf("\\"));
            localPath = txtFolderPath.Text.Trim() + "\\" + serverName + lastPart;
            // Copying is skipped only when the target host is this machine and the target path is
            // the backup copy itself; in every other case the subfolders are uploaded.
            if (!ComputerHelper.IsLocalHost(ip) || toPath != localPath)
            {
                // Only subfolders of localPath are uploaded, each into toPath; count is passed by
                // reference and carries over from call to call.
                subFolders = Directory.GetDirectories(localPath);
                for (i = 0; i < subFolders.Length; i++)
                {
                    if (!NFSCmd.g_oNFSCmd.UploadFolder(ip, int.Parse(port), user, pwd, subFolders[i], toPath, false, 0, ref count))
                    {
                        ErrorReporter.ShowError(this, NFSCmd.g_oNFSCmd.ErrNumber, NFSCmd.g_oNFSCmd.ErrDesc, this.Text);
                        return false;
                    }
                }
            }
            // Runs for every row, uploaded or skipped, so the restored database is updated to the
            // server, credentials and path chosen in the grid.
            if (!restore.ChangeDBAfterRestoreNFSFiles(_appId, serverName, ip, user, pwd, folderName, toPath))
            {
                ErrorReporter.ShowError(this, restore.ErrNumber, restore.ErrDescription, this.Text);
                // Stops at the first failing row; rows before it are already uploaded and marked
                // "Done".
                return false;
            }
            gridFolders.set_ImageValue(row, (int)GridColumn.eGhIcon, "Done");
        }
        return true;
    }

    /// <summary>
    /// 检查各服务器磁盘空间是否足够
    /// </summary>
    private bool CheckDiskSpace()
    {
        XmlDocument folderDoc = new XmlDocument();
        try
        {
            // NFSFolders.xml in the chosen folder describes the backed-up folders; if it is
            // missing or unreadable the check fails with a message.
            folderDoc.Load(txtFolderPath.Text.Trim() + "\\NFSFolders.xml");
        }
        catch (Exception)
        {
            ErrorReporter.ShowError(this, 6607, ResourceText.Get(44481, ""), "");
            return false;
        }
        NFSCmd.GetNFSCmd(AppState.ConnectionState);
        if (NFSCmd.g_oNFSCmd == null)
        {
            return false;
        }
        string ip;
        string user = "";
        string pwd = "";
        string port, toPath, folderName, serverIp, serverName, sourcePath, lastPart;
        string diskXml = "";
        XmlElement folderElement;
        XmlNode node;
        XmlElement serverElement;
        XmlElement diskElement = null;
        long size;
        int row, j;
        // summaryDoc collects the space each target needs as Servers/Server/Disk. There is one
        // Server per IP, carrying the user, password and port of the first row for that IP, and
        // one Disk per drive prefix, whose Size adds up the byte counts of the rows aimed at it.
        XmlDocument summaryDoc = new XmlDocument();
        XmlElement root = summaryDoc.CreateElement("Servers");
        summaryDoc.AppendChild(root);
        cESRestore restore = new cESRestore();
        restore.Connect(AppState.ConnectionState, "", "");
        for (row = 0; row < gridFolders.RowCount; row++)
        {
            ip = gridFolders.get_Text(row, (int)GridColumn.Ip);
            GetCredentials(row, ref user, ref pwd);
            port = gridFolders.get_Text(row, (int)GridColumn.eGhPort);
            toPath = gridFolders.get_Text(row, (int)GridColumn.eGhToPath);
            folderName = gridFolders.get_Text(row, (int)GridColumn.eGhFolderName);
            serverIp = gridFolders.get_Text(row, (int)GridColumn.eGhServerIp);
            serverName = gridFolders.get_Text(row, (int)GridColumn.eGhServerName);
            // Finds the backed-up folder by server IP and folder name; a row with no entry in the
            // XML fails the whole check.
            node = folderDoc.SelectSingleNode(string.Format("//Folder[@ServerIp='{0}' and @FolderName='{1}']", serverIp, folderName));
            if (node == null)
            {
                ErrorReporter.ShowError(this, 6607, ResourceText.Get(6607, ""), this.Text);
                return false;
            }
            folderElement = (XmlElement)node;
            sourcePath = folderElement.GetAttribute("Path");
            // Size is the byte total of the local backup copy for this row, from GetFolderSize.
            size = GetFolderSize(txtFolderPath.Text.Trim() + "\\" + serverName + sourcePath.Substring(sourcePath.LastIndexOf("\\")));
            lastPart = sourcePath.Substring(sourcePath.LastIndexOf("\\") + 1);
            // A local row whose target path equals the path built here is skipped and adds nothing
            // to the totals.
            if (ComputerHelper.IsLocalHost(ip))
            {
                if (!(toPath != txtFolderPath.Text.Trim() + "\\" + serverName + lastPart))
                {
                    continue;
                }
            }
            node = summaryDoc.SelectSingleNode(string.Format("//Server[@Ip='{0}']", ip));
            if (node == null)
            {
                serverElement = summaryDoc.CreateElement("Server");
                root.AppendChild(serverElement);
                serverElement.SetAttribute("Ip", ip);
                serverElement.SetAttribute("User", user);
                serverElement.SetAttribute("Pwd", pwd);
                serverElement.SetAttribute("Port", port);
            }
            else
            {
                serverElement = (XmlElement)node;
            }
            // The disk key is the first two characters of the target path, so "D:\Share\Docs"
            // counts toward Disk "D:".
            node = serverElement.SelectSingleNode(string.Format("Disk[@Name='{0}']", toPath.Substring(0, 2)));
            if (node == null)
            {
                diskElement = summaryDoc.CreateElement("Disk");
                serverElement.AppendChild(diskElement);
                diskElement.SetAttribute("Name", toPath.Substring(0, 2));
                diskElement.SetAttribute("Size", size.ToString());
            }
            else
            {
                diskElement = (XmlElement)node;
                // Accumulates per disk, e.g. two rows of 3000 and 2000 bytes aimed at D: on one
                // server leave Size "5000".
                diskElement.SetAttribute("Size", (double.Parse(diskElement.GetAttribute("Size")) + size).ToString());
            }
        }
        XmlDocument diskDoc = new XmlDocument();
        XmlNodeList disks;
        XmlElement remoteDisk;
        XmlNodeList servers = summaryDoc.SelectNodes("//Server");
        for (row = 0; row < servers.Count; row++)
        {
            serverElement = (XmlElement)servers[row];
            // Each server is asked once for its disk list, as XML, using the first row's
            // credentials for that IP; an empty reply is treated as a failure.
            diskXml = NFSCmd.g_oNFSCmd.ListDisk(serverElement.GetAttribute("Ip"), int.Parse(serverElement.GetAttribute("Port")), serverElement.GetAttribute("User"), serverElement.GetAttribute("Pwd"));
            if (string.IsNullOrEmpty(diskXml))
            {
                ErrorReporter.ShowError(this, NFSCmd.g_oNFSCmd.ErrNumber, NFSCmd.g_oNFSCmd.ErrDesc, this.Text);
                return false;
            }
            diskDoc.LoadXml(diskXml);
            disks = serverElement.ChildNodes;
            for (j = 0; j < disks.Count; j++)
            {
                folderElement = (XmlElement)disks[j];
                node = diskDoc.SelectSingleNode(string.Format("//Disk[@Name='{0}']", folderElement.GetAttribute("Name")));
                if (node == null)
                {
                    ErrorReporter.ShowError(this, 6607, "Disk not found", "");
                    return false;
                }
                remoteDisk = (XmlElement)node;
                // Any disk whose FreeSize is smaller than the needed Size fails the check; a disk
                // missing from the server's list fails it too.
                if (double.Parse(remoteDisk.GetAttribute("FreeSize")) < double.Parse(folderElement.GetAttribute("Size")))
                {
                    ErrorReporter.ShowError(this, 6607, ResourceText.Get(44478, ""), this.Text);
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// 读取表格中的登录用户和加密后的密码
    /// </summary>
    private void GetCredentials(int row, ref string user, ref string pwd)
    {
        // A password typed into the input column takes precedence over the stored WinUserPwd.
        user = gridFolders.get_Text(row, (int)GridColumn.eGhWinUser);
        pwd = gridFolders.get_Text(row, (int)GridColumn.eGhWinUserPwdInput);
        if (string.IsNullOrEmpty(pwd))
        {
            pwd = gridFolders.get_Text(row, (int)GridColumn.eGhWinUserPwd);
        }
        cNFSServer server = new cNFSServer();
        // The result is always passed through EncrpytWinUserPwd, so callers get that form and
        // never the raw cell text.
        pwd = server.EncrpytWinUserPwd(pwd);
    }

    /// <summary>
    /// 计算文件夹大小
    /// </summary>
    private long GetFolderSize(string path)
    {
        long size = 0L;
        // Recursive byte total of every file below path; an empty folder gives 0, and a missing
        // path makes Directory.GetFiles throw.
        string[] files = Directory.GetFiles(path);
        for (int i = 0; i < files.Length; i++)
        {
            size += new FileInfo(files[i]).Length;
        }
        string[] dirs = Directory.GetDirectories(path);
        for (int i = 0; i < dirs.Length; i++)
        {
            size += GetFolderSize(dirs[i]);
        }
        return size;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        Close();
    }

    private void chkBackupDb_CheckedChanged(object sender, EventArgs e)
    {
        // The path is cleared on every toggle, which raises txtBackupPath_TextChanged and may also
        // clear the mirrored files path.
        txtBackupPath.Text = "";
        if (chkBackupDb.Checked)
        {
            if (AppState.IsLocalDatabase)
            {
                btnBackupPath.Enabled = true;
            }
            txtBackupPath.Enabled = true;
            return;
        }
        btnBackupPath.Enabled = false;
        txtBackupPath.Enabled = false;
    }

    private void chkBackupFiles_CheckedChanged(object sender, EventArgs e)
    {
        if (!chkBackupFiles.Checked)
        {
            txtFilesBackupPath.Enabled = false;
            btnFilesBackupPath.Enabled = false;
            return;
        }
        // For a local database the files path mirrors the database path and its box stays
        // disabled; for a remote server the box stays disabled and the path is set only through
        // the folder picker.
        if (AppState.IsLocalDatabase)
        {
            txtFilesBackupPath.Text = txtBackupPath.Text;
            return;
        }
        txtFilesBackupPath.Enabled = false;
        btnFilesBackupPath.Enabled = true;
    }

    private void HideAllPages()
    {
        // Goes from the end because setting Parent to null removes the page from TabPages, which
        // shifts the indexes after it.
        for (int i = tabControl.TabPages.Count - 1; i >= 0; i--)
            tabControl.TabPages[i].Parent = null;
    }

    private void ShowPage(int step)
    {
        HideAllPages();
        switch (step)
        {
            case 0:
                pagePassword.Parent = tabControl;
                return;
            case 1:
                pageBackup.Parent = tabControl;
                return;
            case 2:
                pageRestore.Parent = tabControl;
                return;
            case 3:
                pageFolders.Parent = tabControl;
                return;
            case 4:
                pageFolderList.Parent = tabControl;
                return;
            // An unknown step falls back to the password page.
            default:
                pagePassword.Parent = tabControl;
                return;
        }
    }

    private void btnBackupFile_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        // SQL Server backups are .bak files; other DBMS types restore from .sql files.
        if (AppState.ConnectionState.dbmsType == CLDBCommon.DBMSTypes.DBMS_SQLSERVER)
        {
            dialog.Filter = "Backup files (*.bak)|*.bak";
        }
        else
        {
            dialog.Filter = "Backup files (*.sql)|*.sql";
        }
        if (dialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dialog.FileName))
        {
            txtBackupFile.Text = dialog.FileName.Trim();
        }
    }

    private void btnBackupPath_Click(object sender, EventArgs e)
    {
        txtBackupPath.Text = FolderPicker.SelectFolder(txtBackupPath.Text.Trim());
    }

    private void btnFilesBackupPath_Click(object sender, EventArgs e)
    {
        txtFilesBackupPath.Text = FolderPicker.SelectFolder(txtFilesBackupPath.Text.Trim());
    }

    private void btnFolderPath_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        if (AppState.ConnectionState.dbmsType == CLDBCommon.DBMSTypes.DBMS_SQLSERVER)
        {
            dialog.Filter = "Folder list (*.xml)|*.xml";
        }
        else
        {
            dialog.Filter = "Folder list (*.xml)|*.xml|All files (*.*)|*.*";
        }
        // The user picks a file, usually NFSFolders.xml, and only the folder that holds it is kept
        // as the folder path.
        dialog.FileName = txtFolderPath.Text;
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            txtFolderPath.Text = Path.GetDirectoryName(dialog.FileName);
        }
    }

    private void chkRestoreFiles_CheckedChanged(object sender, EventArgs e)
    {
        if (chkRestoreFiles.Checked)
        {
            btnNext.Text = ResourceText.Get(44421, "");
            FileInfo file = new FileInfo(txtBackupFile.Text.Trim());
            // Guesses the folder from the backup file name: every "DB" becomes "NFS" and the
            // extension is dropped, so "E:\Bak\DB_x1.bak" gives "E:\Bak\NFS_x1".
            string name = file.Name.Replace("DB", "NFS").Replace(file.Extension, "");
            txtFolderPath.Text = file.DirectoryName + "\\" + name;
            return;
        }
        btnNext.Text = ResourceText.Get(44424, "");
    }

    private void btnBack_Click(object sender, EventArgs e)
    {
        // Back is visible on the restore page only, and there it returns to the backup page.
        if (pageRestore.Parent != null)
        {
            ShowBackupPage();
        }
    }

    private void txtBackupPath_TextChanged(object sender, EventArgs e)
    {
        // Mirrors only when the file backup applies: local database, file server found and box
        // checked.
        if (AppState.IsLocalDatabase && _isConvAccun && chkBackupFiles.Checked)
        {
            txtFilesBackupPath.Text = txtBackupPath.Text;
        }
    }

    private void gridFolders_popup(object sender, BtnPopupEventArgs e)
    {
        // Browsing a remote folder needs the row's IP and port, so an empty one shows a message
        // instead.
        if (string.IsNullOrEmpty(gridFolders.get_Text(e.RowIndex, (int)GridColumn.Ip)) || string.IsNullOrEmpty(gridFolders.get_Text(e.RowIndex, (int)GridColumn.eGhPort)))
        {
            MessageBox.Show(ResourceText.Get(42914, ""), ResourceText.Get(51110, ""));
            return;
        }
        string user = "";
        string pwd = "";
        GetCredentials(e.RowIndex, ref user, ref pwd);
        string path = "";
        RemoteFolderBrowser editor = new RemoteFolderBrowser();
        // The picked path goes into the clicked cell, which is the target-path popup column; an
        // empty path leaves the cell as it was.
        editor.SelectRemotePath(this, gridFolders.get_Text(e.RowIndex, (int)GridColumn.Ip), int.Parse(gridFolders.get_Text(e.RowIndex, (int)GridColumn.eGhPort)), user, pwd, ref path);
        if (!string.IsNullOrEmpty(path))
        {
            gridFolders.set_Text(e.RowIndex, e.ColumnIndex, path);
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
    /// All five pages are added to tabControl here; ShowPage then detaches all but one, and the
    /// English texts set here are replaced at run time by Load and the page methods.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
        this.tabControl = new TabControl();
        this.pagePassword = new TabPage();
        this.txtPassword = new MetroTextBox();
        this.lblPasswordTip = new MetroLabel();
        this.pageBackup = new TabPage();
        this.btnFilesBackupPath = new MetroButton();
        this.txtFilesBackupPath = new MetroTextBox();
        this.chkBackupFiles = new MetroCheckBox();
        this.lblBackupTip = new MetroLabel();
        this.btnBackupPath = new MetroButton();
        this.txtBackupPath = new MetroTextBox();
        this.chkBackupDb = new MetroCheckBox();
        this.lblBackupTitle = new MetroLabel();
        this.pageRestore = new TabPage();
        this.lblElapsed = new MetroLabel();
        this.lblRestoreTip = new MetroLabel();
        this.btnBackupFile = new MetroButton();
        this.txtBackupFile = new MetroTextBox();
        this.lblRestoreTitle = new MetroLabel();
        this.pageFolders = new TabPage();
        this.btnFolderPath = new MetroButton();
        this.lblFolderPathTip = new MetroLabel();
        this.txtFolderPath = new MetroTextBox();
        this.chkRestoreFiles = new MetroCheckBox();
        this.lblFoldersTip = new MetroLabel();
        this.pageFolderList = new TabPage();
        this.gridFolders = new MyGrid();
        this.lblFolderListTip = new MetroLabel();
        this.btnBack = new MetroButton();
        this.btnNext = new MetroButton();
        this.btnCancel = new MetroButton();
        this.tabControl.SuspendLayout();
        this.pagePassword.SuspendLayout();
        this.pageBackup.SuspendLayout();
        this.pageRestore.SuspendLayout();
        this.pageFolders.SuspendLayout();
        this.pageFolderList.SuspendLayout();
        ((ISupportInitialize)(this.gridFolders)).BeginInit();
        this.SuspendLayout();
        // 
        // tabControl
        // 
        this.tabControl.Controls.Add(this.pagePassword);
        this.tabControl.Controls.Add(this.pageBackup);
        this.tabControl.Controls.Add(this.pageRestore);
        this.tabControl.Controls.Add(this.pageFolders);
        this.tabControl.Controls.Add(this.pageFolderList);
        this.tabControl.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
        this.tabControl.Location = new Point(13, 45);
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new Size(559, 274);
        this.tabControl.TabIndex = 1;
        // 
        // pagePassword
        // 
        this.pagePassword.BackColor = SystemColors.Window;
        this.pagePassword.Controls.Add(this.txtPassword);
        this.pagePassword.Controls.Add(this.lblPasswordTip);
        this.pagePassword.Location = new Point(4, 26);
        this.pagePassword.Name = "pagePassword";
        this.pagePassword.Padding = new Padding(3);
        this.pagePassword.Size = new Size(551, 244);
        this.pagePassword.TabIndex = 0;
        this.pagePassword.Tag = "pagePassword";
        this.pagePassword.Text = "Password";
        // 
        // txtPassword
        // 
        this.txtPassword.CustomButton.Image = null;
        this.txtPassword.CustomButton.Location = new Point(327, 1);
        this.txtPassword.CustomButton.Name = "";
        this.txtPassword.CustomButton.Size = new Size(23, 23);
        this.txtPassword.CustomButton.Style = MetroColorStyle.Blue;
        this.txtPassword.CustomButton.TabIndex = 1;
        this.txtPassword.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtPassword.CustomButton.UseSelectable = true;
        this.txtPassword.CustomButton.Visible = false;
        this.txtPassword.Lines = new string[0];
        this.txtPassword.Location = new Point(23, 71);
        this.txtPassword.MaxLength = 32767;
        this.txtPassword.Name = "txtPassword";
        this.txtPassword.PasswordChar = '*';
        this.txtPassword.ScrollBars = ScrollBars.None;
        this.txtPassword.SelectedText = "";
        this.txtPassword.SelectionLength = 0;
        this.txtPassword.SelectionStart = 0;
        this.txtPassword.ShortcutsEnabled = true;
        this.txtPassword.Size = new Size(351, 25);
        this.txtPassword.TabIndex = 1;
        this.txtPassword.UseSelectable = true;
        this.txtPassword.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtPassword.WaterMarkFont = new Font("Microsoft YaHei", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtPassword.WordWrap = true;
        // 
        // lblPasswordTip
        // 
        this.lblPasswordTip.ForeColor = SystemColors.Highlight;
        this.lblPasswordTip.Location = new Point(23, 25);
        this.lblPasswordTip.Name = "lblPasswordTip";
        this.lblPasswordTip.Size = new Size(522, 43);
        this.lblPasswordTip.TabIndex = 0;
        this.lblPasswordTip.Tag = "lblPasswordTip";
        this.lblPasswordTip.Text = "Enter the administrator password.";
        this.lblPasswordTip.UseCustomForeColor = true;
        this.lblPasswordTip.WrapToLine = true;
        // 
        // pageBackup
        // 
        this.pageBackup.BackColor = SystemColors.Window;
        this.pageBackup.Controls.Add(this.btnFilesBackupPath);
        this.pageBackup.Controls.Add(this.txtFilesBackupPath);
        this.pageBackup.Controls.Add(this.chkBackupFiles);
        this.pageBackup.Controls.Add(this.lblBackupTip);
        this.pageBackup.Controls.Add(this.btnBackupPath);
        this.pageBackup.Controls.Add(this.txtBackupPath);
        this.pageBackup.Controls.Add(this.chkBackupDb);
        this.pageBackup.Controls.Add(this.lblBackupTitle);
        this.pageBackup.Location = new Point(4, 26);
        this.pageBackup.Name = "pageBackup";
        this.pageBackup.Padding = new Padding(3);
        this.pageBackup.Size = new Size(551, 244);
        this.pageBackup.TabIndex = 1;
        this.pageBackup.Tag = "pageBackup";
        this.pageBackup.Text = "Backup";
        // 
        // btnFilesBackupPath
        // 
        this.btnFilesBackupPath.Location = new Point(473, 187);
        this.btnFilesBackupPath.Name = "btnFilesBackupPath";
        this.btnFilesBackupPath.Size = new Size(59, 25);
        this.btnFilesBackupPath.TabIndex = 7;
        this.btnFilesBackupPath.Tag = "btnFilesBackupPath";
        this.btnFilesBackupPath.Text = "...";
        this.btnFilesBackupPath.UseSelectable = true;
        this.btnFilesBackupPath.Click += new EventHandler(this.btnFilesBackupPath_Click);
        // 
        // txtFilesBackupPath
        // 
        this.txtFilesBackupPath.CustomButton.Image = null;
        this.txtFilesBackupPath.CustomButton.Location = new Point(413, 1);
        this.txtFilesBackupPath.CustomButton.Name = "";
        this.txtFilesBackupPath.CustomButton.Size = new Size(23, 23);
        this.txtFilesBackupPath.CustomButton.Style = MetroColorStyle.Blue;
        this.txtFilesBackupPath.CustomButton.TabIndex = 1;
        this.txtFilesBackupPath.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtFilesBackupPath.CustomButton.UseSelectable = true;
        this.txtFilesBackupPath.CustomButton.Visible = false;
        this.txtFilesBackupPath.Lines = new string[0];
        this.txtFilesBackupPath.Location = new Point(31, 187);
        this.txtFilesBackupPath.MaxLength = 32767;
        this.txtFilesBackupPath.Name = "txtFilesBackupPath";
        this.txtFilesBackupPath.PasswordChar = '\0';
        this.txtFilesBackupPath.ScrollBars = ScrollBars.None;
        this.txtFilesBackupPath.SelectedText = "";
        this.txtFilesBackupPath.SelectionLength = 0;
        this.txtFilesBackupPath.SelectionStart = 0;
        this.txtFilesBackupPath.ShortcutsEnabled = true;
        this.txtFilesBackupPath.Size = new Size(437, 25);
        this.txtFilesBackupPath.TabIndex = 6;
        this.txtFilesBackupPath.UseSelectable = true;
        this.txtFilesBackupPath.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtFilesBackupPath.WaterMarkFont = new Font("Microsoft YaHei", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtFilesBackupPath.WordWrap = true;
        // 
        // chkBackupFiles
        // 
        this.chkBackupFiles.AutoSize = true;
        this.chkBackupFiles.Location = new Point(10, 164);
        this.chkBackupFiles.Name = "chkBackupFiles";
        this.chkBackupFiles.Size = new Size(252, 17);
        this.chkBackupFiles.TabIndex = 5;
        this.chkBackupFiles.Tag = "chkBackupFiles";
        this.chkBackupFiles.Text = "Back up the files on the file servers";
        this.chkBackupFiles.UseSelectable = true;
        this.chkBackupFiles.CheckedChanged += new EventHandler(this.chkBackupFiles_CheckedChanged);
        // 
        // lblBackupTip
        // 
        this.lblBackupTip.FontSize = MetroLabelSize.Small;
        this.lblBackupTip.ForeColor = Color.Red;
        this.lblBackupTip.Location = new Point(31, 109);
        this.lblBackupTip.Name = "lblBackupTip";
        this.lblBackupTip.Size = new Size(458, 19);
        this.lblBackupTip.TabIndex = 4;
        this.lblBackupTip.Tag = "lblBackupTip";
        this.lblBackupTip.Text = "Enter a path on the database server.";
        this.lblBackupTip.UseCustomForeColor = true;
        // 
        // btnBackupPath
        // 
        this.btnBackupPath.Location = new Point(475, 81);
        this.btnBackupPath.Name = "btnBackupPath";
        this.btnBackupPath.Size = new Size(60, 25);
        this.btnBackupPath.TabIndex = 3;
        this.btnBackupPath.Tag = "btnBrowse";
        this.btnBackupPath.Text = "...";
        this.btnBackupPath.UseSelectable = true;
        this.btnBackupPath.Click += new EventHandler(this.btnBackupPath_Click);
        // 
        // txtBackupPath
        // 
        this.txtBackupPath.CustomButton.Image = null;
        this.txtBackupPath.CustomButton.Location = new Point(415, 1);
        this.txtBackupPath.CustomButton.Name = "";
        this.txtBackupPath.CustomButton.Size = new Size(23, 23);
        this.txtBackupPath.CustomButton.Style = MetroColorStyle.Blue;
        this.txtBackupPath.CustomButton.TabIndex = 1;
        this.txtBackupPath.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtBackupPath.CustomButton.UseSelectable = true;
        this.txtBackupPath.CustomButton.Visible = false;
        this.txtBackupPath.Lines = new string[0];
        this.txtBackupPath.Location = new Point(31, 81);
        this.txtBackupPath.MaxLength = 32767;
        this.txtBackupPath.Name = "txtBackupPath";
        this.txtBackupPath.PasswordChar = '\0';
        this.txtBackupPath.ScrollBars = ScrollBars.None;
        this.txtBackupPath.SelectedText = "";
        this.txtBackupPath.SelectionLength = 0;
        this.txtBackupPath.SelectionStart = 0;
        this.txtBackupPath.ShortcutsEnabled = true;
        this.txtBackupPath.Size = new Size(439, 25);
        this.txtBackupPath.TabIndex = 2;
        this.txtBackupPath.UseSelectable = true;
        this.txtBackupPath.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtBackupPath.WaterMarkFont = new Font("Microsoft YaHei", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtBackupPath.WordWrap = true;
        this.txtBackupPath.TextChanged += new EventHandler(this.txtBackupPath_TextChanged);
        // 
        // chkBackupDb
        // 
        this.chkBackupDb.AutoSize = true;
        this.chkBackupDb.Location = new Point(12, 58);
        this.chkBackupDb.Name = "chkBackupDb";
        this.chkBackupDb.Size = new Size(144, 17);
        this.chkBackupDb.TabIndex = 1;
        this.chkBackupDb.Tag = "chkBackupDb";
        this.chkBackupDb.Text = "Back up the database";
        this.chkBackupDb.UseSelectable = true;
        this.chkBackupDb.CheckedChanged += new EventHandler(this.chkBackupDb_CheckedChanged);
        // 
        // lblBackupTitle
        // 
        this.lblBackupTitle.ForeColor = SystemColors.Highlight;
        this.lblBackupTitle.Location = new Point(10, 5);
        this.lblBackupTitle.Name = "lblBackupTitle";
        this.lblBackupTitle.Size = new Size(524, 38);
        this.lblBackupTitle.TabIndex = 0;
        this.lblBackupTitle.Text = "Back up before restoring";
        this.lblBackupTitle.UseCustomForeColor = true;
        this.lblBackupTitle.WrapToLine = true;
        // 
        // pageRestore
        // 
        this.pageRestore.BackColor = SystemColors.Window;
        this.pageRestore.Controls.Add(this.lblElapsed);
        this.pageRestore.Controls.Add(this.lblRestoreTip);
        this.pageRestore.Controls.Add(this.btnBackupFile);
        this.pageRestore.Controls.Add(this.txtBackupFile);
        this.pageRestore.Controls.Add(this.lblRestoreTitle);
        this.pageRestore.Location = new Point(4, 26);
        this.pageRestore.Name = "pageRestore";
        this.pageRestore.Size = new Size(551, 244);
        this.pageRestore.TabIndex = 2;
        this.pageRestore.Tag = "pageRestore";
        this.pageRestore.Text = "Restore";
        // 
        // lblElapsed
        // 
        this.lblElapsed.AutoSize = true;
        this.lblElapsed.ForeColor = SystemColors.Highlight;
        this.lblElapsed.Location = new Point(17, 141);
        this.lblElapsed.Name = "lblElapsed";
        this.lblElapsed.Size = new Size(382, 20);
        this.lblElapsed.TabIndex = 6;
        this.lblElapsed.Tag = "";
        this.lblElapsed.Text = "Restoring";
        this.lblElapsed.UseCustomForeColor = true;
        // 
        // lblRestoreTip
        // 
        this.lblRestoreTip.FontSize = MetroLabelSize.Small;
        this.lblRestoreTip.ForeColor = Color.Red;
        this.lblRestoreTip.Location = new Point(17, 78);
        this.lblRestoreTip.Name = "lblRestoreTip";
        this.lblRestoreTip.Size = new Size(517, 43);
        this.lblRestoreTip.TabIndex = 3;
        this.lblRestoreTip.Tag = "lblRestoreTip";
        this.lblRestoreTip.Text = "Enter the path of the backup file on the database server.";
        this.lblRestoreTip.UseCustomForeColor = true;
        this.lblRestoreTip.WrapToLine = true;
        // 
        // btnBackupFile
        // 
        this.btnBackupFile.Location = new Point(467, 34);
        this.btnBackupFile.Name = "btnBackupFile";
        this.btnBackupFile.Size = new Size(75, 23);
        this.btnBackupFile.TabIndex = 2;
        this.btnBackupFile.Tag = "btnBrowse";
        this.btnBackupFile.Text = "...";
        this.btnBackupFile.UseSelectable = true;
        this.btnBackupFile.Click += new EventHandler(this.btnBackupFile_Click);
        // 
        // txtBackupFile
        // 
        this.txtBackupFile.CustomButton.Image = null;
        this.txtBackupFile.CustomButton.Location = new Point(420, 1);
        this.txtBackupFile.CustomButton.Name = "";
        this.txtBackupFile.CustomButton.Size = new Size(23, 23);
        this.txtBackupFile.CustomButton.Style = MetroColorStyle.Blue;
        this.txtBackupFile.CustomButton.TabIndex = 1;
        this.txtBackupFile.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtBackupFile.CustomButton.UseSelectable = true;
        this.txtBackupFile.CustomButton.Visible = false;
        this.txtBackupFile.Lines = new string[0];
        this.txtBackupFile.Location = new Point(17, 32);
        this.txtBackupFile.MaxLength = 32767;
        this.txtBackupFile.Name = "txtBackupFile";
        this.txtBackupFile.PasswordChar = '\0';
        this.txtBackupFile.ScrollBars = ScrollBars.None;
        this.txtBackupFile.SelectedText = "";
        this.txtBackupFile.SelectionLength = 0;
        this.txtBackupFile.SelectionStart = 0;
        this.txtBackupFile.ShortcutsEnabled = true;
        this.txtBackupFile.Size = new Size(444, 25);
        this.txtBackupFile.TabIndex = 1;
        this.txtBackupFile.UseSelectable = true;
        this.txtBackupFile.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtBackupFile.WaterMarkFont = new Font("Microsoft YaHei", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtBackupFile.WordWrap = true;
        // 
        // lblRestoreTitle
        // 
        this.lblRestoreTitle.Location = new Point(12, 9);
        this.lblRestoreTitle.Name = "lblRestoreTitle";
        this.lblRestoreTitle.Size = new Size(536, 19);
        this.lblRestoreTitle.TabIndex = 0;
        this.lblRestoreTitle.Tag = "";
        this.lblRestoreTitle.Text = "Select the backup file";
        // 
        // pageFolders
        // 
        this.pageFolders.BackColor = SystemColors.Window;
        this.pageFolders.Controls.Add(this.btnFolderPath);
        this.pageFolders.Controls.Add(this.lblFolderPathTip);
        this.pageFolders.Controls.Add(this.txtFolderPath);
        this.pageFolders.Controls.Add(this.chkRestoreFiles);
        this.pageFolders.Controls.Add(this.lblFoldersTip);
        this.pageFolders.Location = new Point(4, 26);
        this.pageFolders.Name = "pageFolders";
        this.pageFolders.Size = new Size(551, 244);
        this.pageFolders.TabIndex = 3;
        this.pageFolders.Tag = "pageFolders";
        this.pageFolders.Text = "Files";
        // 
        // btnFolderPath
        // 
        this.btnFolderPath.Location = new Point(452, 149);
        this.btnFolderPath.Name = "btnFolderPath";
        this.btnFolderPath.Size = new Size(75, 23);
        this.btnFolderPath.TabIndex = 4;
        this.btnFolderPath.Tag = "btnFolderPath";
        this.btnFolderPath.Text = "...";
        this.btnFolderPath.UseSelectable = true;
        this.btnFolderPath.Click += new EventHandler(this.btnFolderPath_Click);
        // 
        // lblFolderPathTip
        // 
        this.lblFolderPathTip.FontSize = MetroLabelSize.Small;
        this.lblFolderPathTip.ForeColor = Color.Red;
        this.lblFolderPathTip.Location = new Point(38, 146);
        this.lblFolderPathTip.Name = "lblFolderPathTip";
        this.lblFolderPathTip.Size = new Size(390, 52);
        this.lblFolderPathTip.TabIndex = 3;
        this.lblFolderPathTip.Tag = "lblFolderPathTip";
        this.lblFolderPathTip.Text = "Select the folder that holds the backed-up files.";
        this.lblFolderPathTip.UseCustomForeColor = true;
        this.lblFolderPathTip.WrapToLine = true;
        // 
        // txtFolderPath
        // 
        this.txtFolderPath.CustomButton.Image = null;
        this.txtFolderPath.CustomButton.Location = new Point(465, 1);
        this.txtFolderPath.CustomButton.Name = "";
        this.txtFolderPath.CustomButton.Size = new Size(23, 23);
        this.txtFolderPath.CustomButton.Style = MetroColorStyle.Blue;
        this.txtFolderPath.CustomButton.TabIndex = 1;
        this.txtFolderPath.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtFolderPath.CustomButton.UseSelectable = true;
        this.txtFolderPath.CustomButton.Visible = false;
        this.txtFolderPath.Lines = new string[0];
        this.txtFolderPath.Location = new Point(38, 118);
        this.txtFolderPath.MaxLength = 32767;
        this.txtFolderPath.Name = "txtFolderPath";
        this.txtFolderPath.PasswordChar = '\0';
        this.txtFolderPath.ScrollBars = ScrollBars.None;
        this.txtFolderPath.SelectedText = "";
        this.txtFolderPath.SelectionLength = 0;
        this.txtFolderPath.SelectionStart = 0;
        this.txtFolderPath.ShortcutsEnabled = true;
        this.txtFolderPath.Size = new Size(489, 25);
        this.txtFolderPath.TabIndex = 2;
        this.txtFolderPath.UseSelectable = true;
        this.txtFolderPath.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtFolderPath.WaterMarkFont = new Font("Microsoft YaHei", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtFolderPath.WordWrap = true;
        // 
        // chkRestoreFiles
        // 
        this.chkRestoreFiles.AutoSize = true;
        this.chkRestoreFiles.Location = new Point(17, 95);
        this.chkRestoreFiles.Name = "chkRestoreFiles";
        this.chkRestoreFiles.Size = new Size(204, 17);
        this.chkRestoreFiles.TabIndex = 1;
        this.chkRestoreFiles.Tag = "chkRestoreFiles";
        this.chkRestoreFiles.Text = "Restore the file server files";
        this.chkRestoreFiles.UseSelectable = true;
        this.chkRestoreFiles.CheckedChanged += new EventHandler(this.chkRestoreFiles_CheckedChanged);
        // 
        // lblFoldersTip
        // 
        this.lblFoldersTip.ForeColor = SystemColors.Highlight;
        this.lblFoldersTip.Location = new Point(15, 17);
        this.lblFoldersTip.Name = "lblFoldersTip";
        this.lblFoldersTip.Size = new Size(535, 65);
        this.lblFoldersTip.TabIndex = 0;
        this.lblFoldersTip.Tag = "lblFoldersTip";
        this.lblFoldersTip.Text = "The database has been restored. The files on the file servers can be restored now.";
        this.lblFoldersTip.UseCustomForeColor = true;
        this.lblFoldersTip.WrapToLine = true;
        // 
        // pageFolderList
        // 
        this.pageFolderList.BackColor = SystemColors.Window;
        this.pageFolderList.Controls.Add(this.gridFolders);
        this.pageFolderList.Controls.Add(this.lblFolderListTip);
        this.pageFolderList.Location = new Point(4, 26);
        this.pageFolderList.Name = "pageFolderList";
        this.pageFolderList.Size = new Size(551, 244);
        this.pageFolderList.TabIndex = 4;
        this.pageFolderList.Tag = "pageFolderList";
        this.pageFolderList.Text = "Folders";
        // 
        // gridFolders
        // 
        this.gridFolders.AllowUserToAddRows = false;
        this.gridFolders.AllowUserToDeleteRows = false;
        dataGridViewCellStyle1.BackColor = Color.FromArgb(247, 247, 248);
        this.gridFolders.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
        this.gridFolders.AutoSort = true;
        this.gridFolders.BackgroundColor = SystemColors.Window;
        this.gridFolders.BorderStyle = BorderStyle.Fixed3D;
        this.gridFolders.CanPaste2Popup = false;
        this.gridFolders.ChkMultiSelect = false;
        this.gridFolders.ClickCellToChecked = true;
        this.gridFolders.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle2.BackColor = Color.FromArgb(239, 239, 240);
        dataGridViewCellStyle2.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
        dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
        this.gridFolders.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.gridFolders.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.gridFolders.CtrlShiftSelectMode = false;
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = SystemColors.Window;
        dataGridViewCellStyle3.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
        dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(204, 232, 255);
        dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
        this.gridFolders.DefaultCellStyle = dataGridViewCellStyle3;
        this.gridFolders.EditMode = DataGridViewEditMode.EditOnEnter;
        this.gridFolders.GridColor = SystemColors.Control;
        this.gridFolders.ImageValue = null;
        this.gridFolders.Location = new Point(6, 34);
        this.gridFolders.MultiSelectChecked = false;
        this.gridFolders.Name = "gridFolders";
        dataGridViewCellStyle4.BackColor = Color.FromArgb(239, 239, 240);
        dataGridViewCellStyle4.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
        dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
        this.gridFolders.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
        this.gridFolders.RowHeadersWidth = 30;
        dataGridViewCellStyle5.BackColor = SystemColors.Window;
        this.gridFolders.RowsDefaultCellStyle = dataGridViewCellStyle5;
        this.gridFolders.RowTemplate.Height = 23;
        this.gridFolders.RowTemplate.Resizable = DataGridViewTriState.False;
        this.gridFolders.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.gridFolders.Size = new Size(532, 197);
        this.gridFolders.TabIndex = 1;
        this.gridFolders.Value = null;
        this.gridFolders.ValueIsIcon = false;
        this.gridFolders.popup += new MyGrid.popupEventHandler(this.gridFolders_popup);
        // 
        // lblFolderListTip
        // 
        this.lblFolderListTip.AutoSize = true;
        this.lblFolderListTip.ForeColor = SystemColors.Highlight;
        this.lblFolderListTip.Location = new Point(4, 7);
        this.lblFolderListTip.Name = "lblFolderListTip";
        this.lblFolderListTip.Size = new Size(499, 20);
        this.lblFolderListTip.TabIndex = 0;
        this.lblFolderListTip.Text = "Check the target folders, then start restoring the files.";
        this.lblFolderListTip.UseCustomForeColor = true;
        // 
        // btnBack
        // 
        this.btnBack.Location = new Point(322, 341);
        this.btnBack.Name = "btnBack";
        this.btnBack.Size = new Size(75, 23);
        this.btnBack.TabIndex = 2;
        this.btnBack.Tag = "btnBack";
        this.btnBack.Text = "Back";
        this.btnBack.UseSelectable = true;
        this.btnBack.Click += new EventHandler(this.btnBack_Click);
        // 
        // btnNext
        // 
        this.btnNext.Location = new Point(403, 341);
        this.btnNext.Name = "btnNext";
        this.btnNext.Size = new Size(75, 23);
        this.btnNext.TabIndex = 3;
        this.btnNext.Tag = "btnNext";
        this.btnNext.Text = "Next";
        this.btnNext.UseSelectable = true;
        this.btnNext.Click += new EventHandler(this.btnNext_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new Point(493, 341);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 4;
        this.btnCancel.Tag = "btnCancel";
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseSelectable = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // BackupForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(587, 387);
        this.ControlBox = false;
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnNext);
        this.Controls.Add(this.btnBack);
        this.Controls.Add(this.tabControl);
        this.Name = "BackupForm";
        this.Tag = "BackupForm";
        this.Text = "Restore database";
        this.Load += new EventHandler(this.BackupForm_Load);
        this.tabControl.ResumeLayout(false);
        this.pagePassword.ResumeLayout(false);
        this.pageBackup.ResumeLayout(false);
        this.pageBackup.PerformLayout();
        this.pageRestore.ResumeLayout(false);
        this.pageRestore.PerformLayout();
        this.pageFolders.ResumeLayout(false);
        this.pageFolders.PerformLayout();
        this.pageFolderList.ResumeLayout(false);
        this.pageFolderList.PerformLayout();
        ((ISupportInitialize)(this.gridFolders)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Matches FinishRestore so the worker can marshal it to the UI thread with Invoke.
    /// </summary>
    private delegate void ErrorCallback(int errNum, string errDesc);

    /// <summary>
    /// 文件夹表格列
    /// </summary>
    private enum GridColumn : int
    {
        /// <summary>
        /// Each value is the position, counted from 1, of its column in the AddCol order of
        /// ShowFolderListPage and of its item in the SetRow array; changing either order needs
        /// these values changed too.
        /// </summary>
        eGhIcon = 1,
        eGhServer = 2,
        Ip = 3,
        eGhWinUser = 4,
        eGhWinUserPwdInput = 5,
        eGhToPath = 6,
        eGhErrMsg = 7,
        eGhFolderId = 8,
        eGhServerId = 9,
        eGhPort = 10,
        eGhFolderName = 11,
        eGhServerIp = 12,
        eGhServerName = 13,
        eGhFolderPath = 14,
        eGhWinUserPwd = 15,
    }

    /// <summary>
    /// Matches UpdateElapsed so the timer thread can marshal it to the UI thread with Invoke.
    /// </summary>
    private delegate void ElapsedCallback(int sec);
}
