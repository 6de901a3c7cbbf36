/*
 * Edits one company settings record in a modal dialog, with contact details on one tab and bank
 * data plus an accounting-period choice on the other. ShowEditor loads the record through
 * ESHomeRepo into the settings field before showing the form. The Load handler then fills the
 * combos and copies each property into its control. Any change to the four period combos rebuilds
 * a preview of the current and next period. On OK the input is validated, control values are
 * written back into the same record, and SaveGlobal stores it; the dialog closes with OK only when
 * the save succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Ocx11;


internal class CompanySettingsForm : BaseForm
{
    /// <summary>
    /// Record being edited; it is set by ShowEditor and read by Load, then written by
    /// okButton_Click, so the form must be opened through ShowEditor or Load's first property read
    /// fails and is reported as an error.
    /// </summary>
    private ESHome settings;

    private IContainer components;

    internal MetroButton cancelButton;

    internal MetroLabel periodLabel;

    internal MyNoEditCbo monthCombo;

    internal MyNoEditCbo monthTypeCombo;

    internal MetroLabel monthLabel;

    internal MyNoEditCbo hourCombo;

    internal MyNoEditCbo dayCombo;

    internal MetroLabel dayLabel;

    internal MetroButton okButton;

    internal TabPage bankTab;

    internal MyGroupBox bankGroup;

    internal MetroTextBox bankNameBox;

    internal MetroTextBox bankAccountBox;

    internal MetroTextBox taxNoBox;

    internal MetroTextBox jPersonBox;

    internal MetroLabel jPersonLabel;

    internal MetroLabel taxNoLabel;

    internal MetroLabel bankAccountLabel;

    internal MetroLabel bankNameLabel;

    internal MetroLabel zipLabel;

    internal MetroLabel addressLabel;

    internal MetroLabel companyNameLabel;

    internal TabControl settingsTabs;

    internal TabPage companyTab;

    internal MetroTextBox companyNameBox;

    internal MetroTextBox addressBox;

    internal MetroTextBox zipBox;

    internal MetroTextBox telBox;

    internal MetroTextBox faxBox;

    internal MetroTextBox emailBox;

    internal MetroTextBox webUrlBox;

    internal MetroLabel webUrlLabel;

    internal MetroLabel emailLabel;

    internal MetroLabel faxLabel;

    internal MetroLabel telLabel;

    public CompanySettingsForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Checks only substrings: two required fragments must appear, one may not lead and two may not
    /// end the text. Nothing is parsed; a null argument throws from Contains. ValidateInput passes
    /// trimmed text.
    /// </summary>
    public static bool IsValidEmail(string text)
    {
        return CompanySettingsForm.ContainsText(text, Module.fw<string>(1830271385u)) && CompanySettingsForm.ContainsText(text, Module.fy<string>(4143346913u)) && !CompanySettingsForm.StartsWithText(text, Module.fx<string>(1766850213u)) && !CompanySettingsForm.EndsWithText(text, Module.fz<string>(2106745872u)) && !CompanySettingsForm.EndsWithText(text, Module.fw<string>(3931570084u));
    }

    /// <summary>
    /// Same substring approach as IsValidEmail, with one required fragment, one forbidden prefix
    /// and one forbidden suffix.
    /// </summary>
    public static bool IsValidWebUrl(string text)
    {
        return CompanySettingsForm.ContainsText(text, Module.fz<string>(3997841047u)) && !CompanySettingsForm.StartsWithText(text, Module.fx<string>(3297059010u)) && !CompanySettingsForm.EndsWithText(text, Module.fy<string>(4143346913u));
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, so the user sees at most one warning per
    /// click. Only the company name is required; email, URL and bank account are checked only when
    /// non-blank, and the account must pass AppState.IsInteger after SanitizeInput. Any exception
    /// is shown and counts as invalid.
    /// </summary>
    private bool ValidateInput()
    {
        bool result;
        try
        {
            if (CompanySettingsForm.IsBlank(CompanySettingsForm.GetControlText(this.companyNameBox)))
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(1327, Module.fz<string>(1644704450u)), false, "");
                result = false;
            }
            else if (!CompanySettingsForm.IsBlank(CompanySettingsForm.GetControlText(this.emailBox)) && !CompanySettingsForm.IsValidEmail(CompanySettingsForm.TrimText(CompanySettingsForm.GetControlText(this.emailBox))))
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(1324, Module.fy<string>(3773170265u)), false, "");
                result = false;
            }
            else if (!CompanySettingsForm.IsBlank(CompanySettingsForm.GetControlText(this.webUrlBox)) && !CompanySettingsForm.IsValidWebUrl(CompanySettingsForm.TrimText(CompanySettingsForm.GetControlText(this.webUrlBox))))
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(1325, Module.fz<string>(2465032640u)), false, "");
                result = false;
            }
            else if (!CompanySettingsForm.IsBlank(CompanySettingsForm.GetControlText(this.bankAccountBox)) && !AppState.IsInteger(AppState.SanitizeInput(CompanySettingsForm.GetControlText(this.bankAccountBox))))
            {
                MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(1326, Module.fx<string>(612611556u)), false, "");
                result = false;
            }
            else
            {
                result = true;
            }
        }
        catch (Exception value)
        {
            MessageHelper.OpenErrorDialog(this, -1, value.Message, value.Source);
            result = false;
        }
        return result;
    }

    private void FillCombos()
    {
        // Days stop at 28, so a selected day exists in every month and AddMonths in
        // UpdatePeriodPreview never has to shift it; index = day - 1.
        for (int i = 1; i < 29; i++)
        {
            this.dayCombo.AddItem(i, "", true);
        }
        for (int j = 0; j < 24; j++)
        {
            // Integer plus string concatenates, so each entry is the hour followed by a suffix;
            // index 0 is hour 0, so index = hour.
            this.hourCombo.AddItem(j + Module.fy<string>(3660508560u), "", true);
        }
        // The order of these two entries defines the index that is cast to
        // CESEnum_FiscalMonthInYear on save and load, so reordering them changes the stored
        // meaning.
        this.monthTypeCombo.AddItem(LocalizationHelper.TranslateKey(1331, Module.fz<string>(913947952u)), "", true);
        this.monthTypeCombo.AddItem(LocalizationHelper.TranslateKey(1332, Module.fx<string>(1666494312u)), "", true);
        // Months 1 to 12; index = month - 1.
        for (int k = 1; k < 13; k++)
        {
            this.monthCombo.AddItem(k, "", true);
        }
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        try
        {
            // Nothing is written into settings unless validation passes, so a rejected click
            // leaves the loaded record untouched.
            if (this.ValidateInput())
            {
                this.settings.CompanyName = AppState.SanitizeInput(CompanySettingsForm.GetControlText(this.companyNameBox));
                this.settings.Address = AppState.SanitizeInput(CompanySettingsForm.GetControlText(this.addressBox));
                this.settings.Zip = CompanySettingsForm.TrimText(CompanySettingsForm.GetControlText(this.zipBox));
                this.settings.Tel = CompanySettingsForm.TrimText(CompanySettingsForm.GetControlText(this.telBox));
                this.settings.Fax = CompanySettingsForm.TrimText(CompanySettingsForm.GetControlText(this.faxBox));
                this.settings.Email = AppState.SanitizeInput(CompanySettingsForm.GetControlText(this.emailBox));
                this.settings.WebUrl = AppState.SanitizeInput(CompanySettingsForm.GetControlText(this.webUrlBox));
                this.settings.BankName = CompanySettingsForm.TrimText(CompanySettingsForm.GetControlText(this.bankNameBox));
                this.settings.BankAccount = CompanySettingsForm.TrimText(CompanySettingsForm.GetControlText(this.bankAccountBox));
                this.settings.TaxNo = CompanySettingsForm.TrimText(CompanySettingsForm.GetControlText(this.taxNoBox));
                this.settings.JPerson = CompanySettingsForm.TrimText(CompanySettingsForm.GetControlText(this.jPersonBox));
                this.settings.AcctDay = CompanySettingsForm.ParseInt(this.dayCombo.Text);
                this.settings.AcctTime = CompanySettingsForm.ParseInt(this.hourCombo.Text);
                // Month type is stored as the raw combo index cast to the enum.
                this.settings.AcctMonthType = (CESEnum_FiscalMonthInYear)this.monthTypeCombo.SelectedIndex;
                this.settings.AcctMonth = this.monthCombo.SelectedIndex + 1;
                this.settings.AcctDay = this.dayCombo.SelectedIndex + 1;
                this.settings.AcctTime = this.hourCombo.SelectedIndex;
                // A fresh repository is connected with the shared AppState.ConnectionState for
                // each save.
                ESHomeRepo repo = new ESHomeRepo();
                repo.Connect(AppState.ConnectionState, "", "");
                // On failure the repository's error number and text are shown and the dialog stays
                // open so the user can retry or cancel.
                if (!repo.SaveGlobal(this.settings))
                {
                    MessageHelper.OpenErrorDialog(this, repo.ErrNumber, repo.ErrDescription, "");
                }
                else
                {
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
            }
        }
        catch (Exception value)
        {
            MessageHelper.OpenErrorDialog(this, -1, value.Message, value.Source);
        }
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        base.DialogResult = DialogResult.Cancel;
        base.Close();
    }

    private void CompanySettingsForm_Load(object sender, EventArgs e)
    {
        try
        {
            // Combos must be filled before any SelectedIndex is set below, or there would be no
            // items to select.
            this.FillCombos();
            this.companyNameBox.Text = this.settings.CompanyName;
            this.addressBox.Text = this.settings.Address;
            this.zipBox.Text = this.settings.Zip;
            this.telBox.Text = this.settings.Tel;
            this.faxBox.Text = this.settings.Fax;
            this.emailBox.Text = this.settings.Email;
            this.webUrlBox.Text = this.settings.WebUrl;
            this.bankNameBox.Text = this.settings.BankName;
            this.bankAccountBox.Text = this.settings.BankAccount;
            this.taxNoBox.Text = this.settings.TaxNo;
            this.jPersonBox.Text = this.settings.JPerson;
            // Zero is treated as unset and selects the first entry; otherwise month 3 selects
            // index 2. Day follows the same rule.
            if (this.settings.AcctMonth == 0)
            {
                this.monthCombo.SelectedIndex = 0;
            }
            else
            {
                this.monthCombo.SelectedIndex = this.settings.AcctMonth - 1;
            }
            if (this.settings.AcctDay == 0)
            {
                this.dayCombo.SelectedIndex = 0;
            }
            else
            {
                this.dayCombo.SelectedIndex = this.settings.AcctDay - 1;
            }
            // Both branches give index = AcctTime because the hour list starts at 0, e.g. 9
            // selects index 9.
            if (this.settings.AcctTime == 0)
            {
                this.hourCombo.SelectedIndex = 0;
            }
            else
            {
                this.hourCombo.SelectedIndex = this.settings.AcctTime;
            }
            // Set last on purpose in effect: UpdatePeriodPreview does nothing while this combo has
            // no selection, so the preview is first built here, after month, day and hour are
            // already in place.
            this.monthTypeCombo.SelectedIndex = (int)this.settings.AcctMonthType;
            this.settingsTabs.SelectedIndex = 0;
        }
        catch (Exception value)
        {
            MessageHelper.OpenErrorDialog(this, -1, value.Message, value.Source);
        }
    }

    /// <summary>
    /// Builds three texts for periodLabel: the period start as shown in the combos, the next
    /// period's start one month later, and that period's end one second before the month after.
    /// </summary>
    private void UpdatePeriodPreview()
    {
        if (this.monthTypeCombo.SelectedIndex != -1)
        {
            // The year text is picked by comparing the displayed entry with translation key 1331,
            // the same key as the first month-type entry added in FillCombos.
            string yearText = (this.monthTypeCombo.Text == LocalizationHelper.TranslateKey(1331, Module.fy<string>(3615443878u))) ? Module.fw<string>(667855313u) : Module.fv<string>(3558885260u);
            string startText = string.Concat(new string[]
            {
                yearText,
                Module.fv<string>(3099364063u),
                this.monthCombo.Text,
                Module.fy<string>(1897307141u),
                this.dayCombo.Text,
                Module.fz<string>(2588205378u),
                this.hourCombo.Text
            });
            // The start is parsed from combo indexes rather than displayed text, through
            // Convert.ToDateTime, so parsing follows the current culture.
            DateTime periodStart = Convert.ToDateTime(string.Concat(new object[]
            {
                yearText,
                Module.fw<string>(2014145304u),
                this.monthCombo.SelectedIndex + 1,
                Module.fw<string>(2014145304u),
                this.dayCombo.SelectedIndex + 1,
                Module.fz<string>(2588205378u),
                this.hourCombo.SelectedIndex,
                Module.fv<string>(3515945968u)
            }));
            // E.g. a start of March 15 at exactly hour 8 gives a next start of April 15; the hour
            // printed is the combo index, not nextPeriod.Hour.
            DateTime nextPeriod = periodStart.AddMonths(1);
            string nextStartText = string.Concat(new object[]
            {
                nextPeriod.Year,
                Module.fz<string>(320927755u),
                nextPeriod.Month,
                Module.fx<string>(4007743214u),
                nextPeriod.Day,
                Module.fw<string>(4294270759u),
                this.hourCombo.SelectedIndex,
                Module.fy<string>(3272346092u)
            });
            // Continuing the example, April 15 08:00 plus one month minus one second gives May 15
            // 07:59:59 as the end.
            nextPeriod = nextPeriod.AddMonths(1);
            nextPeriod = nextPeriod.AddSeconds(-1.0);
            string nextEndText = string.Concat(new object[]
            {
                nextPeriod.Year,
                Module.fz<string>(320927755u),
                nextPeriod.Month,
                Module.fy<string>(1897307141u),
                nextPeriod.Day,
                Module.fw<string>(4294270759u),
                nextPeriod.Hour,
                Module.fz<string>(631430515u),
                nextPeriod.Minute,
                Module.fv<string>(3526680791u),
                nextPeriod.Second
            });
            this.periodLabel.Text = MessageHelper.FormatString(LocalizationHelper.TranslateKey(1336, Module.fw<string>(769411502u)), new object[]
            {
                startText,
                nextStartText,
                nextEndText
            });
        }
    }

    /// <summary>
    /// Loads the record before ShowDialog so Load can read it; the result is OK only after a
    /// successful save, and Cancel when closed by the cancel button.
    /// </summary>
    public DialogResult ShowEditor(Form owner)
    {
        ESHomeRepo repo = new ESHomeRepo();
        repo.Connect(AppState.ConnectionState, "", "");
        this.settings = repo.GetOne(false, false);
        base.StartPosition = FormStartPosition.CenterParent;
        return base.ShowDialog(owner);
    }

    private void monthTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        // All four combo handlers just rebuild the preview, so any period change shows at once.
        this.UpdatePeriodPreview();
    }

    private void monthCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.UpdatePeriodPreview();
    }

    private void dayCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.UpdatePeriodPreview();
    }

    private void hourCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.UpdatePeriodPreview();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out both tabs and hooks the Click, SelectedIndexChanged and Load handlers; jPersonBox
    /// and its label are hidden, yet their value is still loaded and saved.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.cancelButton = new MetroButton();
        this.okButton = new MetroButton();
        this.settingsTabs = new TabControl();
        this.companyTab = new TabPage();
        this.companyNameBox = new MetroTextBox();
        this.addressBox = new MetroTextBox();
        this.zipBox = new MetroTextBox();
        this.telBox = new MetroTextBox();
        this.faxBox = new MetroTextBox();
        this.emailBox = new MetroTextBox();
        this.webUrlBox = new MetroTextBox();
        this.webUrlLabel = new MetroLabel();
        this.emailLabel = new MetroLabel();
        this.faxLabel = new MetroLabel();
        this.telLabel = new MetroLabel();
        this.zipLabel = new MetroLabel();
        this.addressLabel = new MetroLabel();
        this.companyNameLabel = new MetroLabel();
        this.bankTab = new TabPage();
        this.bankGroup = new MyGroupBox(this.components);
        this.periodLabel = new MetroLabel();
        this.monthCombo = new MyNoEditCbo();
        this.monthTypeCombo = new MyNoEditCbo();
        this.monthLabel = new MetroLabel();
        this.hourCombo = new MyNoEditCbo();
        this.dayCombo = new MyNoEditCbo();
        this.dayLabel = new MetroLabel();
        this.bankNameBox = new MetroTextBox();
        this.bankAccountBox = new MetroTextBox();
        this.taxNoBox = new MetroTextBox();
        this.jPersonBox = new MetroTextBox();
        this.jPersonLabel = new MetroLabel();
        this.taxNoLabel = new MetroLabel();
        this.bankAccountLabel = new MetroLabel();
        this.bankNameLabel = new MetroLabel();
        this.settingsTabs.SuspendLayout();
        this.companyTab.SuspendLayout();
        this.bankTab.SuspendLayout();
        this.bankGroup.SuspendLayout();
        base.SuspendLayout();
        this.cancelButton.Location = new Point(409, 390);
        this.cancelButton.Name = Module.fz<string>(3097269606u);
        this.cancelButton.Size = new Size(75, 25);
        this.cancelButton.TabIndex = 12;
        this.cancelButton.Tag = Module.fy<string>(29204495u);
        this.cancelButton.Text = Module.fz<string>(3511527020u);
        this.cancelButton.UseSelectable = true;
        this.cancelButton.Click += this.cancelButton_Click;
        this.okButton.Highlight = true;
        this.okButton.Location = new Point(328, 390);
        this.okButton.Name = Module.fv<string>(1713187768u);
        this.okButton.Size = new Size(75, 25);
        this.okButton.TabIndex = 11;
        this.okButton.Tag = Module.fw<string>(3815505868u);
        this.okButton.Text = Module.fz<string>(3049485598u);
        this.okButton.UseSelectable = true;
        this.okButton.Click += this.okButton_Click;
        this.settingsTabs.Controls.Add(this.companyTab);
        this.settingsTabs.Controls.Add(this.bankTab);
        this.settingsTabs.Font = new Font(Module.fx<string>(2109465583u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        this.settingsTabs.Location = new Point(13, 42);
        this.settingsTabs.Name = Module.fw<string>(203598449u);
        this.settingsTabs.SelectedIndex = 0;
        this.settingsTabs.Size = new Size(471, 337);
        this.settingsTabs.TabIndex = 10;
        this.companyTab.BackColor = SystemColors.Window;
        this.companyTab.Controls.Add(this.companyNameBox);
        this.companyTab.Controls.Add(this.addressBox);
        this.companyTab.Controls.Add(this.zipBox);
        this.companyTab.Controls.Add(this.telBox);
        this.companyTab.Controls.Add(this.faxBox);
        this.companyTab.Controls.Add(this.emailBox);
        this.companyTab.Controls.Add(this.webUrlBox);
        this.companyTab.Controls.Add(this.webUrlLabel);
        this.companyTab.Controls.Add(this.emailLabel);
        this.companyTab.Controls.Add(this.faxLabel);
        this.companyTab.Controls.Add(this.telLabel);
        this.companyTab.Controls.Add(this.zipLabel);
        this.companyTab.Controls.Add(this.addressLabel);
        this.companyTab.Controls.Add(this.companyNameLabel);
        this.companyTab.Location = new Point(4, 26);
        this.companyTab.Name = Module.fy<string>(507496327u);
        this.companyTab.Padding = new Padding(3);
        this.companyTab.Size = new Size(463, 307);
        this.companyTab.TabIndex = 0;
        this.companyTab.Tag = Module.fz<string>(1951494492u);
        this.companyTab.Text = Module.fx<string>(3510789135u);
        this.companyNameBox.CustomButton.Image = null;
        this.companyNameBox.CustomButton.Location = new Point(239, 1);
        this.companyNameBox.CustomButton.Name = "";
        this.companyNameBox.CustomButton.Size = new Size(23, 23);
        this.companyNameBox.CustomButton.Style = MetroColorStyle.Blue;
        this.companyNameBox.CustomButton.TabIndex = 1;
        this.companyNameBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.companyNameBox.CustomButton.UseSelectable = true;
        this.companyNameBox.CustomButton.Visible = false;
        this.companyNameBox.Lines = new string[0];
        this.companyNameBox.Location = new Point(165, 21);
        this.companyNameBox.MaxLength = 32767;
        this.companyNameBox.Name = Module.fy<string>(2010534996u);
        this.companyNameBox.PasswordChar = '\0';
        this.companyNameBox.ScrollBars = ScrollBars.None;
        this.companyNameBox.SelectedText = "";
        this.companyNameBox.SelectionLength = 0;
        this.companyNameBox.SelectionStart = 0;
        this.companyNameBox.ShortcutsEnabled = true;
        this.companyNameBox.Size = new Size(263, 25);
        this.companyNameBox.TabIndex = 1;
        this.companyNameBox.UseSelectable = true;
        this.companyNameBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.companyNameBox.WaterMarkFont = new Font(Module.fv<string>(3818251172u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
        this.companyNameBox.WordWrap = true;
        this.addressBox.CustomButton.Image = null;
        this.addressBox.CustomButton.Location = new Point(189, 2);
        this.addressBox.CustomButton.Name = "";
        this.addressBox.CustomButton.Size = new Size(71, 71);
        this.addressBox.CustomButton.Style = MetroColorStyle.Blue;
        this.addressBox.CustomButton.TabIndex = 1;
        this.addressBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.addressBox.CustomButton.UseSelectable = true;
        this.addressBox.CustomButton.Visible = false;
        this.addressBox.Lines = new string[0];
        this.addressBox.Location = new Point(165, 52);
        this.addressBox.MaxLength = 32767;
        this.addressBox.Multiline = true;
        this.addressBox.Name = Module.fw<string>(406710827u);
        this.addressBox.PasswordChar = '\0';
        this.addressBox.ScrollBars = ScrollBars.None;
        this.addressBox.SelectedText = "";
        this.addressBox.SelectionLength = 0;
        this.addressBox.SelectionStart = 0;
        this.addressBox.ShortcutsEnabled = true;
        this.addressBox.Size = new Size(263, 76);
        this.addressBox.TabIndex = 2;
        this.addressBox.UseSelectable = true;
        this.addressBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.addressBox.WaterMarkFont = new Font(Module.fz<string>(56305998u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
        this.addressBox.WordWrap = true;
        this.zipBox.CustomButton.Image = null;
        this.zipBox.CustomButton.Location = new Point(239, 1);
        this.zipBox.CustomButton.Name = "";
        this.zipBox.CustomButton.Size = new Size(23, 23);
        this.zipBox.CustomButton.Style = MetroColorStyle.Blue;
        this.zipBox.CustomButton.TabIndex = 1;
        this.zipBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.zipBox.CustomButton.UseSelectable = true;
        this.zipBox.CustomButton.Visible = false;
        this.zipBox.Lines = new string[0];
        this.zipBox.Location = new Point(165, 134);
        this.zipBox.MaxLength = 10;
        this.zipBox.Name = Module.fy<string>(2190793724u);
        this.zipBox.PasswordChar = '\0';
        this.zipBox.ScrollBars = ScrollBars.None;
        this.zipBox.SelectedText = "";
        this.zipBox.SelectionLength = 0;
        this.zipBox.SelectionStart = 0;
        this.zipBox.ShortcutsEnabled = true;
        this.zipBox.Size = new Size(263, 25);
        this.zipBox.TabIndex = 3;
        this.zipBox.UseSelectable = true;
        this.zipBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.zipBox.WaterMarkFont = new Font(Module.fz<string>(56305998u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
        this.zipBox.WordWrap = true;
        this.telBox.CustomButton.Image = null;
        this.telBox.CustomButton.Location = new Point(239, 1);
        this.telBox.CustomButton.Name = "";
        this.telBox.CustomButton.Size = new Size(23, 23);
        this.telBox.CustomButton.Style = MetroColorStyle.Blue;
        this.telBox.CustomButton.TabIndex = 1;
        this.telBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.telBox.CustomButton.UseSelectable = true;
        this.telBox.CustomButton.Visible = false;
        this.telBox.Lines = new string[0];
        this.telBox.Location = new Point(165, 165);
        this.telBox.MaxLength = 40;
        this.telBox.Name = Module.fy<string>(2123196701u);
        this.telBox.PasswordChar = '\0';
        this.telBox.ScrollBars = ScrollBars.None;
        this.telBox.SelectedText = "";
        this.telBox.SelectionLength = 0;
        this.telBox.SelectionStart = 0;
        this.telBox.ShortcutsEnabled = true;
        this.telBox.Size = new Size(263, 25);
        this.telBox.TabIndex = 4;
        this.telBox.UseSelectable = true;
        this.telBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.telBox.WaterMarkFont = new Font(Module.fx<string>(2109465583u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
        this.telBox.WordWrap = true;
        this.faxBox.CustomButton.Image = null;
        this.faxBox.CustomButton.Location = new Point(239, 1);
        this.faxBox.CustomButton.Name = "";
        this.faxBox.CustomButton.Size = new Size(23, 23);
        this.faxBox.CustomButton.Style = MetroColorStyle.Blue;
        this.faxBox.CustomButton.TabIndex = 1;
        this.faxBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.faxBox.CustomButton.UseSelectable = true;
        this.faxBox.CustomButton.Visible = false;
        this.faxBox.Lines = new string[0];
        this.faxBox.Location = new Point(165, 196);
        this.faxBox.MaxLength = 20;
        this.faxBox.Name = Module.fv<string>(3365658446u);
        this.faxBox.PasswordChar = '\0';
        this.faxBox.ScrollBars = ScrollBars.None;
        this.faxBox.SelectedText = "";
        this.faxBox.SelectionLength = 0;
        this.faxBox.SelectionStart = 0;
        this.faxBox.ShortcutsEnabled = true;
        this.faxBox.Size = new Size(263, 25);
        this.faxBox.TabIndex = 5;
        this.faxBox.UseSelectable = true;
        this.faxBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.faxBox.WaterMarkFont = new Font(Module.fv<string>(3818251172u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
        this.faxBox.WordWrap = true;
        this.emailBox.CustomButton.Image = null;
        this.emailBox.CustomButton.Location = new Point(239, 1);
        this.emailBox.CustomButton.Name = "";
        this.emailBox.CustomButton.Size = new Size(23, 23);
        this.emailBox.CustomButton.Style = MetroColorStyle.Blue;
        this.emailBox.CustomButton.TabIndex = 1;
        this.emailBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.emailBox.CustomButton.UseSelectable = true;
        this.emailBox.CustomButton.Visible = false;
        this.emailBox.Lines = new string[0];
        this.emailBox.Location = new Point(165, 227);
        this.emailBox.MaxLength = 50;
        this.emailBox.Name = Module.fz<string>(3658211161u);
        this.emailBox.PasswordChar = '\0';
        this.emailBox.ScrollBars = ScrollBars.None;
        this.emailBox.SelectedText = "";
        this.emailBox.SelectionLength = 0;
        this.emailBox.SelectionStart = 0;
        this.emailBox.ShortcutsEnabled = true;
        this.emailBox.Size = new Size(263, 25);
        this.emailBox.TabIndex = 6;
        this.emailBox.UseSelectable = true;
        this.emailBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.emailBox.WaterMarkFont = new Font(Module.fy<string>(2800116288u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
        this.emailBox.WordWrap = true;
        this.webUrlBox.CustomButton.Image = null;
        this.webUrlBox.CustomButton.Location = new Point(239, 1);
        this.webUrlBox.CustomButton.Name = "";
        this.webUrlBox.CustomButton.Size = new Size(23, 23);
        this.webUrlBox.CustomButton.Style = MetroColorStyle.Blue;
        this.webUrlBox.CustomButton.TabIndex = 1;
        this.webUrlBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.webUrlBox.CustomButton.UseSelectable = true;
        this.webUrlBox.CustomButton.Visible = false;
        this.webUrlBox.Lines = new string[0];
        this.webUrlBox.Location = new Point(165, 258);
        this.webUrlBox.MaxLength = 100;
        this.webUrlBox.Name = Module.fy<string>(329319256u);
        this.webUrlBox.PasswordChar = '\0';
        this.webUrlBox.ScrollBars = ScrollBars.None;
        this.webUrlBox.SelectedText = "";
        this.webUrlBox.SelectionLength = 0;
        this.webUrlBox.SelectionStart = 0;
        this.webUrlBox.ShortcutsEnabled = true;
        this.webUrlBox.Size = new Size(263, 25);
        this.webUrlBox.TabIndex = 7;
        this.webUrlBox.UseSelectable = true;
        this.webUrlBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.webUrlBox.WaterMarkFont = new Font(Module.fy<string>(2800116288u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
        this.webUrlBox.WordWrap = true;
        this.webUrlLabel.AutoSize = true;
        this.webUrlLabel.BackColor = Color.Transparent;
        this.webUrlLabel.Location = new Point(23, 260);
        this.webUrlLabel.Name = Module.fw<string>(1741449311u);
        this.webUrlLabel.Size = new Size(44, 20);
        this.webUrlLabel.TabIndex = 12;
        this.webUrlLabel.Tag = Module.fx<string>(1060116662u);
        this.webUrlLabel.Text = Module.fw<string>(1697925230u);
        this.emailLabel.AutoSize = true;
        this.emailLabel.BackColor = Color.Transparent;
        this.emailLabel.Location = new Point(23, 229);
        this.emailLabel.Name = Module.fx<string>(675370443u);
        this.emailLabel.Size = new Size(72, 20);
        this.emailLabel.TabIndex = 11;
        this.emailLabel.Tag = Module.fw<string>(1901037608u);
        this.emailLabel.Text = Module.fz<string>(3568639469u);
        this.faxLabel.AutoSize = true;
        this.faxLabel.BackColor = Color.Transparent;
        this.faxLabel.Location = new Point(23, 198);
        this.faxLabel.Name = Module.fy<string>(114221188u);
        this.faxLabel.Size = new Size(72, 20);
        this.faxLabel.TabIndex = 10;
        this.faxLabel.Tag = Module.fz<string>(3978803564u);
        this.faxLabel.Text = Module.fz<string>(414592766u);
        this.telLabel.AutoSize = true;
        this.telLabel.BackColor = Color.Transparent;
        this.telLabel.Location = new Point(23, 167);
        this.telLabel.Name = Module.fy<string>(1164531380u);
        this.telLabel.Size = new Size(72, 20);
        this.telLabel.TabIndex = 9;
        this.telLabel.Tag = Module.fw<string>(1175636258u);
        this.telLabel.Text = Module.fy<string>(3745525253u);
        this.zipLabel.AutoSize = true;
        this.zipLabel.BackColor = Color.Transparent;
        this.zipLabel.Location = new Point(23, 136);
        this.zipLabel.Name = Module.fw<string>(1976534263u);
        this.zipLabel.Size = new Size(72, 20);
        this.zipLabel.TabIndex = 8;
        this.zipLabel.Tag = Module.fv<string>(767139216u);
        this.zipLabel.Text = Module.fz<string>(42123036u);
        this.addressLabel.AutoSize = true;
        this.addressLabel.BackColor = Color.Transparent;
        this.addressLabel.Location = new Point(23, 52);
        this.addressLabel.Name = Module.fv<string>(1829540661u);
        this.addressLabel.Size = new Size(44, 20);
        this.addressLabel.TabIndex = 7;
        this.addressLabel.Tag = Module.fw<string>(1262684420u);
        this.addressLabel.Text = Module.fw<string>(1407764690u);
        this.companyNameLabel.AutoSize = true;
        this.companyNameLabel.BackColor = Color.Transparent;
        this.companyNameLabel.Location = new Point(23, 23);
        this.companyNameLabel.Name = Module.fx<string>(152962900u);
        this.companyNameLabel.Size = new Size(72, 20);
        this.companyNameLabel.TabIndex = 6;
        this.companyNameLabel.Tag = Module.fw<string>(1335224555u);
        this.companyNameLabel.Text = Module.fv<string>(3623294198u);
        this.bankTab.BackColor = SystemColors.Window;
        this.bankTab.Controls.Add(this.bankGroup);
        this.bankTab.Controls.Add(this.bankNameBox);
        this.bankTab.Controls.Add(this.bankAccountBox);
        this.bankTab.Controls.Add(this.taxNoBox);
        this.bankTab.Controls.Add(this.jPersonBox);
        this.bankTab.Controls.Add(this.jPersonLabel);
        this.bankTab.Controls.Add(this.taxNoLabel);
        this.bankTab.Controls.Add(this.bankAccountLabel);
        this.bankTab.Controls.Add(this.bankNameLabel);
        this.bankTab.Location = new Point(4, 26);
        this.bankTab.Name = Module.fz<string>(1823467233u);
        this.bankTab.Padding = new Padding(3);
        this.bankTab.Size = new Size(463, 307);
        this.bankTab.TabIndex = 1;
        this.bankTab.Tag = Module.fx<string>(1871448358u);
        this.bankTab.Text = Module.fy<string>(3700460571u);
        this.bankGroup.BackgroundImageLayout = ImageLayout.None;
        this.bankGroup.Controls.Add(this.periodLabel);
        this.bankGroup.Controls.Add(this.monthCombo);
        this.bankGroup.Controls.Add(this.monthTypeCombo);
        this.bankGroup.Controls.Add(this.monthLabel);
        this.bankGroup.Controls.Add(this.hourCombo);
        this.bankGroup.Controls.Add(this.dayCombo);
        this.bankGroup.Controls.Add(this.dayLabel);
        this.bankGroup.Font = new Font(Module.fv<string>(3818251172u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        this.bankGroup.Location = new Point(18, 145);
        this.bankGroup.Name = Module.fz<string>(198516219u);
        this.bankGroup.Size = new Size(425, 156);
        this.bankGroup.TabIndex = 14;
        this.bankGroup.TabStop = false;
        this.bankGroup.Tag = Module.fx<string>(2398389736u);
        this.bankGroup.Text = Module.fv<string>(1669210380u);
        this.periodLabel.BackColor = Color.Transparent;
        this.periodLabel.FontSize = MetroLabelSize.Small;
        this.periodLabel.Location = new Point(17, 107);
        this.periodLabel.Name = Module.fv<string>(3065083402u);
        this.periodLabel.Size = new Size(403, 39);
        this.periodLabel.TabIndex = 23;
        this.periodLabel.Tag = Module.fv<string>(3075818225u);
        this.periodLabel.Text = Module.fw<string>(3366939639u);
        this.periodLabel.WrapToLine = true;
        this.monthCombo.DisplayMember = Module.fw<string>(3090695822u);
        this.monthCombo.Font = new Font(Module.fz<string>(56305998u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        this.monthCombo.FormattingEnabled = true;
        this.monthCombo.ItemData = null;
        this.monthCombo.ItemHeight = 22;
        this.monthCombo.Location = new Point(293, 35);
        this.monthCombo.Name = Module.fy<string>(3511492008u);
        this.monthCombo.Size = new Size(100, 28);
        this.monthCombo.TabIndex = 6;
        this.monthCombo.UseSelectable = true;
        this.monthCombo.ValueMember = Module.fz<string>(339204036u);
        this.monthCombo.SelectedIndexChanged += this.monthCombo_SelectedIndexChanged;
        this.monthTypeCombo.DisplayMember = Module.fw<string>(3090695822u);
        this.monthTypeCombo.Font = new Font(Module.fw<string>(2611930931u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        this.monthTypeCombo.FormattingEnabled = true;
        this.monthTypeCombo.ItemData = null;
        this.monthTypeCombo.ItemHeight = 22;
        this.monthTypeCombo.Location = new Point(183, 36);
        this.monthTypeCombo.Name = Module.fy<string>(3601621372u);
        this.monthTypeCombo.Size = new Size(104, 28);
        this.monthTypeCombo.TabIndex = 5;
        this.monthTypeCombo.UseSelectable = true;
        this.monthTypeCombo.ValueMember = Module.fz<string>(339204036u);
        this.monthTypeCombo.SelectedIndexChanged += this.monthTypeCombo_SelectedIndexChanged;
        this.monthLabel.AutoSize = true;
        this.monthLabel.BackColor = Color.Transparent;
        this.monthLabel.Location = new Point(17, 40);
        this.monthLabel.Name = Module.fz<string>(2437047317u);
        this.monthLabel.Size = new Size(121, 20);
        this.monthLabel.TabIndex = 19;
        this.monthLabel.Tag = Module.fw<string>(4063324935u);
        this.monthLabel.Text = Module.fw<string>(4106849016u);
        this.hourCombo.DisplayMember = Module.fy<string>(3498618859u);
        this.hourCombo.Font = new Font(Module.fx<string>(2109465583u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        this.hourCombo.FormattingEnabled = true;
        this.hourCombo.ItemData = null;
        this.hourCombo.ItemHeight = 22;
        this.hourCombo.Location = new Point(293, 69);
        this.hourCombo.Name = Module.fz<string>(758696572u);
        this.hourCombo.Size = new Size(100, 28);
        this.hourCombo.TabIndex = 8;
        this.hourCombo.UseSelectable = true;
        this.hourCombo.ValueMember = Module.fv<string>(2465317442u);
        this.hourCombo.SelectedIndexChanged += this.hourCombo_SelectedIndexChanged;
        this.dayCombo.DisplayMember = Module.fy<string>(3498618859u);
        this.dayCombo.Font = new Font(Module.fy<string>(2800116288u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        this.dayCombo.FormattingEnabled = true;
        this.dayCombo.ItemData = null;
        this.dayCombo.ItemHeight = 22;
        this.dayCombo.Location = new Point(183, 69);
        this.dayCombo.Name = Module.fw<string>(4150373097u);
        this.dayCombo.Size = new Size(104, 28);
        this.dayCombo.TabIndex = 7;
        this.dayCombo.UseSelectable = true;
        this.dayCombo.ValueMember = Module.fz<string>(339204036u);
        this.dayCombo.SelectedIndexChanged += this.dayCombo_SelectedIndexChanged;
        this.dayLabel.AutoSize = true;
        this.dayLabel.BackColor = Color.Transparent;
        this.dayLabel.Location = new Point(17, 73);
        this.dayLabel.Name = Module.fx<string>(3878857969u);
        this.dayLabel.Size = new Size(114, 20);
        this.dayLabel.TabIndex = 15;
        this.dayLabel.Tag = Module.fz<string>(3092415085u);
        this.dayLabel.Text = Module.fx<string>(110832051u);
        this.bankNameBox.CustomButton.Image = null;
        this.bankNameBox.CustomButton.Location = new Point(257, 1);
        this.bankNameBox.CustomButton.Name = "";
        this.bankNameBox.CustomButton.Size = new Size(23, 23);
        this.bankNameBox.CustomButton.Style = MetroColorStyle.Blue;
        this.bankNameBox.CustomButton.TabIndex = 1;
        this.bankNameBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.bankNameBox.CustomButton.UseSelectable = true;
        this.bankNameBox.CustomButton.Visible = false;
        this.bankNameBox.Lines = new string[0];
        this.bankNameBox.Location = new Point(144, 21);
        this.bankNameBox.MaxLength = 32767;
        this.bankNameBox.Name = Module.fv<string>(391420411u);
        this.bankNameBox.PasswordChar = '\0';
        this.bankNameBox.ScrollBars = ScrollBars.None;
        this.bankNameBox.SelectedText = "";
        this.bankNameBox.SelectionLength = 0;
        this.bankNameBox.SelectionStart = 0;
        this.bankNameBox.ShortcutsEnabled = true;
        this.bankNameBox.Size = new Size(281, 25);
        this.bankNameBox.TabIndex = 1;
        this.bankNameBox.UseSelectable = true;
        this.bankNameBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.bankNameBox.WaterMarkFont = new Font(Module.fv<string>(3818251172u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
        this.bankNameBox.WordWrap = true;
        this.bankAccountBox.CustomButton.Image = null;
        this.bankAccountBox.CustomButton.Location = new Point(257, 1);
        this.bankAccountBox.CustomButton.Name = "";
        this.bankAccountBox.CustomButton.Size = new Size(23, 23);
        this.bankAccountBox.CustomButton.Style = MetroColorStyle.Blue;
        this.bankAccountBox.CustomButton.TabIndex = 1;
        this.bankAccountBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.bankAccountBox.CustomButton.UseSelectable = true;
        this.bankAccountBox.CustomButton.Visible = false;
        this.bankAccountBox.Lines = new string[0];
        this.bankAccountBox.Location = new Point(144, 52);
        this.bankAccountBox.MaxLength = 32767;
        this.bankAccountBox.Name = Module.fv<string>(348481119u);
        this.bankAccountBox.PasswordChar = '\0';
        this.bankAccountBox.ScrollBars = ScrollBars.None;
        this.bankAccountBox.SelectedText = "";
        this.bankAccountBox.SelectionLength = 0;
        this.bankAccountBox.SelectionStart = 0;
        this.bankAccountBox.ShortcutsEnabled = true;
        this.bankAccountBox.Size = new Size(281, 25);
        this.bankAccountBox.TabIndex = 2;
        this.bankAccountBox.UseSelectable = true;
        this.bankAccountBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.bankAccountBox.WaterMarkFont = new Font(Module.fv<string>(3818251172u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
        this.bankAccountBox.WordWrap = true;
        this.taxNoBox.CustomButton.Image = null;
        this.taxNoBox.CustomButton.Location = new Point(257, 1);
        this.taxNoBox.CustomButton.Name = "";
        this.taxNoBox.CustomButton.Size = new Size(23, 23);
        this.taxNoBox.CustomButton.Style = MetroColorStyle.Blue;
        this.taxNoBox.CustomButton.TabIndex = 1;
        this.taxNoBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.taxNoBox.CustomButton.UseSelectable = true;
        this.taxNoBox.CustomButton.Visible = false;
        this.taxNoBox.Lines = new string[0];
        this.taxNoBox.Location = new Point(144, 83);
        this.taxNoBox.MaxLength = 32767;
        this.taxNoBox.Name = Module.fx<string>(1812931715u);
        this.taxNoBox.PasswordChar = '\0';
        this.taxNoBox.ScrollBars = ScrollBars.None;
        this.taxNoBox.SelectedText = "";
        this.taxNoBox.SelectionLength = 0;
        this.taxNoBox.SelectionStart = 0;
        this.taxNoBox.ShortcutsEnabled = true;
        this.taxNoBox.Size = new Size(281, 25);
        this.taxNoBox.TabIndex = 3;
        this.taxNoBox.UseSelectable = true;
        this.taxNoBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.taxNoBox.WaterMarkFont = new Font(Module.fx<string>(2109465583u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
        this.taxNoBox.WordWrap = true;
        this.jPersonBox.CustomButton.Image = null;
        this.jPersonBox.CustomButton.Location = new Point(257, 1);
        this.jPersonBox.CustomButton.Name = "";
        this.jPersonBox.CustomButton.Size = new Size(23, 23);
        this.jPersonBox.CustomButton.Style = MetroColorStyle.Blue;
        this.jPersonBox.CustomButton.TabIndex = 1;
        this.jPersonBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.jPersonBox.CustomButton.UseSelectable = true;
        this.jPersonBox.CustomButton.Visible = false;
        this.jPersonBox.Lines = new string[0];
        this.jPersonBox.Location = new Point(144, 114);
        this.jPersonBox.MaxLength = 32767;
        this.jPersonBox.Name = Module.fw<string>(3758656368u);
        this.jPersonBox.PasswordChar = '\0';
        this.jPersonBox.ScrollBars = ScrollBars.None;
        this.jPersonBox.SelectedText = "";
        this.jPersonBox.SelectionLength = 0;
        this.jPersonBox.SelectionStart = 0;
        this.jPersonBox.ShortcutsEnabled = true;
        this.jPersonBox.Size = new Size(281, 25);
        this.jPersonBox.TabIndex = 4;
        this.jPersonBox.UseSelectable = true;
        this.jPersonBox.Visible = false;
        this.jPersonBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.jPersonBox.WaterMarkFont = new Font(Module.fy<string>(2800116288u), 12f, FontStyle.Italic, GraphicsUnit.Pixel);
        this.jPersonBox.WordWrap = true;
        this.jPersonLabel.AutoSize = true;
        this.jPersonLabel.BackColor = Color.Transparent;
        this.jPersonLabel.Location = new Point(23, 116);
        this.jPersonLabel.Name = Module.fy<string>(1131773697u);
        this.jPersonLabel.Size = new Size(79, 20);
        this.jPersonLabel.TabIndex = 4;
        this.jPersonLabel.Tag = Module.fy<string>(523400490u);
        this.jPersonLabel.Text = Module.fx<string>(2076402404u);
        this.jPersonLabel.Visible = false;
        this.taxNoLabel.AutoSize = true;
        this.taxNoLabel.BackColor = Color.Transparent;
        this.taxNoLabel.Location = new Point(23, 85);
        this.taxNoLabel.Name = Module.fv<string>(1690680026u);
        this.taxNoLabel.Size = new Size(44, 20);
        this.taxNoLabel.TabIndex = 2;
        this.taxNoLabel.Tag = Module.fz<string>(527675861u);
        this.taxNoLabel.Text = Module.fy<string>(270432068u);
        this.bankAccountLabel.AutoSize = true;
        this.bankAccountLabel.BackColor = Color.Transparent;
        this.bankAccountLabel.Location = new Point(23, 54);
        this.bankAccountLabel.Name = Module.fy<string>(202835045u);
        this.bankAccountLabel.Size = new Size(44, 20);
        this.bankAccountLabel.TabIndex = 1;
        this.bankAccountLabel.Tag = Module.fv<string>(1218347814u);
        this.bankAccountLabel.Text = Module.fw<string>(1408355994u);
        this.bankNameLabel.AutoSize = true;
        this.bankNameLabel.BackColor = Color.Transparent;
        this.bankNameLabel.Location = new Point(23, 23);
        this.bankNameLabel.Name = Module.fv<string>(4214401527u);
        this.bankNameLabel.Size = new Size(72, 20);
        this.bankNameLabel.TabIndex = 0;
        this.bankNameLabel.Tag = Module.fz<string>(2922600142u);
        this.bankNameLabel.Text = Module.fz<string>(1140494743u);
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(497, 429);
        base.Controls.Add(this.cancelButton);
        base.Controls.Add(this.okButton);
        base.Controls.Add(this.settingsTabs);
        this.Name = Module.fw<string>(1451880075u);
        this.Tag = Module.fv<string>(3977889389u);
        this.Text = Module.fv<string>(1121734407u);
        base.Load += this.CompanySettingsForm_Load;
        this.settingsTabs.ResumeLayout(false);
        this.companyTab.ResumeLayout(false);
        this.companyTab.PerformLayout();
        this.bankTab.ResumeLayout(false);
        this.bankTab.PerformLayout();
        this.bankGroup.ResumeLayout(false);
        this.bankGroup.PerformLayout();
        base.ResumeLayout(false);
    }

    internal static bool ContainsText(string text, string value)
    {
        // Ordinal substring search; throws on null text.
        return text.Contains(value);
    }

    internal static bool StartsWithText(string text, string value)
    {
        // The single-argument string StartsWith and EndsWith compare with the current culture,
        // unlike Contains.
        return text.StartsWith(value);
    }

    internal static bool EndsWithText(string text, string value)
    {
        return text.EndsWith(value);
    }

    internal static string GetControlText(Control control)
    {
        return control.Text;
    }

    internal static bool IsBlank(string text)
    {
        // Null, empty or whitespace-only text all count as blank.
        return string.IsNullOrWhiteSpace(text);
    }

    internal static string TrimText(string text)
    {
        // Throws on null; callers pass control text.
        return text.Trim();
    }

    internal static int ParseInt(string text)
    {
        // Conversion rules, including what non-numeric text yields, are those of Pubfunc.ToInt.
        return Pubfunc.ToInt(text);
    }
}
