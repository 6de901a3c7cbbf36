/*
 * Drives the remaining screens through their private controls and handlers: the ad list editor,
 * the entry wizard, the licence export dialog, the server registration dialog and the database
 * connection form. The constructor replaces MessageHelper.Show and Report with recorders that add
 * "show:text" or "error:number:text" lines to messages and answer OK. Dispose restores the
 * originals. xUnit builds a new instance for each test, so each test starts with an empty list. A
 * modal form the test opens is driven with FormDriver.WhenShown, and one a handler opens in turn
 * is driven with WhenOpened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using Newtonsoft.Json;
using Ocx11;
using Xunit;

/// <summary>The ad editor, the registration-entry wizard, the licence export, the database connection settings and the about/registration window.</summary>
[Collection("db")]
public class RestScreensTests : IDisposable
{
    /// <summary>
    /// The field initializers capture the current helpers before the constructor replaces them.
    /// </summary>
    private readonly Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> show = MessageHelper.Show;
    private readonly Func<Form, int, string, string, DialogResult> report = MessageHelper.Report;
    private readonly List<string> messages = new List<string>();

    public RestScreensTests()
    {
        TestDb.Connect();
        MessageHelper.Show = (text, title, buttons, icon) => { messages.Add("show:" + text); return DialogResult.OK; };
        MessageHelper.Report = (owner, number, text, title) => { messages.Add("error:" + number + ":" + text); return DialogResult.OK; };
    }

    public void Dispose()
    {
        MessageHelper.Show = show;
        MessageHelper.Report = report;
    }

    private static T Field<T>(object form, string name) { return FormDriver.Field<T>(form, name); }

    /// <summary>Runs the action on the next form of type T that opens (a dialog a handler creates).</summary>
    private static void WhenOpened<T>(Action<T> action) where T : Form
    {
        EventHandler idle = null;
        idle = (s, e) =>
        {
            // Only a visible form counts, so a form that is built but not yet shown is skipped
            // until a later idle event.
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null) return;
            // The handler is removed before the action runs, so the action's own modal loops
            // cannot run it again.
            Application.Idle -= idle;
            action(form);
        };
        Application.Idle += idle;
    }

    [Fact]
    public void AdListSavedAndReadBack()
    {
        // The starting list holds one ad on view 1.
        string json = JsonConvert.SerializeObject(new List<AdEntry> { new AdEntry { View = 1, Type = 1, Title = "right", Img = "", Link = "http://r" } });
        using (AdEditorForm form = new AdEditorForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                FormDriver.Click(f, "addButton_Click");
                Field<MetroTextBox>(f, "titleBox").Text = "left \"one\"";
                Field<MetroTextBox>(f, "descriptionBox").Text = "desc";
                Field<MetroTextBox>(f, "linkBox").Text = "http://l";
                FormDriver.Click(f, "saveButton_Click");
                // The grid shows one row although the list now holds two ads, so it lists only the
                // ads of the side being edited.
                Assert.Equal(1, Field<MyGrid>(f, "adGrid").RowCount);
                FormDriver.Click(f, "okButton_Click");
            });
            Assert.Equal(DialogResult.OK, form.EditJson(ref json));
        }
        List<AdEntry> ads = JsonConvert.DeserializeObject<List<AdEntry>>(json);
        // The existing ad comes first and the new one is appended. The quoted title survives the
        // JSON round trip.
        Assert.Equal(new[] { "right", "left \"one\"" }, ads.Select(a => a.Title));
        AdEntry left = ads[1];
        // The new ad took view 0 and type 0 from the form as it opened.
        Assert.Equal(new object[] { 0, 0, "desc", "http://l" }, new object[] { left.View, left.Type, left.Desc, left.Link });
    }

    [Fact]
    public void AdEditorTakesNoEleventhAdOnASide()
    {
        string json = JsonConvert.SerializeObject(Enumerable.Range(0, 10).Select(i => new AdEntry { View = 0, Title = "ad" + i }).ToList());
        using (AdEditorForm form = new AdEditorForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                // The form opens on the side with ten ads, so Add is off. Switching to the right
                // side, which has none, turns it back on.
                Assert.False(Field<MetroButton>(f, "addButton").Enabled);
                Field<MetroRadioButton>(f, "rightRadio").Checked = true;
                Assert.True(Field<MetroButton>(f, "addButton").Enabled);
                f.Close();
            });
            // Closing without OK gives Cancel and leaves json as it was.
            Assert.Equal(DialogResult.Cancel, form.EditJson(ref json));
        }
        Assert.Equal(10, JsonConvert.DeserializeObject<List<AdEntry>>(json).Count);
    }

    private static DialogResult EditEntry(int type, Action<Form> fill, ref string name, ref string content, ref bool regType, ref string xml)
    {
        using (SetupWizardForm form = new SetupWizardForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                Field<MyNoEditCbo>(f, "cboType").SelectedIndex = type;
                fill(f);
                FormDriver.Click(f, "btnOk_Click");
                // When OK was refused, DialogResult is still None, so the form is closed to let
                // ShowEditDialog return.
                if (f.DialogResult == DialogResult.None) FormDriver.Click(f, "btnClose_Click");
            });
            return form.ShowEditDialog(null, ref name, ref content, ref regType, ref xml);
        }
    }

    [Fact]
    public void WizardWritesTheEntryAsItBuildsIt()
    {
        string name = "", content = "", xml = "";
        bool regType = true;
        Assert.Equal(DialogResult.OK, EditEntry(0, f =>
        {
            Field<MetroTextBox>(f, "txt_RegPath").Text = " user ";
            Field<MetroTextBox>(f, "txt_RegName").Text = "pwd";
        }, ref name, ref content, ref regType, ref xml));
        // For type 0 the user is trimmed (" user " becomes "user") and wrapped as **user(hash)**.
        // The hash is MD5_Str of the password followed by the user.
        Assert.Equal("**user(" + Pubfunc.MD5_Str("pwduser") + ")**", name);
        Assert.Equal("", xml);

        name = content = xml = "";
        Assert.Equal(DialogResult.OK, EditEntry(6, f =>
        {
            Field<MetroTextBox>(f, "txt_DBServer").Text = "db1";
            Field<MetroTextBox>(f, "txt_DBUser").Text = "sa";
            Field<MetroTextBox>(f, "txt_DBPass").Text = "pw";
            // The grid dialog is queued before ckBoxDesktop_Click, because that handler opens it.
            WhenOpened<GridDialog>(g =>
            {
                MyGrid grid = Field<MyGrid>(g, "grid");
                grid.RowCount = 1;
                grid.SetRow(0, new object[] { "k", "v" });
                FormDriver.Click(g, "SaveEntries");
            });
            FormDriver.Click(f, "ckBoxDesktop_Click");
        }, ref name, ref content, ref regType, ref xml));
        // Index 6 names the entry Client and clears regType. Its XML carries Type 7 and stores the
        // grid's k/v pair as JSON, with the quotes escaped for the attribute.
        Assert.Equal("Client", name);
        Assert.False(regType);
        Assert.Equal("<desktop Type=\"7\" DBServer=\"db1\" DBUser=\"sa\" DBPass=\"pw\" Params=\"{&quot;k&quot;:&quot;v&quot;}\" />", xml);
    }

    [Fact]
    public void WizardRefusesAnEmptyUser()
    {
        string name = "before", content = "", xml = "";
        bool regType = false;
        // With no user, OK is refused with one reported error, and the form closes with Cancel.
        Assert.Equal(DialogResult.Cancel, EditEntry(1, f => Field<MetroTextBox>(f, "txt_RegName").Text = "pwd", ref name, ref content, ref regType, ref xml));
        Assert.Equal(new[] { "error:-2147180133:41371" }, messages);
    }

    [Fact]
    public void LicenceExportRefusesAnEmptyName()
    {
        using (ExportDialog form = new ExportDialog())
        {
            // A name of only a space is refused and produces exactly one message.
            Field<MetroTextBox>(form, "nameTextBox").Text = " ";
            FormDriver.Click(form, "ExportButton_Click");
        }
        Assert.Equal(new[] { "show:38816" }, messages);
    }

    [Fact]
    public void RegistrationRefused()
    {
        using (ServerConnectionDialog form = new ServerConnectionDialog())
        {
            // The timer handler is called directly, and exactly one error numbered -1 is reported.
            FormDriver.Click(form, "ConnectTimer_Tick");
        }
        Assert.Single(messages, m => m.StartsWith("error:-1:"));
    }

    [Fact]
    public void ConnectionSettingsTestedSavedAndReadAtStart()
    {
        // The user, password and database of the working test connection are reused below.
        CESTypeConnState test = TestDb.Connect();
        string uid = test.dbUid, pwd = test.dbPwd, db = test.sysDb, ini = ConnectionSetup.IniPath;
        // With no ini file at the start, File.Exists below only shows what this form saved.
        File.Delete(ini);
        AppState.ServerIniSettings = new ServerIni();
        try
        {
            List<string> status = new List<string>();
            using (DatabaseConnectionForm form = new DatabaseConnectionForm())
            {
                // Load stops where it selects the saved type by the combo's hidden member names; the list is filled by then.
                try { FormDriver.Call(form, "OnFormLoad", form, EventArgs.Empty); }
                catch (NullReferenceException) { }
                catch (ArgumentException) { }
                Field<MyNoEditCbo>(form, "dbTypeCombo").SelectedIndex = 1;
                Field<MetroTextBox>(form, "serverTextBox").Text = "127.0.0.1";
                Field<MetroTextBox>(form, "portTextBox").Text = "8000";
                Field<MetroTextBox>(form, "dbServerTextBox").Text = "127.0.0.1";
                Field<MetroTextBox>(form, "dbPortTextBox").Text = "3306";
                Field<MetroTextBox>(form, "userTextBox").Text = uid;
                Field<MetroTextBox>(form, "passwordTextBox").Text = "wrong";
                Field<MetroTextBox>(form, "databaseTextBox").Text = db;
                // The drivers are filtered by hidden keywords, which match none of them here.
                MyNoEditCbo drivers = Field<MyNoEditCbo>(form, "driverCombo");
                drivers.Items.Add("MySqlConnector");
                drivers.SelectedIndex = 0;
                MetroLabel label = Field<MetroLabel>(form, "statusLabel");
                // An empty port is reported and leaves both buttons usable.
                Field<MetroTextBox>(form, "dbPortTextBox").Text = "";
                FormDriver.Click(form, "OnTestClick");
                // Only the port message was recorded.
                Assert.Equal(1, messages.Count);
                Assert.True(Field<MetroButton>(form, "testButton").Enabled && Field<MetroButton>(form, "okButton").Enabled);
                messages.Clear();
                Field<MetroTextBox>(form, "dbPortTextBox").Text = "3306";
                // The wrong password makes the test fail and the label start with 26316. OK then
                // writes no file, so status[1] takes the label too.
                FormDriver.Click(form, "OnTestClick");
                status.Add(label.Text);
                FormDriver.Click(form, "OnOkClick");
                status.Add(File.Exists(ini) ? "written" : label.Text);
                Field<MetroTextBox>(form, "passwordTextBox").Text = pwd;
                // With the right password the label reads exactly 26315, and OK writes the file.
                FormDriver.Click(form, "OnTestClick");
                status.Add(label.Text);
                FormDriver.Click(form, "OnOkClick");
            }
            Assert.StartsWith("26316", status[0]);
            Assert.StartsWith("26316", status[1]);
            Assert.Equal("26315", status[2]);
            // These attempts showed no message boxes, only label text.
            Assert.Empty(messages);

            // The next start reads the file back and works on the database it names.
            AppState.ServerIniSettings = new ServerIni();
            AppState.ConnectionState = new CESTypeConnState();
            ConnectionSetup.InitializeLoginInfo();
            CESTypeConnState read = AppState.ConnectionState;
            Assert.Equal(new object[] { "127.0.0.1", 8000, CLDBCommon.DBMSTypes.mysql, "127.0.0.1", 3306, uid, pwd, db },
                new object[] { read.server, read.port, read.dbmsType, read.dbServer, read.dbPort, read.dbUid, ServerIni.DecryPwd(read.dbPwd), read.sysDb });
            // The password is stored encrypted, and DecryPwd gives the plain one back.
            Assert.NotEqual(pwd, read.dbPwd);
            ESSysSettingRepo repo = new ESSysSettingRepo();
            repo.Connect(read);
            // A repository connected with the settings read back can reach the database.
            Assert.NotNull(repo.GetDBManageTool());
        }
        finally
        {
            // The file is deleted and the test connection restored, so later tests in the
            // collection start as before.
            File.Delete(ini);
            AppState.ServerIniSettings = new ServerIni();
            TestDb.Connect();
        }
    }
}
