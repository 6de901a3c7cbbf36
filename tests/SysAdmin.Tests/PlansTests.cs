/*
 * Drives the backup-plan editor, the log-backup-plan editor and the schedule dialog through their
 * private controls and handlers against the shared test database, then reads the stored rows back
 * through the repositories. The helpers replace MessageHelper.Report and Show with recorders that
 * collect error numbers and answer OK, and they restore the originals in finally blocks so later
 * tests see them. The dialogs are modal. FormDriver.WhenShown queues the test's actions before a
 * dialog opens, and OnNextDialog hooks Application.Idle to reach a dialog that a handler opens
 * from inside another one. The tests share the "db" collection, so they do not run in parallel
 * with each other on the same tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CLDBCommon;
using MetroFramework.Controls;
using Ocx11;
using Xunit;

/// <summary>Backup and log-backup plans, their schedule, the task log and the remote folder browser.</summary>
[Collection("db")]
public class PlansTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs after every test. It removes the
    /// applications AddApp may have added, which keeps AddApp's lookup by name from finding a row
    /// left by an earlier test.
    /// </summary>
    public void Dispose()
    {
        TestDb.Exec("DELETE FROM es_application WHERE app_name IN ('Sales', 'Stock', 'Office', 'Mail')");
    }

    /// <summary>Runs act on a schedule dialog for schedule, presses OK; returns the error numbers reported and the result.</summary>
    private static DialogResult EditSchedule(ESSchedule schedule, Action<Form> act, List<int> errors)
    {
        var report = MessageHelper.Report;
        var show = MessageHelper.Show;
        // Each reported error adds its number. A plain message box adds 0, which is how the
        // interval test counts its warnings.
        MessageHelper.Report = (o, n, m, t) => { errors.Add(n); return DialogResult.OK; };
        MessageHelper.Show = (m, t, b, i) => { errors.Add(0); return DialogResult.OK; };
        try
        {
            using (var dialog = new ScheduleEditForm())
            {
                // The actions are queued before ShowScheduleDialog, because that call blocks until
                // the dialog closes.
                FormDriver.WhenShown(dialog, f =>
                {
                    act(f);
                    FormDriver.Click(f, "_buttonOk_Click");
                    // When OK is refused the dialog stays open. Closing it here lets
                    // ShowScheduleDialog return, and the refusal tests expect Cancel from it.
                    if (f.Visible) f.Close();
                });
                return dialog.ShowScheduleDialog(null, "", schedule);
            }
        }
        finally
        {
            MessageHelper.Report = report;
            MessageHelper.Show = show;
        }
    }

    /// <summary>Runs act on the next dialog of type T once it is shown (from the message loop of the dialog under it).</summary>
    private static void OnNextDialog<T>(Action<T> act) where T : Form
    {
        // The handler is declared first and assigned after, so the lambda can refer to itself and
        // unsubscribe.
        EventHandler idle = null;
        idle = (s, e) =>
        {
            // Idle events keep coming from the modal loop that is running, so the open forms are
            // scanned on each event until a visible one of type T appears.
            foreach (Form f in Application.OpenForms)
            {
                if (f is T && f.Visible)
                {
                    // The handler is removed before act runs, because act may click buttons that
                    // start further modal loops whose idle events would run it again.
                    Application.Idle -= idle;
                    act((T)f);
                    return;
                }
            }
        };
        Application.Idle += idle;
    }

    /// <summary>An application row (es_application) named name; its id.</summary>
    private static int AddApp(string name)
    {
        // The same value is bound to both @n uses, so app_name and alias are equal. The db column
        // names the test database.
        TestDb.Exec("INSERT INTO es_application (app_name, alias, db, db_path, max_un, multi_pwd, cre_time) VALUES (@n, @n, @db, '', 0, 0, NOW())", new cESParams().Add("n", name).Add("db", TestDb.Name));
        var apps = new ESApplicationRepo();
        apps.Connect(TestDb.Connect());
        // The generated id is found by looking the name up again. Find returns null when the row
        // is missing, and reading AppId then throws.
        return apps.GetAll().Find(a => a.AppName == name).AppId;
    }

    /// <summary>Opens the plan editor T (new for id 0), runs fill and saves through the handler named save; the error numbers reported are added to errors.</summary>
    private static DialogResult EditPlan<T>(int id, Action<Form> fill, string save, List<int> errors) where T : Form, new()
    {
        var report = MessageHelper.Report;
        MessageHelper.Report = (o, n, m, t) => { errors.Add(n); return DialogResult.OK; };
        // The editors run with IsLocalDatabase set to true, and the earlier value is put back in
        // finally.
        bool local = AppState.IsLocalDatabase;
        AppState.IsLocalDatabase = true;
        TestDb.Connect();
        try
        {
            using (var form = new T())
            {
                FormDriver.WhenShown(form, f =>
                {
                    fill(f);
                    FormDriver.Click(f, save);
                    if (f.Visible) f.Close();
                });
                // BackUpPlanForm opens through its private ShowEditor and the log editor through
                // Open. Both take a null owner and the id. Reflection returns object, hence the
                // cast to DialogResult.
                return (DialogResult)FormDriver.Call(form, form is BackUpPlanForm ? "ShowEditor" : "Open", null, id);
            }
        }
        finally
        {
            MessageHelper.Report = report;
            AppState.IsLocalDatabase = local;
        }
    }

    /// <summary>Sets the schedule through the plan editor's schedule button: weekly on Monday, once a day at 02:30.</summary>
    private static void PickWeeklySchedule(Form plan, string button)
    {
        // The handler must be queued before the schedule button is clicked, because that click
        // opens ScheduleEditForm modally and does not return until it closes.
        OnNextDialog<ScheduleEditForm>(f =>
        {
            C<MetroRadioButton>(f, "m_rbCycleWeekly").Checked = true;
            C<MetroCheckBox>(f, "m_chkMonday").Checked = true;
            C<MetroRadioButton>(f, "m_rbOnlyOnceADay").Checked = true;
            // This is 02:30 today. AssertWeeklySchedule checks only the time of day.
            C<DateTimePicker>(f, "m_dtpStartTime").Value = DateTime.Today.AddHours(2.5);
            FormDriver.Click(f, "_buttonOk_Click");
        });
        FormDriver.Click(plan, button);
    }

    private static void AssertWeeklySchedule(ESSchedule s)
    {
        Assert.Equal(CESEnum_TimeUnit.Weekly, s.Cycle);
        // Wks holds one character per weekday. With only Monday checked, the second character is
        // 1, which matches "0100010" for Monday and Friday in the schedule test.
        Assert.Equal("0100000", s.Wks);
        // The once-a-day option stores 1 here, while the interval option in the schedule test
        // stores 0.
        Assert.Equal(1, s.TimesOneDay);
        Assert.Equal(new TimeSpan(2, 30, 0), s.StartTime.TimeOfDay);
    }

    private static cESBKPlan SavedPlan(string name)
    {
        var repo = new ESBKPlanRepo();
        repo.Connect(TestDb.Connect());
        // Returns null when no plan has the name. The log-plan test uses this to show that a log
        // plan is not listed among the backup plans.
        return repo.GetAll().Find(p => p.TaskName == name);
    }

    private static ESLogBKPlan SavedLogPlan(string name)
    {
        var repo = new ESLogBKPlanRepo();
        repo.Connect(TestDb.Connect());
        return repo.GetAll().Find(p => p.TaskName == name);
    }

    private static void Set(Form f, string field, object value)
    {
        // This writes a private instance field by reflection. The tests use it to set the selected
        // application ids without opening the picker.
        f.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, value);
    }

    private static T C<T>(Form f, string name)
    {
        return FormDriver.Field<T>(f, name);
    }

    [Fact]
    public void ScheduleDialogStoresAWeeklyScheduleRunEveryHalfHourInTheDay()
    {
        var schedule = new ESSchedule();
        var errors = new List<int>();
        DateTime day = DateTime.Today;
        DialogResult result = EditSchedule(schedule, f =>
        {
            C<MetroRadioButton>(f, "m_rbCycleWeekly").Checked = true;
            // The text "2" becomes CycleNum 2.
            C<MetroTextBox>(f, "m_txtCycle").Text = "2";
            C<MetroCheckBox>(f, "m_chkMonday").Checked = true;
            C<MetroCheckBox>(f, "m_chkFriday").Checked = true;
            C<MetroRadioButton>(f, "m_rbInterval").Checked = true;
            // Despite its name, m_txtName holds the interval count. With unit index 1 the stored
            // Interval is 30 and ValUnit is 1, as asserted below.
            C<MetroTextBox>(f, "m_txtName").Text = "30";
            C<MyNoEditCbo>(f, "m_cboIntervalUnit").SelectedIndex = 1;
            // m_dtpEndTime feeds StartTime (08:00) and m_dtpstrat_time feeds EndTime (18:00), as
            // the asserts below show.
            C<DateTimePicker>(f, "m_dtpEndTime").Value = day.AddHours(8);
            C<DateTimePicker>(f, "m_dtpstrat_time").Value = day.AddHours(18);
            // Choosing an end time rather than a run count leaves Times at 0.
            C<MetroRadioButton>(f, "m_rbEndTime").Checked = true;
        }, errors);
        Assert.Empty(errors);
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(CESEnum_TimeUnit.Weekly, schedule.Cycle);
        Assert.Equal(2, schedule.CycleNum);
        // With Monday and Friday checked, the characters at positions 1 and 5 are set.
        Assert.Equal("0100010", schedule.Wks);
        Assert.Equal(0, schedule.TimesOneDay);
        Assert.Equal(day.AddHours(8), schedule.StartTime);
        Assert.Equal(day.AddHours(18), schedule.EndTime);
        Assert.Equal(30, schedule.Interval);
        Assert.Equal(1, schedule.ValUnit);
        Assert.Equal(0, schedule.Times);
    }

    [Fact]
    public void ScheduleDialogRefusesWhatItsRulesForbid()
    {
        DateTime day = DateTime.Today;
        // Each case makes one change to a fresh dialog that OK must refuse. The key is the only
        // error number expected for that case.
        var cases = new Dictionary<int, Action<Form>>
        {
            { -2147215779, f => C<MetroTextBox>(f, "m_txtCycle").Text = "x" },
            { -2147215776, f => C<MetroTextBox>(f, "m_txtCycle").Text = "0" },
            { -2147215778, f => C<MetroRadioButton>(f, "m_rbCycleWeekly").Checked = true },
            { -2147215757, f => C<MetroRadioButton>(f, "m_rbCycleRegTimed").Checked = true },
            { -2147215756, f =>
                {
                    // Given the picker mapping above, this sets StartTime to 18:00 and EndTime to
                    // 08:00, so the start comes after the end.
                    C<MetroRadioButton>(f, "m_rbInterval").Checked = true;
                    C<DateTimePicker>(f, "m_dtpEndTime").Value = day.AddHours(18);
                    C<DateTimePicker>(f, "m_dtpstrat_time").Value = day.AddHours(8);
                    C<MetroRadioButton>(f, "m_rbEndTime").Checked = true;
                } },
            { -2147215753, f =>
                {
                    C<MetroRadioButton>(f, "m_rbInterval").Checked = true;
                    C<MetroRadioButton>(f, "m_rbStopAfterTimes").Checked = true;
                    C<MetroTextBox>(f, "m_txtInterval").Text = "1";
                } },
            { -2147215752, f =>
                {
                    C<MetroRadioButton>(f, "m_rbInterval").Checked = true;
                    C<DateTimePicker>(f, "m_dtpEndTime").Value = day.AddHours(22);
                    C<MetroRadioButton>(f, "m_rbStopAfterTimes").Checked = true;
                    C<MetroTextBox>(f, "m_txtName").Text = "1";
                    C<MyNoEditCbo>(f, "m_cboIntervalUnit").SelectedIndex = 0;
                    C<MetroTextBox>(f, "m_txtInterval").Text = "3";
                } },
        };
        foreach (var c in cases)
        {
            var schedule = new ESSchedule();
            var errors = new List<int>();
            // The refused OK leaves the dialog open until the helper closes it, so the result is
            // Cancel.
            Assert.Equal(DialogResult.Cancel, EditSchedule(schedule, c.Value, errors));
            Assert.Equal(new[] { c.Key }, errors.ToArray());
            // StartTime still holds its default, which shows a refused OK wrote nothing into the
            // schedule.
            Assert.Equal(DateTime.MinValue, schedule.StartTime);
        }
    }

    [Fact]
    public void ScheduleDialogWarnsOfAnEmptyOrInvalidIntervalAndClearsOneTooLong()
    {
        var schedule = new ESSchedule();
        var errors = new List<int>();
        DialogResult result = EditSchedule(schedule, f =>
        {
            C<MetroRadioButton>(f, "m_rbInterval").Checked = true;
            C<MyNoEditCbo>(f, "m_cboIntervalUnit").SelectedIndex = 0;
            // Each text is checked in turn by calling the Validated handler directly, since focus
            // never moves in the test.
            foreach (string text in new[] { "", "abc", "13" })
            {
                C<MetroTextBox>(f, "m_txtName").Text = text;
                FormDriver.Call(f, "m_cboInterval_Validated", f, EventArgs.Empty);
            }
            // After "13" the box is emptied.
            Assert.Equal("", C<MetroTextBox>(f, "m_txtName").Text);
            // The value 12 is then accepted with the same unit index 0.
            C<MetroTextBox>(f, "m_txtName").Text = "12";
        }, errors);
        // The empty text and "abc" each raise a plain message, recorded as 0. "13" is reported
        // with its own error number.
        Assert.Equal(new[] { 0, 0, -2147215764 }, errors.ToArray());
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(12, schedule.Interval);

        // A once-a-day schedule shows its interval of 0 as an empty box and stores it as 0 again.
        var once = new ESSchedule { Interval = 0 };
        Assert.Equal(DialogResult.OK, EditSchedule(once, f => Assert.Equal("", C<MetroTextBox>(f, "m_txtName").Text), new List<int>()));
        Assert.Equal(0, once.Interval);
    }

    [Fact]
    public void TaskLogIsPagedNewestFirstFilteredAndCleared()
    {
        TestDb.Exec("DELETE FROM es_task_sche_log");
        DateTime t = new DateTime(2024, 5, 1, 10, 0, 0);
        // This inserts five rows one day apart. run0 to run2 are log-backup tasks and run3 and
        // run4 are stats tasks. The state alternates 0, 1, 0, 1, 0.
        for (int i = 0; i < 5; i++)
        {
            TestDb.Exec("INSERT INTO es_task_sche_log (task_name, task_type, state, msg, app_name, p_time) VALUES (@n, @k, @s, '', 'app', @t)",
                new cESParams().Add("n", "run" + i).Add("k", i < 3 ? CESEnum_AutoTaskType.EsuperLogBackup : CESEnum_AutoTaskType.DbStats).Add("s", i % 2).Add("t", t.AddDays(i)));
        }
        var repo = new ESAutoTaskRepo();
        repo.Connect(TestDb.Connect());
        int total = 0;
        // Sorted newest first, page 1 of size 2 holds run4 and run3, so page 2 holds run2 and
        // run1. The total counts all five rows, not only those on the page.
        List<ESTaskSche> page = repo.GetTaskScheLog(2, 2, ref total, new CESType_FilterTaskSche());
        Assert.Equal(5, total);
        Assert.Equal(new[] { "run2", "run1" }, page.ConvertAll(x => x.TaskName).ToArray());
        // The type filter keeps run0 to run2, state 0 drops run1, and the end date one day after t
        // drops run2 (t plus two days), leaving only run0.
        page = repo.GetTaskScheLog(1, 50, ref total, new CESType_FilterTaskSche { TaskType = CESEnum_AutoTaskType.EsuperLogBackup, State = 0, EndDate = t.AddDays(1) });
        Assert.Equal(1, total);
        Assert.Equal("run0", page[0].TaskName);
        Assert.Equal(t, page[0].PTime);

        string file = Path.GetTempFileName();
        Assert.True(repo.SaveLog(file));
        // SaveLog writes one line per row, so the five rows give five lines.
        Assert.Equal(5, File.ReadAllLines(file).Length);
        File.Delete(file);
        // After clearing, a query returns no rows and resets total to 0.
        Assert.True(repo.ClearSLog());
        Assert.Empty(repo.GetTaskScheLog(1, 50, ref total, new CESType_FilterTaskSche()));
        Assert.Equal(0, total);
    }

    [Fact]
    public void RemoteFolderBrowserListsTheServersFoldersAndMakesANewOne()
    {
        // A unique root keeps this test's folders apart from any others in the temp directory.
        string root = Path.Combine(Path.GetTempPath(), "nfs-" + Guid.NewGuid().ToString("N"));
        // The browser reads its root from SYSADMIN_NFS_ROOT. The one top-level folder D is listed
        // as the only drive, with backup below it.
        Directory.CreateDirectory(Path.Combine(root, "D", "backup"));
        Environment.SetEnvironmentVariable("SYSADMIN_NFS_ROOT", root);
        try
        {
            string path = "";
            using (var dialog = new RemoteFolderBrowser())
            {
                FormDriver.WhenShown(dialog, f =>
                {
                    var drives = C<MyNoEditCbo>(f, "cmbDriver");
                    Assert.Equal(1, drives.Items.Count);
                    drives.SelectedIndex = 0;
                    var tree = C<MyNewTree>(f, "tvNetPath");
                    TreeNode backup = tree.GetNode(@"D:\backup");
                    Assert.Equal("backup", backup.Text);
                    // The AfterExpand handler is called directly, because the node is never
                    // expanded through the tree itself.
                    FormDriver.Call(f, "tvNetPath_AfterExpand", tree, new TreeViewEventArgs(backup));
                    tree.SelectedNode = backup;
                    // The prompt is queued before CreateFolder_Click, because that handler opens
                    // it modally.
                    OnNextDialog<PromptDialog>(p =>
                    {
                        FormDriver.Field<TextBox>(p, "inputTextBox").Text = "new";
                        FormDriver.Click(p, "OkButton_Click");
                    });
                    FormDriver.Click(f, "CreateFolder_Click");
                    // The new folder can be found by its full path, which shows the tree was
                    // updated under the selected node.
                    tree.SelectedNode = tree.GetNode(@"D:\backup\new");
                    FormDriver.Click(f, "btnOK_Click");
                });
                // The dialog is given a null owner and the connection values, and on OK the path
                // argument receives the selected node's path.
                Assert.Equal(DialogResult.OK, dialog.SelectRemotePath(null, "nas", 445, "user", "pwd", ref path));
            }
            Assert.Equal(@"D:\backup\new", path);
            // Creating the folder made a real directory under the root.
            Assert.True(Directory.Exists(Path.Combine(root, "D", "backup", "new")));
        }
        finally
        {
            // The variable is cleared and the folder tree removed even when an assertion fails.
            Environment.SetEnvironmentVariable("SYSADMIN_NFS_ROOT", null);
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void BackupPlanIsSavedWithItsScheduleAndApplicationsAndReadBack()
    {
        TestDb.Exec("DELETE FROM es_auto_task");
        int app = AddApp("Sales");
        string dir = Path.Combine(Path.GetTempPath(), "bk-" + Guid.NewGuid().ToString("N"));
        var errors = new List<int>();
        DialogResult result = EditPlan<BackUpPlanForm>(0, f =>
        {
            C<MetroTextBox>(f, "txtAppName").Text = "Nightly";
            C<MetroTextBox>(f, "txtSelTargetDir").Text = dir;
            // The ids are set directly instead of through the picker, and txtAppInfo gets the
            // matching display text.
            Set(f, "m_sSelectAppIds", app.ToString());
            C<MetroTextBox>(f, "txtAppInfo").Text = "Sales";
            C<MetroCheckBox>(f, "chkDelSession").Checked = true;
            C<MetroTextBox>(f, "txtDelSessionNum").Text = "7";
            C<MyNoEditCbo>(f, "cboTargetNFS").SelectedIndex = 2;
            PickWeeklySchedule(f, "SelSch");
        }, "SaveBKPlan", errors);
        Assert.Empty(errors);
        Assert.Equal(DialogResult.OK, result);
        cESBKPlan plan = SavedPlan("Nightly");
        Assert.Equal(dir, plan.Path);
        // Saving created the target directory, which the test removes at the end.
        Assert.True(Directory.Exists(dir));
        Assert.Equal(app.ToString(), plan.AppIds);
        Assert.True(plan.DelOld);
        Assert.Equal(7, plan.DelNum);
        Assert.Equal(2, plan.DelUnit);
        Assert.False(plan.BkNFSFile);
        Assert.True(plan.Enable);
        // A year of 1 means LastTime still holds the default DateTime.
        Assert.Equal(1, plan.LastTime.Year);
        AssertWeeklySchedule(plan.Schedule);
        Directory.Delete(dir);
    }

    [Fact]
    public void BackupPlanWithTwoPickedApplicationsKeepsBothWhenThePickerIsOpenedAgain()
    {
        TestDb.Exec("DELETE FROM es_auto_task");
        int sales = AddApp("Sales"), stock = AddApp("Stock");
        var errors = new List<int>();
        EditPlan<BackUpPlanForm>(0, f =>
        {
            C<MetroTextBox>(f, "txtAppName").Text = "Both";
            PickWeeklySchedule(f, "SelSch");
            OnNextDialog<AppPickerDialog>(p =>
            {
                MyGrid grid = C<MyGrid>(p, "grd1");
                // Exactly the rows whose column 1 reads Sales or Stock are checked, and every
                // other row is unchecked.
                for (int r = 0; r < grid.RowCount; r++) grid.set_Checked(r, grid.get_Text(r, 1) == "Sales" || grid.get_Text(r, 1) == "Stock");
                FormDriver.Click(p, "metroButton1_Click");
            });
            FormDriver.Click(f, "SelApp");
        }, "SaveBKPlan", errors);
        cESBKPlan plan = SavedPlan("Both");
        // The ids are stored joined by a comma, with the Sales id first.
        Assert.Equal(sales + "," + stock, plan.AppIds);
        EditPlan<BackUpPlanForm>(plan.TaskId, f =>
        {
            // On reopening, the application names are shown joined with the ideographic comma "、".
            Assert.Equal("Sales、Stock", C<MetroTextBox>(f, "txtAppInfo").Text);
            // Confirming the picker untouched must keep both ids, so the picker has to open with
            // the saved selection already checked.
            OnNextDialog<AppPickerDialog>(p => FormDriver.Click(p, "metroButton1_Click"));
            FormDriver.Click(f, "SelApp");
            // A count that is not a number is stored as 0.
            C<MetroTextBox>(f, "txtDelSessionNum").Text = "abc";
        }, "SaveBKPlan", errors);
        Assert.Equal(sales + "," + stock, SavedPlan("Both").AppIds);
        Assert.Equal(0, SavedPlan("Both").DelNum);
        Assert.Empty(errors);
    }

    [Fact]
    public void BackupPlanIsEditedUnderItsIdAndANameInUseIsRefused()
    {
        TestDb.Exec("DELETE FROM es_auto_task");
        int app = AddApp("Stock");
        var repo = new ESBKPlanRepo();
        repo.Connect(TestDb.Connect());
        var alpha = new cESBKPlan { TaskName = "Alpha", Path = "/tmp", AppIds = app.ToString(), Schedule = new ESSchedule { Cycle = CESEnum_TimeUnit.Monthly, MonthDay = 5 } };
        var beta = new cESBKPlan { TaskName = "Beta", Path = "/tmp" };
        // Save fills in TaskId through the ref argument. The editor is later opened with that id.
        Assert.True(repo.Save(ref alpha) && repo.Save(ref beta));
        var errors = new List<int>();
        DialogResult result = EditPlan<BackUpPlanForm>(alpha.TaskId, f =>
        {
            Assert.Equal("Alpha", C<MetroTextBox>(f, "txtAppName").Text);
            Assert.Equal("Stock", C<MetroTextBox>(f, "txtAppInfo").Text);
            Assert.Equal(alpha.Schedule.Description(), C<MetroTextBox>(f, "txtPolicyDesc").Text);
            // Beta is already taken, so this save is refused with one error and the form stays
            // open for the next attempt.
            C<MetroTextBox>(f, "txtAppName").Text = "Beta";
            FormDriver.Click(f, "SaveBKPlan");
            C<MetroTextBox>(f, "txtAppName").Text = "Gamma";
            C<MetroTextBox>(f, "txtDelSessionNum").Text = "3";
        }, "SaveBKPlan", errors);
        Assert.Equal(new[] { -2147217885 }, errors.ToArray());
        Assert.Equal(DialogResult.OK, result);
        cESBKPlan read = repo.GetOne(alpha.TaskId);
        Assert.Equal("Gamma", read.TaskName);
        Assert.Equal(3, read.DelNum);
        // Fields the form did not change keep their saved values, the monthly schedule on day 5
        // included.
        Assert.Equal(app.ToString(), read.AppIds);
        Assert.Equal(CESEnum_TimeUnit.Monthly, read.Schedule.Cycle);
        Assert.Equal(5, read.Schedule.MonthDay);
        // There are still two plans, because the edit updated Alpha's row under its id rather than
        // adding a new one.
        Assert.Equal(2, repo.GetAll().Count);
    }

    [Fact]
    public void BackupPlanIsDeleted()
    {
        TestDb.Exec("DELETE FROM es_auto_task");
        var repo = new ESBKPlanRepo();
        repo.Connect(TestDb.Connect());
        var keep = new cESBKPlan { TaskName = "Keep" };
        var drop = new cESBKPlan { TaskName = "Drop" };
        Assert.True(repo.Save(ref keep) && repo.Save(ref drop));
        // Delete is given a new object that carries only the id and the name.
        Assert.True(repo.Delete(new cESBKPlan { TaskId = drop.TaskId, TaskName = "Drop" }));
        Assert.Null(repo.GetOne(drop.TaskId));
        // GetOne on the deleted id returns null and leaves a nonzero ErrNumber.
        Assert.NotEqual(0, repo.ErrNumber);
        Assert.Equal(new[] { "Keep" }, repo.GetAll().ConvertAll(p => p.TaskName).ToArray());
    }

    [Fact]
    public void PlansAreDisabledAndEnabledAgain()
    {
        TestDb.Exec("DELETE FROM es_auto_task");
        var plans = new ESBKPlanRepo();
        plans.Connect(TestDb.Connect());
        var logPlans = new ESLogBKPlanRepo();
        logPlans.Connect(TestDb.Connect());
        var plan = new cESBKPlan { TaskName = "Data" };
        var logPlan = new ESLogBKPlan { TaskName = "Logs" };
        Assert.True(plans.Save(ref plan) && logPlans.Save(ref logPlan));
        var tasks = new ESAutoTaskRepo();
        tasks.Connect(TestDb.Connect());
        // SetEnable takes the task id of either kind of plan.
        Assert.True(tasks.SetEnable(plan.TaskId, false) && tasks.SetEnable(logPlan.TaskId, false));
        Assert.False(plans.GetAll()[0].Enable);
        Assert.False(logPlans.GetAll()[0].Enable);
        // Re-enabling the log plan leaves the backup plan disabled.
        Assert.True(tasks.SetEnable(logPlan.TaskId, true));
        Assert.False(plans.GetAll()[0].Enable);
        Assert.True(logPlans.GetAll()[0].Enable);
    }

    [Fact]
    public void LogBackupPlanIsSavedWithItsLogKindsAndShownAgainAsSaved()
    {
        TestDb.Exec("DELETE FROM es_auto_task");
        int app = AddApp("Office");
        var errors = new List<int>();
        DialogResult result = EditPlan<PlanEditorForm>(0, f =>
        {
            C<MetroTextBox>(f, "txtTaskName").Text = "Weekly logs";
            C<MetroTextBox>(f, "txtPath").Text = "/tmp/logs";
            Set(f, "m_strAppIds", app.ToString());
            C<MetroTextBox>(f, "txtAppList").Text = "Office";
            C<MetroCheckBox>(f, "chkHandleOld").Checked = true;
            C<MetroTextBox>(f, "txtDelNumber").Text = "30";
            C<MyNoEditCbo>(f, "cboUnit").SelectedIndex = 0;
            C<MetroCheckBox>(f, "chkClearLog").Checked = true;
            C<MetroCheckBox>(f, "chkSmsLog").Checked = false;
            C<MetroCheckBox>(f, "chkMailLog").Checked = false;
            C<MetroCheckBox>(f, "chkOptLog").Checked = false;
            PickWeeklySchedule(f, "selectSchedule");
        }, "btnSaveExec_Click", errors);
        Assert.Empty(errors);
        Assert.Equal(DialogResult.OK, result);
        ESLogBKPlan plan = SavedLogPlan("Weekly logs");
        Assert.Equal("/tmp/logs", plan.Path);
        Assert.Equal(app.ToString(), plan.AppIds);
        Assert.True(plan.DelOld && plan.ClearLog);
        Assert.Equal(30, plan.DelNum);
        Assert.Equal(0, plan.DelUnit);
        // LogScope is a sum of flags. Login (1) and IM (4) stay checked, giving 5, and together
        // with the next test this shows SMS is 2 and mail is 8.
        Assert.Equal(1 + 4, plan.LogScope);
        AssertWeeklySchedule(plan.Schedule);
        // A log plan is not returned among the backup plans.
        Assert.Null(SavedPlan("Weekly logs"));

        // The plan is reopened and closed without saving, to check that the form shows it as
        // saved.
        EditPlan<PlanEditorForm>(plan.TaskId, f =>
        {
            Assert.Equal("Office", C<MetroTextBox>(f, "txtAppList").Text);
            Assert.Equal(plan.Schedule.Description(), C<MetroTextBox>(f, "txtSchedule").Text);
            var boxes = new[] { "chkLoginLog", "chkSmsLog", "chkImLog", "chkMailLog", "chkOptLog" };
            // The boxes are set again from LogScope 5: login and IM on, the others off.
            Assert.Equal(new[] { true, false, true, false, false }, Array.ConvertAll(boxes, b => C<MetroCheckBox>(f, b).Checked));
        }, "btnClose_Click", errors);
    }

    [Fact]
    public void LogBackupPlanIsEditedAndDeleted()
    {
        TestDb.Exec("DELETE FROM es_auto_task");
        int app = AddApp("Mail");
        var repo = new ESLogBKPlanRepo();
        repo.Connect(TestDb.Connect());
        // A LogScope of 8 means only the mail log.
        var plan = new ESLogBKPlan { TaskName = "Old name", Path = "/tmp", AppIds = app.ToString(), LogScope = 8 };
        Assert.True(repo.Save(ref plan));
        var errors = new List<int>();
        DialogResult result = EditPlan<PlanEditorForm>(plan.TaskId, f =>
        {
            C<MetroTextBox>(f, "txtTaskName").Text = "New name";
            C<MetroCheckBox>(f, "chkMailLog").Checked = false;
            C<MetroCheckBox>(f, "chkSmsLog").Checked = true;
        }, "btnSaveExec_Click", errors);
        Assert.Empty(errors);
        Assert.Equal(DialogResult.OK, result);
        ESLogBKPlan read = repo.GetOne(plan.TaskId);
        Assert.Equal("New name", read.TaskName);
        // Clearing mail (8) and setting SMS (2) leaves 2.
        Assert.Equal(2, read.LogScope);
        Assert.Equal(app.ToString(), read.AppIds);
        Assert.True(repo.Delete(new ESLogBKPlan { TaskId = plan.TaskId, TaskName = "New name" }));
        Assert.Empty(repo.GetAll());
    }
}
