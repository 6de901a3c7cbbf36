using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CLDBCommon;
using MetroFramework.Controls;
using Ocx11;
using Xunit;

/// <summary>Applications: create, edit, back up and restore, delete protection, user limits, database check, through their dialogs.</summary>
[Collection("db")]
public class AppsTests : IDisposable
{
    private readonly Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> show = MessageHelper.Show;
    private readonly Func<Form, int, string, string, DialogResult> report = MessageHelper.Report;
    private readonly List<string> messages = new List<string>();
    private readonly List<string> dbs = new List<string>();

    public AppsTests()
    {
        TestDb.Connect();
        MessageHelper.Show = (text, title, buttons, icon) => { messages.Add("show:" + text); return DialogResult.OK; };
        MessageHelper.Report = (owner, number, text, title) => { messages.Add("error:" + number + " " + text); return DialogResult.OK; };
    }

    public void Dispose()
    {
        MessageHelper.Show = show;
        MessageHelper.Report = report;
        foreach (string db in dbs) TestDb.Exec("DROP DATABASE IF EXISTS `" + db + "`");
    }

    /// <summary>A new database name of this test run (dropped afterwards).</summary>
    private string NewDb()
    {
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
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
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
        using (AppEditDialog dialog = new AppEditDialog())
        {
            FormDriver.Call(dialog, "AppEditDialog_Load", dialog, EventArgs.Empty);
            FormDriver.Field<MetroTextBox>(dialog, "txtAppName").Text = "App " + db;
            FormDriver.Field<MetroRadioButton>(dialog, "rdoExistingDb").Checked = true;
            MyNoEditCbo cbo = FormDriver.Field<MyNoEditCbo>(dialog, "cboDatabase");
            cbo.SelectedIndex = cbo.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(db);
            AnswerMessageBoxes(DialogResult.OK, () => FormDriver.Click(dialog, "btnSave_Click"));
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }
        Directory.Delete(swept);
        cESApplication app = ListApps().Single(a => a.Db == db);
        Assert.Equal("App " + db, app.AppName);
        Assert.Equal(db, app.Alias);
        Assert.Equal(CESEnum_SyncRole.SyncNone, app.SyncRole);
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
        Assert.True(repo.CreateWithDB(app), repo.ErrDescription);
        return app;
    }

    [Fact]
    public void EditedApplicationIsReadBack()
    {
        cESApplication app = NewApp();
        // The folder of the applications' icons beside the program, as an installation has it.
        string skins = Path.Combine(Application.StartupPath, "Skins");
        Directory.CreateDirectory(skins);
        using (AppEditForm form = new AppEditForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                Assert.Equal(app.AppName, FormDriver.Field<MetroTextBox>(f, "appNameTextBox").Text);
                FormDriver.Field<MetroTextBox>(f, "appNameTextBox").Text = "  Renamed " + app.Db + " ";
                FormDriver.Field<MetroCheckBox>(f, "sharedPwdCheckBox").Checked = true;
                FormDriver.Call(f, "OnSaveClick", f, EventArgs.Empty);
            });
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
}
