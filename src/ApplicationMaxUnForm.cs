/// <summary>
/// A modal dialog that lists applications from an ESApplicationRepo in a grid and writes edited
/// MaxUn values back. The constructor builds the controls and hooks Load to FormLoad, which creates
/// and connects the repository and then fills the grid. The OK handler walks the grid rows, parses
/// each row's text into the matching element of the applications list and saves the whole list in
/// one call; Cancel just closes. The repository and applications fields are set only during Load,
/// so both handlers depend on Load having run first. Most of the static members are one-line
/// wrappers around WinForms, MetroFramework or Ocx11 calls.
/// </summary>
internal class ApplicationMaxUnForm : BaseForm
{
    /// <summary>
    /// Created and connected in FormLoad; used both to load the list and to save it, and its
    /// ErrNumber and ErrDescription supply the text for error dialogs.
    /// </summary>
    private ESApplicationRepo repository;
    /// <summary>
    /// Holds the list returned by GetAll; grid rows are written back into it by position, and the
    /// same object is then passed to SetAppMaxUn.
    /// </summary>
    private cESApplications applications;
    /// <summary>
    /// Only disposed in Dispose when non-null; InitializeComponent does not assign it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Ocx11.MyGrid grid;
    private MetroFramework.Controls.MetroButton okButton;
    private MetroFramework.Controls.MetroButton cancelButton;

    public ApplicationMaxUnForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Centres the dialog on its owner and blocks until it closes; the DialogResult is whatever
    /// ShowDialog reports, since neither button sets one explicitly.
    /// </summary>
    public System.Windows.Forms.DialogResult ShowAsDialog(System.Windows.Forms.Form owner)
    {
        SetStartPosition(this, System.Windows.Forms.FormStartPosition.CenterParent);
        return ShowDialogOn(this, owner);
    }

    /// <summary>
    /// Runs once, through the Load handler added at the end of InitializeComponent, before the user
    /// can click either button.
    /// </summary>
    private void FormLoad(object sender, System.EventArgs e)
    {
        repository = CreateRepository();
        // Connects with the shared AppState.ConnectionState and two empty strings; the return
        // value, if any, is not checked here, so a failed connection only shows up through the
        // error number checked after GetAll.
        ConnectRepository(repository, AppState.ConnectionState, "", "");
        LoadApplications();
    }

