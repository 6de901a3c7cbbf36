/*
 * Tests the service settings dialogs by running their private load and click handlers through
 * FormDriver against the test database, then reading the stored values back with a fresh
 * ESSysSettingRepo. Reports swaps the MessageHelper delegates so boxes answer OK and each error
 * report is collected, and every refused input is checked as exactly one report. SMTP tests talk
 * to SmtpListener, a loopback server on a background thread that records each line it is sent,
 * while the interval test uses ImServer to see the reload notice. The class is in the "db"
 * collection, so xunit runs it one test at a time with the other tests of that collection that
 * share the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MessageServer;
using Ocx11;
using Xunit;

/// <summary>The services area: the service settings dialogs, the SMTP connection test and the services started and stopped.</summary>
[Collection("db")]
public class ServicesTests
{
    /// <summary>
    /// Each call builds a new repository on the test connection, so an assert reads what the click
    /// actually stored, not what a form holds in memory.
    /// </summary>
    private static ESSysSettingRepo Settings()
    {
        ESSysSettingRepo repo = new ESSysSettingRepo();
        repo.Connect(TestDb.Connect());
        return repo;
    }

    /// <summary>
    /// The test connection is opened before the form is built, and the load handler named by load
    /// is then run on it, so the fields are filled from storage.
    /// </summary>
    private static T Open<T>(string load) where T : Form, new()
    {
        TestDb.Connect();
        T form = new T();
        FormDriver.Click(form, load);
        return form;
    }

    private static void Text(Form form, string field, string text)
    {
        FormDriver.Field<Control>(form, field).Text = text;
    }

    /// <summary>
    /// Reflection on "Checked" lets one helper set both check boxes and radio buttons; a control
    /// without that property makes GetProperty return null and the call throw.
    /// </summary>
    private static void Check(Form form, string field, bool value)
    {
        Control c = FormDriver.Field<Control>(form, field);
        c.GetType().GetProperty("Checked").SetValue(c, value);
    }

    /// <summary>Runs action with the message boxes answered OK; returns the error reports it raised.</summary>
    private static List<string> Reports(Action action)
    {
        List<string> reports = new List<string>();
        // The current delegates are kept and restored in finally even if the action throws, so
        // later tests never run with these stubs.
        var show = MessageHelper.Show;
        var report = MessageHelper.Report;
        MessageHelper.Show = (m, t, b, i) => DialogResult.OK;
        // Only the message text is recorded; tests compare the count of entries with Assert.Single
        // or Assert.Empty.
        MessageHelper.Report = (o, n, m, t) => { reports.Add(m); return DialogResult.OK; };
        try { action(); }
        finally
        {
            MessageHelper.Show = show;
            MessageHelper.Report = report;
        }
        return reports;
    }

    [Fact]
    public void SmtpSettingsAreSavedAfterTheConnectionTestAndAnEmptyLimitIsRefused()
    {
        // Clearing the Smtp.* keys makes GetSmtp below reflect only this save.
        TestDb.Exec("DELETE FROM es_sys_setting WHERE setting_key LIKE 'Smtp.%'");
        using (SmtpListener smtp = new SmtpListener("mailer", "secret"))
        {
            SmtpSettingsForm form = Open<SmtpSettingsForm>("SmtpSettingForm_Load");
            Text(form, "txtSMTPServer", "127.0.0.1");
            Text(form, "txtSMTPPort", smtp.Port.ToString());
            Check(form, "rdoAuthLogin", true);
            Text(form, "txtEmailAddress", "admin@example.com");
            Text(form, "txtNickName", "Admin");
            Text(form, "txtEmailAccount", "mailer");
            Text(form, "txtEmailPassword", "secret");
            Text(form, "txtSmtpMaxNum", "20");
            Check(form, "chkUseSmtp", true);
            // OK runs the connection test against the listener before saving; no reports plus
            // "AUTH LOGIN" among the received lines show the login handshake was used.
            Assert.Empty(Reports(() => FormDriver.Click(form, "btnOK_Click")));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Contains("AUTH LOGIN", smtp.Lines);
        }
        ESSmtpSetting saved = Settings().GetSmtp();
        Assert.True(saved.UseSmtp);
        Assert.Equal("127.0.0.1", saved.SmtpServer);
        // The login radio button is expected to be stored as auth mode 2.
        Assert.Equal(2, saved.SmtpAuth);
        Assert.Equal("mailer", saved.EmailAccount);
        Assert.Equal("Admin", saved.NickName);
        Assert.Equal(20, saved.SmtpMaxNum);

        SmtpSettingsForm again = Open<SmtpSettingsForm>("SmtpSettingForm_Load");
        Assert.Equal("127.0.0.1", FormDriver.Field<Control>(again, "txtSMTPServer").Text);
        // A blank limit must give one report and leave the stored limit at 20 from the first save.
        Text(again, "txtSmtpMaxNum", "");
        Assert.Single(Reports(() => FormDriver.Click(again, "btnOK_Click")));
        Assert.Equal(20, Settings().GetSmtp().SmtpMaxNum);
    }

    [Fact]
    public void SmtpConnectionTestSpeaksToTheServerAndFailsOnAClosedPort()
    {
        SmtpSettingsForm form = Open<SmtpSettingsForm>("SmtpSettingForm_Load");
        Text(form, "txtSMTPServer", "127.0.0.1");
        Check(form, "rdoAuthPlain", true);
        Text(form, "txtEmailAccount", "mailer");
        Text(form, "txtEmailPassword", "secret");
        using (SmtpListener smtp = new SmtpListener("mailer", "secret"))
        {
            Text(form, "txtSMTPPort", smtp.Port.ToString());
            // SaveSmtpSetting is called directly and returns true when the connection test
            // succeeds.
            Assert.True((bool)FormDriver.Call(form, "SaveSmtpSetting"));
            // The PLAIN token is base64 of NUL, account, NUL, password; the exact list also proves
            // the client sends nothing between EHLO, the AUTH line and QUIT.
            Assert.Equal(new[] { "EHLO localhost", "AUTH PLAIN " + Convert.ToBase64String(Encoding.UTF8.GetBytes("\0mailer\0secret")), "QUIT" }, smtp.Lines);
        }
        // Port 0 asks the OS for a free port, which is read and then released, so nothing should
        // be listening on it when the form connects.
        TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        int port = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();
        Text(form, "txtSMTPPort", port.ToString());
        // ok starts true so the assert proves the call really returned false.
        bool ok = true;
        Assert.Single(Reports(() => ok = (bool)FormDriver.Call(form, "SaveSmtpSetting")));
        Assert.False(ok);
    }

    [Fact]
    public void ImSettingsAreSavedAndAnEmptyListenPortIsRefused()
    {
        TestDb.Exec("DELETE FROM es_sys_setting WHERE setting_key LIKE 'Im.%'");
        // AppState.ImSetting is reloaded from the just-cleared store so the form starts from empty
        // values.
        AppState.ImSetting = Settings().GetIm();
        string ini = AppState.ServerIniSettings.FileName;
        // The ini file is pointed at a temp file so the save writes there; the real name is put
        // back in finally.
        AppState.ServerIniSettings.FileName = Path.GetTempFileName();
        try
        {
            ImSettingsForm form = Open<ImSettingsForm>("ImSettingsForm_Load");
            Check(form, "chkUseIm", true);
            Text(form, "txtConnIpPort", "im.example.com:5222");
            Text(form, "txtListenPort", "");
            Assert.Single(Reports(() => FormDriver.Click(form, "btnOk_Click")));
            // After the refusal UseIm is still false in storage, so nothing was saved.
            Assert.False(Settings().GetIm().UseIm);
            Text(form, "txtListenPort", "5222");
            Assert.Empty(Reports(() => FormDriver.Click(form, "btnOk_Click")));
        }
        finally
        {
            AppState.ServerIniSettings.FileName = ini;
        }
        ESImSetting saved = Settings().GetIm();
        Assert.True(saved.UseIm);
        Assert.Equal("im.example.com:5222", saved.ImConnIpPort);
        Assert.Equal(5222, saved.ImListenPort);

        // With messaging off, an empty port box does not stop the save, and the remaining action is kept.
        AppState.ServerIniSettings.FileName = Path.GetTempFileName();
        // The chained assignment sets both ini values to 1 before the form loads them.
        AppState.ServerIniSettings.imTargetEnable = AppState.ServerIniSettings.imRemainingAction = 1;
        try
        {
            ImSettingsForm form = Open<ImSettingsForm>("ImSettingsForm_Load");
            Check(form, "chkUseIm", false);
            Text(form, "txtListenPort", "");
            Assert.Empty(Reports(() => FormDriver.Click(form, "btnOk_Click")));
        }
        finally
        {
            AppState.ServerIniSettings.FileName = ini;
        }
        Assert.False(Settings().GetIm().UseIm);
        // Saving with messaging off must keep the remaining action at 1.
        Assert.Equal(1, AppState.ServerIniSettings.imRemainingAction);
    }

    [Fact]
    public void ShareDocSettingsAreSavedAndAMissingCertificateIsRefused()
    {
        TestDb.Exec("DELETE FROM es_sys_setting WHERE setting_key LIKE 'ShareDoc.%'");
        AppState.ShareDocSetting = Settings().GetShareDocSetting();
        // Both temp files exist; appending ".missing" gives a certificate path the test never
        // creates.
        string cert = Path.GetTempFileName(), key = Path.GetTempFileName();
        ShareDocSettingsForm form = Open<ShareDocSettingsForm>("ShareDocSettingsForm_Load");
        Check(form, "chkUseShareDoc", true);
        Text(form, "txtListenPort", "8090");
        Check(form, "chkUseSSL", true);
        Text(form, "txtSSLPort", "8443");
        Text(form, "txtCertFile", cert + ".missing");
        Text(form, "txtKeyFile", key);
        Assert.Single(Reports(() => FormDriver.Click(form, "btnOK_Click")));
        // The refused save must not turn the service on in storage.
        Assert.False(Settings().GetShareDocSetting().UseShareDoc);
        Text(form, "txtCertFile", cert);
        // A port that is not a number is refused as well.
        Text(form, "txtListenPort", "80a");
        Assert.Single(Reports(() => FormDriver.Click(form, "btnOK_Click")));
        Assert.False(Settings().GetShareDocSetting().UseShareDoc);
        Text(form, "txtListenPort", "8090");
        Assert.Empty(Reports(() => FormDriver.Click(form, "btnOK_Click")));
        ESShareDocSetting saved = Settings().GetShareDocSetting();
        Assert.True(saved.UseShareDoc && saved.ShareDocUseSSL);
        Assert.Equal(8090, saved.ShareDocSvrListenPort);
        Assert.Equal(8443, saved.ShareDocSvrSSLPort);
        // The certificate path is stored as typed.
        Assert.Equal(cert, saved.ShareDocSvrSSLCertFile);
    }

    [Fact]
    public void OperationIntervalsAreSavedAndTheMessagingServerIsToldToReload()
    {
        TestDb.Exec("DELETE FROM es_sys_setting WHERE setting_key LIKE 'OpInterval.%'");
        using (ImServer server = new ImServer())
        {
            // Pointing the test connection's port at ImServer sends the reload notice to it.
            TestDb.Connect().port = server.Port;
            SysOpIntervalForm form = new SysOpIntervalForm();
            FormDriver.Click(form, "SysOpIntervalForm_Load");
            MyGrid grid = FormDriver.Field<MyGrid>(form, "dgvData");
            // The grid is expected to load three interval rows.
            Assert.Equal(3, grid.RowCount);
            // Column 3 is searched for the Sms enum value as text to find its row; column 2 holds
            // the interval.
            int sms = grid.FindRow(3, ((int)CESEnum_SysOpInterval.Sms).ToString(), 0);
            // 10000 is refused: one report and, below, no message sent to the server.
            grid.set_Text(sms, 2, "10000");
            Assert.Single(Reports(() => FormDriver.Click(form, "btnOK_Click")));
            Assert.Empty(server.Received);
            grid.set_Text(sms, 2, "15");
            Assert.Empty(Reports(() => FormDriver.Click(form, "btnOK_Click")));
            Dictionary<CESEnum_SysOpInterval, int> saved = Settings().GetSysOpInteval();
            Assert.Equal(15, saved[CESEnum_SysOpInterval.Sms]);
            // The untouched Session row keeps its value of 60.
            Assert.Equal(60, saved[CESEnum_SysOpInterval.Session]);
            // Exactly one message goes out, addressed to IMCore with the RefreshSetting operation.
            Assert.Contains("To=\"IMCore\"", server.Received.Single());
            Assert.Contains("ESop=\"" + (int)CESEnum_IMesop.RefreshSetting + "\"", server.Received.Single());
        }
    }

    [Fact]
    public void SmsServiceSettingIsSaved()
    {
        SysServiceDialog form = Open<SysServiceDialog>("SysServiceDialog_Load");
        Check(form, "chkIfUse", true);
        Assert.Empty(Reports(() => FormDriver.Click(form, "btnOK_Click")));
        ESSmsSettingRepo repo = new ESSmsSettingRepo();
        repo.Connect(TestDb.Connect());
        Assert.True(repo.GetOne().IfUse);
    }

    [Fact]
    public void SystemOptionsAreSavedAndTheIpListIsKept()
    {
        ESSysSettingRepo repo = Settings();
        // IpList is stored first; finding it unchanged after the form saves shows the form's save
        // keeps it.
        repo.SetOption(new cESSysSetting { IpList = "192.0.2.1" });
        LoginSettingsForm form = Open<LoginSettingsForm>("LoginSettingsForm_Load");
        Check(form, "chkMaintainUser", true);
        Check(form, "chkConsolidatedAccount", true);
        Assert.Empty(Reports(() => FormDriver.Click(form, "btnOK_Click")));
        cESSysSetting saved = repo.GetOption(true);
        Assert.True(saved.MaintainUser && saved.ConsolidatedAccount);
        Assert.Equal("192.0.2.1", saved.IpList);
    }

    [Fact]
    public void AiSettingsAreSavedThenTheViewIsRefreshedAndABadPortIsRefused()
    {
        TestDb.Connect();
        AiSettingsForm form = new AiSettingsForm();
        // refreshedOnRefusal starts at -1 so the assert proves it was recorded inside the
        // callback.
        int refreshed = 0, refusals = 0, refreshedOnRefusal = -1;
        // The callback runs while the dialog is shown: a bad port first, then a good one that
        // closes the dialog.
        FormDriver.WhenShown(form, f =>
        {
            Check(f, "chkUseAi", true);
            Text(f, "txtListenPort", "80a");
            refusals = Reports(() => FormDriver.Click(f, "btnOK_Click")).Count;
            refreshedOnRefusal = refreshed;
            Text(f, "txtListenPort", "8088");
            FormDriver.Click(f, "btnOK_Click");
        });
        // The refresh callback passed to ShowDialogFor is counted; the dialog must end with OK.
        Assert.Equal(DialogResult.OK, form.ShowDialogFor(() => refreshed++));
        Assert.Equal(1, refusals);
        // The refused click must not refresh the view, and the successful save must refresh it
        // exactly once.
        Assert.Equal(0, refreshedOnRefusal);
        Assert.Equal(1, refreshed);
        Assert.True(AppState.IsAiEnabled());
        ESAiSetting saved = Settings().GetAiSetting();
        Assert.True(saved.UseAi);
        Assert.Equal(8088, saved.AiListenPort);
    }

    [Fact]
    public void ServiceIsStartedStoppedAndRestartedOnTheServiceManager()
    {
        string file = Path.GetTempFileName();
        // The file lists one installed service name, and the environment variable makes
        // ServiceHelper use it as the service manager.
        File.WriteAllText(file, "ESTestService\n");
        Environment.SetEnvironmentVariable("SYSADMIN_SERVICES", file);
        try
        {
            Assert.True(ServiceHelper.ServiceExists("ESTestService"));
            Assert.False(ServiceHelper.IsServiceRunning("ESTestService"));
            ServiceHelper.StartService("ESTestService", true);
            Assert.True(ServiceHelper.IsServiceRunning("ESTestService"));
            ServiceHelper.StopService("ESTestService");
            Assert.False(ServiceHelper.IsServiceRunning("ESTestService"));
            ServiceHelper.RestartService("ESTestService");
            Assert.True(ServiceHelper.IsServiceRunning("ESTestService"));
            // Starting an unknown service is expected not to throw and must not make it exist.
            ServiceHelper.StartService("NotInstalled", true);
            Assert.False(ServiceHelper.ServiceExists("NotInstalled"));
        }
        finally
        {
            // The variable is cleared so later tests don't see the fake service list.
            Environment.SetEnvironmentVariable("SYSADMIN_SERVICES", null);
        }
    }

    /// <summary>A small SMTP server on 127.0.0.1: greets, answers EHLO, AUTH PLAIN / LOGIN (accepting one account) and QUIT, and keeps the lines it was sent.</summary>
    private sealed class SmtpListener : IDisposable
    {
        /// <summary>
        /// Port 0 picks a free loopback port; Port reads it from the started listener.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly string plain;
        public readonly List<string> Lines = new List<string>();

        public SmtpListener(string account, string password)
        {
            // Expected AUTH PLAIN token, precomputed so each line is a plain string comparison.
            plain = Convert.ToBase64String(Encoding.UTF8.GetBytes("\0" + account + "\0" + password));
            // login[0] is the base64 account and login[1] the base64 password; 334 answers AUTH
            // LOGIN and the account, 235 the password.
            string[] login = { Convert.ToBase64String(Encoding.UTF8.GetBytes(account)), Convert.ToBase64String(Encoding.UTF8.GetBytes(password)) };
            listener.Start();
            // A background thread serves a single client and then ends; being a background thread,
            // it doesn't keep the test process alive.
            new Thread(() =>
            {
                try
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        StreamReader reader = new StreamReader(client.GetStream());
                        StreamWriter writer = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true };
                        writer.WriteLine("220 test ESMTP");
                        // ReadLine returns null when the client closes the connection, which ends
                        // the loop.
                        for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                        {
                            // Every line is recorded before answering, including the base64 login
                            // lines.
                            Lines.Add(line);
                            // The multi-line reply uses "250-" for continuation and a final "250"
                            // line advertising PLAIN and LOGIN.
                            if (line.StartsWith("EHLO")) writer.Write("250-test\r\n250 AUTH PLAIN LOGIN\r\n");
                            else if (line == "AUTH PLAIN " + plain) writer.WriteLine("235 ok");
                            else if (line == "AUTH LOGIN" || line == login[0]) writer.WriteLine("334 go on");
                            else if (line == login[1]) writer.WriteLine("235 ok");
                            else if (line == "QUIT") { writer.WriteLine("221 bye"); break; }
                            else writer.WriteLine("535 refused");
                        }
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Stopping the listener makes a still-pending AcceptTcpClient throw, and the thread's
        /// catch ends it quietly.
        /// </summary>
        public void Dispose()
        {
            listener.Stop();
        }
    }
}
