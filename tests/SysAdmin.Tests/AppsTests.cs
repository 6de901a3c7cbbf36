/*
 * Tests drive the application-management dialogs against a shared test database and check what
 * they store. The constructor connects and swaps the static MessageHelper.Show and
 * MessageHelper.Report hooks for recorders that append to messages. Dispose puts the hooks back
 * and removes every database registered through NewDb, along with its es_application rows. Each
 * test opens a form through FormDriver. It either calls handlers directly or queues steps with
 * WhenShown, which run once the dialog is up. It then reads results back through the repositories
 * and asserts how many messages the steps raised.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CLDBCommon;
using MetroFramework.Controls;
using Ocx11;
using Xunit;

/// <summary>Applications: create, edit, back up and restore, delete protection, user limits, database check, through their dialogs.</summary>
[Collection("db")]
public class AppsTests : IDisposable
{
    /// <summary>
    /// The original delegates are kept so Dispose can restore them, because the hooks are static
    /// and every other test class sees whatever is left in them.
    /// </summary>
    private readonly Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> show = MessageHelper.Show;
    private readonly Func<Form, int, string, string, DialogResult> report = MessageHelper.Report;
    /// <summary>
    /// Each intercepted message is stored as "show:" plus its text, or "error:" plus its number and
    /// text, so tests can assert how many dialogs a step would have opened.
    /// </summary>
    private readonly List<string> messages = new List<string>();
    private readonly List<string> dbs = new List<string>();

    public AppsTests()
    {
        TestDb.Connect();
        // Both fakes answer OK at once, so no real modal box blocks a test.
        MessageHelper.Show = (text, title, buttons, icon) => { messages.Add("show:" + text); return DialogResult.OK; };
        MessageHelper.Report = (owner, number, text, title) => { messages.Add("error:" + number + " " + text); return DialogResult.OK; };
    }

    public void Dispose()
    {
        MessageHelper.Show = show;
        MessageHelper.Report = report;
        // A database that was registered but never created is harmless here, because the DROP uses
        // IF EXISTS.
        foreach (string db in dbs)
        {
            TestDb.Exec("DELETE FROM es_application WHERE db = @db", new cESParams().Add("db", db));
            TestDb.Exec("DROP DATABASE IF EXISTS `" + db + "`");
        }
    }

    /// <summary>A new database name of this test run (dropped afterwards, with its applications).</summary>
    private string NewDb()
    {
        // The name is registered before the caller creates the database, so cleanup still covers
        // it if the test fails partway.
        string db = "apps_t_" + Guid.NewGuid().ToString("N").Substring(0, 10);
        dbs.Add(db);
        return db;
    }

    private static cESApplications ListApps()
    {
        ESApplicationRepo repo = new ESApplicationRepo();
        repo.Connect(AppState.ConnectionState, "", "");
        return repo.GetList("All");
    }

    /// <summary>Runs action, answering each message box it opens (MessageBox.Show) with answer.</summary>
    private static void AnswerMessageBoxes(DialogResult answer, Action action)
    {
        // This is a WinForms timer, so it ticks only while a message loop runs, which here means
        // inside the modal dialogs that action opens.
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                // Every 100 ms, each open form whose type is MessageBoxForm gets answer as its
                // DialogResult, which ends its modal loop. ToList takes a copy first, because
                // closing forms changes Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) f.DialogResult = answer;
            };
            timer.Start();
            action();
        }
    }

    [Fact]
    public void ApplicationCreatedOverAnExistingDatabaseIsListed()
    {
        string db = NewDb();
        TestDb.Exec("CREATE DATABASE `" + db + "`");
        // The folder the dialog sweeps after creating (named by a hidden string), as an installation has it.
        string swept = Application.StartupPath + Module.fx<string>(2577015545u);
        Directory.CreateDirectory(swept);
        // With one account for all applications, the users are copied into the chosen database.
        ESSysSettingRepo settings = new ESSysSettingRepo();
        settings.Connect(AppState.ConnectionState, "", "");
        settings.SetOption(new cESSysSetting { ConsolidatedAccount = true });
        // The user's login is set to the database name, which makes the copied row easy to find
        // and delete afterwards.
        TestDb.Exec("INSERT INTO es_user (dept_id, login, name, ip_list, mac_list) VALUES (1, @db, 'U', '', '')", new cESParams().Add("db", db));
        using (AppEditDialog dialog = new AppEditDialog())
        {
            FormDriver.Call(dialog, "AppEditDialog_Load", dialog, EventArgs.Empty);
            FormDriver.Field<MetroTextBox>(dialog, "txtAppName").Text = "App " + db;
            FormDriver.Field<MetroRadioButton>(dialog, "rdoExistingDb").Checked = true;
            MyNoEditCbo cbo = FormDriver.Field<MyNoEditCbo>(dialog, "cboDatabase");
            // IndexOf gives -1 when the database is not listed, which leaves the combo with no
            // selection.
            cbo.SelectedIndex = cbo.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(db);
            AnswerMessageBoxes(DialogResult.OK, () => FormDriver.Click(dialog, "btnSave_Click"));
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }
        Directory.Delete(swept);
        // A fresh cESSysSetting turns the consolidated-account option back off before the
        // assertions, so a failure below does not leave it on.
        settings.SetOption(new cESSysSetting());
        TestDb.Exec("DELETE FROM es_user WHERE login = @db", new cESParams().Add("db", db));
        // Deleting exactly one row from the new database's es_user proves the user was copied
        // there, and removes it at the same time.
        Assert.Equal(1, TestDb.Exec("DELETE FROM `" + db + "`.es_user WHERE login = @db", new cESParams().Add("db", db)));
        cESApplication app = ListApps().Single(a => a.Db == db);
        Assert.Equal("App " + db, app.AppName);
        Assert.Equal(db, app.Alias);
        Assert.Equal(CESEnum_SyncRole.SyncNone, app.SyncRole);
        // The creation time must be within five minutes of now, which shows it was stamped when
        // the record was created.
        Assert.True((DateTime.Now - app.CreTime).TotalMinutes < 5);
        Assert.Empty(messages);
    }

    /// <summary>An application over a new empty database, made through the repository.</summary>
    private cESApplication NewApp()
    {
        string db = NewDb();
        TestDb.Exec("CREATE DATABASE `" + db + "`");
        ESApplicationRepo repo = new ESApplicationRepo();
        repo.Connect(AppState.ConnectionState, "", "");
        cESApplication app = new cESApplication { AppName = "App " + db, Alias = db, Db = db };
        // If creation fails, the repository's error description becomes the assertion message.
        Assert.True(repo.CreateWithDB(app), repo.ErrDescription);
        return app;
    }

    [Fact]
    public void EditedApplicationIsReadBack()
    {
        cESApplication app = NewApp();
        // The folder of the applications' icons ships beside SysAdmin.exe; the runner's own start folder gets one too.
        Assert.True(Directory.Exists(Path.Combine(Path.GetDirectoryName(typeof(AppEditForm).Assembly.Location), "Skins")));
        string skins = Path.Combine(Application.StartupPath, "Skins");
        Directory.CreateDirectory(skins);
        using (AppEditForm form = new AppEditForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                Assert.Equal(app.AppName, FormDriver.Field<MetroTextBox>(f, "appNameTextBox").Text);
                // The surrounding spaces check that the saved name is trimmed; the expected value
                // is read back below.
                FormDriver.Field<MetroTextBox>(f, "appNameTextBox").Text = "  Renamed " + app.Db + " ";
                FormDriver.Field<MetroCheckBox>(f, "sharedPwdCheckBox").Checked = true;
                FormDriver.Call(f, "OnSaveClick", f, EventArgs.Empty);
            });
            // With a null owner, ShowEditDialog runs the queued WhenShown steps, and returns OK
            // only if the save closed the form.
            Assert.Equal(DialogResult.OK, form.ShowEditDialog(null, app.AppId, "app"));
        }
        ESApplicationRepo repo = new ESApplicationRepo();
        repo.Connect(AppState.ConnectionState, "", "");
        cESApplication read = repo.GetOne(app.AppId);
        Assert.Equal("Renamed " + app.Db, read.AppName);
        Assert.True(read.MultiPwd);
        Assert.Equal(app.Db, read.Db);
        Directory.Delete(skins);
    }

    [Fact]
    public void UserLimitIsSavedAndReadBack()
    {
        cESApplication app = NewApp();
        cESApplication other = NewApp();
        using (ApplicationMaxUnForm form = new ApplicationMaxUnForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                MyGrid grid = FormDriver.Field<MyGrid>(f, "grid");
                // Single throws unless exactly one grid row has this application's id in column 1.
                int row = Enumerable.Range(0, grid.RowCount).Single(r => grid.get_Text(r, 1) == app.AppId.ToString());
                // A non-numeric limit must raise exactly one message and leave the form open.
                // After that, a valid value of 25 is saved.
                grid.set_Text(row, 3, "many");
                FormDriver.Call(f, "OkButtonClick", f, EventArgs.Empty);
                Assert.Single(messages);
                Assert.True(f.Visible);
                grid.set_Text(row, 3, "25");
                FormDriver.Call(f, "OkButtonClick", f, EventArgs.Empty);
            });
            form.ShowAsDialog(null);
        }
        ESApplicationRepo repo = new ESApplicationRepo();
        repo.Connect(AppState.ConnectionState, "", "");
        Assert.Equal(25, repo.GetOne(app.AppId).MaxUn);
        // The other application's limit stays 0, so only the edited row was written.
        Assert.Equal(0, repo.GetOne(other.AppId).MaxUn);
        // Still one message, so the valid save raised none.
        Assert.Single(messages);
    }

    [Fact]
    public void DatabaseCheckReportsWhatTheCheckFinds()
    {
        string db = NewDb();
        TestDb.Exec("CREATE DATABASE `" + db + "`");
        // A sound table, and a MERGE table whose underlying table is gone, which CHECK TABLE reports as corrupt.
        TestDb.Exec("CREATE TABLE `" + db + "`.sound (a INT); CREATE TABLE `" + db + "`.part (a INT) ENGINE = MyISAM; "
            + "CREATE TABLE `" + db + "`.merged (a INT) ENGINE = MERGE UNION = (part); DROP TABLE `" + db + "`.part");
        List<string> rows = new List<string>();
        bool strictCheckOffered = true;
        using (DatabaseCheckForm form = new DatabaseCheckForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                MyGrid grid = FormDriver.Field<MyGrid>(f, "grdResult");
                // Each row is flattened to the texts of columns 1, 2 and 3, joined by spaces, so
                // the whole result is compared in one assertion.
                for (int r = 0; r < grid.RowCount; r++) rows.Add(grid.get_Text(r, 1) + " " + grid.get_Text(r, 2) + " " + grid.get_Text(r, 3));
                strictCheckOffered = FormDriver.Field<MetroCheckBox>(f, "chkCBCheck2").Enabled;
                f.Close();
            });
            form.ShowAsDialog(null, db);
        }
        // Both the order and the contents are fixed: the corrupt merged table comes first, then
        // the sound one.
        Assert.Equal(new[] { "merged 1 Corrupt", "sound 0 OK" }, rows);
        Assert.False(strictCheckOffered);
        Assert.Empty(messages);
    }

    [Fact]
    public void BackupThenRestoreGivesBackTheData()
    {
        cESApplication app = NewApp();
        // The quote, non-ASCII text, backslash and newline check that values survive the backup
        // and restore unchanged.
        TestDb.Exec("INSERT INTO `" + app.Db + "`.es_home (id, company_name, address, zip, tel, fax, email, web_url, bank_name, bank_account, tax_no, j_person, "
            + "acct_month, acct_day, acct_time, use_sms, use_smtp, acct_month_type) VALUES (1, @n, @a, '', '', '', '', '', '', '', '', '', 3, 4, 5, 1, 0, 1)",
            new cESParams().Add("n", "O'Neil 公司").Add("a", "a\\b\nc"));
        string folder = Path.Combine(Path.GetTempPath(), app.Db);
        using (BackupDialog dialog = new BackupDialog())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                FormDriver.Field<MetroTextBox>(f, "textBoxBackUpFolder").Text = folder;
                FormDriver.Click(f, "metroButton_R_OK_Click");
            });
            Assert.Equal(DialogResult.OK, dialog.ShowBackupDialog(null, app.AppId));
        }
        // Single requires the backup to have written exactly one file into the folder.
        string file = Directory.GetFiles(folder).Single();
        // The data is changed after the backup, so the assertions below can only pass if the
        // restore overwrote it.
        TestDb.Exec("UPDATE `" + app.Db + "`.es_home SET company_name = 'changed', acct_day = 9");
        TestDb.Exec("DELETE FROM es_sys_setting WHERE setting_key = 'SysPwd'");
        // The system password is stored as the SM3 hash of "secret", which is what the wizard's
        // password page checks the typed text against.
        TestDb.Exec("INSERT INTO es_sys_setting (setting_key, setting_value) VALUES ('SysPwd', @v)", new cESParams().Add("v", DBHelper.SM3_Str("secret")));
        using (BackupForm form = new BackupForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                // Next as a click does it: the button takes the focus (away from the page the wizard then takes off).
                Action next = () => { FormDriver.Field<MetroButton>(f, "btnNext").Focus(); FormDriver.Click(f, "btnNext_Click"); };
                FormDriver.Field<MetroTextBox>(f, "txtPassword").Text = "wrong";
                next();
                // After a wrong password, the password page is still attached to the tab control,
                // so the wizard stayed on it.
                Assert.Same(FormDriver.Field<TabControl>(f, "tabControl"), FormDriver.Field<TabPage>(f, "pagePassword").Parent);
                FormDriver.Field<MetroTextBox>(f, "txtPassword").Text = "secret";
                next();
                FormDriver.Field<MetroCheckBox>(f, "chkBackupDb").Checked = false;
                // The backup file is chosen on a later page, after chkBackupDb is cleared.
                next();
                FormDriver.Field<MetroTextBox>(f, "txtBackupFile").Text = file;
                next();
            });
            Assert.Equal(DialogResult.OK, form.ShowForTarget(null, app.AppId, app.AppName));
        }
        ESHomeRepo home = new ESHomeRepo();
        home.Connect(AppState.ConnectionState, app.Db, "");
        ESHome read = home.GetOne(false, false);
        Assert.Equal("O'Neil 公司", read.CompanyName);
        Assert.Equal("a\\b\nc", read.Address);
        Assert.Equal(4, read.AcctDay);
        // Across both dialogs only one message is recorded.
        Assert.Single(messages);

        // A folder without '_' in its name does not match, and one whose saved list of file-server folders cannot be read
        // is refused; a readable list shows the folders, read from the application's database without moving the console to it.
        string nfs = Directory.CreateDirectory(Path.Combine(folder, "NFS_x1")).FullName, db = AppState.ConnectionState.db;
        using (BackupForm form = new BackupForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                FormDriver.Field<MetroTextBox>(f, "txtBackupFile").Text = Path.Combine(folder, "DB_x1.bak");
                FormDriver.Field<MetroCheckBox>(f, "chkRestoreFiles").Checked = true;
                FormDriver.Field<MetroTextBox>(f, "txtFolderPath").Text = Path.Combine(folder, "restore");
                // The path named restore has no '_', so this call must not advance; the next call,
                // on NFS_x1, has no readable list yet.
                FormDriver.Call(f, "FoldersNext");
                FormDriver.Field<MetroTextBox>(f, "txtFolderPath").Text = nfs;
                FormDriver.Call(f, "FoldersNext");
                Assert.NotSame(FormDriver.Field<TabControl>(f, "tabControl"), FormDriver.Field<TabPage>(f, "pageFolderList").Parent);
                File.WriteAllText(Path.Combine(nfs, "NFSFolders.xml"), "<Folders/>");
                // Once NFSFolders.xml exists, the folder-list page is attached, which shows the
                // step was accepted.
                FormDriver.Call(f, "FoldersNext");
                Assert.Same(FormDriver.Field<TabControl>(f, "tabControl"), FormDriver.Field<TabPage>(f, "pageFolderList").Parent);
                f.Close();
            });
            form.ShowForTarget(null, app.AppId, app.AppName);
        }
        // Three messages in total means each of the two refused folder steps added one.
        Assert.Equal(3, messages.Count);
        Assert.Equal(db, AppState.ConnectionState.db);
        // A recursive delete removes the backup file, the NFS_x1 folder and the list written into
        // it.
        Directory.Delete(folder, true);
    }
}
