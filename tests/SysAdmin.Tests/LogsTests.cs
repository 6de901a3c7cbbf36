/*
 * Tests the log and queue areas against a shared test database. Each test empties its table,
 * writes rows through the small insert helpers below, then reads them back through the
 * repositories to check counts, pages, filters, exports, re-sends and deletions. Query dialogs are
 * driven by a callback registered with FormDriver.WhenShown before ShowFilterDialog (or Prompt) is
 * called; it sets fields and clicks OK, and the filter object the dialog fills is then passed to a
 * repository. The "db" collection keeps these tests from running in parallel with the other
 * classes placed in it, since all of them rewrite the same tables.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CLDBCommon;
using MessageServer;
using MetroFramework.Controls;
using Ocx11;
using Xunit;

/// <summary>The logs area: system log, SMS and IM queues, sessions and login statistics, with their query dialogs.</summary>
[Collection("db")]
public class LogsTests
{
    /// <summary>
    /// Captured once, so every row time and every filter bound in the class is measured from the
    /// same midnight.
    /// </summary>
    private static readonly DateTime Today = DateTime.Today;

    /// <summary>
    /// Builds any BOSet repository and connects it to the test database; each call opens its own
    /// connection, so tests never share repository state.
    /// </summary>
    private static T Repo<T>() where T : BOSet, new()
    {
        T repo = new T();
        repo.Connect(TestDb.Connect());
        return repo;
    }

    private static void Log(DateTime time, string detail)
    {
        // Only the time and the detail vary. The fixed source 'test' is what the export test finds
        // in front of the detail on each written line.
        TestDb.Exec("INSERT INTO es_sys_log (log_time, app_no, log_type, source, detail, extra) VALUES (@t, 1, 2, 'test', @d, '')", new cESParams().Add("t", time).Add("d", detail));
    }

    /// <summary>
    /// Every row gets user 'u' and the same create and send time of 09:00 today; the export and
    /// listing tests check both of these values.
    /// </summary>
    private static int Sms(CESEnum_SmState state, string phone, string text, string err = "")
    {
        TestDb.Exec("INSERT INTO es_sms (state, user_name, mobile_phone, sm_text, create_time, send_time, err_desc) VALUES (@s, 'u', @p, @t, @c, @c, @e)",
            new cESParams().Add("s", state).Add("p", phone).Add("t", text).Add("c", Today.AddHours(9)).Add("e", err));
        // Returns the new row's id as MAX(id), which holds as long as each insert gets a higher id
        // and nothing else writes to es_sms between the two statements.
        using (IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(TestDb.Connect(), TestDb.Name))
            return dba.Query("SELECT MAX(id) FROM es_sms", new cESParams()).get_fieldsInt(0, 0);
    }

    /// <summary>
    /// Sender and receiver are fixed; state, target and create_time are the columns the IM filters
    /// narrow on.
    /// </summary>
    private static void Im(CESEnum_ImQSendState state, CESEnum_ImQTarget target, DateTime time, string content)
    {
        TestDb.Exec("INSERT INTO es_im_queue (state, target, sender, receiver, content, create_time) VALUES (@s, @g, 'a', 'b', @c, @t)",
            new cESParams().Add("s", state).Add("g", target).Add("c", content).Add("t", time));
    }

    /// <summary>
    /// last_act_time is set to the begin time, and a null end marks a session that is still open,
    /// which is what the open list and the login count pick out.
    /// </summary>
    private static void Session(string id, int appId, DateTime begin, DateTime? end)
    {
        TestDb.Exec("INSERT INTO es_session (id, app_id, db, app_name, user_name, begin_time, last_act_time, end_time) VALUES (@i, @a, @db, 'app', 'user', @b, @b, @e)",
            new cESParams().Add("i", id).Add("a", appId).Add("db", TestDb.Name).Add("b", begin).Add("e", end));
    }

    private static string[] Lines(string file)
    {
        return File.ReadAllLines(file);
    }

    /// <summary>
    /// Four rows: three at 08:00, 09:00 and 10:00 today and one ten days back.
    /// </summary>
    [Fact]
    public void SystemLogIsPagedAndNarrowedByTheQueryDialog()
    {
        TestDb.Exec("DELETE FROM es_sys_log");
        Log(Today.AddHours(8), "alpha");
        Log(Today.AddHours(9), "beta");
        Log(Today.AddHours(10), "gamma");
        Log(Today.AddDays(-10), "old");
        ESSysLogRepo repo = Repo<ESSysLogRepo>();
        int total = 0;
        // With 3 rows per page, 4 rows fill page 1 and leave one row for page 2. 'old' is both the
        // last row inserted and the oldest, so it is the row that lands there.
        IESRecordset page = repo.GetAll(new CESType_FilterSysLog(), ref total, 3, 2, "");
        Assert.Equal(4, total);
        Assert.Equal(1, page.rowCount);
        Assert.Equal("old", page.get_fieldsText("detail", ""));

        CESType_FilterSysLog filter = new CESType_FilterSysLog();
        using (SysLogFilterForm dialog = new SysLogFilterForm())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                FormDriver.Field<DateTimePicker>(f, "dtpBeginDate").Value = Today;
                FormDriver.Field<DateTimePicker>(f, "dtpEndDate").Value = Today;
                // The padded text still finds 'beta', with total 1, so the surrounding spaces are
                // dropped before the query runs; a begin and end of today both cover the 09:00
                // row, so the end date counts the whole day.
                FormDriver.Field<MetroTextBox>(f, "txtDesc").Text = " beta ";
                FormDriver.Click(f, "btnOK_Click");
            });
            Assert.Equal(DialogResult.OK, dialog.ShowFilterDialog(null, filter));
        }
        // The same filter object is passed to the next dialog, which starts from what this one
        // set.
        Assert.Equal("beta", repo.GetAll(filter, ref total, 10, 1, "").get_fieldsText("detail", ""));
        Assert.Equal(1, total);

        using (SysLogFilterForm dialog = new SysLogFilterForm())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                // Ticking cbDate and confirming brings back all four rows, so it lifts the text
                // narrowing as well as the dates left in the reused filter.
                FormDriver.Field<MetroCheckBox>(f, "cbDate").Checked = true;
                FormDriver.Click(f, "btnOK_Click");
            });
            Assert.Equal(DialogResult.OK, dialog.ShowFilterDialog(null, filter));
        }
        repo.GetAll(filter, ref total, 10, 1, "");
        Assert.Equal(4, total);
    }

    [Fact]
    public void SystemLogIsExportedToAFileAndCleared()
    {
        TestDb.Exec("DELETE FROM es_sys_log");
        Log(Today.AddHours(8), "first");
        Log(Today.AddHours(9), "second");
        ESSysLogRepo repo = Repo<ESSysLogRepo>();
        string file = Path.GetTempFileName();
        // SaveSysLog writes one line per row. The second line ends with the source and detail
        // fields, so the rows come out in the order first, second.
        Assert.True(repo.SaveSysLog(file));
        string[] lines = Lines(file);
        Assert.Equal(2, lines.Length);
        Assert.EndsWith("\ttest\tsecond", lines[1]);

        Assert.True(repo.ClearSysLog(false, ""));
        // Starting from -1 proves that GetAll wrote the count, rather than the assert passing on
        // an untouched 0.
        int total = -1;
        repo.GetAll(new CESType_FilterSysLog(), ref total, 10, 1, "");
        Assert.Equal(0, total);
    }

    [Fact]
    public void SmsQueueIsListedByState()
    {
        TestDb.Exec("DELETE FROM es_sms");
        // One row for each state. The listing calls below ask with the Wait, fail, succ and recv
        // names while the rows are written with the qs names; the assertions show that each pair
        // selects the same rows.
        Sms(CESEnum_SmState.qsWait, "1391", "w1");
        Sms(CESEnum_SmState.qsWait, "1392", "w2");
        Sms(CESEnum_SmState.qsSuccec, "1393", "s1");
        Sms(CESEnum_SmState.qsFault, "1394", "f1", "no signal");
        int recv = Sms(CESEnum_SmState.recv, "1395", "r1");
        ESSmsQ queue = Repo<ESSmsQ>();
        CESType_Sms waiting = queue.ExportToGrid(CESEnum_SmState.Wait, 0);
        Assert.Equal(new[] { "w1", "w2" }, waiting.ConvertAll(s => ((CESType_SmSend)s).SmText));
        // Failed rows come back as CESType_SmSend with their error text and send time.
        CESType_SmSend failed = (CESType_SmSend)Assert.Single(queue.ExportToGrid(CESEnum_SmState.fail, 0));
        Assert.Equal("no signal", failed.ErrDesc);
        Assert.Equal(Today.AddHours(9), failed.SendTime);
        Assert.Single(queue.ExportToGrid(CESEnum_SmState.succ, 0));
        // Received rows come back as CESType_SmRecv instead, keeping their id and phone number.
        CESType_SmRecv received = (CESType_SmRecv)Assert.Single(queue.ExportToGrid(CESEnum_SmState.recv, 0));
        Assert.Equal(recv, received.SmId);
        Assert.Equal("1395", received.MobilePhone);
        Assert.Equal(0, queue.ErrNumber);
    }

    [Fact]
    public void FailedSmsIsSentAgain()
    {
        TestDb.Exec("DELETE FROM es_sms");
        int failed = Sms(CESEnum_SmState.qsFault, "1391", "f", "busy");
        int sent = Sms(CESEnum_SmState.qsSuccec, "1392", "s");
        ESSmsQ queue = Repo<ESSmsQ>();
        // Both ids are passed, but only the failed one moves back to waiting, with its error text
        // cleared. The succeeded row stays where it was, so each queue still holds one row or
        // none.
        Assert.True(queue.SendAgain(failed + "," + sent));
        CESType_SmSend again = (CESType_SmSend)Assert.Single(queue.ExportToGrid(CESEnum_SmState.qsWait, 0));
        Assert.Equal(failed, again.SmId);
        Assert.Equal("", again.ErrDesc);
        Assert.Empty(queue.ExportToGrid(CESEnum_SmState.qsFault, 0));
        Assert.Single(queue.ExportToGrid(CESEnum_SmState.qsSuccec, 0));
    }

    [Fact]
    public void SmsIsDeletedByFilterAndByCheckedIds()
    {
        TestDb.Exec("DELETE FROM es_sms");
        // Three waiting rows, two on 1391, plus two failed rows; f1 shares number and text with
        // the first delete's filter but not its state.
        Sms(CESEnum_SmState.qsWait, "1391", "hello there");
        Sms(CESEnum_SmState.qsWait, "1391", "bye");
        Sms(CESEnum_SmState.qsWait, "1392", "hello");
        int f1 = Sms(CESEnum_SmState.qsFault, "1391", "hello");
        int f2 = Sms(CESEnum_SmState.qsFault, "1393", "x");
        ESSmsQ queue = Repo<ESSmsQ>();
        // Removes only 'hello there': it is waiting, on 1391, from today, and contains 'hello', so
        // the content match is a substring. 'bye' and the 1392 row stay, and so does f1, which is
        // failed.
        Assert.True(queue.Delete(new cCESType_FilterSmQ { State = CESEnum_SmState.Waiting, ReceiverNumber = "1391", Content = "hello", StartTime = Today, EndTime = Today }));
        Assert.Equal(2, queue.ExportToGrid(CESEnum_SmState.qsWait, 0).Count);
        // Every row was created today at 09:00, so a start of tomorrow matches nothing and both
        // waiting rows survive.
        Assert.True(queue.Delete(new cCESType_FilterSmQ { State = CESEnum_SmState.Waiting, StartTime = Today.AddDays(1) }));
        Assert.Equal(2, queue.ExportToGrid(CESEnum_SmState.qsWait, 0).Count);
        Assert.True(queue.Delete(new cCESType_FilterSmQ { State = CESEnum_SmState.Failure, Ids = f1.ToString() }));
        Assert.Equal(f2, ((CESType_SmSend)Assert.Single(queue.ExportToGrid(CESEnum_SmState.qsFault, 0))).SmId);

        // A semicolon-separated list with a non-numeric entry makes Delete return false and sets
        // ErrNumber. An empty filter then deletes every row in any state.
        Assert.False(queue.Delete(new cCESType_FilterSmQ { Ids = f2 + ";x" }));
        Assert.NotEqual(0, queue.ErrNumber);
        Assert.True(queue.Delete(new cCESType_FilterSmQ()));
        Assert.Empty(queue.ExportToGrid(CESEnum_SmState.All, 0));
    }

    [Fact]
    public void SmsQueueIsExportedToAFile()
    {
        TestDb.Exec("DELETE FROM es_sms");
        Sms(CESEnum_SmState.qsWait, "1391", "w");
        int failed = Sms(CESEnum_SmState.qsFault, "1392", "f", "busy");
        ESSmsQ queue = Repo<ESSmsQ>();
        string file = Path.GetTempFileName();
        // Only the failed row is written. Its tab-separated fields hold id, user, phone and text
        // at 0, 2, 3 and 4, and the error at 6.
        queue.WriteSms(file, CESEnum_SmState.qsFault, 0);
        Assert.Equal(0, queue.ErrNumber);
        string[] fields = Assert.Single(Lines(file)).Split('\t');
        Assert.Equal(new[] { failed.ToString(), "u", "1392", "f" }, new[] { fields[0], fields[2], fields[3], fields[4] });
        Assert.Equal("busy", fields[6]);
        // Two lines, not three, afterwards: writing the whole queue replaces the file's contents
        // instead of appending to them.
        queue.WriteAllSmQ(file, 0);
        Assert.Equal(2, Lines(file).Length);
    }

    [Fact]
    public void ImQueueIsListedByStateChannelAndPage()
    {
        TestDb.Exec("DELETE FROM es_im_queue");
        // Three delivered normal rows at 00:00, 01:00 and 02:00 today, one delivered WeChat row
        // three days back, and one waiting row.
        for (int i = 0; i < 3; i++) Im(CESEnum_ImQSendState.qsSucc, CESEnum_ImQTarget.qtNormal, Today.AddHours(i), "n" + i);
        Im(CESEnum_ImQSendState.qsSucc, CESEnum_ImQTarget.qtWeixin, Today.AddDays(-3), "wx");
        Im(CESEnum_ImQSendState.qsWait, CESEnum_ImQTarget.qtNormal, Today, "wait");
        ImQuery queue = Repo<ImQuery>();
        int total = 0;
        // No start date sets no lower bound, so all four delivered rows count. With 2 per page,
        // page 2 starts with n0, so rows run newest first: n2 and n1, then n0 and wx.
        IESRecordset rs = queue.GetAll(new CESType_ImFilter { State = CESEnum_ImQSendState.qsSucc, EndDate = Today }, ref total, 0, 2, 2, "", 0, 0);
        Assert.Equal(4, total);
        Assert.Equal(2, rs.rowCount);
        Assert.Equal("n0", rs.get_fieldsText("content", ""));
        queue.GetAll(new CESType_ImFilter { State = CESEnum_ImQSendState.qsSucc, Target = CESEnum_ImQTarget.qtNormal, StartDate = Today, EndDate = Today }, ref total, 0, 10, 1, "", 0, 0);
        Assert.Equal(3, total);
        queue.GetAll(new CESType_ImFilter { State = CESEnum_ImQSendState.qsSucc, Target = CESEnum_ImQTarget.qtWeixin, StartDate = Today.AddDays(-7), EndDate = Today }, ref total, 0, 10, 1, "", 0, 0);
        Assert.Equal(1, total);
        // An empty filter restricts nothing, not even the state, so the waiting row is counted
        // too, giving 5.
        queue.GetAll(new CESType_ImFilter(), ref total, 0, 10, 1, "", 0, 0);
        Assert.Equal(5, total);
    }

    [Fact]
    public void ImQueryDialogNarrowsTheList()
    {
        TestDb.Exec("DELETE FROM es_im_queue");
        // Of the five rows, four contain 'meeting'; they differ by state, channel and day, so each
        // dialog field has a row to exclude.
        Im(CESEnum_ImQSendState.qsWait, CESEnum_ImQTarget.qtWeixin, Today.AddHours(1), "meeting at noon");
        Im(CESEnum_ImQSendState.qsWait, CESEnum_ImQTarget.qtWeixin, Today.AddHours(2), "lunch");
        Im(CESEnum_ImQSendState.qsWait, CESEnum_ImQTarget.qtNormal, Today.AddHours(3), "meeting");
        Im(CESEnum_ImQSendState.qsWait, CESEnum_ImQTarget.qtWeixin, Today.AddDays(-2), "meeting");
        Im(CESEnum_ImQSendState.qsFail, CESEnum_ImQTarget.qtWeixin, Today, "meeting");
        CESType_ImFilter filter = new CESType_ImFilter { State = CESEnum_ImQSendState.qsSucc };
        using (FilterForm dialog = new FilterForm())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                FormDriver.Field<DateTimePicker>(f, "dStart").Value = Today;
                FormDriver.Field<DateTimePicker>(f, "dFinish").Value = Today;
                // The radio named for failed rows selects the waiting ones here. Of the two WeChat
                // rows from today that contain 'meeting', the waiting 01:00 row is returned and
                // the failed one is not; the normal row and the two-day-old row drop out by
                // channel and date.
                FormDriver.Field<MetroRadioButton>(f, "stateFailedRadio").Checked = true;
                FormDriver.Field<MetroRadioButton>(f, "targetReceiverRadio").Checked = true;
                FormDriver.Field<MetroTextBox>(f, "txtContent").Text = "meeting";
                FormDriver.Click(f, "btnOK_Click");
            });
            Assert.Equal(DialogResult.OK, dialog.ShowFilterDialog(null, filter));
        }
        ImQuery queue = Repo<ImQuery>();
        int total = 0;
        Assert.Equal("meeting at noon", queue.GetAll(filter, ref total, 0, 10, 1, "", 0, 0).get_fieldsText("content", ""));
        Assert.Equal(1, total);

        // A start later than the end is refused, and Cancel then leaves the filter as it was.
        Func<Form, int, string, string, DialogResult> report = MessageHelper.Report;
        int refused = 0;
        // The replacement counts each refusal and answers OK without showing anything. The finally
        // block restores the saved delegate even when an assertion inside fails.
        MessageHelper.Report = (owner, number, text, title) => { refused++; return DialogResult.OK; };
        try
        {
            using (FilterForm dialog = new FilterForm())
            {
                FormDriver.WhenShown(dialog, f =>
                {
                    FormDriver.Field<DateTimePicker>(f, "dStart").Value = Today.AddDays(1);
                    FormDriver.Click(f, "btnOK_Click");
                    FormDriver.Click(f, "btnCancel_Click");
                });
                Assert.Equal(DialogResult.Cancel, dialog.ShowFilterDialog(null, filter));
            }
        }
        finally { MessageHelper.Report = report; }
        // Exactly one report, from the refused OK; the Cancel click raises none.
        Assert.Equal(1, refused);
        Assert.Equal("meeting", filter.Content);
        Assert.Equal(Today, filter.EndDate);

        using (FilterForm dialog = new FilterForm())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                // Ticking chkFilterDate widens the result from one row to four of the five rows
                // written.
                FormDriver.Field<MetroCheckBox>(f, "chkFilterDate").Checked = true;
                FormDriver.Click(f, "btnOK_Click");
            });
            Assert.Equal(DialogResult.OK, dialog.ShowFilterDialog(null, filter));
        }
        queue.GetAll(filter, ref total, 0, 10, 1, "", 0, 0);
        Assert.Equal(4, total);
    }

    [Fact]
    public void ImQueueIsExportedAndCleared()
    {
        TestDb.Exec("DELETE FROM es_im_queue");
        Im(CESEnum_ImQSendState.qsSucc, CESEnum_ImQTarget.qtNormal, Today.AddHours(1), "one");
        Im(CESEnum_ImQSendState.qsSucc, CESEnum_ImQTarget.qtNormal, Today.AddHours(2), "two");
        Im(CESEnum_ImQSendState.qsFail, CESEnum_ImQTarget.qtNormal, Today, "three");
        ImQuery queue = Repo<ImQuery>();
        string file = Path.GetTempFileName();
        // The full export writes all three rows whatever their state.
        Assert.True(queue.SaveIm2Txt(file, 0));
        Assert.Equal(3, Lines(file).Length);
        CESType_ImFilter sent = new CESType_ImFilter { State = CESEnum_ImQSendState.qsSucc };
        // The search export overwrites the same file with just the two delivered rows. Field 4
        // carries the content, in the order one, two.
        Assert.True(queue.SaveSearchImResult(sent, file, 0));
        Assert.Equal(new[] { "one", "two" }, Array.ConvertAll(Lines(file), l => l.Split('\t')[4]));

        // Clearing with the delivered filter leaves only the failed row.
        Assert.True(queue.ClearIm(sent, 0));
        int total = 0;
        Assert.Equal("three", queue.GetAll(new CESType_ImFilter(), ref total, 0, 10, 1, "", 0, 0).get_fieldsText("content", ""));
        Assert.Equal(1, total);
    }

    [Fact]
    public void TerminatedSessionLeavesTheListAndStaysInTheLoginLog()
    {
        TestDb.Exec("DELETE FROM es_session");
        Session("s1", 1, Today.AddHours(8), null);
        Session("s2", 2, Today.AddHours(9), null);
        LoginSession session = new LoginSession();
        // LoginSession is connected with its own call rather than through Repo, since it is not
        // created as a BOSet here.
        session.Connect(TestDb.Connect(), "", "");
        Assert.True(session.TerminateSession("s1", ""));

        ESSessionRepo repo = Repo<ESSessionRepo>();
        // After termination only s2 is open, and it carries the test database's name.
        ESSession open = Assert.Single(repo.GetList(0));
        Assert.Equal("s2", open.Id);
        Assert.Equal(TestDb.Name, open.Db);
        // The login log keeps the terminated s1. s2, which began an hour later, comes first.
        Assert.Equal(new[] { "s2", "s1" }, repo.GetLog(0).ConvertAll(s => s.Id));
        using (Form form = new Form())
        {
            LoginLogView view = new LoginLogView { Dock = DockStyle.Fill };
            form.Controls.Add(view);
            form.Show();
            // The view's first control must be a DataGridView; any other control gives -1 and
            // fails the count.
            Assert.Equal(2, view.Controls[0] is DataGridView grid ? grid.Rows.Count : -1);
        }
    }

    [Fact]
    public void LoginStatisticsAreCountedFromSessionRows()
    {
        TestDb.Exec("DELETE FROM es_session");
        // a is open since yesterday; b runs 08:00–10:00 today; c (app 2) is open since 09:00; d
        // ended at midnight today.
        Session("a", 1, Today.AddDays(-1), null);
        Session("b", 1, Today.AddHours(8), Today.AddHours(10));
        Session("c", 2, Today.AddHours(9), null);
        Session("d", 1, Today.AddDays(-2), Today.AddDays(-1));
        ESLoginStatsRepo repo = Repo<ESLoginStatsRepo>();
        ESLoginStatses all = repo.GetList(0, Today.AddHours(12));
        // Points fall at midnight and at each begin or end within the day, counting the sessions
        // open then: 0h a=1, 8h a+b=2, 9h a+b+c=3, 10h b ends=2. d ends at midnight, so it is not
        // counted.
        Assert.Equal(new[] { 0, 8, 9, 10 }, all.ConvertAll(s => (int)(s.LogTime - Today).TotalHours));
        Assert.Equal(new[] { 1, 2, 3, 2 }, all.ConvertAll(s => s.SesNumber));
        // Limited to app 1, c drops out: 0h 1, 8h 2, 10h 1. Passing 00:00 or 12:00 selects the
        // same day.
        Assert.Equal(new[] { 1, 2, 1 }, repo.GetList(1, Today).ConvertAll(s => s.SesNumber));
        Assert.Empty(repo.GetList(1, Today.AddDays(-5)));
        // Only a and c have no end; app 0 counts both, and app 2 counts only c.
        Assert.Equal(2, repo.GetLoginNumber(0));
        Assert.Equal(1, repo.GetLoginNumber(2));
    }

    [Fact]
    public void SmsFilterDialogPicksTheMessagesToDelete()
    {
        TestDb.Exec("DELETE FROM es_sms");
        // Two failed rows with different numbers, and a waiting row with the same number and text
        // as the first.
        Sms(CESEnum_SmState.qsFault, "1391", "code 1234");
        int other = Sms(CESEnum_SmState.qsFault, "1392", "code 5678");
        int waiting = Sms(CESEnum_SmState.qsWait, "1391", "code 1234");
        cCESType_FilterSmQ filter = new cCESType_FilterSmQ { State = CESEnum_SmState.Failure };
        using (MessageFilterDialog dialog = new MessageFilterDialog())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                FormDriver.Field<DateTimePicker>(f, "dtpStartTime").Value = Today;
                FormDriver.Field<DateTimePicker>(f, "dtpEndTime").Value = Today;
                FormDriver.Field<MetroTextBox>(f, "txtIDNumber").Text = "1391";
                // The trailing space is dropped, so '1234' matches; the state comes from the
                // filter passed in, which is why the waiting 1391 row survives.
                FormDriver.Field<MetroTextBox>(f, "txtContents").Text = "1234 ";
                FormDriver.Click(f, "btnOK_Click");
            });
            // The filter goes by ref, so the dialog may hand back a different object; the later
            // Delete uses whatever it leaves in the variable.
            Assert.Equal(DialogResult.OK, dialog.ShowFilterDialog(ref filter));
        }
        ESSmsQ queue = Repo<ESSmsQ>();
        Assert.True(queue.Delete(filter));
        Assert.Equal(new[] { other, waiting }, queue.ExportToGrid(CESEnum_SmState.All, 0).ConvertAll(s => ((CESType_SmSend)s).SmId));
    }

    [Fact]
    public void TaskLogQueryDialogNarrowsTheList()
    {
        TestDb.Exec("DELETE FROM es_task_sche_log");
        // Rows: DbStats done and not done today, UserDiagnose done today, and DbStats done three
        // days back.
        foreach (object[] row in new[] { new object[] { CESEnum_AutoTaskType.DbStats, 1, Today }, new object[] { CESEnum_AutoTaskType.DbStats, 0, Today },
            new object[] { CESEnum_AutoTaskType.UserDiagnose, 1, Today }, new object[] { CESEnum_AutoTaskType.DbStats, 1, Today.AddDays(-3) } })
            TestDb.Exec("INSERT INTO es_task_sche_log (task_name, task_type, state, p_time) VALUES ('t', @k, @s, @t)", new cESParams().Add("k", row[0]).Add("s", row[1]).Add("t", row[2]));
        CESType_FilterTaskSche filter = new CESType_FilterTaskSche { EndDate = Today };
        using (TaskFilterForm dialog = new TaskFilterForm())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                FormDriver.Field<DateTimePicker>(f, "dtpStartDate").Value = Today;
                // Index 3 of cboTask maps to DbStats, as the assert after the dialog checks. Of
                // today's two DbStats rows only the state 1 row comes back, so index 2 of cboState
                // selects state 1.
                FormDriver.Field<MyNoEditCbo>(f, "cboTask").SelectedIndex = 3;
                FormDriver.Field<MyNoEditCbo>(f, "cboState").SelectedIndex = 2;
                FormDriver.Click(f, "btnOk_Click");
            });
            Assert.Equal(DialogResult.OK, dialog.ShowFilterDialog(null, filter));
        }
        Assert.Equal(CESEnum_AutoTaskType.DbStats, filter.TaskType);
        ESAutoTaskRepo repo = Repo<ESAutoTaskRepo>();
        int total = 0;
        Assert.Equal(1, Assert.Single(repo.GetTaskScheLog(1, 10, ref total, filter)).State);

        using (TaskFilterForm dialog = new TaskFilterForm())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                // Ticking chkUseFilter lifts task, state and date alike, bringing back all four
                // rows.
                FormDriver.Field<MetroCheckBox>(f, "chkUseFilter").Checked = true;
                FormDriver.Click(f, "btnOk_Click");
            });
            Assert.Equal(DialogResult.OK, dialog.ShowFilterDialog(null, filter));
        }
        repo.GetTaskScheLog(1, 10, ref total, filter);
        Assert.Equal(4, total);
    }

    [Fact]
    public void MailQueryDialogNarrowsTheList()
    {
        TestDb.Exec("DELETE FROM es_mail_q");
        // Each row differs from the first in exactly one of recipient, subject or day, so each
        // filter field excludes one row.
        foreach (object[] row in new[] { new object[] { "ann@x", "report", "weekly numbers", Today }, new object[] { "bob@x", "report", "weekly numbers", Today },
            new object[] { "ann@x", "lunch", "weekly numbers", Today }, new object[] { "ann@x", "report", "weekly numbers", Today.AddDays(-3) } })
            TestDb.Exec("INSERT INTO es_mail_q (state, mail_to, subject, body, create_time) VALUES (1, @to, @s, @b, @t)", new cESParams().Add("to", row[0]).Add("s", row[1]).Add("b", row[2]).Add("t", row[3]));
        CESType_mailFilter filter = new CESType_mailFilter();
        using (FilterDialog dialog = new FilterDialog())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                FormDriver.Field<DateTimePicker>(f, "dtSdate").Value = Today;
                FormDriver.Field<DateTimePicker>(f, "dtEdate").Value = Today;
                // Partial text is enough: 'ann' matches 'ann@x'. Only the first row meets all
                // three texts and today's dates.
                FormDriver.Field<MetroTextBox>(f, "tb_mailTo").Text = "ann";
                FormDriver.Field<MetroTextBox>(f, "tb_subject").Text = "report";
                FormDriver.Field<MetroTextBox>(f, "tb_mailTxt").Text = "weekly";
                FormDriver.Click(f, "btn_ok_Click");
            });
            Assert.Equal(DialogResult.OK, dialog.Prompt(null, filter));
        }
        ESMailQ queue = Repo<ESMailQ>();
        int total = 0;
        queue.GetAll(filter, ref total, CESEnum_mailState.email_succu, 0, 10, 1, "", 0);
        Assert.Equal(1, total);

        using (FilterDialog dialog = new FilterDialog())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                // Ticking metroChk and confirming drops every condition the previous dialog set.
                FormDriver.Field<MetroCheckBox>(f, "metroChk").Checked = true;
                FormDriver.Click(f, "btn_ok_Click");
            });
            Assert.Equal(DialogResult.OK, dialog.Prompt(null, filter));
        }
        queue.GetAll(filter, ref total, CESEnum_mailState.email_succu, 0, 10, 1, "", 0);
        Assert.Equal(4, total);
    }

    [Fact]
    public void QueuedCommandIsDeliveredToTheMessagingServer()
    {
        using (ImServer server = new ImServer())
        using (MessageRelayForm relay = new MessageRelayForm())
        {
            CESTypeConnState state = TestDb.Connect();
            state.port = server.Port;
            // The operation code is cast from a plain number and must arrive unchanged as the ESop
            // attribute.
            relay.QueueMessage((CESEnum_IMesop)6, "", "", "", "", "", "s1,s2");
            // QueueMessage only queues; nothing reaches the server until the relay's timer handler
            // runs.
            Assert.Empty(server.Received);
            // The tick handler is called directly, so the send happens at once, without waiting
            // for the timer.
            FormDriver.Call(relay, "tmr_Update_Tick", relay, EventArgs.Empty);
            XmlDocument msg = new XmlDocument();
            msg.LoadXml(Assert.Single(server.Received));
            Assert.Equal("6", msg.DocumentElement.GetAttribute("ESop"));
            Assert.Equal("s1,s2", msg.DocumentElement.GetAttribute("BackWi"));
            Assert.Equal(COMMONSTRS.MSGINFO, msg.DocumentElement.GetAttribute("Tag"));
        }
    }

    [Fact]
    public void MailQueueIsListedByStateAndPageDeletedAndCleared()
    {
        TestDb.Exec("DELETE FROM es_mail_q");
        // Three waiting rows (state 0), two of state 1 and one of state 2, all made today.
        foreach (int state in new[] { 0, 0, 0, 1, 1, 2 })
            TestDb.Exec("INSERT INTO es_mail_q (state, mail_to, subject, body, create_time) VALUES (@s, 'a@x', 's', 'b', @t)", new cESParams().Add("s", state).Add("t", Today));
        int first = 0;
        using (IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(TestDb.Connect(), TestDb.Name))
            first = dba.Query("SELECT MIN(id) FROM es_mail_q", new cESParams()).get_fieldsInt(0, 0);
        ESMailQ queue = Repo<ESMailQ>();
        int total = 0;
        // Three waiting rows at 2 per page leave one row on page 2.
        Assert.Equal(1, queue.GetAll(new CESType_mailFilter(), ref total, CESEnum_mailState.email_wait, 0, 2, 2, "", 0).rowCount);
        Assert.Equal(3, total);
        Assert.Equal(6, queue.GetAllMail(0).rowCount);

        // One waiting id and one state 1 id are passed. The final check that first+3 alone
        // survives shows that only the waiting row went.
        Assert.True(queue.DeleteMailWait(first + "," + (first + 3)));
        Assert.True(queue.DeleteMailSend((first + 4).ToString()));
        queue.GetAll(new CESType_mailFilter(), ref total, CESEnum_mailState.email_send, 0, 10, 1, "", 0);
        // Four rows remain after the two deletions, and all four are counted under this state.
        Assert.Equal(4, total);
        // ClearSent removes the state 2 row and ClearMailWait the last two waiting rows, which
        // leaves first+3.
        Assert.True(queue.ClearSent(0, (int)CESEnum_mailState.email_error));
        Assert.True(queue.ClearMailWait());
        IESRecordset left = queue.GetAllMail(0);
        Assert.Equal(1, left.rowCount);
        Assert.Equal(first + 3, left.get_fieldsInt("id", 0));
    }
}
