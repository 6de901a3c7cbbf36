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
public class PlansTests
{
    /// <summary>Runs act on a schedule dialog for schedule, presses OK; returns the error numbers reported and the result.</summary>
    private static DialogResult EditSchedule(ESSchedule schedule, Action<Form> act, List<int> errors)
    {
        var report = MessageHelper.Report;
        var show = MessageHelper.Show;
        MessageHelper.Report = (o, n, m, t) => { errors.Add(n); return DialogResult.OK; };
        MessageHelper.Show = (m, t, b, i) => { errors.Add(0); return DialogResult.OK; };
        try
        {
            using (var dialog = new ScheduleEditForm())
            {
                FormDriver.WhenShown(dialog, f =>
                {
                    act(f);
                    FormDriver.Click(f, "_buttonOk_Click");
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
            C<MetroTextBox>(f, "m_txtCycle").Text = "2";
            C<MetroCheckBox>(f, "m_chkMonday").Checked = true;
            C<MetroCheckBox>(f, "m_chkFriday").Checked = true;
            C<MetroRadioButton>(f, "m_rbInterval").Checked = true;
            C<MetroTextBox>(f, "m_txtName").Text = "30";
            C<MyNoEditCbo>(f, "m_cboIntervalUnit").SelectedIndex = 1;
            C<DateTimePicker>(f, "m_dtpEndTime").Value = day.AddHours(8);
            C<DateTimePicker>(f, "m_dtpstrat_time").Value = day.AddHours(18);
            C<MetroRadioButton>(f, "m_rbEndTime").Checked = true;
        }, errors);
        Assert.Empty(errors);
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(CESEnum_TimeUnit.Weekly, schedule.Cycle);
        Assert.Equal(2, schedule.CycleNum);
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
        var cases = new Dictionary<int, Action<Form>>
        {
            { -2147215779, f => C<MetroTextBox>(f, "m_txtCycle").Text = "x" },
            { -2147215776, f => C<MetroTextBox>(f, "m_txtCycle").Text = "0" },
            { -2147215778, f => C<MetroRadioButton>(f, "m_rbCycleWeekly").Checked = true },
            { -2147215757, f => C<MetroRadioButton>(f, "m_rbCycleRegTimed").Checked = true },
            { -2147215756, f =>
                {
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
            Assert.Equal(DialogResult.Cancel, EditSchedule(schedule, c.Value, errors));
            Assert.Equal(new[] { c.Key }, errors.ToArray());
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
            foreach (string text in new[] { "", "abc", "13" })
            {
                C<MetroTextBox>(f, "m_txtName").Text = text;
                FormDriver.Call(f, "m_cboInterval_Validated", f, EventArgs.Empty);
            }
            Assert.Equal("", C<MetroTextBox>(f, "m_txtName").Text);
            C<MetroTextBox>(f, "m_txtName").Text = "12";
        }, errors);
        Assert.Equal(new[] { 0, 0, -2147215764 }, errors.ToArray());
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(12, schedule.Interval);
    }

    [Fact]
    public void TaskLogIsPagedNewestFirstFilteredAndCleared()
    {
        TestDb.Exec("DELETE FROM es_task_sche_log");
        DateTime t = new DateTime(2024, 5, 1, 10, 0, 0);
        for (int i = 0; i < 5; i++)
        {
            TestDb.Exec("INSERT INTO es_task_sche_log (task_name, task_type, state, msg, app_name, p_time) VALUES (@n, @k, @s, '', 'app', @t)",
                new cESParams().Add("n", "run" + i).Add("k", i < 3 ? CESEnum_AutoTaskType.EsuperLogBackup : CESEnum_AutoTaskType.DbStats).Add("s", i % 2).Add("t", t.AddDays(i)));
        }
        var repo = new ESAutoTaskRepo();
        repo.Connect(TestDb.Connect());
        int total = 0;
        List<ESTaskSche> page = repo.GetTaskScheLog(2, 2, ref total, new CESType_FilterTaskSche());
        Assert.Equal(5, total);
        Assert.Equal(new[] { "run2", "run1" }, page.ConvertAll(x => x.TaskName).ToArray());
        page = repo.GetTaskScheLog(1, 50, ref total, new CESType_FilterTaskSche { TaskType = CESEnum_AutoTaskType.EsuperLogBackup, State = 0, EndDate = t.AddDays(1) });
        Assert.Equal(1, total);
        Assert.Equal("run0", page[0].TaskName);
        Assert.Equal(t, page[0].PTime);

        string file = Path.GetTempFileName();
        Assert.True(repo.SaveLog(file));
        Assert.Equal(5, File.ReadAllLines(file).Length);
        File.Delete(file);
        Assert.True(repo.ClearSLog());
        Assert.Empty(repo.GetTaskScheLog(1, 50, ref total, new CESType_FilterTaskSche()));
        Assert.Equal(0, total);
    }

    /// <summary>Runs act on the next dialog of type T once it is shown (from the message loop of the dialog under it).</summary>
    private static void OnNextDialog<T>(Action<T> act) where T : Form
    {
        EventHandler idle = null;
        idle = (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is T && f.Visible)
                {
                    Application.Idle -= idle;
                    act((T)f);
                    return;
                }
            }
        };
        Application.Idle += idle;
    }

    [Fact]
    public void RemoteFolderBrowserListsTheServersFoldersAndMakesANewOne()
    {
        string root = Path.Combine(Path.GetTempPath(), "nfs-" + Guid.NewGuid().ToString("N"));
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
                    FormDriver.Call(f, "tvNetPath_AfterExpand", tree, new TreeViewEventArgs(backup));
                    tree.SelectedNode = backup;
                    OnNextDialog<PromptDialog>(p =>
                    {
                        FormDriver.Field<TextBox>(p, "inputTextBox").Text = "new";
                        FormDriver.Click(p, "OkButton_Click");
                    });
                    FormDriver.Click(f, "CreateFolder_Click");
                    tree.SelectedNode = tree.GetNode(@"D:\backup\new");
                    FormDriver.Click(f, "btnOK_Click");
                });
                Assert.Equal(DialogResult.OK, dialog.SelectRemotePath(null, "nas", 445, "user", "pwd", ref path));
            }
            Assert.Equal(@"D:\backup\new", path);
            Assert.True(Directory.Exists(Path.Combine(root, "D", "backup", "new")));
        }
        finally
        {
            Environment.SetEnvironmentVariable("SYSADMIN_NFS_ROOT", null);
            Directory.Delete(root, true);
        }
    }
}
