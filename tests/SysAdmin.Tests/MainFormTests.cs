/*
 * Exercises MainForm as the program starts it. The constructor points the server ini at the test
 * database, stores the administrator password hash, and replaces MessageHelper's Report and Show
 * so error numbers are recorded and no box blocks the test; Dispose restores them and clears
 * SYSADMIN_SERVICES. Each test logs in through LogIn, picks a tree node by key with Select, and
 * checks the grid it loads or clicks a handler. Dialogs that handlers open are answered by
 * FormDriver.OnModal callbacks, which must be registered before the click. xUnit builds a new
 * instance per test, so the constructor and Dispose bracket each test.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLDBCommon;
using Ocx11;
using Xunit;

/// <summary>The main window as the program starts it: the login gate on load, the tree, each node's grid and its handlers.</summary>
[Collection("db")]
public class MainFormTests : IDisposable
{
    /// <summary>
    /// Each error number passed to Report, in order. Several tests expect exactly [-1], the single
    /// refusal of the wrong login password.
    /// </summary>
    private readonly List<int> errors = new List<int>();
    /// <summary>
    /// The originals are read as fields initialize, before the constructor replaces them, so
    /// Dispose can put them back.
    /// </summary>
    private readonly Func<Form, int, string, string, DialogResult> report = MessageHelper.Report;
    private readonly Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> show = MessageHelper.Show;

    public MainFormTests()
    {
        MessageHelper.Report = (o, n, m, t) => { errors.Add(n); return DialogResult.OK; };
        MessageHelper.Show = (m, t, b, i) => DialogResult.OK;
        // The ini the program reads at start names the test database; the administrator password is pw1.
        CESTypeConnState s = TestDb.Connect();
        ServerIni ini = AppState.ServerIniSettings;
        ini.dbmsType = s.dbmsType; ini.dbServer = s.dbServer; ini.dbPort = s.dbPort; ini.dbUid = s.dbUid; ini.dbPwd = s.dbPwd; ini.db = TestDb.Name;
        ini.Write(System.IO.Path.GetTempFileName());
        // REPLACE keeps one SysPwd row, holding the value DBHelper.SM3_Str gives for pw1, which is
        // what the login compares against.
        TestDb.Exec("REPLACE INTO es_sys_setting (setting_key, setting_value) VALUES ('SysPwd', @h)", new cESParams().Add("h", DBHelper.SM3_Str("pw1")));
    }

    public void Dispose()
    {
        MessageHelper.Report = report;
        MessageHelper.Show = show;
        // Tests that point the services list at a temp file set this variable, and clearing it
        // here keeps that file from leaking into the next test.
        Environment.SetEnvironmentVariable("SYSADMIN_SERVICES", null);
    }

    /// <summary>Loads the window as the program does, and logs in through the LoginForm it opens, first with a wrong password, then with the right one.</summary>
    private static MainForm LogIn(MainForm form)
    {
        // Registered before Show, because loading the window opens LoginForm modally. The refused
        // first click leaves the dialog open, so the second click in the same callback can log in.
        FormDriver.OnModal(f => f is LoginForm, f =>
        {
            FormDriver.Field<TextBox>(f, "workPasswordTextBox").Text = "wrong";
            FormDriver.Click(f, "LoginButton_Click");
            FormDriver.Field<TextBox>(f, "workPasswordTextBox").Text = "pw1";
            FormDriver.Click(f, "LoginButton_Click");
        });
        form.Show();
        return form;
    }

    private static MyGrid Select(MainForm form, string key)
    {
        // Setting SelectedNode is what makes the form load that node's grid; the returned grid is
        // the form's single shared dataGrid, refilled for each node.
        MyTree tree = FormDriver.Field<MyTree>(form, "treeView");
        tree.SelectedNode = tree.GetNode(key);
        return FormDriver.Field<MyGrid>(form, "dataGrid");
    }

    private static bool Lists(MyGrid grid, int col, string text)
    {
        // FindRow searches the column from row 0 and returns a negative index when no row holds
        // the text.
        return grid.FindRow(col, text, 0) >= 0;
    }

    [Fact]
    public void LoginIsRefusedWithAWrongPasswordThenBuildsTheTree()
    {
        using (MainForm form = LogIn(new MainForm()))
        {
            // The only report is the -1 from the wrong password; the right one raises none.
            Assert.Equal(new[] { -1 }, errors.ToArray());
            MyTree tree = FormDriver.Field<MyTree>(form, "treeView");
            Assert.NotNull(tree.GetNode("1,2"));
            Assert.NotNull(tree.GetNode("8,24"));
            Assert.False(FormDriver.Field<ToolStripMenuItem>(form, "refreshMenu").Available);
        }
    }

    [Fact]
    public void NodesLoadTheirGridsFromTheRowsWritten()
    {
        TestDb.Exec("INSERT INTO es_application (app_name, alias, db, db_path, max_un, multi_pwd, cre_time) VALUES ('MainApp', 'MainApp', 'mainapp_db', '', 0, 0, NOW())");
        var plans = new ESBKPlanRepo();
        plans.Connect(TestDb.Connect());
        var plan = new cESBKPlan { TaskName = "NightlyPlan", Path = "/tmp" };
        // Save takes the plan by ref and fills its TaskId, which the delete at the end uses.
        Assert.True(plans.Save(ref plan));
        using (MainForm form = LogIn(new MainForm()))
        {
            // The application name is found in grid column 2, and the plan name in column 1.
            Assert.True(Lists(Select(form, "1,2"), 2, "MainApp"));
            Assert.True(Lists(Select(form, "6,7"), 1, "NightlyPlan"));
        }
        TestDb.Exec("DELETE FROM es_application WHERE app_name = 'MainApp'");
        plans.Delete(plan);
    }

    /// <summary>Answers the dialogs a handler opens one after the other: each answer is set once the one before it is closed.</summary>
    private static void Answer(params Action<Form>[] answers)
    {
        if (answers.Length == 0) return;
        // Prompts, and any form whose type name contains MessageBox, both take the next answer in
        // the list.
        FormDriver.OnModal(f => f is PromptDialog || f.GetType().Name.Contains("MessageBox"), f =>
        {
            answers[0](f);
            // Registering the rest from inside the callback means each later handler catches only
            // a dialog opened after this one.
            Answer(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(answers, 1)));
        });
    }

    /// <summary>
    /// Setting DialogResult on a modal form closes it with that result.
    /// </summary>
    private static void Yes(Form f) { f.DialogResult = DialogResult.Yes; }

    private static Action<Form> Password(string text)
    {
        return f => { FormDriver.Field<TextBox>(f, "inputTextBox").Text = text; FormDriver.Click(f, "OkButton_Click"); };
    }

    [Fact]
    public void HandlersDisableAPlanAndDeleteAnApplicationBehindItsDeletePassword()
    {
        TestDb.Exec("DELETE FROM es_tmp_safe");
        // Deleting an application requires a password here, and the delete password is stored as
        // the SM3_Str value of del1.
        TestDb.Exec("INSERT INTO es_tmp_safe (id, del_tmp_need_pwd, del_tmp_data_need_pwd, del_app_need_pwd, allow_unprotect, pwd, del_pwd_type, del_pwd) VALUES (1, 0, 0, 1, 0, '', 0, @h)", new cESParams().Add("h", DBHelper.SM3_Str("del1")));
        TestDb.Exec("INSERT INTO es_application (app_name, alias, db, db_path, max_un, multi_pwd, cre_time) VALUES ('GoneApp', 'GoneApp', 'goneapp_db', '', 0, 0, NOW())");
        var plans = new ESBKPlanRepo();
        plans.Connect(TestDb.Connect());
        // A Guid-based name keeps this plan apart from any row left by another test.
        var plan = new cESBKPlan { TaskName = "Plan" + Guid.NewGuid().ToString("N"), Path = "/tmp" };
        Assert.True(plans.Save(ref plan));
        using (MainForm form = LogIn(new MainForm()))
        {
            MyGrid grid = Select(form, "6,7");
            grid.SelectedRow(grid.FindRow(1, plan.TaskName, 0));
            // The handler acts on the selected plan row, disabling it, as re-reading the plan
            // shows.
            FormDriver.Click(form, "OnRunClick2");
            Assert.False(plans.GetOne(plan.TaskId).Enable);

            grid = Select(form, "1,2");
            grid.SelectedRow(grid.FindRow(2, "GoneApp", 0));
            // Confirm, then give a wrong password; the third handler catches the dialog that
            // follows the refusal and does nothing to it, and the application stays listed.
            Answer(Yes, Password("wrong"), f => { });
            FormDriver.Click(form, "OnHelpClick");
            Assert.True(Lists(Select(form, "1,2"), 2, "GoneApp"));

            grid.SelectedRow(grid.FindRow(2, "GoneApp", 0));
            // The right password deletes it; the grid is reloaded by selecting the node again.
            Answer(Yes, Password("del1"));
            FormDriver.Click(form, "OnHelpClick");
            Assert.False(Lists(Select(form, "1,2"), 2, "GoneApp"));
        }
        TestDb.Exec("DELETE FROM es_tmp_safe");
        plans.Delete(plan);
    }

    [Fact]
    public void FirstPlanIsSavedIntoAnEmptyListAndTheSystemLogIsCleared()
    {
        // With no rows, the plan grid starts empty, which is the case this test covers.
        TestDb.Exec("DELETE FROM es_auto_task");
        using (MainForm form = LogIn(new MainForm()))
        {
            Select(form, "6,7");
            FormDriver.OnModal(f => f is BackUpPlanForm, f =>
            {
                FormDriver.Field<TextBox>(f, "txtAppName").Text = "FirstPlan";
                // The chained assignment gives both description fields the same text.
                FormDriver.Field<TextBox>(f, "txtAppInfo").Text = FormDriver.Field<TextBox>(f, "txtPolicyDesc").Text = "set";
                FormDriver.Click(f, "SaveBKPlan");
            });
            FormDriver.Click(form, "OnOpenClick");
            Assert.True(Lists(FormDriver.Field<MyGrid>(form, "dataGrid"), 1, "FirstPlan"));
            // The system log's own nodes do not load (their grid layout is built from hidden strings); the command clears it from here.
            TestDb.Exec("INSERT INTO es_sys_log (log_time, app_no, log_type, source, detail, extra) VALUES (NOW(), 0, 0, 'test', 'old', '')");
            Answer(Yes);
            // Answering Yes to the confirmation clears the whole system log.
            FormDriver.Click(form, "OnTaskExportClick");
        }
        Assert.Equal(new[] { -1 }, errors.ToArray());
        // Exec returns the rows affected; 0 means the cleared 'old' row is gone.
        Assert.Equal(0, TestDb.Exec("DELETE FROM es_sys_log WHERE detail = 'old'"));
        TestDb.Exec("DELETE FROM es_auto_task");
    }

    [Fact]
    public void DatabaseIsExportedToAScriptFile()
    {
        string file = System.IO.Path.GetTempFileName();
        using (MainForm form = LogIn(new MainForm()))
        {
            FormDriver.OnModal(f => f is DatabaseExportForm, f =>
            {
                FormDriver.Field<TextBox>(f, "pathTextBox").Text = "";
                // OK with an empty path keeps the form open; the second call, with a path, writes
                // the script.
                FormDriver.Call(f, "OkButton_Click", f, EventArgs.Empty);
                Assert.True(f.Visible);
                FormDriver.Field<TextBox>(f, "pathTextBox").Text = file;
                FormDriver.Call(f, "OkButton_Click", f, EventArgs.Empty);
            });
            FormDriver.Click(form, "OnNewItemClick");
        }
        Assert.Contains("CREATE TABLE `es_application`", System.IO.File.ReadAllText(file));
        System.IO.File.Delete(file);
    }

    [Fact]
    public void ServicesNodeListsTheServerServiceAndStopsIt()
    {
        // The service names are hidden strings: the service manager's file lists them as the program names them.
        string file = System.IO.Path.GetTempFileName();
        // Two entries, both running. The check below reads the file back rather than the grid.
        System.IO.File.WriteAllText(file, "#2865200384\tRunning\n#1262446389\tRunning\n");
        Environment.SetEnvironmentVariable("SYSADMIN_SERVICES", file);
        try
        {
            using (MainForm form = LogIn(new MainForm()))
            {
                MyGrid grid = Select(form, "1,5");
                // Row 0 is picked without searching by name, so the test depends on the grid's
                // first row being the entry that the click stops.
                grid.SelectedRow(0);
                FormDriver.Click(form, "OnSaveClick");
                Assert.Contains("#1262446389\tStopped", System.IO.File.ReadAllText(file));
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable("SYSADMIN_SERVICES", null);
            System.IO.File.Delete(file);
        }
    }

    [Fact]
    public void ToolsEditOnTheSmtpServiceRowOpensTheSmtpSettings()
    {
        // Licensed is needed for the smtpService row to appear in the services grid.
        Licensed();
        using (MainForm form = LogIn(new MainForm()))
        {
            MyGrid grid = Select(form, "1,5");
            grid.SelectedRow(grid.FindRow(1, "smtpService", 0));
            bool opened = false;
            FormDriver.OnModal(f => f is SmtpSettingsForm, f => opened = true);
            ToolStripMenuItem edit = FormDriver.Field<ToolStripMenuItem>(form, "ToolMenuItem04");
            // Asserted first, so a disabled edit item fails here rather than through the opened
            // flag.
            Assert.True(edit.Enabled);
            edit.PerformClick();
            Assert.True(opened);
        }
    }

    [Fact]
    public void OpeningAConfigurationFileThatCannotBeMadeIsReported()
    {
        // The AI service's file lies in folders below the program's own, which are not there.
        string file = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllText(file, "#2865200384\tRunning\n#2235914934\tRunning\n#3095472435\tRunning\n#360409644\tRunning\n");
        Environment.SetEnvironmentVariable("SYSADMIN_SERVICES", file);
        // REPLACE sets the feature level to 3 without leaving a duplicate key.
        TestDb.Exec("REPLACE INTO UDicValue (DicID, DicValue) VALUES ('RadarId', '3')");
        using (MainForm form = LogIn(new MainForm()))
        {
            MyGrid grid = Select(form, "1,5");
            grid.SelectedRow(grid.FindRow(1, "AiService", 0));
            Act(form, "Open configuration file");
        }
        // The login's wrong password, then the file.
        Assert.Equal(new[] { -1, -1 }, errors.ToArray());
        System.IO.File.Delete(file);
    }

    [Fact]
    public void ApplicationsAreRestoredFromABackupFolderAndShowTheirTaskHistory()
    {
        // A unique name from the first 10 hex digits of a Guid, so a failed earlier run cannot
        // collide.
        string db = "mf_" + Guid.NewGuid().ToString("N").Substring(0, 10);
        TestDb.Exec("CREATE DATABASE `" + db + "`");
        var repo = new ESApplicationRepo();
        repo.Connect(TestDb.Connect());
        var app = new cESApplication { AppName = "Restored", Alias = db, Db = db };
        // CreateWithDB registers the application on the database created above; the message is the
        // repository's error text.
        Assert.True(repo.CreateWithDB(app), repo.ErrDescription);
        TestDb.Exec("CREATE TABLE `" + db + "`.t (v INT); INSERT INTO `" + db + "`.t VALUES (1)");
        string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), db);
        System.IO.Directory.CreateDirectory(folder);
        var backup = new ESBackUpRepo();
        backup.Connect(TestDb.Connect());
        string result = "";
        Assert.True(backup.BackupApps(0, app.AppId.ToString(), folder, ref result, ""), backup.ErrDescription);
        // Changed after the backup, so a value of 1 afterwards can only come from the restore.
        TestDb.Exec("UPDATE `" + db + "`.t SET v = 2");
        // The app_name column holds a comma-separated list; 'Restored' is the second name in it.
        TestDb.Exec("INSERT INTO es_task_sche_log (task_name, task_type, state, app_name, p_time) VALUES ('nightly', 0, 1, @a, NOW())", new cESParams().Add("a", "Other,Restored"));
        var history = new List<string>();
        using (MainForm form = LogIn(new MainForm()))
        {
            FormDriver.OnModal(f => f is RestoreWizardForm, f =>
            {
                FormDriver.Field<TextBox>(f, "pathTextBox").Text = folder;
                FormDriver.Call(f, "OkButton_Click", f, EventArgs.Empty);
            });
            FormDriver.Click(form, "OnCopyClick");
            MyGrid grid = Select(form, "1,2");
            // The new application is found by its database name in column 3.
            grid.SelectedRow(grid.FindRow(3, db, 0));
            FormDriver.OnModal(f => f is AppDetailDialog, f =>
            {
                MyGrid runs = FormDriver.Field<MyGrid>(f, "grid");
                for (int r = 0; r < runs.RowCount; r++) history.Add(runs.get_Text(r, 2));
            });
            FormDriver.Click(form, "OnStartClick");
        }
        using (IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(TestDb.Connect(), db))
        {
            Assert.Equal(1, dba.Query("SELECT v FROM t", new cESParams()).get_fieldsInt(0, 0));
        }
        // The history holds the 'nightly' run, so a log row is matched when the name appears
        // anywhere in its comma-separated list.
        Assert.Equal(new[] { "nightly" }, history.ToArray());
        TestDb.Exec("DELETE FROM es_application WHERE app_id = @id", new cESParams().Add("id", app.AppId));
        TestDb.Exec("DROP DATABASE `" + db + "`");
        System.IO.Directory.Delete(folder, true);
    }

    /// <summary>Clicks the Actions item with that text, which must be shown and enabled on the selected node.</summary>
    private static void Act(MainForm form, string text)
    {
        ToolStripMenuItem menu = FormDriver.Field<ToolStripMenuItem>(form, "aboutMenu");
        // Single throws unless exactly one shown item has that text, which fails the test when the
        // item is missing or duplicated.
        ToolStripItem item = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<ToolStripItem>(menu.DropDownItems), i => i.Available && i.Text == text);
        Assert.True(item.Enabled);
        item.PerformClick();
    }

    private static int Count(string sql)
    {
        using (IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(TestDb.Connect(), TestDb.Name))
        {
            // Reads the first column of the first row as an int; used both for COUNT(*) and to
            // fetch a single id.
            return dba.Query(sql, new cESParams()).get_fieldsInt(0, 0);
        }
    }

    /// <summary>What the server's licensed branches (mail, SMS) need, in the test's own rows: the server service installed and feature level 3; SMS and SMTP on.</summary>
    private static void Licensed()
    {
        string file = System.IO.Path.GetTempFileName();
        // One running entry; the constructor and Dispose leave this file in place, and Dispose
        // only clears the variable.
        System.IO.File.WriteAllText(file, "#2865200384\tRunning\n");
        Environment.SetEnvironmentVariable("SYSADMIN_SERVICES", file);
        TestDb.Exec("REPLACE INTO UDicValue (DicID, DicValue) VALUES ('RadarId', '3')");
        TestDb.Exec("REPLACE INTO es_sms_setting (id, if_use) VALUES (1, 1)");
        TestDb.Exec("REPLACE INTO es_sys_setting (setting_key, setting_value) VALUES ('Smtp.UseSmtp', '1')");
    }

    [Fact]
    public void ActionsMenuDeletesAPlanAndEditsThenDeletesAnEmptyDepartment()
    {
        var plans = new ESBKPlanRepo();
        plans.Connect(TestDb.Connect());
        var plan = new cESBKPlan { TaskName = "Plan" + Guid.NewGuid().ToString("N"), Path = "/tmp" };
        Assert.True(plans.Save(ref plan));
        // MaintainUser at 1, so that the department actions are offered on department nodes.
        TestDb.Exec("REPLACE INTO es_sys_setting (setting_key, setting_value) VALUES ('MaintainUser', '1')");
        TestDb.Exec("DELETE FROM es_dept WHERE dept_no = 'EMPTY'");
        // super_id 1 puts the department under an existing parent; no users are added, so it can
        // be deleted.
        TestDb.Exec("INSERT INTO es_dept (dept_no, name, super_id) VALUES ('EMPTY', 'Empty', 1)");
        int dept = Count("SELECT id FROM es_dept WHERE dept_no = 'EMPTY'");
        using (MainForm form = LogIn(new MainForm()))
        {
            MyGrid grid = Select(form, "6,7");
            grid.SelectedRow(grid.FindRow(1, plan.TaskName, 0));
            Answer(Yes);
            Act(form, "Delete");
            Assert.Equal(0, Count("SELECT COUNT(*) FROM es_auto_task WHERE id = " + plan.TaskId));

            // Department nodes are keyed 60 followed by the department's id.
            Select(form, "60," + dept);
            // nameTextBox is read directly off DeptEditForm rather than through FormDriver.Field.
            FormDriver.OnModal(f => f is DeptEditForm, f => { ((DeptEditForm)f).nameTextBox.Text = "Renamed"; FormDriver.Click(f, "okButton_Click"); });
            Act(form, "Edit department");
            Assert.Equal(1, Count("SELECT COUNT(*) FROM es_dept WHERE dept_no = 'EMPTY' AND name = 'Renamed'"));
            Act(form, "Delete department");
            Assert.Equal(0, Count("SELECT COUNT(*) FROM es_dept WHERE dept_no = 'EMPTY'"));
        }
    }

    [Fact]
    public void DeleteAllOnTheReceivedSmsNodeDeletesOnlyReceivedSms()
    {
        TestDb.Exec("DELETE FROM es_sms");
        Licensed();
        // One row in each of states 1 to 4; only the state 4 row should go.
        TestDb.Exec("INSERT INTO es_sms (state, mobile_phone, sm_text, create_time) VALUES (1, '1', 'w', NOW()), (2, '2', 's', NOW()), (3, '3', 'f', NOW()), (4, '4', 'r', NOW())");
        using (MainForm form = LogIn(new MainForm()))
        {
            Select(form, "16,20");
            Answer(Yes);
            Act(form, "Delete all");
        }
        Assert.Equal(0, Count("SELECT COUNT(*) FROM es_sms WHERE state = 4"));
        Assert.Equal(3, Count("SELECT COUNT(*) FROM es_sms"));
        TestDb.Exec("DELETE FROM es_sms");
    }

    [Fact]
    public void MailQueryListsTheRecipientsSentMailsOnTheResultNode()
    {
        TestDb.Exec("DELETE FROM es_mail_q");
        Licensed();
        TestDb.Exec("INSERT INTO es_mail_q (state, mail_to, subject, create_time) VALUES (1, 'a@x', 'sent a', NOW()), (1, 'b@x', 'sent b', NOW()), (0, 'a@x', 'waiting a', NOW())");
        using (MainForm form = LogIn(new MainForm()))
        {
            Select(form, "21,23");
            FormDriver.OnModal(f => f is FilterDialog, f => { FormDriver.Field<TextBox>(f, "tb_mailTo").Text = "a@x"; FormDriver.Click(f, "btn_ok_Click"); });
            // After the query, the form moves to node 21,33 and lists a@x's single sent mail. The
            // waiting mail and b@x's mail are left out, and the subject is found in column 4.
            FormDriver.Click(form, "OnDetailClick");
            MyGrid grid = FormDriver.Field<MyGrid>(form, "dataGrid");
            Assert.Equal("21,33", FormDriver.Field<MyTree>(form, "treeView").SelectedNode.Name);
            Assert.Equal(1, grid.RowCount);
            Assert.True(Lists(grid, 4, "sent a"));
        }
        TestDb.Exec("DELETE FROM es_mail_q");
    }

    /// <summary>The start's answer to an exception a handler leaves: its dialog, where Continue goes on and Quit ends the loop.</summary>
    [Fact]
    public void AnExceptionAHandlerLeavesShowsTheDialogWhereContinueGoesOnAndQuitEnds()
    {
        // Starts true, and only the user timer sets it false, if it finds neither a dialog nor an
        // answer left while the loop is still running.
        int thrown = 0;
        bool ended = true;
        var answers = new Queue<DialogResult>(new[] { DialogResult.Ignore, DialogResult.Abort });
        // Program's ShowThreadException is called through FormDriver for each exception the
        // message loop reports, as the program's start wires it.
        System.Threading.ThreadExceptionEventHandler start = (s, e) => FormDriver.Call(typeof(Program), "ShowThreadException", s, e);
        Application.ThreadException += start;
        try
        {
            using (var form = new Form())
            using (var handler = new Timer { Interval = 50 })
            using (var user = new Timer { Interval = 50 })
            {
                var other = new Button();
                var target = new Button { Top = 40 };
                form.Controls.AddRange(new Control[] { other, target });
                target.GotFocus += (s, e) => { thrown++; throw new InvalidOperationException("handler"); };
                // Focusing the other button first makes target's focus change each time, so
                // GotFocus fires and throws on every tick.
                handler.Tick += (s, e) => { handler.Stop(); other.Focus(); target.Focus(); };
                user.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is ThreadExceptionDialog && f.Visible) { f.DialogResult = answers.Dequeue(); handler.Enabled = answers.Count > 0; return; }
                    // Reached only if the loop is still running after both answers; closing the
                    // form here prevents a hang, and the flag makes the test fail.
                    if (answers.Count == 0) { ended = false; form.Close(); }
                };
                form.Shown += (s, e) => { handler.Start(); user.Start(); };
                Application.Run(form);
            }
        }
        finally
        {
            Application.ThreadException -= start;
        }
        // Two throws, one per answer; ended stays true because Quit ended Application.Run before
        // the user timer found nothing left.
        Assert.Equal(2, thrown);
        Assert.True(ended);
    }
}
