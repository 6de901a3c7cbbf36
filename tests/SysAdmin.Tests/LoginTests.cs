/*
 * Drives the login, password, server settings and policy dialogs, then checks what the
 * repositories and AppState read back. MessageHelper's Show and Report are replaced by recorders
 * for each test and restored in Dispose, so each refusal appears in messages as "show:text" or
 * "error:number". Tests in the "db" collection run one at a time, because they share tables and
 * the static AppState. Several tests type wrong input first and check that the dialog stays open,
 * then type valid input so that ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CLDBCommon;
using Xunit;

/// <summary>Login, passwords and the security rules, through the dialogs that set them.</summary>
[Collection("db")]
public class LoginTests : IDisposable
{
    private readonly Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> show = MessageHelper.Show;
    private readonly Func<Form, int, string, string, DialogResult> report = MessageHelper.Report;
    private readonly List<string> messages = new List<string>();

    /// <summary>
    /// Unlike AiParamTests, Report here records only the error number, so assertions compare codes
    /// such as -1 and 38004.
    /// </summary>
    public LoginTests()
    {
        TestDb.Connect();
        MessageHelper.Show = (text, title, buttons, icon) => { messages.Add("show:" + text); return DialogResult.OK; };
        MessageHelper.Report = (owner, number, text, title) => { messages.Add("error:" + number); return DialogResult.OK; };
    }

    public void Dispose()
    {
        MessageHelper.Show = show;
        MessageHelper.Report = report;
    }

    /// <summary>
    /// The row is deleted and inserted again, so exactly one SysPwd row holds the given value. The
    /// other tests pass a hash from DBHelper.SM3_Str, the form in which the password is stored.
    /// </summary>
    private static void SetSysPwd(string stored)
    {
        TestDb.Exec("DELETE FROM es_sys_setting WHERE setting_key = 'SysPwd'");
        TestDb.Exec("INSERT INTO es_sys_setting (setting_key, setting_value) VALUES ('SysPwd', @v)", new cESParams().Add("v", stored));
    }

    /// <summary>
    /// Counts log rows for app number 4, the appNo that login is expected to set, and gives -1 if
    /// no count can be read.
    /// </summary>
    private static int AdminLogCount()
    {
        using (IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(TestDb.Connect(), TestDb.Name))
        {
            return dba.Query("SELECT COUNT(*) FROM es_sys_log WHERE app_no = 4", new cESParams()).get_fieldsInt(0, -1);
        }
    }

    private static bool CheckPwd(string pwd)
    {
        ESSysSettingRepo repo = new ESSysSettingRepo();
        repo.Connect(AppState.ConnectionState);
        return repo.CheckPwd(pwd, false);
    }

    /// <summary>Runs PasswordDialog, typing old and new passwords and pressing OK once per entry of tries.</summary>
    private static bool RunPasswordDialog(ref bool hideOld, params string[][] tries)
    {
        // ShowPasswordDialog fills this in through its ref argument.
        bool changed = false;
        using (PasswordDialog dialog = new PasswordDialog())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                foreach (string[] t in tries)
                {
                    FormDriver.Field<TextBox>(f, "textBoxPassword").Text = t[0];
                    FormDriver.Field<TextBox>(f, "textBoxNewPasswordFirst").Text = t[1];
                    FormDriver.Field<TextBox>(f, "textBoxNewPasswordSecond").Text = t[2];
                    FormDriver.Click(f, "btnOk_Click");
                }
                // Closes the dialog if no try succeeded, so ShowPasswordDialog returns and the
                // test cannot hang.
                if (f.Visible) f.Close();
            });
            // hideOld is both input and output: the caller's value goes in, and the dialog may
            // change it.
            dialog.ShowPasswordDialog(null, ref hideOld, ref changed);
        }
        return changed;
    }

    [Fact]
    public void FirstStartPasswordIsSetThenLoginAcceptsItAndRefusesAnother()
    {
        SetSysPwd("");
        bool hideOld = true;
        // The old password is left empty, and the two new entries differ only by the spaces around
        // " first1 ". The change is still expected to succeed, and hideOld comes back false.
        Assert.True(RunPasswordDialog(ref hideOld, new[] { "", " first1 ", "first1" }));
        Assert.False(hideOld);
        // Clears the password cached in AppState, so the check on Password below shows what the
        // login itself stored.
        AppState.SetPassword("");
        // The count is taken before login, so the test can check that exactly one log row is
        // added.
        int logs = AdminLogCount();
        bool loggedIn = false;
        using (LoginForm form = new LoginForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                FormDriver.Field<TextBox>(f, "workPasswordTextBox").Text = "other";
                // A wrong password keeps the form open and is reported as error -1.
                FormDriver.Click(f, "LoginButton_Click");
                Assert.True(f.Visible);
                // The password is typed with spaces around it and is accepted. AppState.Password
                // then holds the trimmed "first1".
                FormDriver.Field<TextBox>(f, "workPasswordTextBox").Text = " first1 ";
                FormDriver.Click(f, "LoginButton_Click");
            });
            form.ShowLoginDialog(null, ref loggedIn);
        }
        Assert.True(loggedIn);
        Assert.Equal(new[] { "error:-1" }, messages);
        Assert.Equal("first1", AppState.Password);
        Assert.Equal(4, AppState.ConnectionState.loginInfo.appNo);
        // Login is expected to fill in loginInfo: app number 4, and a work directory under the
        // application's start-up path.
        Assert.Equal(Application.StartupPath + "\\SysAdmin", AppState.ConnectionState.loginInfo.workDir);
        Assert.Equal(logs + 1, AdminLogCount());
    }

    [Fact]
    public void PasswordIsChangedOnlyWithTheOldOneAndMatchingEntries()
    {
        SetSysPwd(DBHelper.SM3_Str("old1"));
        bool hideOld = false;
        // The first try has mismatched new entries and gives error 38004. The second has the wrong
        // old password and gives error -1. The third is correct and succeeds. The order of
        // messages follows the order of the tries.
        bool changed = RunPasswordDialog(ref hideOld,
            new[] { "old1", "new1", "new2" },
            new[] { "wrong", "new1", "new1" },
            new[] { "old1", "new1", "new1" });
        Assert.True(changed);
        Assert.Equal(new[] { "error:38004", "error:-1" }, messages);
        Assert.True(CheckPwd("new1"));
        Assert.False(CheckPwd("old1"));
    }

    [Fact]
    public void ForgottenPasswordIsResetWithTheDatabasePasswordAsKey()
    {
        SetSysPwd(DBHelper.SM3_Str("lost1"));
        using (ForgotPasswordForm form = new ForgotPasswordForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                FormDriver.Field<TextBox>(f, "newPasswordTextBox").Text = "reset1";
                FormDriver.Field<TextBox>(f, "confirmPasswordTextBox").Text = "reset1";
                // A wrong reset key is refused with error -1 and the form stays open. The database
                // password from the connection state is then accepted as the key.
                FormDriver.Field<TextBox>(f, "resetKeyTextBox").Text = "not the key";
                FormDriver.Click(f, "okButton_Click");
                FormDriver.Field<TextBox>(f, "resetKeyTextBox").Text = AppState.ConnectionState.dbPwd;
                FormDriver.Click(f, "okButton_Click");
            });
            Assert.Equal(DialogResult.OK, form.ShowCenteredDialog(null));
        }
        // Only the first message is checked, the refusal of the wrong key.
        Assert.Equal("error:-1", messages[0]);
        Assert.True(CheckPwd("reset1"));
        Assert.False(CheckPwd("lost1"));
    }

    [Fact]
    public void IpAllowListIsSavedAndClearedWhenTheRestrictionIsOff()
    {
        TestDb.Exec("DELETE FROM es_sys_setting WHERE setting_key = 'IpList'");
        // Runs twice, once with the restriction on and once with it off.
        foreach (bool restrict in new[] { true, false })
        {
            using (ServerSettingsForm form = new ServerSettingsForm())
            {
                FormDriver.WhenShown(form, f =>
                {
                    // The box is ticked before the list is typed, so both rounds enter the list
                    // the same way. Only the state of the box when OK is pressed differs: when it
                    // is off, the saved list is expected to be empty.
                    FormDriver.Field<CheckBox>(f, "restrictCheckBox").Checked = true;
                    FormDriver.Field<TextBox>(f, "ipListTextBox").Text = "192.168.1.0/24;10.0.0.5";
                    FormDriver.Field<CheckBox>(f, "restrictCheckBox").Checked = restrict;
                    FormDriver.Click(f, "OkButton_Click");
                });
                Assert.Equal(DialogResult.OK, form.ShowSettingsDialog());
            }
            ESSysSettingRepo repo = new ESSysSettingRepo();
            repo.Connect(AppState.ConnectionState);
            Assert.Equal(restrict ? "192.168.1.0/24;10.0.0.5" : "", repo.GetOption(false).IpList);
        }
    }

    [Fact]
    public void TemporaryDeletePasswordIsStoredHashedAndCheckedAsTheMainWindowDoes()
    {
        TestDb.Exec("DELETE FROM es_tmp_safe");
        // The first round sets "del1". The second round (null) only presses OK, and the same
        // assertions then show that the stored hash and the flag survive a save without typing.
        foreach (string typed in new[] { "del1", null })
        {
            using (PasswordSettingsDialog dialog = new PasswordSettingsDialog())
            {
                FormDriver.WhenShown(dialog, f =>
                {
                    // In the null round, OK is pressed on the dialog exactly as it opened.
                    if (typed == null) { FormDriver.Click(f, "OkButton_Click"); return; }
                    dialog.RequireAppPwdCheck.Checked = true;
                    FormDriver.Field<RadioButton>(f, "NeedPasswordRadio").Checked = true;
                    Assert.True(dialog.CustomPasswordTextBox.Enabled);
                    // OK with a password required but none typed is refused with error -1, and the
                    // dialog stays open.
                    FormDriver.Click(f, "OkButton_Click");
                    Assert.True(f.Visible);
                    dialog.CustomPasswordTextBox.Text = typed;
                    FormDriver.Click(f, "OkButton_Click");
                });
                Assert.Equal(DialogResult.OK, dialog.ShowPasswordDialog());
            }
            ESTmpSafeRepo repo = new ESTmpSafeRepo();
            repo.Connect(AppState.ConnectionState);
            ESTmpSafe safe = repo.GetOne();
            Assert.True(safe.DelAppNeedPwd);
            // The delete password is stored as its SM3 hash, not as plain text.
            Assert.Equal(DBHelper.SM3_Str("del1"), safe.DelPwd);
            Assert.NotEqual(DBHelper.SM3_Str("wrong"), safe.DelPwd);
        }
        // Across both rounds, the only message is the single refusal from the first round.
        Assert.Equal(new[] { "error:-1" }, messages);
    }

    [Fact]
    public void ManagementPasswordStaysStoredWhenTheDeleteSettingsAreSavedAgain()
    {
        TestDb.Exec("DELETE FROM es_tmp_safe");
        foreach (string typed in new[] { "mgr1", null })
        {
            using (PasswordSettingsDialog dialog = new PasswordSettingsDialog())
            {
                FormDriver.WhenShown(dialog, f =>
                {
                    // In the first round, the same text goes into both the new and confirm boxes.
                    // In the second round, OK is pressed without typing.
                    if (typed != null) dialog.NewPasswordTextBox.Text = dialog.ConfirmPasswordTextBox.Text = typed;
                    FormDriver.Click(f, "OkButton_Click");
                });
                Assert.Equal(DialogResult.OK, dialog.ShowPasswordDialog());
            }
        }
        ESTmpSafeRepo repo = new ESTmpSafeRepo();
        repo.Connect(AppState.ConnectionState);
        // The management password is expected in plain form and unchanged after the second save.
        Assert.Equal("mgr1", repo.GetOne().Pwd);
        Assert.Empty(messages);
    }

    [Fact]
    public void AccountPolicyIsSavedAndReadBackAndAnOverlongMinimumIsRefused()
    {
        TestDb.Exec("DELETE FROM es_login_rule");
        // MaintainUser is set so that the OK button is enabled. The last dialog in this test shows
        // the opposite case.
        AppState.SystemSetting = new cESSysSetting { MaintainUser = true };
        using (LoginRuleDialog dialog = new LoginRuleDialog())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                dialog.pwdMinLenCheck.Checked = true;
                // A minimum length of 100 is refused with "PwdMinLen2Long" and the dialog stays
                // open. Valid values are then entered and saved, with "OperateOk".
                dialog.pwdMinLenBox.Text = "100";
                FormDriver.Click(f, "okButton_Click");
                Assert.True(f.Visible);
                dialog.pwdMinLenBox.Text = "8";
                dialog.pwdMaxDayCheck.Checked = true;
                dialog.pwdMaxDayBox.Text = "90";
                dialog.pwdExpireNotLoginCheck.Checked = true;
                dialog.caseMixedCheck.Checked = true;
                dialog.errTimesCheck.Checked = true;
                dialog.errTimesBox.Text = "5";
                dialog.awakeAutoCheck.Checked = true;
                dialog.sleepMinutesBox.Text = "30";
                FormDriver.Click(f, "okButton_Click");
            });
            Assert.Equal(DialogResult.OK, dialog.ShowAndGetResult());
        }
        Assert.Equal(new[] { "show:PwdMinLen2Long", "show:OperateOk" }, messages);
        ESGlobalSafeRepo repo = new ESGlobalSafeRepo();
        repo.Connect(AppState.ConnectionState);
        CESType_LoginRule rule = repo.GetLoginRule();
        // PwdCycle stays 0 and PwdNumCharMixed stays false because their boxes were never ticked.
        Assert.Equal(new[] { 8, 90, 5, 30, 0 }, new[] { rule.PwdMinLen, rule.PwdMaxDay, rule.ErrTimesAllowed, rule.SleepMinutes, rule.PwdCycle });
        Assert.True(rule.PwdExpNotLogin && rule.PwdCaseMixed && rule.AwakeAutomatically && !rule.PwdNumCharMixed);
        // The dialog is opened again to check that it loads the saved policy into its fields.
        using (LoginRuleDialog dialog = new LoginRuleDialog())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                Assert.Equal("8", dialog.pwdMinLenBox.Text);
                Assert.Equal("30", dialog.sleepMinutesBox.Text);
                Assert.False(dialog.pwdCycleCheck.Checked);
                FormDriver.Click(f, "cancelButton_Click");
            });
            Assert.Equal(DialogResult.Cancel, dialog.ShowAndGetResult());
        }
        // Without the right to maintain users the policy cannot be saved over.
        AppState.SystemSetting = new cESSysSetting { MaintainUser = false };
        using (LoginRuleDialog dialog = new LoginRuleDialog())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                Assert.False(FormDriver.Field<Control>(f, "okButton").Enabled);
                FormDriver.Click(f, "cancelButton_Click");
            });
            Assert.Equal(DialogResult.Cancel, dialog.ShowAndGetResult());
        }
    }

    [Fact]
    public void AccessPolicyIsSavedAndReadBackWithAnUnchosenDepartmentSavedAsTheFirst()
    {
        TestDb.Exec("DELETE FROM es_acl_rule");
        using (AclRuleEditForm form = new AclRuleEditForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                form.RwDeptScopeRadio.Checked = true;
                // Department index 2 is expected to be stored as RWDeptSet 2.
                form.RwDeptCombo.SelectedIndex = 2;
                // The three-state box is stored as the number of its CheckState, 2 for
                // Indeterminate.
                form.RwRoleCheckBox.CheckState = CheckState.Indeterminate;
                form.DgnDeptScopeRadio.Checked = true;
                // No design department is chosen. The test expects DgnDeptSet to be saved as 0,
                // the first entry.
                form.DgnDeptCombo.SelectedIndex = -1;
                form.RwDesignAuthCheckBox.Checked = true;
                form.AllUsersCheckBox.Checked = true;
                // Sets the private designUserIds directly to "7 9". The test expects this text to
                // be saved as DesignAllUserIds, while the view list stays empty.
                typeof(AclRuleEditForm).GetField("designUserIds", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "7 9");
                FormDriver.Click(f, "SaveButton_Click");
            });
            Assert.Equal(DialogResult.OK, form.ShowEditDialog());
        }
        ESGlobalSafeRepo repo = new ESGlobalSafeRepo();
        repo.Connect(AppState.ConnectionState);
        CESType_AclRule rule = repo.GetAclRule();
        Assert.Equal(new[] { 1, 2, (int)CheckState.Indeterminate, 2, 0 }, new[] { rule.RWScope, rule.RWDeptSet, rule.RWRoleSet, rule.DgnScope, rule.DgnDeptSet });
        Assert.True(rule.RWHasDesignAuth);
        Assert.Equal(new[] { "show:" }, messages);
        Assert.Equal("7 9", rule.DesignAllUserIds);
        Assert.Equal("", rule.DesignAllViewUserIds);
        // Reopening the form checks that the radios, the combo index and the three-state box are
        // restored from the saved rule.
        using (AclRuleEditForm form = new AclRuleEditForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                Assert.True(form.RwDeptScopeRadio.Checked && form.DgnDeptScopeRadio.Checked && form.AllUsersCheckBox.Checked);
                Assert.Equal(2, form.RwDeptCombo.SelectedIndex);
                Assert.Equal(CheckState.Indeterminate, form.RwRoleCheckBox.CheckState);
                FormDriver.Click(f, "CancelButton_Click");
            });
            Assert.Equal(DialogResult.Cancel, form.ShowEditDialog());
        }
    }

    [Fact]
    public void AccessPolicyReadsBackTwoDesignAndViewUsersByName()
    {
        TestDb.Exec("DELETE FROM es_acl_rule");
        // Leftover test users are removed first, so the insert below does not meet rows from an
        // earlier run.
        TestDb.Exec("DELETE FROM es_user WHERE login IN ('acl1', 'acl2')");
        TestDb.Exec("INSERT INTO es_user (login, name, ip_list, mac_list) VALUES ('acl1', 'AclAnn', '', ''), ('acl2', 'AclBob', '', '')");
        ESUserRepo users = new ESUserRepo();
        users.Connect(AppState.ConnectionState);
        // The ids are joined with commas, and the rule is saved straight through the repository,
        // not through the form.
        string ids = string.Join(",", users.GetAll().FindAll(u => u.Login.StartsWith("acl")).ConvertAll(u => u.Id));
        ESGlobalSafeRepo repo = new ESGlobalSafeRepo();
        repo.Connect(AppState.ConnectionState);
        Assert.True(repo.SetAclRule(new CESType_AclRule { DesignAllUserIds = ids, DesignAllViewUserIds = ids }));
        using (AclRuleEditForm form = new AclRuleEditForm())
        {
            FormDriver.WhenShown(form, f =>
            {
                // The form is expected to show the users' names, comma-joined in id order, instead
                // of the stored ids.
                Assert.Equal("AclAnn,AclBob", form.UserIdsTextBox.Text);
                Assert.Equal("AclAnn,AclBob", form.ViewUserIdsTextBox.Text);
                FormDriver.Click(f, "CancelButton_Click");
            });
            form.ShowEditDialog();
        }
        // Removes the two users again so later tests see the user table without them.
        TestDb.Exec("DELETE FROM es_user WHERE login IN ('acl1', 'acl2')");
    }
}
