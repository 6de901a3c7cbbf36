/*
 * Edits one department in a modal dialog, either an existing one or a new one under an optional
 * parent. ShowEdit stores the department id and parent id and then shows the form. Its Load
 * handler connects the repository and fills the fields, or only the parent name when creating. The
 * picker button changes the parent id held by the form. OK validates the text, copies it onto the
 * department object, checks uniqueness, saves, and then syncs the saved record with its previous
 * parent, name and path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

internal partial class DeptEditForm : BaseForm
{
    internal MetroFramework.Controls.MetroLabel nameRequiredLabel;

    /// <summary>
    /// Working department object, replaced several times. Load replaces it when editing, or when a
    /// parent is given, in which case it briefly holds the parent record. OK replaces it for a new
    /// department, and a successful save replaces it once more.
    /// </summary>
    private ESDept dept = CreateDept();

    /// <summary>
    /// Repository used for connecting, loading, the uniqueness check and saving. Its ErrNumber and
    /// ErrDescription supply the details shown in error dialogs after a failed call.
    /// </summary>
    private ESDeptRepo deptRepo = CreateDeptRepo();

    /// <summary>
    /// Id of the department being edited, set by ShowEdit before the dialog opens. A value of 0
    /// means OK creates a new department.
    /// </summary>
    private int deptId;

    /// <summary>
    /// Parent department id. ShowEdit sets it, Load overwrites it from the edited record, and the
    /// picker changes it. OK writes it onto the department.
    /// </summary>
    private int superId;

    internal MetroFramework.Controls.MetroLabel codeRequiredLabel;

    internal MetroFramework.Controls.MetroLabel hintLabel;

    internal MetroFramework.Controls.MetroCheckBox isOrgCheckBox;

    internal MetroFramework.Controls.MetroButton cancelButton;

    internal MetroFramework.Controls.MetroButton okButton;

    internal MetroFramework.Controls.MetroButton selectParentButton;

    internal MetroFramework.Controls.MetroTextBox parentTextBox;

    internal MetroFramework.Controls.MetroTextBox nameTextBox;

    internal MetroFramework.Controls.MetroTextBox codeTextBox;

    internal MetroFramework.Controls.MetroLabel parentLabel;

    internal MetroFramework.Controls.MetroLabel nameLabel;

    internal MetroFramework.Controls.MetroLabel codeLabel;

    private IContainer components;

    public DeptEditForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs as the dialog opens, so ShowEdit must already have set deptId and superId. If loading
    /// fails, the error is shown and the fields stay empty, but the form remains open.
    /// </summary>
    private void DeptEditForm_Load(object sender, EventArgs e)
    {
        ConnectDb(deptRepo, AppState.ConnectionState, "", "");
        if (this.deptId != 0)
        {
            // Edit mode fills the fields from the stored record. It also replaces superId with the
            // record's own parent id, so the parentId passed to ShowEdit has no effect when
            // editing.
            dept = GetDept(deptRepo, deptId, false);
            if (this.dept == null)
            {
                MessageHelper.OpenErrorDialog(this, GetErrorNumber(deptRepo), GetErrorDescription(deptRepo), GetText(this));
                return;
            }
            SetText(codeTextBox, GetDeptNo(dept));
            SetText(nameTextBox, GetDeptName(dept));
            SetChecked(isOrgCheckBox, GetIsOrg(dept));
            SetText(parentTextBox, GetSuperFullName(dept));
            this.superId = GetSuperId(dept);
        }
        else
        {
            if (superId != 0)
            {
                dept = GetDept(deptRepo, superId, false);
                if (this.dept == null)
                {
                    MessageHelper.OpenErrorDialog(this, GetErrorNumber(deptRepo), GetErrorDescription(deptRepo), GetText(this));
                    return;
                }
                // Create mode with a parent shows only the parent's Name, while edit mode shows
                // SuperFullName. The parent object left in dept is not saved, because
                // okButton_Click creates a fresh object when deptId is 0.
                SetText(parentTextBox, GetDeptName(dept));
            }
        }
    }

    public DialogResult ShowEdit(Form owner, int editDeptId, int parentId)
    {
        // Both ids must be stored before ShowDialog, because the Load handler reads them as the
        // dialog opens. For example, ShowEdit(owner, 0, 12) creates a new department under id 12,
        // and ShowEdit(owner, 5, 0) edits department 5.
        deptId = editDeptId;
        superId = parentId;
        SetStartPosition(this, FormStartPosition.CenterParent);
        return ShowDialogFor(this, owner);
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        // The result is set before Close so that ShowDialog in ShowEdit returns Cancel to the
        // caller.
        SetDialogResult(this, DialogResult.Cancel);
        CloseForm(this);
    }

    private bool ValidateInput()
    {
        try
        {
            // Code and name must each contain a non-whitespace character, so null, "" and "   "
            // all fail. This check sees the untrimmed text; trimming happens later in
            // okButton_Click.
            if (IsBlank(GetText(this.codeTextBox)) || IsBlank(GetText(this.nameTextBox)))
            {
                MessageHelper.OpenErrorDialog(this, 51113, LocalizationHelper.TranslateKey(51113, Module.fy<string>(497270985u)), "");
                return false;
            }
            // For example, the name "R-D" has '-' at index 1. IndexOfAny returns 1, which is at
            // least 0, so the input is rejected with message 51116.
            if (HasInvalidChars(GetText(this.nameTextBox)) || HasInvalidChars(GetText(this.codeTextBox)))
            {
                MessageHelper.OpenErrorDialog(this, 51116, LocalizationHelper.TranslateKey(51116, Module.fy<string>(3020893177u)), "");
                return false;
            }
            return true;
        }
        catch (Exception ex)
        {
            // Any exception during validation is reported with number -1 and counts as invalid
            // input, so okButton_Click stops there.
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), GetExceptionSource(ex));
            return false;
        }
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        try
        {
            // Validation runs first, so dept is left untouched when the text is rejected.
            if (!ValidateInput())
            {
                return;
            }
            if (this.deptId == 0)
            {
                // A new object with Id 0 replaces whatever Load put in dept. As a result, a parent
                // record loaded in create mode is never modified here.
                dept = CreateDept();
                SetDeptId(dept, 0);
            }
            // The previous parent, name and path are read before the setters below, because
            // SyncGlobalDept needs the values from before this edit. For a new department they
            // come from the empty object. A blank path is passed on as "".
            int oldSuperId = GetSuperId(this.dept);
            string oldName = GetDeptName(this.dept);
            string oldPath = IsBlank(GetDeptPath(this.dept)) ? "" : GetDeptPath(this.dept);
            // Code and name are trimmed before they are stored, so " A01 " is saved as "A01".
            SetDeptNo(dept, TrimText(GetText(this.codeTextBox)));
            SetDeptName(dept, TrimText(GetText(this.nameTextBox)));
            SetSuperId(dept, this.superId);
            SetIsOrg(dept, IsChecked(this.isOrgCheckBox));
            string message = "";
            // When the check fails, the repository fills message. That text is inserted into the
            // localized format for error 51114, and the dialog stays open.
            if (!CheckUnique(deptRepo, dept, ref message))
            {
                string format = LocalizationHelper.TranslateKey(51114, Module.fv<string>(5312815u));
                MessageHelper.OpenErrorDialog(this, 51114, MessageHelper.FormatString(format, new object[] { message }), "");
                return;
            }
            // Save is called with a null accessor and null settings. On failure the repository's
            // error number and description are shown, and the dialog stays open.
            if (!SaveDept(deptRepo, dept, null, null))
            {
                MessageHelper.OpenErrorDialog(this, GetErrorNumber(deptRepo), GetErrorDescription(deptRepo), "");
                return;
            }
            // After saving, dept becomes the repository's MyObj, so the sync step works on the
            // repository's current object rather than the form's copy.
            dept = GetRepoDept(this.deptRepo);
            // isNew is derived from deptId, which stays 0 for a new department even after the
            // save.
            SyncGlobalDept(this.deptRepo, this.dept, oldSuperId, oldName, oldPath, this.deptId == 0);
            SetDialogResult(this, DialogResult.OK);
            CloseForm(this);
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), GetExceptionSource(ex));
        }
    }

    /// <summary>
    /// Opens the department picker seeded with the current superId. The selection comes back as one
    /// '|'-separated string.
    /// </summary>
    private void selectParentButton_Click(object sender, EventArgs e)
    {
        try
        {
            string filter = "";
            string selected = "";
            DeptPickerDialog picker = new DeptPickerDialog(false);
            string currentId = this.superId.ToString();
            bool pickerFlag = false;
            if (picker.ShowPicker(ref currentId, ref selected, ref pickerFlag, false, filter, false, false, false) == DialogResult.OK)
            {
                // A blank selection, or a blank first field, leaves the current parent unchanged.
                if (IsBlank(selected))
                {
                    return;
                }
                string[] parts = SplitText(selected, new char[]
                {
                    '|'
                });
                // Field 0 is the id and field 1 the display name; field 4 is read below as a path.
                // For example, a selection with id "12" and name "Sales" shows "Sales" in
                // parentTextBox and sets superId to 12.
                string selectedId = parts[0];
                string selectedName = parts[1];
                if (IsBlank(selectedId))
                {
                    return;
                }
                // This check applies only when editing an existing department. If the chosen
                // department's path contains deptId wrapped in the two fixed strings, the choice
                // is refused with warning 51115, and neither the parent text nor superId changes.
                if (this.deptId > 0)
                {
                    string selectedPath = parts[4];
                    if (TextContains(selectedPath, ConcatText(Module.fw<string>(3931570084u), deptId, Module.fz<string>(3997841047u))))
                    {
                        MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(51115, Module.fz<string>(3379787043u)), false, "");
                        return;
                    }
                }
                SetText(parentTextBox, selectedName);
                // Convert.ToInt32 throws FormatException for non-numeric text, and the catch below
                // reports it as error -1.
                superId = ToInt(selectedId);
            }
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, GetExceptionMessage(ex), GetExceptionSource(ex));
        }
    }

    protected override void Dispose(bool disposing)
    {
        // components is disposed only when disposing is true, before the base form releases its
        // own resources.
        if (disposing && this.components != null)
        {
            DisposeComponent(components);
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds every control, sets its layout, and wires the Load and Click handlers. Without the
    /// AddLoadHandler call here, DeptEditForm_Load would never run. The parent box is read-only, so
    /// the parent can change only through the picker. Code and name entry are capped at 20 and 50
    /// characters.
    /// </summary>
    private void InitializeComponent()
    {
        this.nameRequiredLabel = new MetroFramework.Controls.MetroLabel();
        this.codeRequiredLabel = new MetroFramework.Controls.MetroLabel();
        this.hintLabel = new MetroFramework.Controls.MetroLabel();
        this.isOrgCheckBox = new MetroFramework.Controls.MetroCheckBox();
        this.cancelButton = new MetroFramework.Controls.MetroButton();
        this.okButton = new MetroFramework.Controls.MetroButton();
        this.selectParentButton = new MetroFramework.Controls.MetroButton();
        this.parentTextBox = new MetroFramework.Controls.MetroTextBox();
        this.nameTextBox = new MetroFramework.Controls.MetroTextBox();
        this.codeTextBox = new MetroFramework.Controls.MetroTextBox();
        this.parentLabel = new MetroFramework.Controls.MetroLabel();
        this.nameLabel = new MetroFramework.Controls.MetroLabel();
        this.codeLabel = new MetroFramework.Controls.MetroLabel();
        SuspendControlLayout(this);
        SetAutoSize(nameRequiredLabel, true);
        SetBackColor(nameRequiredLabel, Color.Transparent);
        SetForeColor(nameRequiredLabel, Color.Red);
        SetLocation(nameRequiredLabel, new Point(436, 88));
        SetControlName(nameRequiredLabel, Module.fw<string>(3383812882u));
        SetSize(nameRequiredLabel, new Size(15, 20));
        SetTabIndex(nameRequiredLabel, 98);
        SetText(nameRequiredLabel, Module.fv<string>(2785285940u));
        SetUseCustomForeColor(nameRequiredLabel, true);
        SetAutoSize(codeRequiredLabel, true);
        SetBackColor(codeRequiredLabel, Color.Transparent);
        SetForeColor(codeRequiredLabel, Color.Red);
        SetLocation(codeRequiredLabel, new Point(436, 50));
        SetControlName(codeRequiredLabel, Module.fv<string>(3332761913u));
        SetSize(codeRequiredLabel, new Size(15, 20));
        SetTabIndex(codeRequiredLabel, 97);
        SetText(codeRequiredLabel, Module.fx<string>(378836575u));
        SetUseCustomForeColor(codeRequiredLabel, true);
        SetAutoSize(hintLabel, true);
        SetBackColor(hintLabel, Color.Transparent);
        SetForeColor(hintLabel, Color.Red);
        SetLocation(hintLabel, new Point(20, 200));
        SetControlName(hintLabel, Module.fz<string>(3738073811u));
        SetSize(hintLabel, new Size(153, 20));
        SetTabIndex(hintLabel, 96);
        SetTag(hintLabel, Module.fv<string>(4225136350u));
        SetText(hintLabel, Module.fy<string>(1916808468u));
        SetUseCustomForeColor(hintLabel, true);
        SetAutoSize(isOrgCheckBox, true);
        SetBackColor(isOrgCheckBox, Color.Transparent);
        SetLocation(isOrgCheckBox, new Point(163, 164));
        SetControlName(isOrgCheckBox, Module.fx<string>(1499137280u));
        SetSize(isOrgCheckBox, new Size(84, 17));
        SetTabIndex(isOrgCheckBox, 95);
        SetTag(isOrgCheckBox, Module.fx<string>(2147354188u));
        SetText(isOrgCheckBox, Module.fz<string>(928130914u));
        SetCheckBoxSelectable(isOrgCheckBox, true);
        SetLocation(cancelButton, new Point(395, 200));
        SetControlName(cancelButton, Module.fv<string>(124433964u));
        SetSize(cancelButton, new Size(75, 25));
        SetTabIndex(cancelButton, 94);
        SetTag(cancelButton, Module.fw<string>(2396084438u));
        SetText(cancelButton, Module.fw<string>(725296117u));
        SetButtonSelectable(cancelButton, true);
        AddClick(cancelButton, new EventHandler(cancelButton_Click));
        SetHighlight(this.okButton, true);
        SetLocation(okButton, new Point(314, 200));
        SetControlName(okButton, Module.fv<string>(1713187768u));
        SetSize(okButton, new Size(75, 25));
        SetTabIndex(okButton, 93);
        SetTag(okButton, Module.fv<string>(767831280u));
        SetText(okButton, Module.fy<string>(1749806096u));
        SetButtonSelectable(okButton, true);
        AddClick(okButton, new EventHandler(okButton_Click));
        SetLocation(selectParentButton, new Point(436, 121));
        SetControlName(selectParentButton, Module.fx<string>(1377861750u));
        SetSize(selectParentButton, new Size(34, 25));
        SetTabIndex(selectParentButton, 92);
        SetTag(selectParentButton, Module.fv<string>(789300926u));
        SetText(selectParentButton, Module.fv<string>(2174439125u));
        SetButtonSelectable(selectParentButton, true);
        AddClick(selectParentButton, new EventHandler(selectParentButton_Click));
        SetButtonImage(GetCustomButton(parentTextBox), null);
        SetLocation(GetCustomButton(parentTextBox), new Point(287, 1));
        SetControlName(GetCustomButton(parentTextBox), "");
        SetSize(GetCustomButton(parentTextBox), new Size(23, 23));
        SetButtonStyle(GetCustomButton(parentTextBox), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(parentTextBox), 1);
        SetButtonTheme(GetCustomButton(parentTextBox), MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(parentTextBox), true);
        SetVisible(GetCustomButton(parentTextBox), false);
        SetLines(parentTextBox, new string[0]);
        SetLocation(parentTextBox, new Point(163, 121));
        SetMaxLength(parentTextBox, 32767);
        SetControlName(parentTextBox, Module.fv<string>(2185173948u));
        SetPasswordChar(parentTextBox, '\0');
        SetReadOnly(parentTextBox, true);
        SetScrollBars(parentTextBox, System.Windows.Forms.ScrollBars.None);
        SetSelectedText(parentTextBox, "");
        SetSelectionLength(parentTextBox, 0);
        SetSelectionStart(parentTextBox, 0);
        SetShortcutsEnabled(parentTextBox, true);
        SetSize(parentTextBox, new Size(267, 25));
        SetTabIndex(parentTextBox, 91);
        SetTextSelectable(parentTextBox, true);
        SetWaterMarkColor(parentTextBox, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(parentTextBox, CreateFont(Module.fx<string>(2109465583u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetWordWrap(parentTextBox, true);
        SetButtonImage(GetCustomButton(nameTextBox), null);
        SetLocation(GetCustomButton(nameTextBox), new Point(204, 1));
        SetControlName(GetCustomButton(nameTextBox), "");
        SetSize(GetCustomButton(nameTextBox), new Size(23, 23));
        SetButtonStyle(GetCustomButton(nameTextBox), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(nameTextBox), 1);
        SetButtonTheme(GetCustomButton(nameTextBox), MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(nameTextBox), true);
        SetVisible(GetCustomButton(nameTextBox), false);
        SetLines(nameTextBox, new string[0]);
        SetLocation(nameTextBox, new Point(163, 83));
        SetMaxLength(nameTextBox, 50);
        SetControlName(nameTextBox, Module.fz<string>(2300072218u));
        SetPasswordChar(nameTextBox, '\0');
        SetScrollBars(nameTextBox, System.Windows.Forms.ScrollBars.None);
        SetSelectedText(nameTextBox, "");
        SetSelectionLength(nameTextBox, 0);
        SetSelectionStart(nameTextBox, 0);
        SetShortcutsEnabled(nameTextBox, true);
        SetSize(nameTextBox, new Size(267, 25));
        SetTabIndex(nameTextBox, 90);
        SetTextSelectable(nameTextBox, true);
        SetWaterMarkColor(nameTextBox, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(nameTextBox, CreateFont(Module.fv<string>(3818251172u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetWordWrap(nameTextBox, true);
        SetButtonImage(GetCustomButton(codeTextBox), null);
        SetLocation(GetCustomButton(codeTextBox), new Point(204, 1));
        SetControlName(GetCustomButton(codeTextBox), "");
        SetSize(GetCustomButton(codeTextBox), new Size(23, 23));
        SetButtonStyle(GetCustomButton(codeTextBox), MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(codeTextBox), 1);
        SetButtonTheme(GetCustomButton(codeTextBox), MetroThemeStyle.Light);
        SetButtonSelectable(GetCustomButton(codeTextBox), true);
        SetVisible(GetCustomButton(codeTextBox), false);
        SetLines(codeTextBox, new string[0]);
        SetLocation(codeTextBox, new Point(163, 45));
        SetMaxLength(codeTextBox, 20);
        SetControlName(codeTextBox, Module.fz<string>(517966819u));
        SetPasswordChar(codeTextBox, '\0');
        SetScrollBars(codeTextBox, System.Windows.Forms.ScrollBars.None);
        SetSelectedText(codeTextBox, "");
        SetSelectionLength(codeTextBox, 0);
        SetSelectionStart(codeTextBox, 0);
        SetShortcutsEnabled(codeTextBox, true);
        SetSize(codeTextBox, new Size(267, 25));
        SetTabIndex(codeTextBox, 89);
        SetTextSelectable(codeTextBox, true);
        SetWaterMarkColor(codeTextBox, Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(codeTextBox, CreateFont(Module.fw<string>(2611930931u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
        SetWordWrap(codeTextBox, true);
        SetAutoSize(parentLabel, true);
        SetBackColor(parentLabel, Color.Transparent);
        SetLocation(parentLabel, new Point(20, 123));
        SetControlName(parentLabel, Module.fw<string>(2758785113u));
        SetSize(parentLabel, new Size(68, 20));
        SetTabIndex(parentLabel, 88);
        SetTag(parentLabel, Module.fy<string>(852675770u));
        SetText(parentLabel, Module.fw<string>(1931827574u));
        SetAutoSize(nameLabel, true);
        SetBackColor(nameLabel, Color.Transparent);
        SetLocation(nameLabel, new Point(20, 85));
        SetControlName(nameLabel, Module.fy<string>(1032934498u));
        SetSize(nameLabel, new Size(68, 20));
        SetTabIndex(nameLabel, 87);
        SetTag(nameLabel, Module.fx<string>(2958685884u));
        SetText(nameLabel, Module.fv<string>(2056356072u));
        SetAutoSize(codeLabel, true);
        SetBackColor(codeLabel, Color.Transparent);
        SetLocation(codeLabel, new Point(20, 47));
        SetControlName(codeLabel, Module.fx<string>(1662252068u));
        SetSize(codeLabel, new Size(68, 20));
        SetTabIndex(codeLabel, 86);
        SetTag(codeLabel, Module.fw<string>(2323544303u));
        SetText(codeLabel, Module.fv<string>(606808935u));
        SetAutoScaleDimensions(this, new SizeF(6f, 12f));
        SetAutoScaleMode(this, AutoScaleMode.Font);
        SetClientSize(this, new Size(492, 262));
        AddControl(GetControls(this), this.nameRequiredLabel);
        AddControl(GetControls(this), this.codeRequiredLabel);
        AddControl(GetControls(this), this.hintLabel);
        AddControl(GetControls(this), this.isOrgCheckBox);
        AddControl(GetControls(this), this.cancelButton);
        AddControl(GetControls(this), this.okButton);
        AddControl(GetControls(this), this.selectParentButton);
        AddControl(GetControls(this), this.parentTextBox);
        AddControl(GetControls(this), this.nameTextBox);
        AddControl(GetControls(this), this.codeTextBox);
        AddControl(GetControls(this), this.parentLabel);
        AddControl(GetControls(this), this.nameLabel);
        AddControl(GetControls(this), this.codeLabel);
        SetFormName(this, Module.fx<string>(1804447227u));
        SetFormTag(this, Module.fz<string>(480272454u));
        SetText(this, Module.fz<string>(2993134351u));
        AddLoadHandler(this, new EventHandler(DeptEditForm_Load));
        ResumeLayoutWith(this, false);
        ApplyLayout(this);
    }

    internal static ESDept CreateDept()
    {
        return new ESDept();
    }

    internal static ESDeptRepo CreateDeptRepo()
    {
        return new ESDeptRepo();
    }

    internal static void ConnectDb(BOSet repo, CESTypeConnState state, string server, string database)
    {
        // Connects with the shared connection state and an empty server and database.
        repo.Connect(state, server, database);
    }

    internal static ESDept GetDept(ESDeptRepo repo, int id, bool flag)
    {
        // The false flag is passed straight to GetOne. A null result signals failure, with the
        // details left in the repository's ErrNumber and ErrDescription.
        return repo.GetOne(id, flag);
    }

    internal static int GetErrorNumber(ESBaseObj obj)
    {
        // Called with the repository, whose ErrNumber holds the code of its last failed call.
        return obj.ErrNumber;
    }

    internal static string GetErrorDescription(ESBaseObj obj)
    {
        return obj.ErrDescription;
    }

    internal static string GetText(System.Windows.Forms.Control control)
    {
        return control.Text;
    }

    internal static string GetDeptNo(ESDept dept)
    {
        return dept.No;
    }

    internal static void SetText(System.Windows.Forms.Control control, string value)
    {
        control.Text = value;
    }

    internal static string GetDeptName(ESDept dept)
    {
        return dept.Name;
    }

    internal static bool GetIsOrg(ESDept dept)
    {
        return dept.IsOrg;
    }

    internal static void SetChecked(System.Windows.Forms.CheckBox checkBox, bool value)
    {
        checkBox.Checked = value;
    }

    internal static string GetSuperFullName(ESDept dept)
    {
        return dept.SuperFullName;
    }

    internal static int GetSuperId(ESDept dept)
    {
        return dept.SuperId;
    }

    internal static void SetStartPosition(Form form, FormStartPosition position)
    {
        form.StartPosition = position;
    }

    internal static DialogResult ShowDialogFor(Form form, IWin32Window owner)
    {
        return form.ShowDialog(owner);
    }

    internal static void SetDialogResult(Form form, DialogResult result)
    {
        form.DialogResult = result;
    }

    internal static void CloseForm(Form form)
    {
        form.Close();
    }

    internal static void InitializeArray(Array array, RuntimeFieldHandle handle)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray(array, handle);
    }

    internal static int IndexOfAnyChar(string text, char[] chars)
    {
        return text.IndexOfAny(chars);
    }

    /// <summary>Quotes and the separators of the department lists and full names are not allowed.</summary>
    internal static bool HasInvalidChars(string text)
    {
        return IndexOfAnyChar(text, new char[] { '\'', '"', ',', '|', '-', '/' }) >= 0;
    }

    internal static bool IsBlank(string text)
    {
        // Returns true for null, empty and whitespace-only text. Because validation uses it first,
        // TrimText never receives null from okButton_Click.
        return string.IsNullOrWhiteSpace(text);
    }

    internal static string GetExceptionMessage(Exception ex)
    {
        return ex.Message;
    }

    internal static string GetExceptionSource(Exception ex)
    {
        return ex.Source;
    }

    internal static void SetDeptId(ESDept dept, int id)
    {
        dept.Id = id;
    }

    internal static string GetDeptPath(ESDept dept)
    {
        return dept.Path;
    }

    internal static string TrimText(string text)
    {
        // Trim removes only leading and trailing whitespace; inner spaces stay, so " A 01 "
        // becomes "A 01".
        return text.Trim();
    }

    internal static void SetDeptNo(ESDept dept, string no)
    {
        dept.No = no;
    }

    internal static void SetDeptName(ESDept dept, string name)
    {
        dept.Name = name;
    }

    internal static void SetSuperId(ESDept dept, int id)
    {
        dept.SuperId = id;
    }

    internal static bool IsChecked(System.Windows.Forms.CheckBox checkBox)
    {
        return checkBox.Checked;
    }

    internal static void SetIsOrg(ESDept dept, bool value)
    {
        dept.IsOrg = value;
    }

    internal static bool CheckUnique(ESDeptRepo repo, ESDept dept, ref string message)
    {
        return repo.CheckUnique(dept, ref message);
    }

    internal static bool SaveDept(ESDeptRepo repo, ESDept dept, CLDBCommon.IDBAccessor accessor, ESAddPropSettings settings)
    {
        return repo.Save(dept, accessor, settings);
    }

    internal static ESDept GetRepoDept(ESDeptRepo repo)
    {
        // Read after Save, so the form continues with the repository's object for the saved
        // department.
        return repo.MyObj;
    }

    internal static void SyncGlobalDept(ESDeptRepo repo, ESDept dept, int oldSuperId, string oldName, string oldPath, bool isNew)
    {
        // Passes the saved department together with the parent, name and path from before the
        // edit, and whether the record is new.
        repo.SyncGlobalDept(dept, oldSuperId, oldName, oldPath, isNew);
    }

    internal static string[] SplitText(string text, char[] separators)
    {
        // Split keeps empty fields, so "12||x" yields three parts with an empty middle one.
        return text.Split(separators);
    }

    internal static string ConcatText(object first, object second, object third)
    {
        // string.Concat turns null arguments into empty text and calls ToString on the others. For
        // example, a deptId of 7 becomes "7" between the two strings.
        return string.Concat(first, second, third);
    }

    internal static bool TextContains(string text, string value)
    {
        // string.Contains compares ordinally, so the match is case-sensitive.
        return text.Contains(value);
    }

    internal static int ToInt(string text)
    {
        // Convert.ToInt32 returns 0 for null. It throws FormatException for non-numeric text and
        // OverflowException for out-of-range text.
        return Convert.ToInt32(text);
    }

    internal static void DisposeComponent(IDisposable disposable)
    {
        disposable.Dispose();
    }

    internal static MetroFramework.Controls.MetroLabel CreateLabel()
    {
        return new MetroFramework.Controls.MetroLabel();
    }

    internal static MetroFramework.Controls.MetroCheckBox CreateCheckBox()
    {
        return new MetroFramework.Controls.MetroCheckBox();
    }

    internal static MetroFramework.Controls.MetroButton CreateButton()
    {
        return new MetroFramework.Controls.MetroButton();
    }

    internal static MetroFramework.Controls.MetroTextBox CreateTextBox()
    {
        return new MetroFramework.Controls.MetroTextBox();
    }

    internal static void SuspendControlLayout(Control control)
    {
        control.SuspendLayout();
    }

    internal static void SetAutoSize(Control control, bool value)
    {
        control.AutoSize = value;
    }

    internal static void SetBackColor(Control control, Color color)
    {
        control.BackColor = color;
    }

    internal static void SetForeColor(Control control, Color color)
    {
        control.ForeColor = color;
    }

    internal static void SetLocation(Control control, Point location)
    {
        control.Location = location;
    }

    internal static void SetControlName(Control control, string name)
    {
        control.Name = name;
    }

    internal static void SetSize(Control control, Size size)
    {
        control.Size = size;
    }

    internal static void SetTabIndex(Control control, int index)
    {
        control.TabIndex = index;
    }

    internal static void SetUseCustomForeColor(MetroFramework.Controls.MetroLabel label, bool value)
    {
        label.UseCustomForeColor = value;
    }

    internal static void SetTag(Control control, object tag)
    {
        control.Tag = tag;
    }

    internal static void SetCheckBoxSelectable(MetroFramework.Controls.MetroCheckBox checkBox, bool value)
    {
        checkBox.UseSelectable = value;
    }

    internal static void SetButtonSelectable(MetroFramework.Controls.MetroButton button, bool value)
    {
        button.UseSelectable = value;
    }

    internal static void AddClick(Control control, EventHandler handler)
    {
        control.Click += handler;
    }

    internal static void SetHighlight(MetroFramework.Controls.MetroButton button, bool value)
    {
        button.Highlight = value;
    }

    internal static MetroFramework.Controls.MetroTextBox.MetroTextButton GetCustomButton(MetroFramework.Controls.MetroTextBox textBox)
    {
        return textBox.CustomButton;
    }

    internal static void SetButtonImage(MetroFramework.Controls.MetroTextBox.MetroTextButton button, Image image)
    {
        button.Image = image;
    }

    internal static void SetButtonStyle(MetroFramework.Controls.MetroTextBox.MetroTextButton button, MetroFramework.MetroColorStyle style)
    {
        button.Style = style;
    }

    internal static void SetButtonTheme(MetroFramework.Controls.MetroTextBox.MetroTextButton button, MetroFramework.MetroThemeStyle theme)
    {
        button.Theme = theme;
    }

    internal static void SetButtonSelectable(MetroFramework.Controls.MetroTextBox.MetroTextButton button, bool value)
    {
        button.UseSelectable = value;
    }

    internal static void SetVisible(Control control, bool value)
    {
        control.Visible = value;
    }

    internal static void SetLines(MetroFramework.Controls.MetroTextBox textBox, string[] lines)
    {
        textBox.Lines = lines;
    }

    internal static void SetMaxLength(MetroFramework.Controls.MetroTextBox textBox, int length)
    {
        textBox.MaxLength = length;
    }

    internal static void SetPasswordChar(MetroFramework.Controls.MetroTextBox textBox, char value)
    {
        textBox.PasswordChar = value;
    }

    internal static void SetReadOnly(MetroFramework.Controls.MetroTextBox textBox, bool value)
    {
        textBox.ReadOnly = value;
    }

    internal static void SetScrollBars(MetroFramework.Controls.MetroTextBox textBox, ScrollBars scrollBars)
    {
        textBox.ScrollBars = scrollBars;
    }

    internal static void SetSelectedText(MetroFramework.Controls.MetroTextBox textBox, string text)
    {
        textBox.SelectedText = text;
    }

    internal static void SetSelectionLength(MetroFramework.Controls.MetroTextBox textBox, int length)
    {
        textBox.SelectionLength = length;
    }

    internal static void SetSelectionStart(MetroFramework.Controls.MetroTextBox textBox, int start)
    {
        textBox.SelectionStart = start;
    }

    internal static void SetShortcutsEnabled(MetroFramework.Controls.MetroTextBox textBox, bool value)
    {
        textBox.ShortcutsEnabled = value;
    }

    internal static void SetTextSelectable(MetroFramework.Controls.MetroTextBox textBox, bool value)
    {
        textBox.UseSelectable = value;
    }

    internal static void SetWaterMarkColor(MetroFramework.Controls.MetroTextBox textBox, Color color)
    {
        textBox.WaterMarkColor = color;
    }

    internal static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit)
    {
        // GraphicsUnit.Pixel makes 12 a pixel size, so the watermark fonts of the text boxes do
        // not scale with point-based DPI.
        return new Font(familyName, emSize, style, unit);
    }

    internal static void SetWaterMarkFont(MetroFramework.Controls.MetroTextBox textBox, Font font)
    {
        textBox.WaterMarkFont = font;
    }

    internal static void SetWordWrap(MetroFramework.Controls.MetroTextBox textBox, bool value)
    {
        textBox.WordWrap = value;
    }

    internal static void SetAutoScaleDimensions(System.Windows.Forms.ContainerControl container, SizeF dimensions)
    {
        container.AutoScaleDimensions = dimensions;
    }

    internal static void SetAutoScaleMode(System.Windows.Forms.ContainerControl container, AutoScaleMode mode)
    {
        container.AutoScaleMode = mode;
    }

    internal static void SetClientSize(Form form, Size size)
    {
        form.ClientSize = size;
    }

    internal static Control.ControlCollection GetControls(Control control)
    {
        return control.Controls;
    }

    internal static void AddControl(Control.ControlCollection controls, Control control)
    {
        controls.Add(control);
    }

    internal static void SetFormName(Control control, string name)
    {
        control.Name = name;
    }

    internal static void SetFormTag(Control control, object tag)
    {
        control.Tag = tag;
    }

    internal static void AddLoadHandler(Form form, EventHandler handler)
    {
        form.Load += handler;
    }

    internal static void ResumeLayoutWith(Control control, bool performLayout)
    {
        // InitializeComponent calls this with false and then calls PerformLayout, so layout runs
        // once after all controls have been added.
        control.ResumeLayout(performLayout);
    }

    internal static void ApplyLayout(Control control)
    {
        control.PerformLayout();
    }
}
