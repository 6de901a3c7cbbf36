/*
 * Drives the program's user, department, company-settings and department-import forms against the
 * test database, then reads back the rows they leave. xUnit makes a new instance for each test, so
 * the constructor runs first every time: it connects, clears the user, department,
 * department-application and application tables, and swaps the two MessageHelper hooks for
 * recorders. Dispose restores the hooks and drops the application databases the test made. Forms
 * are run through Drive, which acts inside the modal dialog once it is shown, and results are
 * checked with Row and Count. The "db" collection keeps xUnit from running this class in parallel
 * with other classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CLDBCommon;
using Ocx11;
using Xunit;

[Collection("db")]
public class UsersTests : IDisposable
{
    /// <summary>
    /// Texts passed to MessageHelper.Show during one test, in order; a test looks here for the
    /// message that ends an import.
    /// </summary>
    private readonly List<string> shown = new List<string>();
    /// <summary>
    /// Texts passed to MessageHelper.Report; tests count these to see that a form refused its
    /// input.
    /// </summary>
    private readonly List<string> reported = new List<string>();
    /// <summary>
    /// Databases created by AddApp, added only after Create succeeds, so Dispose drops just those.
    /// </summary>
    private readonly List<string> appDbs = new List<string>();
    /// <summary>
    /// Field initializers run before the constructor body, so these hold the hooks as they were
    /// before the constructor replaced them.
    /// </summary>
    private readonly Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oldShow = MessageHelper.Show;
    private readonly Func<Form, int, string, string, DialogResult> oldReport = MessageHelper.Report;

    public UsersTests()
    {
        // Connect also makes this state the program's own, so the feature value set here is the
        // one the forms see.
        TestDb.Connect().loginInfo.feature = 3;
        TestDb.Exec("DELETE FROM es_user");
        // The department numbered '0' is kept; tests create departments under parent id 1 and
        // expect that parent to exist.
        TestDb.Exec("DELETE FROM es_dept WHERE dept_no <> '0'");
        TestDb.Exec("DELETE FROM es_dept_app");
        TestDb.Exec("DELETE FROM es_application");
        // Every message box is answered OK at once and its text recorded, so no modal box blocks
        // the test.
        MessageHelper.Show = (text, caption, buttons, icon) => { shown.Add(text); return DialogResult.OK; };
        MessageHelper.Report = (owner, number, text, title) => { reported.Add(text); return DialogResult.OK; };
    }

    public void Dispose()
    {
        MessageHelper.Show = oldShow;
        MessageHelper.Report = oldReport;
        // xUnit calls Dispose after failing tests too, so hooks and application databases never
        // carry over to the next test.
        foreach (string db in appDbs) TestDb.Exec("DROP DATABASE IF EXISTS " + db);
    }

    [Fact]
    public void UserIsAddedEditedAndDeleted()
    {
        int sales = AddDept("S", "Sales", 1);
        string appDb = AddApp(sales);
        using (UserEditDialog dialog = new UserEditDialog())
        {
            // Id 0 with department sales opens the dialog for a new user; it shows that
            // department's name.
            Assert.Equal(DialogResult.OK, Drive(dialog, () => dialog.ShowUserDialog(null, 0, sales), f =>
            {
                Assert.Equal("Sales", Text(f, "txtDept"));
                Text(f, "txtName", "Ann");
                Text(f, "txtLogin", "ann");
                Text(f, "txtMobile", "138");
                // The key-press handler is called as a typed key would call it, before the
                // password text is set.
                FormDriver.Call(f, "txtPassword_KeyPress", f, new KeyPressEventArgs('p'));
                Text(f, "txtPassword", "pw1");
                FormDriver.Click(f, "btnOk_Click");
            }));
        }
        // The stored password must equal DBHelper.SM3_Str("pw1"), not the plain text; Row turns
        // numbers into int, so dept_id compares equal to sales.
        Assert.Equal(new object[] { "Ann", sales, "138", DBHelper.SM3_Str("pw1") }, Row("SELECT name, dept_id, mobile_phone, pass_word FROM es_user WHERE login = 'ann'"));
        int id = Convert.ToInt32(Row("SELECT id FROM es_user WHERE login = 'ann'")[0]);

        using (UserEditDialog dialog = new UserEditDialog())
        {
            // A user id with department 0 edits the existing user; only the mobile changes, and
            // the next check shows the stored hash is unchanged.
            Assert.Equal(DialogResult.OK, Drive(dialog, () => dialog.ShowUserDialog(null, id, 0), f =>
            {
                Assert.Equal("ann", Text(f, "txtLogin"));
                Text(f, "txtMobile", "139");
                FormDriver.Click(f, "btnOk_Click");
            }));
        }
        Assert.Equal(new object[] { "139", DBHelper.SM3_Str("pw1") }, Row("SELECT mobile_phone, pass_word FROM es_user WHERE id = " + id));

        // A second user with the same login is refused with an error report (its text is a hidden string).
        using (UserEditDialog dialog = new UserEditDialog())
        {
            Assert.Equal(DialogResult.Cancel, Drive(dialog, () => dialog.ShowUserDialog(null, 0, sales), f =>
            {
                Text(f, "txtName", "Bob");
                Text(f, "txtLogin", "ann");
                FormDriver.Click(f, "btnOk_Click");
            }));
        }
        // Exactly one report, and the user count stays 1, so nothing was written for Bob.
        Assert.Single(reported);
        Assert.Equal(1, Count("es_user"));

        // The main window deletes a user this way; the copy in the linked application goes too.
        ESDeptRepo depts = new ESDeptRepo();
        depts.Connect(AppState.ConnectionState);
        // Copies department sales and its user into the application database; the count of 1 there
        // is what the delete must later remove.
        Assert.True(depts.SyncGlobalDeptAndUser(sales.ToString(), appDb), depts.ErrDescription);
        Assert.Equal(1, Count(appDb + ".es_user"));
        ESUserRepo users = new ESUserRepo();
        users.Connect(AppState.ConnectionState);
        // The user is read before the delete, because SyncGlobalUserDel is given the user object
        // after its row is gone.
        ESUser user = users.GetOne(id, null, false, false, false, false, null);
        Assert.True(users.DeleteGlobalUser(id));
        users.SyncGlobalUserDel(user);
        Assert.Equal(0, Count("es_user"));
        Assert.Equal(0, Count(appDb + ".es_user"));
    }

    [Fact]
    public void DepartmentIsAddedEditedAndDeletedOnlyWhenEmpty()
    {
        // Parent 1 is the kept root department; East is then made under Sales.
        Assert.Equal(DialogResult.OK, EditDept(0, 1, "S", "Sales"));
        int sales = Convert.ToInt32(Row("SELECT id FROM es_dept WHERE dept_no = 'S'")[0]);
        Assert.Equal(DialogResult.OK, EditDept(0, sales, "E", "East"));
        int east = Convert.ToInt32(Row("SELECT id FROM es_dept WHERE dept_no = 'E'")[0]);
        // Id east with parent 0 edits East; its parent stays sales, so the full name becomes
        // "Sales-North".
        Assert.Equal(DialogResult.OK, EditDept(east, 0, "E2", "North"));
        ESDeptRepo repo = new ESDeptRepo();
        repo.Connect(AppState.ConnectionState);
        ESDept dept = repo.GetOne(east, false);
        Assert.Equal(new object[] { "E2", "North", sales, "Sales-North" }, new object[] { dept.No, dept.Name, dept.SuperId, dept.FullName });

        // A second number "S" and the number "X-1" are both refused with a report, leaving three
        // rows: the root, Sales and North.
        Assert.Equal(DialogResult.Cancel, EditDept(0, 1, "S", "Other"));
        Assert.Equal(DialogResult.Cancel, EditDept(0, 1, "X-1", "Other"));
        Assert.Equal(2, reported.Count);
        Assert.Equal(3, Count("es_dept"));

        // What the main window looks at before it deletes: sub-departments, then users.
        ESUserRepo users = new ESUserRepo();
        users.Connect(AppState.ConnectionState);
        ESUser user = new ESUser { Login = "u", Name = "U", DeptId = east };
        Assert.True(users.SaveGlobalUser(ref user, null, true, false));
        // Sales has a sub-department and North has one user, the two things checked before a
        // delete; after the user goes, the list is empty.
        Assert.Contains(repo.GetList(-1, ""), d => d.SuperId == sales);
        Assert.Single(users.GetList("", 0, -1, east.ToString(), true, "", false, 0, false, true, false));
        Assert.True(users.DeleteGlobalUser(user.Id));
        Assert.Empty(users.GetList("", 0, -1, east.ToString(), true, "", false, 0, false, true, false));
        // The department is deleted by its number "E2", then the sync is given the object read
        // earlier; afterwards GetOne returns null and sets ErrNumber.
        Assert.True(repo.DeleteGlobalDept("E2", null));
        repo.SyncGlobalDeptDel(dept);
        Assert.Null(repo.GetOne(east, false));
        Assert.NotEqual(0, repo.ErrNumber);
    }

    [Fact]
    public void SubDepartmentsAreReordered()
    {
        int sales = AddDept("S", "Sales", 1);
        AddDept("A", "A", sales);
        AddDept("B", "B", sales);
        AddDept("C", "C", sales);
        using (DeptOrderForm form = new DeptOrderForm())
        {
            Assert.Equal(DialogResult.OK, Drive(form, () => form.ShowDialogForSelection(null, sales), f =>
            {
                // Row 2 is C, given the A B C order; moving it up and saving gives the numbers
                // with order values "A1 C2 B3".
                FormDriver.Field<MyGrid>(f, "deptGrid").SelectedRow(2);
                FormDriver.Click(f, "upButton_Click");
                FormDriver.Click(f, "saveButton_Click");
            }));
        }
        ESDeptRepo repo = new ESDeptRepo();
        repo.Connect(AppState.ConnectionState);
        Assert.Equal("A1 C2 B3", string.Join(" ", repo.GetList(sales, "").ConvertAll(d => d.No + d.OrdNum)));
    }

    [Fact]
    public void CompanySettingsAreSaved()
    {
        ESHomeRepo home = new ESHomeRepo();
        home.Connect(AppState.ConnectionState);
        // Accounting values are saved first; the form changes only name, address and phone, so 4,
        // 5, 6 and 1 must survive its save.
        Assert.True(home.SaveGlobal(new ESHome { CompanyName = "Old", AcctMonth = 4, AcctDay = 5, AcctTime = 6, AcctMonthType = (CESEnum_FiscalMonthInYear)1 }));
        using (CompanySettingsForm form = new CompanySettingsForm())
        {
            Assert.Equal(DialogResult.OK, Drive(form, () => form.ShowEditor(null), f =>
            {
                Assert.Equal("Old", Text(f, "companyNameBox"));
                Text(f, "companyNameBox", "ACME");
                Text(f, "addressBox", "Road 1");
                Text(f, "telBox", "12345");
                FormDriver.Click(f, "okButton_Click");
            }));
        }
        Assert.Equal(new object[] { "ACME", "Road 1", "12345", 4, 5, 6, 1 }, Row("SELECT company_name, address, tel, acct_month, acct_day, acct_time, acct_month_type FROM es_home"));
    }

    [Fact]
    public void DepartmentsAreImportedFromExcelAndABadRowIsReported()
    {
        AddApp(0);
        // The temp file is overwritten by each Export below and deleted at the end.
        string file = Path.Combine(Path.GetTempPath(), "users_dept_import.xls");
        DataTable sheet = new DataTable("Dept");
        // The four column headers the import reads; row I2 names I1 as its parent by number.
        foreach (string c in new[] { "部门编号", "部门名称", "上级部门编号", "部门全称" }) sheet.Columns.Add(c);
        sheet.Rows.Add("I1", "Dev", "0", "Dev");
        sheet.Rows.Add("I2", "Web", "I1", "Dev-Web");
        new ExcelOperator().Export(sheet, file);
        using (DeptImportDialog dialog = new DeptImportDialog())
        {
            Assert.Equal(DialogResult.OK, Drive(dialog, () => dialog.ShowAsDialog(null), f =>
            {
                Assert.True((bool)FormDriver.Call(f, "LoadExcel", file));
                dialog.FilePathBox.Text = file;
                // Three Next clicks take the wizard through to its import; the shown list then
                // holds the count message.
                for (int i = 0; i < 3; i++) FormDriver.Click(f, "btnNext_Click");
            }));
        }
        ESDeptRepo repo = new ESDeptRepo();
        repo.Connect(AppState.ConnectionState);
        ESDepts depts = repo.GetList(-1, "");
        Assert.Equal("0", depts.Find(d => d.FullName == "Dev").SuperNo);
        Assert.Equal("Dev", depts.Find(d => d.FullName == "Dev-Web").SuperFullName);
        Assert.Contains("共导入2个部门", shown);

        // A third row with an empty full name; two clicks leave the wizard at step 1, and closing
        // it gives Cancel.
        sheet.Rows.Add("I3", "Bad", "0", "");
        new ExcelOperator().Export(sheet, file);
        using (DeptImportDialog dialog = new DeptImportDialog())
        {
            Assert.Equal(DialogResult.Cancel, Drive(dialog, () => dialog.ShowAsDialog(null), f =>
            {
                FormDriver.Call(f, "LoadExcel", file);
                dialog.FilePathBox.Text = file;
                for (int i = 0; i < 2; i++) FormDriver.Click(f, "btnNext_Click");
                Assert.Equal(1, FormDriver.Field<int>(f, "dtStep"));
            }));
        }
        // The report text starts with the bad row's name in brackets.
        Assert.Contains(reported, m => m.StartsWith("[Bad]"));

        // Rows without a number are all imported, and each missing parent is made under the one above it.
        sheet.Rows.Clear();
        // With numbers and parent numbers empty, the full names alone give the path, so "Ops" and
        // "Ops-Tools" must be made as parents.
        sheet.Rows.Add("", "Api", "", "Ops-Tools-Api");
        sheet.Rows.Add("", "Db", "", "Ops-Db");
        new ExcelOperator().Export(sheet, file);
        using (DeptImportDialog dialog = new DeptImportDialog())
        {
            Assert.Equal(DialogResult.OK, Drive(dialog, () => dialog.ShowAsDialog(null), f =>
            {
                Assert.True((bool)FormDriver.Call(f, "LoadExcel", file));
                dialog.FilePathBox.Text = file;
                for (int i = 0; i < 3; i++) FormDriver.Click(f, "btnNext_Click");
            }));
        }
        depts = repo.GetList(-1, "");
        Assert.NotNull(depts.Find(d => d.FullName == "Ops-Tools-Api"));
        Assert.NotNull(depts.Find(d => d.FullName == "Ops-Db"));
        File.Delete(file);
    }

    [Fact]
    public void DepartmentsAreImportedFromAnApplication()
    {
        string appDb = AddApp(0);
        // The application's root has id 1 and Hr, id 7, sits under it; after the import Hr must
        // sit under the global department with id 1.
        TestDb.Exec("INSERT INTO " + appDb + ".es_dept (id, dept_no, name, super_id) VALUES (1, '0', 'Org', 0), (7, 'H', 'Hr', 1)");
        using (DeptImportDialog dialog = new DeptImportDialog())
        {
            Assert.Equal(DialogResult.OK, Drive(dialog, () => dialog.ShowAsDialog(null), f =>
            {
                // Index 1 of ddlFrom picks the application as the source instead of an Excel file.
                FormDriver.Field<MyNoEditCbo>(f, "ddlFrom").SelectedIndex = 1;
                for (int i = 0; i < 3; i++) FormDriver.Click(f, "btnNext_Click");
            }));
        }
        Assert.Equal(1, Convert.ToInt32(Row("SELECT COUNT(*) FROM es_dept WHERE name = 'Hr' AND super_id = 1")[0]));
    }

    [Fact]
    public void ImportedUsersAreSavedAllOrNone()
    {
        // The user import wizard cannot reach its last step (hidden strings), so its save is driven directly.
        int dev = AddDept("D", "Dev", 1);
        ESUserRepo repo = new ESUserRepo();
        repo.Connect(AppState.ConnectionState);
        ESUsers users = new ESUsers { new ESUser { Login = "a", Name = "A", DeptId = dev, Pwd = "1" }, new ESUser { Login = "a", Name = "B", DeptId = dev } };
        // The duplicate login "a" fails the whole batch, so even the valid first user is not
        // saved.
        Assert.False(repo.ImportGlobalUsers(users));
        Assert.NotEqual("", repo.ErrDescription);
        Assert.Equal(0, Count("es_user"));
        users[1].Login = "b";
        Assert.True(repo.ImportGlobalUsers(users), repo.ErrDescription);
        // After the rename both users are saved, each with the full name "Dev".
        Assert.Equal("Dev-Dev", string.Join("-", repo.GetAll().ConvertAll(u => u.DeptFullName)));
    }

    /// <summary>Shows the modal form, runs act in it and closes it if act left it open; act's failure is rethrown.</summary>
    private static DialogResult Drive(Form form, Func<DialogResult> show, Action<Form> act)
    {
        Exception error = null;
        FormDriver.WhenShown(form, f =>
        {
            // The failure is caught inside the callback and rethrown after show returns, with the
            // original kept as the inner exception.
            try { act(f); } catch (Exception e) { error = e; }
            // If act did not close the form, Close ends the modal loop; WinForms then returns
            // Cancel for the dialog.
            if (f.Visible) f.Close();
        });
        DialogResult result = show();
        if (error != null) throw new Exception("in the dialog", error);
        return result;
    }

    private DialogResult EditDept(int id, int parent, string no, string name)
    {
        using (DeptEditForm form = new DeptEditForm())
        {
            return Drive(form, () => form.ShowEdit(null, id, parent), f =>
            {
                // The form's text boxes are reached as fields, not through FormDriver.
                form.codeTextBox.Text = no;
                form.nameTextBox.Text = name;
                FormDriver.Click(f, "okButton_Click");
            });
        }
    }

    private static int AddDept(string no, string name, int parent)
    {
        ESDeptRepo repo = new ESDeptRepo();
        repo.Connect(AppState.ConnectionState);
        ESDept d = new ESDept { No = no, Name = name, SuperId = parent };
        // Save fills in d.Id, which the caller uses as the new department's id.
        Assert.True(repo.Save(d, null, null), repo.ErrDescription);
        return d.Id;
    }

    /// <summary>An application with a database of its own, linked to the department deptId (none for 0).</summary>
    private string AddApp(int deptId)
    {
        // Eight hex digits of a new Guid make a unique name, used as the application name, alias
        // and database.
        string db = "users_app_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        ESApplicationRepo apps = new ESApplicationRepo();
        apps.Connect(AppState.ConnectionState);
        cESApplication app = new cESApplication { AppName = db, Alias = db, Db = db };
        Assert.True(apps.Create(app, true), apps.ErrDescription);
        appDbs.Add(db);
        ESDeptRepo depts = new ESDeptRepo();
        depts.Connect(AppState.ConnectionState);
        // Id 0 makes an application linked to no department.
        if (deptId > 0) Assert.True(depts.SaveDeptApp(deptId, app.AppId), depts.ErrDescription);
        return db;
    }

    private static string Text(Form f, string name)
    {
        return FormDriver.Field<Control>(f, name).Text;
    }

    private static void Text(Form f, string name, string value)
    {
        FormDriver.Field<Control>(f, name).Text = value;
    }

    private static object[] Row(string sql)
    {
        using (IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(AppState.ConnectionState, TestDb.Name))
        {
            IESRecordset rs = dba.Query(sql, null);
            Assert.NotNull(rs);
            // Only the first row is read; the callers' queries return one row.
            rs.MoveFirst();
            object[] row = new object[rs.fieldCount];
            for (int i = 0; i < row.Length; i++)
            {
                object v = rs.get_fields(i, null);
                // Strings are kept and anything else becomes int, so MySQL's COUNT(*) and numeric
                // columns compare equal to int values in the asserts.
                row[i] = v is string ? v : (object)Convert.ToInt32(v);
            }
            return row;
        }
    }

    private static int Count(string table)
    {
        // The cast holds because Row has already converted the count to int.
        return (int)Row("SELECT COUNT(*) FROM " + table)[0];
    }
}