    /// <summary>
    /// Defines the grid columns first, then fetches the list, so the column headers appear even
    /// when the fetch fails or returns nothing.
    /// </summary>
    private void LoadApplications()
    {
        // The first column has width 0, so the AppId values it receives are kept in the grid
        // without being shown.
        AddGridColumn(grid, Module.fy<string>(1607417722u), 0, (Ocx11.MyGrid.CESEnum_GridColEditStyle)0, (Ocx11.MyGrid.CESEnum_GridColDataType)0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
        AddGridColumn(grid, LocalizationHelper.TranslateKey(45802, ""), 260, (Ocx11.MyGrid.CESEnum_GridColEditStyle)0, (Ocx11.MyGrid.CESEnum_GridColDataType)0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
        // The third column differs from the others only in its width and in using edit style 1
        // instead of 0.
        AddGridColumn(grid, LocalizationHelper.TranslateKey(45803, ""), 160, (Ocx11.MyGrid.CESEnum_GridColEditStyle)1, (Ocx11.MyGrid.CESEnum_GridColDataType)0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, -1, System.Windows.Forms.DataGridViewColumnSortMode.Automatic, false, true, false, "", System.Windows.Forms.DataGridViewImageCellLayout.Normal, false, 0);
        applications = GetAllApplications(repository);
        // A non-zero ErrNumber after GetAll shows the repository's error in a dialog captioned
        // with this form's title, and the grid is left with columns but no rows.
        if (GetErrorNumber(repository) != 0)
        {
            MessageHelper.OpenErrorDialog(this, GetErrorNumber(repository), GetErrorDescription(repository), GetControlText(this));
            return;
        }
        // An empty list leaves RowCount at its initial value; because AllowUserToAddRows is false,
        // the OK loop then has no rows to process.
        if (((System.Collections.Generic.List<cESApplication>)applications).Count == 0)
        {
            return;
        }
        // Setting RowCount first creates every row at once, so SetRow only fills rows that already
        // exist; for a list of 3 applications, rows 0 to 2 are created and each gets AppId,
        // AppName and MaxUn in that order.
        SetRowCount(grid, ((System.Collections.Generic.List<cESApplication>)applications).Count);
        for (int index = 0; index < ((System.Collections.Generic.List<cESApplication>)applications).Count; index++)
        {
            Ocx11.MyGrid targetGrid = grid;
            // Grid row index and list index are the same number, so row i always shows element i
            // of the list.
            int rowIndex = index;
            object[] values = new object[3];
            values[0] = ((System.Collections.Generic.List<cESApplication>)applications)[index].AppId;
            values[1] = ((System.Collections.Generic.List<cESApplication>)applications)[index].AppName;
            values[2] = ((System.Collections.Generic.List<cESApplication>)applications)[index].MaxUn;
            SetGridRow(targetGrid, rowIndex, values);
        }
    }

    /// <summary>
    /// Checks and copies rows one at a time, stopping at the first row whose text fails the check;
    /// rows before it have already been written into the in-memory list, but nothing is saved in
    /// that case.
    /// </summary>
    private void OkButtonClick(object sender, System.EventArgs e)
    {
        {
            string maxUnText;
            int row = 0;
            // The loop bound comes from the grid, not from the list, and relies on the grid having
            // exactly as many rows as LoadApplications created.
            for (; row < GetRowCount(grid); row++)
            {
                // Reads cell text from column 3 of the row through MyGrid.get_Text; this text is
                // both checked and parsed as the MaxUn value.
                maxUnText = GetGridText(grid, row, 3);
                // The check is done by AppState.IsInteger, before int.Parse runs on the same text.
                if (!AppState.IsInteger(maxUnText))
                {
                    // Shows a fixed error number and the translated message for key 45804, then
                    // returns with the dialog still open so the user can correct the value.
                    MessageHelper.OpenErrorDialog(this, -2147175700, LocalizationHelper.TranslateKey(45804, ""), GetControlText(this));
                    return;
                }
                ((System.Collections.Generic.List<cESApplication>)applications)[row].AppId = int.Parse(GetGridText(grid, row, 1));
                ((System.Collections.Generic.List<cESApplication>)applications)[row].MaxUn = int.Parse(maxUnText);
            }
        }
        // Saves the whole list at once; on a false result the repository's error number and
        // description are shown and the dialog stays open.
        if (!SaveMaxUnValues(repository, applications))
        {
            MessageHelper.OpenErrorDialog(this, GetErrorNumber(repository), GetErrorDescription(repository), GetControlText(this));
            return;
        }
        // Closes only after a successful save.
        CloseForm(this);
    }

    private void CancelButtonClick(object sender, System.EventArgs e)
    {
        // Closes without touching the repository; edits made in the grid are simply discarded with
        // the form.
        CloseForm(this);
    }

    /// <summary>
    /// Disposes the components container only when called from Dispose() and the container exists,
    /// then always lets BaseForm release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            DisposeObject(components);
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the grid, the two buttons and the form layout, with layout suspended and the grid
    /// inside BeginInit/EndInit so the many property changes are applied together at the end.
    /// </summary>
    private void InitializeComponent()
    {
        System.Windows.Forms.DataGridViewCellStyle alternatingStyle = CreateCellStyle();
        System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = CreateCellStyle();
        System.Windows.Forms.DataGridViewCellStyle defaultStyle = CreateCellStyle();
        System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = CreateCellStyle();
        System.Windows.Forms.DataGridViewCellStyle rowsStyle = CreateCellStyle();
        grid = CreateGrid();
        okButton = CreateButton();
        cancelButton = CreateButton();
        BeginInitGrid(grid);
        SuspendControlLayout(this);
        SetAllowUserToAddRows(grid, false);
        SetAllowUserToDeleteRows(grid, false);
        SetCellStyleBackColor(alternatingStyle, System.Drawing.Color.FromArgb(247, 247, 248));
        SetAlternatingRowsStyle(grid, alternatingStyle);
        SetAutoSort(grid, true);
        SetBackgroundColor(grid, GetWindowColor());
        SetBorderStyle(grid, System.Windows.Forms.BorderStyle.Fixed3D);
        SetChkMultiSelect(grid, false);
        SetClipboardCopyMode(grid, System.Windows.Forms.DataGridViewClipboardCopyMode.Disable);
        SetCellAlignment(columnHeaderStyle, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
        SetCellStyleBackColor(columnHeaderStyle, System.Drawing.Color.FromArgb(239, 239, 240));
        SetCellFont(columnHeaderStyle, CreateFont(Module.fv<string>(693033551u), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134));
        SetCellForeColor(columnHeaderStyle, GetWindowTextColor());
        SetSelectionBackColor(columnHeaderStyle, GetHighlightColor());
        SetSelectionForeColor(columnHeaderStyle, GetHighlightTextColor());
        SetColumnHeadersStyle(grid, columnHeaderStyle);
        SetColumnHeadersHeightMode(grid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize);
        SetCellAlignment(defaultStyle, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
        SetCellStyleBackColor(defaultStyle, GetWindowColor());
        SetCellFont(defaultStyle, CreateFont(Module.fz<string>(2593059899u), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134));
        SetCellForeColor(defaultStyle, GetControlTextColor());
        SetSelectionBackColor(defaultStyle, System.Drawing.Color.FromArgb(204, 232, 255));
        SetSelectionForeColor(defaultStyle, GetWindowTextColor());
        SetCellWrapMode(defaultStyle, System.Windows.Forms.DataGridViewTriState.False);
        SetDefaultCellStyle(grid, defaultStyle);
        SetEditMode(grid, System.Windows.Forms.DataGridViewEditMode.EditOnEnter);
        SetGridColor(grid, GetControlColor());
        SetImageValue(grid, null);
        SetLocation(grid, new System.Drawing.Point(13, 42));
        SetMultiSelectChecked(grid, false);
        SetName(grid, Module.fv<string>(2969162059u));
        SetCellStyleBackColor(rowHeaderStyle, System.Drawing.Color.FromArgb(239, 239, 240));
        SetCellFont(rowHeaderStyle, CreateFont(Module.fx<string>(4121117438u), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134));
        SetCellForeColor(rowHeaderStyle, GetWindowTextColor());
        SetSelectionBackColor(rowHeaderStyle, GetHighlightColor());
        SetSelectionForeColor(rowHeaderStyle, GetHighlightTextColor());
        SetRowHeadersStyle(grid, rowHeaderStyle);
        SetRowHeadersWidth(grid, 30);
        SetCellStyleBackColor(rowsStyle, GetWindowColor());
        SetRowsDefaultStyle(grid, rowsStyle);
        SetRowHeight(GetRowTemplate(grid), 23);
        SetResizable(GetRowTemplate(grid), System.Windows.Forms.DataGridViewTriState.False);
        SetSelectionMode(grid, System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect);
        SetControlSize(grid, new System.Drawing.Size(470, 275));
        SetTabIndex(grid, 0);
        SetValue(grid, null);
        SetValueIsIcon(grid, false);
        SetHighlight(okButton, true);
        SetLocation(okButton, new System.Drawing.Point(327, 330));
        SetName(okButton, Module.fv<string>(424662976u));
        SetControlSize(okButton, new System.Drawing.Size(75, 25));
        SetTabIndex(okButton, 1);
        SetTag(okButton, Module.fx<string>(298525530u));
        SetText(okButton, Module.fx<string>(407365919u));
        SetUseSelectable(okButton, true);
        AddClickHandler(okButton, new System.EventHandler(OkButtonClick));
        SetLocation(cancelButton, new System.Drawing.Point(408, 330));
        SetName(cancelButton, Module.fy<string>(1930064824u));
        SetControlSize(cancelButton, new System.Drawing.Size(75, 25));
        SetTabIndex(cancelButton, 2);
        SetTag(cancelButton, Module.fz<string>(263815306u));
        SetText(cancelButton, Module.fy<string>(1975129506u));
        SetUseSelectable(cancelButton, true);
        AddClickHandler(cancelButton, new System.EventHandler(CancelButtonClick));
        SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 12f));
        SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
        SetClientSize(this, new System.Drawing.Size(495, 376));
        AddControl(GetControls(this), cancelButton);
        AddControl(GetControls(this), okButton);
        AddControl(GetControls(this), grid);
        SetMaximizeBox(this, false);
        SetMinimizeBox(this, false);
        SetFormName(this, Module.fy<string>(1720079427u));
        SetFormTag(this, Module.fw<string>(1896581749u));
        SetText(this, Module.fx<string>(4258195580u));
        AddLoadHandler(this, new System.EventHandler(FormLoad));
        EndInitGrid(grid);
        ResumeControlLayout(this, false);
    }

    /// <summary>
    /// Must be called before ShowDialogOn, since StartPosition is read when the form is first
    /// shown.
    /// </summary>
    internal static void SetStartPosition(System.Windows.Forms.Form form, System.Windows.Forms.FormStartPosition position)
    {
        form.StartPosition = position;
    }

    internal static System.Windows.Forms.DialogResult ShowDialogOn(System.Windows.Forms.Form form, System.Windows.Forms.IWin32Window owner)
    {
        return form.ShowDialog(owner);
    }

    internal static ESApplicationRepo CreateRepository()
    {
        return new ESApplicationRepo();
    }

    /// <summary>
    /// Forwards both strings unchanged to Connect; FormLoad passes two empty strings.
    /// </summary>
    internal static void ConnectRepository(ESApplicationRepo repo, CESTypeConnState state, string first, string second)
    {
        repo.Connect(state, first, second);
    }

    /// <summary>
    /// Passes every argument straight to MyGrid.AddCol and returns its int result, which
    /// LoadApplications ignores.
    /// </summary>
    internal static int AddGridColumn(Ocx11.MyGrid grid, string caption, int width, Ocx11.MyGrid.CESEnum_GridColEditStyle editStyle, Ocx11.MyGrid.CESEnum_GridColDataType dataType, System.Windows.Forms.DataGridViewContentAlignment alignment, int maxLength, System.Windows.Forms.DataGridViewColumnSortMode sortMode, bool firstFlag, bool secondFlag, bool thirdFlag, string format, System.Windows.Forms.DataGridViewImageCellLayout imageLayout, bool fourthFlag, int extra)
    {
        return grid.AddCol(caption, width, editStyle, dataType, alignment, maxLength, sortMode, firstFlag, secondFlag, thirdFlag, format, imageLayout, fourthFlag, extra);
    }

    internal static cESApplications GetAllApplications(ESApplicationRepo repo)
    {
        return repo.GetAll();
    }

    internal static int GetErrorNumber(ESBaseObj obj)
    {
        return obj.ErrNumber;
    }

    internal static string GetErrorDescription(ESBaseObj obj)
    {
        return obj.ErrDescription;
    }

    internal static string GetControlText(System.Windows.Forms.Control control)
    {
        return control.Text;
    }

    /// <summary>
    /// Setting RowCount on the grid adds or removes rows until the count matches.
    /// </summary>
    internal static void SetRowCount(System.Windows.Forms.DataGridView view, int count)
    {
        view.RowCount = count;
    }

    /// <summary>
    /// Fills one existing row from an array of cell values; the row must already exist, which is
    /// why LoadApplications sets RowCount first.
    /// </summary>
    internal static void SetGridRow(Ocx11.MyGrid grid, int row, object[] values)
    {
        grid.SetRow(row, values);
    }

    /// <summary>
    /// Returns the cell text through MyGrid's get_Text accessor, addressed by row and column.
    /// </summary>
    internal static string GetGridText(Ocx11.MyGrid grid, int row, int column)
    {
        return grid.get_Text(row, column);
    }

    internal static int GetRowCount(System.Windows.Forms.DataGridView view)
    {
        return view.RowCount;
    }

    /// <summary>
    /// Returns the repository's success flag; on false the caller reads ErrNumber and
    /// ErrDescription from the same repository.
    /// </summary>
    internal static bool SaveMaxUnValues(ESApplicationRepo repo, cESApplications apps)
    {
        return repo.SetAppMaxUn(apps);
    }

    internal static void CloseForm(System.Windows.Forms.Form form)
    {
        form.Close();
    }

    internal static void DisposeObject(System.IDisposable disposable)
    {
        disposable.Dispose();
    }

    internal static System.Windows.Forms.DataGridViewCellStyle CreateCellStyle()
    {
        return new System.Windows.Forms.DataGridViewCellStyle();
    }

    internal static Ocx11.MyGrid CreateGrid()
    {
        return new Ocx11.MyGrid();
    }

    internal static MetroFramework.Controls.MetroButton CreateButton()
    {
        return new MetroFramework.Controls.MetroButton();
    }

    /// <summary>
    /// Must be paired with EndInitGrid on the same object, which InitializeComponent calls near its
    /// end.
    /// </summary>
    internal static void BeginInitGrid(System.ComponentModel.ISupportInitialize target)
    {
        target.BeginInit();
    }

    internal static void SuspendControlLayout(System.Windows.Forms.Control control)
    {
        control.SuspendLayout();
    }

    internal static void SetAllowUserToAddRows(System.Windows.Forms.DataGridView view, bool value)
    {
        view.AllowUserToAddRows = value;
    }

    internal static void SetAllowUserToDeleteRows(System.Windows.Forms.DataGridView view, bool value)
    {
        view.AllowUserToDeleteRows = value;
    }

    internal static void SetCellStyleBackColor(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Color color)
    {
        style.BackColor = color;
    }

    internal static void SetAlternatingRowsStyle(System.Windows.Forms.DataGridView view, System.Windows.Forms.DataGridViewCellStyle style)
    {
        view.AlternatingRowsDefaultCellStyle = style;
    }

    internal static void SetAutoSort(Ocx11.MyGrid grid, bool value)
    {
        grid.AutoSort = value;
    }

    internal static System.Drawing.Color GetWindowColor()
    {
        return System.Drawing.SystemColors.Window;
    }

    internal static void SetBackgroundColor(System.Windows.Forms.DataGridView view, System.Drawing.Color color)
    {
        view.BackgroundColor = color;
    }

    internal static void SetBorderStyle(System.Windows.Forms.DataGridView view, System.Windows.Forms.BorderStyle style)
    {
        view.BorderStyle = style;
    }

    internal static void SetChkMultiSelect(Ocx11.MyGrid grid, bool value)
    {
        grid.ChkMultiSelect = value;
    }

    internal static void SetClipboardCopyMode(System.Windows.Forms.DataGridView view, System.Windows.Forms.DataGridViewClipboardCopyMode mode)
    {
        view.ClipboardCopyMode = mode;
    }

    internal static void SetCellAlignment(System.Windows.Forms.DataGridViewCellStyle style, System.Windows.Forms.DataGridViewContentAlignment alignment)
    {
        style.Alignment = alignment;
    }

    /// <summary>
    /// Builds the font with an explicit GraphicsUnit and character set; InitializeComponent always
    /// passes 12 pixels, Regular style and character set 134.
    /// </summary>
    internal static System.Drawing.Font CreateFont(string familyName, float size, System.Drawing.FontStyle fontStyle, System.Drawing.GraphicsUnit unit, byte charSet)
    {
        return new System.Drawing.Font(familyName, size, fontStyle, unit, charSet);
    }

    internal static void SetCellFont(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Font font)
    {
        style.Font = font;
    }

    internal static System.Drawing.Color GetWindowTextColor()
    {
        return System.Drawing.SystemColors.WindowText;
    }

    internal static void SetCellForeColor(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Color color)
    {
        style.ForeColor = color;
    }

    internal static System.Drawing.Color GetHighlightColor()
    {
        return System.Drawing.SystemColors.Highlight;
    }

    internal static void SetSelectionBackColor(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Color color)
    {
        style.SelectionBackColor = color;
    }

    internal static System.Drawing.Color GetHighlightTextColor()
    {
        return System.Drawing.SystemColors.HighlightText;
    }

    internal static void SetSelectionForeColor(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Color color)
    {
        style.SelectionForeColor = color;
    }

    internal static void SetColumnHeadersStyle(System.Windows.Forms.DataGridView view, System.Windows.Forms.DataGridViewCellStyle style)
    {
        view.ColumnHeadersDefaultCellStyle = style;
    }

    internal static void SetColumnHeadersHeightMode(System.Windows.Forms.DataGridView view, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode mode)
    {
        view.ColumnHeadersHeightSizeMode = mode;
    }

    internal static System.Drawing.Color GetControlTextColor()
    {
        return System.Drawing.SystemColors.ControlText;
    }

    internal static void SetCellWrapMode(System.Windows.Forms.DataGridViewCellStyle style, System.Windows.Forms.DataGridViewTriState mode)
    {
        style.WrapMode = mode;
    }

    internal static void SetDefaultCellStyle(System.Windows.Forms.DataGridView view, System.Windows.Forms.DataGridViewCellStyle style)
    {
        view.DefaultCellStyle = style;
    }

    internal static void SetEditMode(System.Windows.Forms.DataGridView view, System.Windows.Forms.DataGridViewEditMode mode)
    {
        view.EditMode = mode;
    }

    internal static System.Drawing.Color GetControlColor()
    {
        return System.Drawing.SystemColors.Control;
    }

    internal static void SetGridColor(System.Windows.Forms.DataGridView view, System.Drawing.Color color)
    {
        view.GridColor = color;
    }

    internal static void SetImageValue(Ocx11.MyGrid grid, object value)
    {
        grid.ImageValue = value;
    }

    internal static void SetLocation(System.Windows.Forms.Control control, System.Drawing.Point location)
    {
        control.Location = location;
    }

    internal static void SetMultiSelectChecked(Ocx11.MyGrid grid, bool value)
    {
        grid.MultiSelectChecked = value;
    }

    internal static void SetName(System.Windows.Forms.Control control, string name)
    {
        control.Name = name;
    }

    internal static void SetRowHeadersStyle(System.Windows.Forms.DataGridView view, System.Windows.Forms.DataGridViewCellStyle style)
    {
        view.RowHeadersDefaultCellStyle = style;
    }

    internal static void SetRowHeadersWidth(System.Windows.Forms.DataGridView view, int width)
    {
        view.RowHeadersWidth = width;
    }

    internal static void SetRowsDefaultStyle(System.Windows.Forms.DataGridView view, System.Windows.Forms.DataGridViewCellStyle style)
    {
        view.RowsDefaultCellStyle = style;
    }

    internal static System.Windows.Forms.DataGridViewRow GetRowTemplate(System.Windows.Forms.DataGridView view)
    {
        return view.RowTemplate;
    }

    internal static void SetRowHeight(System.Windows.Forms.DataGridViewRow row, int height)
    {
        row.Height = height;
    }

    /// <summary>
    /// Used on the row template, so it applies to rows created afterwards, including the rows that
    /// SetRowCount creates in LoadApplications.
    /// </summary>
    internal static void SetResizable(System.Windows.Forms.DataGridViewBand band, System.Windows.Forms.DataGridViewTriState value)
    {
        band.Resizable = value;
    }

    internal static void SetSelectionMode(System.Windows.Forms.DataGridView view, System.Windows.Forms.DataGridViewSelectionMode mode)
    {
        view.SelectionMode = mode;
    }

    internal static void SetControlSize(System.Windows.Forms.Control control, System.Drawing.Size size)
    {
        control.Size = size;
    }

    internal static void SetTabIndex(System.Windows.Forms.Control control, int index)
    {
        control.TabIndex = index;
    }

    internal static void SetValue(Ocx11.MyGrid grid, object value)
    {
        grid.Value = value;
    }

    internal static void SetValueIsIcon(Ocx11.MyGrid grid, bool value)
    {
        grid.ValueIsIcon = value;
    }

    internal static void SetHighlight(MetroFramework.Controls.MetroButton button, bool value)
    {
        button.Highlight = value;
    }

    internal static void SetTag(System.Windows.Forms.Control control, object tag)
    {
        control.Tag = tag;
    }

    internal static void SetText(System.Windows.Forms.Control control, string text)
    {
        control.Text = text;
    }

    internal static void SetUseSelectable(MetroFramework.Controls.MetroButton button, bool value)
    {
        button.UseSelectable = value;
    }

    /// <summary>
    /// Adds a handler without removing earlier ones, so calling it twice for the same handler makes
    /// it run twice per click.
    /// </summary>
    internal static void AddClickHandler(System.Windows.Forms.Control control, System.EventHandler handler)
    {
        control.Click += handler;
    }

    internal static void SetAutoScaleDimensions(System.Windows.Forms.ContainerControl control, System.Drawing.SizeF dimensions)
    {
        control.AutoScaleDimensions = dimensions;
    }

    internal static void SetAutoScaleMode(System.Windows.Forms.ContainerControl control, System.Windows.Forms.AutoScaleMode mode)
    {
        control.AutoScaleMode = mode;
    }

    internal static void SetClientSize(System.Windows.Forms.Form form, System.Drawing.Size size)
    {
        form.ClientSize = size;
    }

    internal static System.Windows.Forms.Control.ControlCollection GetControls(System.Windows.Forms.Control control)
    {
        return control.Controls;
    }

    internal static void AddControl(System.Windows.Forms.Control.ControlCollection collection, System.Windows.Forms.Control control)
    {
        collection.Add(control);
    }

    internal static void SetMaximizeBox(System.Windows.Forms.Form form, bool value)
    {
        form.MaximizeBox = value;
    }

    internal static void SetMinimizeBox(System.Windows.Forms.Form form, bool value)
    {
        form.MinimizeBox = value;
    }

    internal static void SetFormName(System.Windows.Forms.Control control, string name)
    {
        control.Name = name;
    }

    internal static void SetFormTag(System.Windows.Forms.Control control, object tag)
    {
        control.Tag = tag;
    }

    /// <summary>
    /// The Load event fires when the form is first shown, which makes FormLoad run during
    /// ShowAsDialog rather than in the constructor.
    /// </summary>
    internal static void AddLoadHandler(System.Windows.Forms.Form form, System.EventHandler handler)
    {
        form.Load += handler;
    }

    /// <summary>
    /// Ends the batch begun by BeginInitGrid, letting the grid apply the settings collected since
    /// then.
    /// </summary>
    internal static void EndInitGrid(System.ComponentModel.ISupportInitialize target)
    {
        target.EndInit();
    }

    /// <summary>
    /// InitializeComponent passes false, so the layout is not recalculated right away.
    /// </summary>
    internal static void ResumeControlLayout(System.Windows.Forms.Control control, bool performLayout)
    {
        control.ResumeLayout(performLayout);
    }
}
