/*
 * Lets a user assign lists of users to each application and carries that choice in and out as an
 * XML settings string. ShowSelector stores the caller's XML, the form's Load event parses it into
 * appUsers and fills the grid with one row per application plus a leading row for app id 0, and
 * the popup handlers edit each row's user ids and names in place. Only on OK does BuildSettings
 * turn the grid rows back into XML, which ShowSelector then copies out through the ref argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ocx11;
using System.Xml;

internal class ApplicationUserDialog : BaseForm
{
    /// <summary>
    /// Holds the incoming XML until Load parses it, and after OK the rebuilt XML that ShowSelector
    /// hands back.
    /// </summary>
    private string settingsXml;

    private cESApplications applications;

    private IContainer components;

    internal SearchBoxControl searchBox;

    internal MyGrid applicationGrid;

    internal MetroFramework.Controls.MetroLabel infoLabel;

    private MetroFramework.Controls.MetroButton okButton;

    private MetroFramework.Controls.MetroButton cancelButton;

    private ESApplicationRepo applicationRepo = new ESApplicationRepo();

    private ESUserRepo userRepo = new ESUserRepo();

    /// <summary>
    /// Maps application id to the user-id list read from the settings. Key 0 belongs to the extra
    /// top grid row, not to a loaded application.
    /// </summary>
    private Dictionary<int, string> appUsers = new Dictionary<int, string>();

    public ApplicationUserDialog()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// The ref string is written only on OK. On Cancel, or when the window is closed another way,
    /// the caller's XML is left as it was.
    /// </summary>
    public DialogResult ShowSelector(Form owner, ref string xml)
    {
        this.settingsXml = xml;
        DialogResult result = this.ShowDialog(owner);
        if (result == DialogResult.OK)
        {
            xml = this.settingsXml;
        }
        return result;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        this.Text = LocalizationHelper.TranslateKey(26440, Module.fz<string>(818853829u)).Replace(Module.fw<string>(881927894u), "");
        // Columns must exist before LoadApplications adds rows, because each row supplies exactly
        // five values in column order.
        this.InitGridColumns();
        this.LoadApplications();
    }

    private void InitGridColumns()
    {
        this.applicationGrid.ClearCols();
        this.applicationGrid.AddCol(LocalizationHelper.TranslateKey(52739, Module.fx<string>(744864272u)), 100, MyGrid.CESEnum_GridColEditStyle.cESReadOnly, MyGrid.CESEnum_GridColDataType.cESText, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        this.applicationGrid.AddCol(LocalizationHelper.TranslateKey(50005, Module.fw<string>(4158060049u)), 225, MyGrid.CESEnum_GridColEditStyle.cESPopupMultiSel, MyGrid.CESEnum_GridColDataType.cESText, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        // The three zero-width columns hold the user ids, app id and database for each row. The
        // popup handlers and BuildSettings read them through get_Text/set_Text as columns 3, 4 and
        // 5, with column 2 as the visible names.
        this.applicationGrid.AddCol(Module.fy<string>(2254044490u), 0, MyGrid.CESEnum_GridColEditStyle.cESReadOnly, MyGrid.CESEnum_GridColDataType.cESText, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        this.applicationGrid.AddCol(Module.fz<string>(434772052u), 0, MyGrid.CESEnum_GridColEditStyle.cESReadOnly, MyGrid.CESEnum_GridColDataType.cESText, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        this.applicationGrid.AddCol(Module.fz<string>(639710445u), 0, MyGrid.CESEnum_GridColEditStyle.cESReadOnly, MyGrid.CESEnum_GridColDataType.cESText, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
    }

    private void LoadApplications()
    {
        try
        {
            // Parsing happens inside the try, so malformed XML or a repeated app id lands in the
            // same error path as a failed connection.
            this.ParseSettings();
            this.applicationRepo.Connect(AppState.ConnectionState, "", "");
            this.applications = this.applicationRepo.GetAll();
            this.applicationGrid.RowCount = 0;
            string userIds;
            string userNames;
            foreach (cESApplication cESApplication in this.applications)
            {
                userIds = "";
                userNames = "";
                // Applications with no saved users get empty cells, so GetUserNames makes no
                // connection for them.
                if (this.appUsers.ContainsKey(cESApplication.AppId))
                {
                    userIds = this.appUsers[cESApplication.AppId];
                    userNames = this.GetUserNames(cESApplication.Db, userIds);
                }
                this.applicationGrid.Rows.Add(new object[]
                {
                    cESApplication.AppName,
                    userNames,
                    userIds,
                    cESApplication.AppId,
                    cESApplication.Db
                });
            }
            userIds = "";
            userNames = "";
            if (this.appUsers.ContainsKey(0))
            {
                userIds = this.appUsers[0];
                userNames = this.GetUserNames(Module.fz<string>(3217110227u), userIds);
            }
            // The app-id-0 row is inserted at index 0 after the loop, so it sits above every
            // loaded application. BuildSettings writes it back like any other row.
            this.applicationGrid.Rows.Insert(0, new object[]
            {
                LocalizationHelper.TranslateKey(Module.fx<string>(2086213226u), Module.fw<string>(12354309u)),
                userNames,
                userIds,
                0,
                Module.fx<string>(1690198230u)
            });
            this.applicationGrid.SelectedRow(0);
            // The search box is given the grid only after a successful load. On the error path it
            // keeps the null set in InitializeComponent.
            this.searchBox.Grid = this.applicationGrid;
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, this.Text);
            // Disabling OK stops BuildSettings from replacing the caller's settings with a grid
            // that may be only partly filled.
            this.okButton.Enabled = false;
        }
    }

    private void ParseSettings()
    {
        // Null or empty settings simply leave appUsers empty, so every row starts without users.
        if (string.IsNullOrEmpty(this.settingsXml))
        {
            return;
        }
        XmlDocument xmlDocument = new XmlDocument();
        // Clearing the resolver keeps LoadXml from fetching external DTDs or entities named in the
        // settings text.
        xmlDocument.XmlResolver = null;
        xmlDocument.LoadXml(this.settingsXml);
        XmlElement element = (XmlElement)xmlDocument.SelectSingleNode(Module.fv<string>(3797473590u));
        System.Collections.IEnumerator enumerator = element.SelectNodes(Module.fy<string>(2501900241u)).GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                XmlNode xmlNode = (XmlNode)enumerator.Current;
                // A node without an app id attribute is stored under -1, which no grid row uses. A
                // second node with the same id makes Dictionary.Add throw.
                this.appUsers.Add(Pubfunc.getNodeAttr(xmlNode, Module.fx<string>(668503880u), -1), Pubfunc.getNodeAttr(xmlNode, Module.fw<string>(3407823931u), ""));
            }
        }
        finally
        {
            System.IDisposable disposable = enumerator as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }

    private void BuildSettings()
    {
        XmlDocument xmlDocument = new XmlDocument();
        XmlElement rootElement = xmlDocument.CreateElement(Module.fy<string>(1618209214u));
        xmlDocument.AppendChild(rootElement);
        // For example, if app 7 has user ids filled in and app 8 has none, only app 7 gets an
        // element. It carries the database text and the id list, which ParseSettings reads back on
        // the next load.
        for (int i = 0; i < this.applicationGrid.RowCount; i++)
        {
            // Column 3 is the user-id list, so a row whose users were cleared is left out of the
            // output entirely.
            if (!string.IsNullOrEmpty(this.applicationGrid.get_Text(i, 3)))
            {
                XmlElement appElement = xmlDocument.CreateElement(Module.fv<string>(2275558779u));
                appElement.SetAttribute(Module.fv<string>(793807173u), this.applicationGrid.get_Text(i, 4));
                appElement.SetAttribute(Module.fx<string>(405033191u), this.applicationGrid.get_Text(i, 3));
                rootElement.AppendChild(appElement);
            }
        }
        this.settingsXml = xmlDocument.OuterXml;
    }

    private string GetUserNames(string database, string userIds)
    {
        // Returns early so that rows without ids never trigger a connection or query.
        if (string.IsNullOrEmpty(userIds))
        {
            return "";
        }
        ESUsers users = null;
        // Each call reconnects the shared userRepo to the given database, because each application
        // can keep its users in its own database.
        this.userRepo.Connect(AppState.ConnectionState, database, "");
        users = this.userRepo.GetList("", 0, -1, "", false, userIds, false, 0, false, true, false);
        if (users == null)
        {
            throw new Exception(this.userRepo.ErrDescription);
        }
        // A list can be returned while the repo still reports an error, so both checks are needed
        // before the result is used.
        if (this.userRepo.ErrNumber != 0)
        {
            throw new Exception(this.userRepo.ErrDescription);
        }
        string result = "";
        using (List<ESUser>.Enumerator enumerator = users.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                ESUser user = enumerator.Current;
                // f_appItemToList adds each name to the growing result with the separator passed
                // in, giving one display string of names for the grid cell.
                Pubfunc.f_appItemToList(user.Name, ref result, Module.fv<string>(114045173u), false);
            }
        }
        return result;
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        // Settings are rebuilt from the grid only here, so edits made in the popup reach the
        // caller only through OK.
        this.BuildSettings();
        base.DialogResult = DialogResult.OK;
        this.Close();
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        base.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    private void OnGridPopup(object sender, BtnPopupEventArgs e)
    {
        string userNames = this.applicationGrid.get_Text(e.RowIndex, 2);
        string userIds = this.applicationGrid.get_Text(e.RowIndex, 3);
        OrgPickerForm picker = new OrgPickerForm();
        // The picker receives both lists by ref and edits them in place. Only on OK are the new
        // names and ids written back to columns 2 and 3 of the clicked row.
        if (picker.ShowPicker(this, this.applicationGrid.get_Text(this.applicationGrid.CurrentRowIndex, 5), "", ref userIds, ref userNames, true) == DialogResult.OK)
        {
            this.applicationGrid.set_Text(e.RowIndex, 2, userNames);
            this.applicationGrid.set_Text(e.RowIndex, 3, userIds);
        }
    }

    /// <summary>
    /// Clearing both columns together keeps names and ids in step. An empty id column then drops
    /// the row from BuildSettings.
    /// </summary>
    private void OnGridPopClear(int row, int col)
    {
        this.applicationGrid.set_Text(row, 2, "");
        this.applicationGrid.set_Text(row, 3, "");
    }

    protected override void Dispose(bool disposing)
    {
        // components is only disposed when it was created and disposal is explicit, not during
        // finalization.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
        this.searchBox = new SearchBoxControl();
        this.applicationGrid = new MyGrid();
        this.infoLabel = new MetroFramework.Controls.MetroLabel();
        this.okButton = new MetroFramework.Controls.MetroButton();
        this.cancelButton = new MetroFramework.Controls.MetroButton();
        ((ISupportInitialize)this.applicationGrid).BeginInit();
        base.SuspendLayout();
        this.searchBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.searchBox.AutoValidate = AutoValidate.EnableAllowFocusChange;
        this.searchBox.BackColor = SystemColors.Control;
        this.searchBox.Cursor = Cursors.Default;
        this.searchBox.Grid = null;
        this.searchBox.ImeMode = ImeMode.NoControl;
        this.searchBox.Location = new Point(4, 40);
        this.searchBox.Margin = new Padding(0);
        this.searchBox.Name = Module.fx<string>(3243076202u);
        this.searchBox.Size = new Size(345, 23);
        this.searchBox.TabIndex = 24;
        this.applicationGrid.AllowDrop = true;
        this.applicationGrid.AllowUserToAddRows = false;
        this.applicationGrid.AllowUserToDeleteRows = false;
        alternatingRowStyle.BackColor = Color.FromArgb(247, 247, 248);
        this.applicationGrid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
        this.applicationGrid.AutoSort = true;
        this.applicationGrid.BackgroundColor = SystemColors.Window;
        this.applicationGrid.BorderStyle = BorderStyle.Fixed3D;
        this.applicationGrid.ChkMultiSelect = false;
        this.applicationGrid.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        columnHeaderStyle.BackColor = Color.FromArgb(204, 232, 255);
        columnHeaderStyle.Font = new Font(Module.fz<string>(56305998u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        columnHeaderStyle.ForeColor = SystemColors.WindowText;
        columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        this.applicationGrid.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
        this.applicationGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        defaultCellStyle.BackColor = SystemColors.Window;
        defaultCellStyle.Font = new Font(Module.fz<string>(56305998u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        defaultCellStyle.ForeColor = SystemColors.ControlText;
        defaultCellStyle.SelectionBackColor = Color.FromArgb(204, 232, 255);
        defaultCellStyle.SelectionForeColor = SystemColors.WindowText;
        defaultCellStyle.WrapMode = DataGridViewTriState.False;
        this.applicationGrid.DefaultCellStyle = defaultCellStyle;
        this.applicationGrid.EditMode = DataGridViewEditMode.EditOnEnter;
        this.applicationGrid.GridColor = SystemColors.Control;
        this.applicationGrid.ImageValue = null;
        this.applicationGrid.Location = new Point(7, 68);
        this.applicationGrid.MultiSelectChecked = false;
        this.applicationGrid.Name = Module.fx<string>(148137474u);
        rowHeaderStyle.BackColor = Color.FromArgb(204, 232, 255);
        rowHeaderStyle.Font = new Font(Module.fz<string>(56305998u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        rowHeaderStyle.ForeColor = SystemColors.WindowText;
        rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        this.applicationGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
        this.applicationGrid.RowHeadersWidth = 30;
        rowStyle.BackColor = SystemColors.Window;
        this.applicationGrid.RowsDefaultCellStyle = rowStyle;
        this.applicationGrid.RowTemplate.Height = 23;
        this.applicationGrid.RowTemplate.Resizable = DataGridViewTriState.False;
        this.applicationGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.applicationGrid.Size = new Size(431, 341);
        this.applicationGrid.TabIndex = 19;
        this.applicationGrid.Value = null;
        this.applicationGrid.ValueIsIcon = false;
        this.applicationGrid.popup += new MyGrid.popupEventHandler(this.OnGridPopup);
        this.applicationGrid.popClear += new MyGrid.popClearEventHandler(this.OnGridPopClear);
        this.infoLabel.AutoSize = true;
        this.infoLabel.Location = new Point(7, 44);
        this.infoLabel.Name = Module.fw<string>(3048945653u);
        this.infoLabel.Size = new Size(0, 0);
        this.infoLabel.TabIndex = 18;
        this.infoLabel.Tag = "";
        this.okButton.Highlight = true;
        this.okButton.Location = new Point(444, 357);
        this.okButton.Name = Module.fv<string>(424662976u);
        this.okButton.Size = new Size(75, 23);
        this.okButton.TabIndex = 25;
        this.okButton.Tag = Module.fw<string>(3815505868u);
        this.okButton.Text = Module.fz<string>(174243614u);
        this.okButton.UseSelectable = true;
        this.okButton.Click += new EventHandler(this.OnOkClick);
        this.cancelButton.Location = new Point(444, 386);
        this.cancelButton.Name = Module.fv<string>(124433964u);
        this.cancelButton.Size = new Size(75, 23);
        this.cancelButton.TabIndex = 26;
        this.cancelButton.Tag = Module.fy<string>(2020194188u);
        this.cancelButton.Text = Module.fv<string>(1520306986u);
        this.cancelButton.UseSelectable = true;
        this.cancelButton.Click += new EventHandler(this.OnCancelClick);
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(525, 417);
        base.Controls.Add(this.cancelButton);
        base.Controls.Add(this.okButton);
        base.Controls.Add(this.searchBox);
        base.Controls.Add(this.applicationGrid);
        base.Controls.Add(this.infoLabel);
        base.Name = Module.fz<string>(1728753711u);
        base.StartPosition = FormStartPosition.CenterParent;
        base.Tag = Module.fv<string>(783072350u);
        this.Text = Module.fy<string>(2907482379u);
        base.Load += new EventHandler(this.OnFormLoad);
        ((ISupportInitialize)this.applicationGrid).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
