/*
 * Drives the sync settings form and its dialogs end to end against a test database, then checks
 * what the settings repository stored. Each test builds its starting state with Publish,
 * SubDatabase or direct SQL, then opens SyncSettingForm through Settings. The action it passes
 * fills controls and calls handlers through FormDriver, and the rows are read back through Repo.
 * The constructor swaps MessageHelper's Report and Show so that reported error numbers land in
 * errors and no box blocks; Dispose restores them. Repo connects with AppState.ConnectionState, so
 * switching it decides which database each read and save reaches.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CLDBCommon;
using Ocx11;
using SyncServer;
using Xunit;

/// <summary>Sync settings of an application database (SyncSettingForm and its dialogs), with the main sync server stand-in.</summary>
[Collection("db")]
public class SyncTests : IDisposable
{
    /// <summary>
    /// Holds the number of each error the form reports, in order; tests compare it with an exact
    /// array, so one extra or missing report fails the test.
    /// </summary>
    private readonly List<int> errors = new List<int>();
    /// <summary>
    /// Kept so Dispose can put the real handlers back after this test has replaced them.
    /// </summary>
    private readonly Func<Form, int, string, string, DialogResult> report = MessageHelper.Report;
    private readonly Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> show = MessageHelper.Show;

    /// <summary>
    /// Runs before each test: after connecting, every sync table is emptied so each test starts
    /// with no settings, sub servers, distribution servers or scopes.
    /// </summary>
    public SyncTests()
    {
        TestDb.Connect();
        foreach (string t in new[] { "es_subscribe_scope", "es_sync_sub_server", "es_sync_setting", "es_dist_server", "es_tmp", "es_tmp_field" }) TestDb.Exec("DELETE FROM " + t);
        // Report records the number and answers OK without showing anything, which is what the
        // error assertions rely on.
        MessageHelper.Report = (owner, number, message, title) => { errors.Add(number); return DialogResult.OK; };
        MessageHelper.Show = (message, title, buttons, icon) => DialogResult.OK;
    }

    public void Dispose()
    {
        MessageHelper.Report = report;
        MessageHelper.Show = show;
        // Drops the sub database even for tests that never created it; IF EXISTS makes that
        // harmless.
        TestDb.Exec("DROP DATABASE IF EXISTS " + TestDb.Name + "_sub");
    }

    [Fact]
    public void SettingsAreSavedAndReadBack()
    {
        // Captured so the stored schedule can be compared, by its description, with the one put
        // into the form.
        ESSchedule schedule = null;
        // Only this first save is required to end with OK; the later openings ignore the result.
        Assert.Equal(DialogResult.OK, Settings("app1", f =>
        {
            Set<CheckBox>(f, "chkUseSync").Checked = true;
            Set<ComboBox>(f, "cboSyncRole").SelectedIndex = 0;
            schedule = PickSchedule(f);
            Fill(f, "txtPort", "6001", "cboServer", "nas1", "txtNasIp", "127.0.0.1", "txtNasPort", "445", "txtNasLogin", "admin", "txtNasPwd", "secret", "txtPath", "/sync/app1");
            FormDriver.Click(f, "btnSave_Click");
        }));
        ESSyncSetting s = Repo().GetOne("app1");
        Assert.True(s.UseSync);
        Assert.Equal(CESEnum_SyncRole.MainSync, s.SyncRole);
        Assert.Equal(6001, s.ListenPort);
        Assert.Equal(schedule.Description(), s.Schedule.Description());
        Assert.Equal(new[] { "nas1", "127.0.0.1", "445", "admin", "/sync/app1" }, new[] { s.DistServer.DistServerName, s.DistServer.DistServerIp, s.DistServer.DistServerPort.ToString(), s.DistServer.WinLogin, s.DistServer.RootPath });
        // The expected password is computed with the same EncrpytWinUserPwd call, so the stored
        // value must differ from the typed "secret".
        string pwd = new CuteNFSClass.cNFSServer().EncrpytWinUserPwd("secret");
        Assert.Equal(pwd, s.DistServer.WinPwd);

        // Read back into the form and saved unchanged: the stored password is not encrypted again; then sync is turned off.
        Settings("app1", f =>
        {
            // The password box shows the stored encrypted value, and saving it as it is must not
            // encrypt it a second time.
            Assert.Equal(new[] { "6001", "nas1", pwd, schedule.Description() }, new[] { Text(f, "txtPort"), Text(f, "cboServer"), Text(f, "txtNasPwd"), Text(f, "txtSchedDesc") });
            FormDriver.Click(f, "btnSave_Click");
        });
        Assert.Equal(pwd, Repo().GetOne("app1").DistServer.WinPwd);
        Settings("app1", f =>
        {
            Set<CheckBox>(f, "chkUseSync").Checked = false;
            FormDriver.Click(f, "btnSave_Click");
        });
        Assert.False(Repo().GetOne("app1").UseSync);
        Assert.Empty(errors);
    }

    [Fact]
    public void SubServerIsAddedRenamedAndRemovedThroughTheSyncServer()
    {
        // The main connection state is kept so the test can switch back after acting as the sub
        // server.
        CESTypeConnState main = TestDb.Connect();
        Publish("app1");
        CESTypeConnState sub = SubDatabase();
        // The form is pointed at server.Port rather than a fixed number, the port the server
        // reports after being created with 0; disposing the server ends the exchange part of the
        // test.
        using (MainSyncServer server = new MainSyncServer(0, MainConnectionString()))
        {
            // The sub server registers with the main server, which adds it (without a number) and names the distribution server.
            AppState.ConnectionState = sub;
            Assert.Equal(DialogResult.OK, Settings("app1", f =>
            {
                Set<CheckBox>(f, "chkUseSync").Checked = true;
                // Index 1 is the sub server role, which asks for the main server's IP, port and a
                // sub server name instead of the distribution server.
                Set<ComboBox>(f, "cboSyncRole").SelectedIndex = 1;
                PickSchedule(f);
                Fill(f, "txtMainIp", "127.0.0.1", "txtMainPort", server.Port.ToString(), "txtSubServerName", "east");
                FormDriver.Click(f, "btnSave_Click");
            }));
            // The sub database now holds the distribution server name that Publish gave the main
            // setting.
            Assert.Equal("nas1", Repo().GetOne("app1").DistServer.DistServerName);
            AppState.ConnectionState = main;
            Assert.Equal("east", Repo().GetOne("app1").SubServers[0].SubServerName);

            // The main administrator numbers it.
            Settings("app1", f =>
            {
                // Column 1 of grdSub holds the number and column 2 the name, as read at the end of
                // this test.
                Set<MyGrid>(f, "grdSub").set_Text(0, 1, "0001");
                FormDriver.Click(f, "btnSave_Click");
            });

            // The sub server fetches its number, then renames itself through the main server.
            AppState.ConnectionState = sub;
            Settings("app1", f =>
            {
                FormDriver.Call(f, "lnkRefresh_LinkClicked", null, null);
                Assert.Equal("0001", Text(f, "txtSubServerNo"));
                // With the number fetched, the role list holds two entries.
                Assert.Equal(2, Set<ComboBox>(f, "cboSyncRole").Items.Count);
                Fill(f, "txtSubServerName", "west");
                FormDriver.Click(f, "btnSave_Click");
            });
            // Read from the sub database, since ConnectionState is still sub.
            Assert.Equal("west", Repo().GetOne("app1").SubServerName);
        }

        // The main administrator sees the new name and removes the sub server.
        AppState.ConnectionState = main;
        Settings("app1", f =>
        {
            MyGrid grid = Set<MyGrid>(f, "grdSub");
            Assert.Equal("west", grid.get_Text(0, 2));
            grid.set_Checked(0, true);
            // Registered before the click so the confirmation box that btnRemove_Click opens is
            // answered Yes.
            FormDriver.OnModal(m => m.GetType().Name == "MessageBoxForm", m => m.DialogResult = DialogResult.Yes);
            FormDriver.Click(f, "btnRemove_Click");
            Assert.Equal(0, grid.RowCount);
        });
        Assert.Empty(Repo().GetOne("app1").SubServers);
        Assert.Empty(errors);
    }

    [Fact]
    public void SyncServerRefusesADatabaseItDoesNotPublishAndATakenName()
    {
        CESTypeConnState main = TestDb.Connect();
        Publish("app1");
        // Both names, east and west, are taken under the only setting row, the one Publish wrote
        // for app1.
        TestDb.Exec("INSERT INTO es_sync_sub_server (sync_id, sub_server_no, sub_server_name) SELECT sync_id, '0001', 'east' FROM es_sync_setting");
        TestDb.Exec("INSERT INTO es_sync_sub_server (sync_id, sub_server_no, sub_server_name) SELECT sync_id, '0002', 'west' FROM es_sync_setting");
        CESTypeConnState sub = SubDatabase();
        using (MainSyncServer server = new MainSyncServer(0, MainConnectionString()))
        {
            AppState.ConnectionState = sub;
            // app2 is not published on the main side, so registration is refused: no row is saved
            // and one -1 is reported.
            Settings("app2", f =>
            {
                Set<CheckBox>(f, "chkUseSync").Checked = true;
                Set<ComboBox>(f, "cboSyncRole").SelectedIndex = 1;
                PickSchedule(f);
                Fill(f, "txtMainIp", "127.0.0.1", "txtMainPort", server.Port.ToString(), "txtSubServerName", "east");
                FormDriver.Click(f, "btnSave_Click");
            });
            Assert.Null(Repo().GetOne("app2"));
            Assert.Equal(new[] { -1 }, errors.ToArray());

            // Written straight into the sub database as an already registered sub server, east
            // with number 0001.
            ESSyncSetting s = new ESSyncSetting { DB = "app1", UseSync = true, SyncRole = CESEnum_SyncRole.SyncSrv, MainServerIp = "127.0.0.1", MainServerPort = server.Port, SubServerName = "east", SubServerNo = "0001" };
            Assert.True(Repo().Save(s));
            Settings("app1", f =>
            {
                // west belongs to sub server 0002, so each of the two saves below is refused with
                // -1 and the stored name stays east.
                Fill(f, "txtSubServerName", "west");
                FormDriver.Click(f, "btnSave_Click");
                // Save again asks the main server again.
                FormDriver.Click(f, "btnSave_Click");
            });
            Assert.Equal("east", Repo().GetOne("app1").SubServerName);
            Assert.Equal(new[] { -1, -1, -1 }, errors.ToArray());
        }
    }

    [Fact]
    public void ScopeIsBuiltWithThePickerAndTheExpressionEditorAndSaved()
    {
        // Two tmp rows, t1 and t2; only t1 gets fields below.
        TestDb.Exec("INSERT INTO es_tmp (rt_id, rt_no, rt_name, path, class_full_name) VALUES ('t1', '01', '学生', ',1,', '一区'), ('t2', '02', '教师', '', '')");
        // The score field of t1 is the item the expression editor picks.
        TestDb.Exec("INSERT INTO es_tmp_field (rt_id, field_name, data_type) VALUES ('t1', 'score', 4), ('t1', 'name', 1)");
        // Published under the test database's own name, which Settings also passes to
        // ShowSettings.
        Publish(TestDb.Name);
        TestDb.Exec("INSERT INTO es_sync_sub_server (sync_id, sub_server_no, sub_server_name) SELECT sync_id, '0001', 'east' FROM es_sync_setting");
        Settings(TestDb.Name, f =>
        {
            MyGrid subs = Set<MyGrid>(f, "grdSub");
            // Column 3 of grdSub is the scope column; grdSub_PopUp on it later opens the scope
            // dialog handled here.
            subs.CurrentCell = subs.Rows[0].Cells[3];
            // Each OnModal handler is registered before the call that opens its window, and the
            // nested ones run inside the dialog that opens them.
            FormDriver.OnModal(d => d is SubscribeScopeDialog, d =>
            {
                // Unchecked so scopes for this sub server are used and can be added.
                Set<CheckBox>(d, "chkNotUse").Checked = false;
                FormDriver.OnModal(p => p is DorreRen.SysAdmin.TmpSelectForm, p =>
                {
                    MyGrid grid = Set<MyGrid>(p, "grid");
                    // Finds the row whose column 3 holds t1; checking it and clicking its column 0
                    // adds it to SelectedGrid.
                    int row = grid.FindRow(3, "t1", 0);
                    grid.CurrentCell = grid.Rows[row].Cells[1];
                    grid.set_Checked(row, true);
                    FormDriver.Call(p, "Grid_CellContentClick", grid, new DataGridViewCellEventArgs(0, row));
                    // A pick is taken back with the delete image of its row below.
                    int other = grid.FindRow(3, "t2", 0);
                    grid.CurrentCell = grid.Rows[other].Cells[1];
                    grid.set_Checked(other, true);
                    FormDriver.Call(p, "Grid_CellContentClick", grid, new DataGridViewCellEventArgs(0, other));
                    MyGrid picked = Set<MyGrid>(p, "SelectedGrid");
                    // Row 1 of SelectedGrid is t2, picked second; after removing it only t1 stays
                    // and t2 is unchecked in the picker.
                    FormDriver.Call(p, "SelectedGrid_CellClick", picked, new DataGridViewCellEventArgs(1, 1));
                    Assert.Equal(1, picked.RowCount);
                    Assert.False(grid.get_Checked(other));
                    FormDriver.Click(p, "OkButton_Click");
                });
                // Opens the picker handled above; the picked t1 becomes the dialog's first scope
                // row.
                FormDriver.Click(d, "btnAddScope_Click");
                FormDriver.OnModal(e => e is ExpressionEditor, e =>
                {
                    TreeView operands = Set<TreeView>(e, "treeEsOperList"), items = Set<TreeView>(e, "ndqEsObjectList");
                    operands.SelectedNode = operands.Nodes["t1"];
                    // Find searches all levels of the item tree for the score node.
                    items.SelectedNode = items.Nodes.Find("[score]", true)[0];
                    FormDriver.Call(e, "InsertSelectedNode");
                    FormDriver.Click(e, "btnGreat_Click");
                    // Typed at the caret after the inserted field and the operator, giving the
                    // filter stored as "[score] > 60".
                    Set<TextBox>(e, "txtEsExpString").SelectedText = " 60";
                    FormDriver.Click(e, "btnOk_Click");
                });
                // A popup on row 0, column 2 of the scope grid opens the expression editor
                // registered above.
                FormDriver.Call(d, "grdScopes_Popup", null, new BtnPopupEventArgs(0, 2));
                FormDriver.Click(d, "btnOk_Click");
            });
            // Opens the scope dialog handled above for the first sub server row.
            FormDriver.Call(f, "grdSub_PopUp", subs, new BtnPopupEventArgs(0, 3));
            // The cell shows the picked table's name after the dialog closes.
            Assert.Equal("学生", subs.get_Text(0, 3));
            FormDriver.Click(f, "btnSave_Click");
        });
        ESSyncSetting s = Repo().GetOne(TestDb.Name);
        // Scopes are keyed by sub server id, and exactly one was saved for it.
        ESSubscribeScope scope = Assert.Single(s.Scopes[s.SubServers[0].SubServerId]);
        Assert.Equal(new[] { "t1", "学生", "[score] > 60" }, new[] { scope.RtId, scope.RtName, scope.FilterDesc });
        // No direction was chosen in the dialogs, and MainToSub is what gets stored.
        Assert.Equal(CESEnum_SyncDirection.MainToSub, scope.Direction);

        // Removing the sub server, then saving, writes none of its scopes back.
        Settings(TestDb.Name, f =>
        {
            Set<MyGrid>(f, "grdSub").set_Checked(0, true);
            FormDriver.OnModal(m => m.GetType().Name == "MessageBoxForm", m => m.DialogResult = DialogResult.Yes);
            FormDriver.Click(f, "btnRemove_Click");
            FormDriver.Click(f, "btnSave_Click");
        });
        Assert.Empty(Repo().GetOne(TestDb.Name).Scopes);
        Assert.Empty(errors);
    }

    [Fact]
    public void FormRefusesWhatIsMissing()
    {
        Settings("app1", f =>
        {
            Set<CheckBox>(f, "chkUseSync").Checked = true;
            Set<ComboBox>(f, "cboSyncRole").SelectedIndex = 0;
            // Name/value pairs; saving before each fill leaves exactly one required field empty
            // per click, so each click reports one error in the listed order.
            string[] steps = { "txtSchedDesc", "daily", "cboServer", "nas1", "txtNasIp", "127.0.0.1", "txtNasPort", "445", "txtNasLogin", "admin", "txtNasPwd", "pw", "txtPath", "/p" };
            for (int i = 0; i < steps.Length; i += 2)
            {
                FormDriver.Click(f, "btnSave_Click");
                Fill(f, steps[i], steps[i + 1]);
            }
            MyGrid subs = Set<MyGrid>(f, "grdSub");
            // A single sub server row on a main setting is refused once more; the row is cleared
            // before switching roles.
            subs.RowCount = 1;
            FormDriver.Click(f, "btnSave_Click");
            subs.RowCount = 0;
            Set<ComboBox>(f, "cboSyncRole").SelectedIndex = 1;
            // The sub role's own three fields, again refused one per click; the last fill of each
            // loop is never saved, so no setting row exists afterwards.
            steps = new[] { "txtMainIp", "127.0.0.1", "txtMainPort", "1", "txtSubServerName", "east" };
            for (int i = 0; i < steps.Length; i += 2)
            {
                FormDriver.Click(f, "btnSave_Click");
                Fill(f, steps[i], steps[i + 1]);
            }
        });
        Assert.Equal(new[] { -2147217887, -2147151773, -2147151767, -2147151766, -2147151765, -2147151764, -2147151772, -2147151771, -2147151770, -2147151769, -2147151768 }, errors.ToArray());
        Assert.Null(Repo().GetOne("app1"));
    }

    /// <summary>Opens the settings of db, runs act once it is shown and closes it if act did not.</summary>
    private static DialogResult Settings(string db, Action<Form> act)
    {
        using (SyncSettingForm f = new SyncSettingForm())
        {
            // act runs once the form is shown, and the form is closed if act left it open so
            // ShowSettings can return.
            FormDriver.WhenShown(f, x => { act(x); if (x.Visible) x.Close(); });
            DialogResult r = f.ShowSettings(null, db, db);
            // A changed listen port restarts the service in the background, which then calls back into the form.
            Thread.Sleep(300);
            Application.DoEvents();
            return r;
        }
    }

    /// <summary>Acts on the next modal window that matches (one the code opens itself), then closes it if act did not.</summary>
    /// <summary>What the schedule dialog gives back: a weekly schedule, shown in the form.</summary>
    private static ESSchedule PickSchedule(Form f)
    {
        // The form's own schedule field is edited in place and its description written to the box,
        // without opening the schedule dialog.
        ESSchedule s = FormDriver.Field<ESSchedule>(f, "m_Schedule");
        s.Cycle = CESEnum_TimeUnit.Weekly;
        s.Wks = "0100100";
        Fill(f, "txtSchedDesc", s.Description());
        return s;
    }

    /// <summary>A main setting in use for db in the test database, with its distribution server.</summary>
    private static void Publish(string db)
    {
        ESSyncSetting s = new ESSyncSetting { DB = db, UseSync = true, SyncRole = CESEnum_SyncRole.MainSync, ListenPort = 6001 };
        // The distribution server the sub server gets back on registering; its name is what the
        // sub setting is checked for.
        s.DistServer = new ESDistServer { DistServerName = "nas1", DistServerIp = "127.0.0.1", DistServerPort = 445, WinLogin = "admin", WinPwd = "c2VjcmV0", RootPath = "/sync" };
        Assert.True(Repo().Save(s));
    }

    /// <summary>The sub server's own database (its sync tables), beside the test database.</summary>
    private static CESTypeConnState SubDatabase()
    {
        string name = TestDb.Name + "_sub";
        // Dropped first so a database left by an earlier run does not make CREATE fail.
        TestDb.Exec("DROP DATABASE IF EXISTS " + name);
        TestDb.Exec("CREATE DATABASE " + name + " CHARACTER SET utf8mb4");
        // LIKE copies each table's structure from the test database, so the sub database starts
        // with the same sync tables and no rows.
        foreach (string t in new[] { "es_dist_server", "es_sync_setting", "es_sync_sub_server", "es_subscribe_scope" }) TestDb.Exec("CREATE TABLE " + name + "." + t + " LIKE " + TestDb.Name + "." + t);
        // A fresh connection state whose db and sysDb name the sub database, leaving the main
        // state untouched.
        CESTypeConnState s = TestDb.Connect();
        s.db = s.sysDb = name;
        return s;
    }

    /// <summary>
    /// Built from a fresh TestDb connection, so the sync server always uses the main database
    /// whatever AppState holds.
    /// </summary>
    private static string MainConnectionString()
    {
        CESTypeConnState s = TestDb.Connect();
        return cDBAccessorCreator.BuildConnString(s.dbmsType, s.dbServer, s.dbPort, s.dbUid, s.dbPwd, s.db);
    }

    private static ESSyncSettingRepo Repo()
    {
        // A new repository on each call, connected with the current AppState.ConnectionState, so
        // reads follow whichever database the test switched to.
        ESSyncSettingRepo r = new ESSyncSettingRepo();
        r.Connect(AppState.ConnectionState);
        return r;
    }

    /// <summary>
    /// Only fetches the named field from the form through FormDriver; it sets nothing.
    /// </summary>
    private static T Set<T>(Form f, string name)
    {
        return FormDriver.Field<T>(f, name);
    }

    private static string Text(Form f, string name)
    {
        return FormDriver.Field<Control>(f, name).Text;
    }

    private static void Fill(Form f, params string[] nameValues)
    {
        // Takes names and values in pairs; an odd count makes the last index run past the array.
        for (int i = 0; i < nameValues.Length; i += 2) FormDriver.Field<Control>(f, nameValues[i]).Text = nameValues[i + 1];
    }
}
