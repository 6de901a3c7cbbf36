/// <summary>
/// Shows a modal error report with a number, a message and a collapsible pane of diagnostic text.
/// ShowReport stores the number, message and optional title in fields. The Load handler then copies
/// them into the label, text box and caption, shrinks the form so the details pane drops out of
/// view, and fills the pane with text built from localized captions, the error, the connection mode
/// from AppState, the client version and machine and culture data. The details button flips
/// detailsVisible and grows or shrinks the form by the pane's height plus 15 pixels, so expand and
/// collapse have to alternate for the height to stay consistent. The OK and Close handlers both set
/// DialogResult.OK, and the trailing static helpers each wrap one framework call.
/// </summary>
internal class ReportDialog : BaseForm {
    /// <summary>
    /// Stays 0 until ShowReport sets it; it is shown through ToString both in numberLabel and in
    /// BuildErrorText.
    /// </summary>
    private int errorNumber;

    /// <summary>
    /// Starts false to match the collapse done in Load. UpdateDetails uses it to choose between
    /// growing and shrinking, so any height change made without flipping it would make later clicks
    /// resize in the wrong direction.
    /// </summary>
    private bool detailsVisible;

    private System.ComponentModel.IContainer components;

    private MetroFramework.Controls.MetroLabel numberCaptionLabel;

    private MetroFramework.Controls.MetroLabel numberLabel;

    private MetroFramework.Controls.MetroLabel messageCaptionLabel;

    private MetroFramework.Controls.MetroTextBox messageTextBox;

    private MetroFramework.Controls.MetroButton detailsButton;

    private MetroFramework.Controls.MetroButton okButton;

    private MetroFramework.Controls.MetroButton closeButton;

    private MetroFramework.Controls.MetroTextBox detailsTextBox;

    /// <summary>
    /// Empty defaults let Load run even if ShowReport was never called; an empty reportTitle keeps
    /// the caption set in InitializeComponent.
    /// </summary>
    private string errorMessage = "";

    private string reportTitle = "";

    /// <summary>
    /// Builds the form at its full designed height; Load collapses it afterwards.
    /// </summary>
    public ReportDialog() {
        InitializeComponent();
    }

    /// <summary>
    /// Collapses first, because the designed client height of 482 includes the 244-pixel details
    /// pane. The form loses 244 + 15 = 259 pixels of height, so the pane sits below the visible
    /// area.
    /// </summary>
    private void ReportDialog_Load(object sender, System.EventArgs e) {
        CollapseDetails();
        SetText(this.numberLabel, this.errorNumber.ToString());
        SetText(this.messageTextBox, this.errorMessage);
        // A null or empty title leaves the caption from InitializeComponent in place.
        if (!IsEmpty(this.reportTitle)) {
            SetText(this, this.reportTitle);
        }
        // The pane holds the error lines, a line break and then the diagnostics. The text is built
        // once per Load, so culture and state values reflect the moment the dialog is shown.
        SetText(this.detailsTextBox, Concat3(BuildErrorText(), NewLine(), BuildDetailsText()));
    }

    /// <summary>
    /// Flips the flag before UpdateDetails runs, so that method acts on the new state.
    /// </summary>
    private void DetailsButton_Click(object sender, System.EventArgs e) {
        detailsVisible = !detailsVisible;
        UpdateDetails();
    }

    /// <summary>
    /// Sets the button caption for the new state and then resizes. The first click sets the flag to
    /// true and adds 259 pixels; the second click removes the same amount.
    /// </summary>
    private void UpdateDetails() {
        if (this.detailsVisible) {
            SetText(this.detailsButton, LocalizationHelper.TranslateKey(Module.fv<string>(2512755150u), Module.fv<string>(2920678424u)));
            ExpandDetails();
            return;
        }
        SetText(this.detailsButton, LocalizationHelper.TranslateKey(Module.fy<string>(3404326181u), Module.fx<string>(3325005172u)));
        CollapseDetails();
    }

    /// <summary>
    /// Sets the result before Close, so ShowDialog returns OK.
    /// </summary>
    private void OkButton_Click(object sender, System.EventArgs e) {
        SetDialogResult(this, System.Windows.Forms.DialogResult.OK);
        CloseForm(this);
    }

    /// <summary>
    /// Reads both heights each time it runs. If the pane's height changed between an expand and a
    /// collapse, the form would not return to its earlier size.
    /// </summary>
    private void ExpandDetails() {
        SetHeight(this, GetFormHeight(this) + GetControlHeight(this.detailsTextBox) + 15);
    }

    private void CollapseDetails() {
        SetHeight(this, GetFormHeight(this) - GetControlHeight(this.detailsTextBox) - 15);
    }

    /// <summary>
    /// The fields must be filled before ShowDialog, because the Load handler reads them. Returns
    /// whatever ShowDialog returns, which is OK when either button handler closes the form.
    /// </summary>
    public System.Windows.Forms.DialogResult ShowReport(System.Windows.Forms.Form owner, int number, string message, string title) {
        this.errorNumber = number;
        this.errorMessage = message;
        this.reportTitle = title;
        SetStartPosition(this, System.Windows.Forms.FormStartPosition.CenterParent);
        return ShowDialogOn(this, owner);
    }

    /// <summary>
    /// Gives the same OK result as OkButton_Click; the button it is attached to is hidden during
    /// construction.
    /// </summary>
    private void CloseButton_Click(object sender, System.EventArgs e) {
        SetDialogResult(this, System.Windows.Forms.DialogResult.OK);
        CloseForm(this);
    }

    /// <summary>
    /// Builds two lines: a localized caption followed by the number, then a caption followed by the
    /// message, each ending in Environment.NewLine. With number 5 the first line is the caption
    /// plus "5". A null message becomes empty because string.Concat skips null elements.
    /// </summary>
    private string BuildErrorText() {
        return ConcatAll(new string[] {
            LocalizationHelper.TranslateKey(Module.fv<string>(1460396464u), Module.fv<string>(1471131287u)),
            this.errorNumber.ToString(),
            NewLine(),
            LocalizationHelper.TranslateKey(Module.fz<string>(2670351634u), Module.fy<string>(3043808725u)),
            this.errorMessage,
            NewLine()
        });
    }

    /// <summary>
    /// Joins the connection, version, system and state sections in that order. Each section
    /// supplies its own leading or trailing line breaks, so none are added between them.
    /// </summary>
    private string BuildDetailsText() {
        return Concat4(BuildConnectionText(), BuildVersionText(Module.fw<string>(2211619215u)), BuildSystemText(), BuildStateText(AppState.ConnectionState));
    }

    /// <summary>
    /// Writes a heading line and then one of two localized lines, chosen by
    /// AppState.ConnectionState.isLocal: any nonzero value picks the first, zero picks the second.
    /// </summary>
    private string BuildConnectionText() {
        string text = Concat2(LocalizationHelper.TranslateKey(Module.fv<string>(2845534663u), Module.fw<string>(2182603161u)), NewLine());

        if (AppState.ConnectionState.isLocal != 0) {
            text = Concat2(text, LocalizationHelper.TranslateKey(Module.fz<string>(1246533003u), Module.fx<string>(3994141709u)));
        } else {
            text = Concat2(text, LocalizationHelper.TranslateKey(Module.fz<string>(4169558995u), Module.fy<string>(2976211702u)));
        }
        return Concat2(text, NewLine());
    }

    /// <summary>
    /// Builds six parts: a blank line with a heading, a looked-up string with one substring
    /// replaced, a newline, a caption followed by AppState.ClientVersion, and a final newline.
    /// </summary>
    private string BuildVersionText(string name) {
        string header = Concat3(NewLine(), LocalizationHelper.TranslateKey(Module.fw<string>(1573266027u), Module.fx<string>(2312961674u)), NewLine());
        string key = Module.fx<string>(1928215455u);
        string[] parts = new string[6];
        parts[0] = header;
        // Replace swaps every occurrence of the search string; if the looked-up text does not
        // contain it, the text comes back unchanged.
        parts[1] = ReplaceText(LocalizationHelper.TranslateKey(key), Module.fy<string>(3137152046u), Module.fy<string>(799284460u));
        parts[2] = NewLine();
        parts[3] = LocalizationHelper.TranslateKey(Module.fx<string>(1016527858u), Module.fy<string>(2047273050u));
        parts[4] = AppState.ClientVersion;
        parts[5] = NewLine();
        header = ConcatAll(parts);
        return header;
    }

    /// <summary>
    /// Each AppendLine adds Environment.NewLine after its entry, so the empty first entry produces
    /// a blank separator line.
    /// </summary>
    private string BuildSystemText() {
        System.Text.StringBuilder builder = CreateBuilder();

        AppendLine(builder, "");
        AppendLine(builder, LocalizationHelper.TranslateKey(Module.fv<string>(192649254u), Module.fx<string>(3893785808u)));
        AppendLine(builder, Concat2(LocalizationHelper.TranslateKey(Module.fz<string>(2746120965u), Module.fx<string>(1685664395u)), ToText(GetOsVersion())));
        // Environment.Version is the version of the runtime, not of this application.
        AppendLine(builder, Concat2(LocalizationHelper.TranslateKey(Module.fx<string>(1016527858u), Module.fx<string>(2455156833u)), ToText(GetClrVersion())));
        AppendLine(builder, Concat2(LocalizationHelper.TranslateKey(Module.fy<string>(1799417299u), Module.fv<string>(85301024u)), GetUserName()));
        AppendLine(builder, Concat2(LocalizationHelper.TranslateKey(Module.fv<string>(2962925652u), Module.fw<string>(1382887764u)), GetCultureName(GetCurrentCulture())));
        // These two lines add the culture's long date and long time patterns, which are format
        // strings, not the current date or time.
        AppendLine(builder, Concat2(LocalizationHelper.TranslateKey(Module.fx<string>(2476076462u), Module.fy<string>(1416367502u)), GetLongDate(GetDateFormat(GetCurrentCulture()))));
        AppendLine(builder, Concat2(LocalizationHelper.TranslateKey(Module.fv<string>(1470439223u), Module.fy<string>(1596626230u)), GetLongTime(GetDateFormat(GetCurrentCulture()))));
        return ToText(builder);
    }

    private string BuildStateText(CESTypeConnState state) {
        return "";
    }

    /// <summary>
    /// base.Dispose also disposes the eight child controls added in InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && this.components != null) {
            DisposeOf(this.components);
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the eight controls. The details pane sits at y = 224 with a height of 244, ending at
    /// 468 inside the 482-pixel client area, and it is disabled and read-only. The close button
    /// starts hidden. ResumeLayout(false) followed by PerformLayout applies a single layout pass
    /// once every property has been set.
    /// </summary>
    private void InitializeComponent() {
        this.numberCaptionLabel = CreateLabel();
        this.numberLabel = CreateLabel();
        this.messageCaptionLabel = CreateLabel();
        this.messageTextBox = CreateTextBox();
        this.detailsButton = CreateButton();
        this.okButton = CreateButton();
        this.closeButton = CreateButton();
        this.detailsTextBox = CreateTextBox();
        BeginLayout(this);
        SetAutoSize(this.numberCaptionLabel, true);
        SetBackColor(this.numberCaptionLabel, System.Drawing.Color.Transparent);
        SetLocation(this.numberCaptionLabel, new System.Drawing.Point(11, 44));
        SetName(this.numberCaptionLabel, Module.fv<string>(1187527473u));
        SetSize(this.numberCaptionLabel, new System.Drawing.Size(79, 20));
        SetTabIndex(this.numberCaptionLabel, 0);
        SetTag(this.numberCaptionLabel, Module.fv<string>(10157263u));
        SetText(this.numberCaptionLabel, Module.fv<string>(1471131287u));
        SetBackColor(this.numberLabel, System.Drawing.Color.Transparent);
        SetLocation(this.numberLabel, new System.Drawing.Point(96, 44));
        SetName(this.numberLabel, Module.fx<string>(2354800932u));
        SetSize(this.numberLabel, new System.Drawing.Size(141, 24));
        SetTabIndex(this.numberLabel, 1);
        SetAutoSize(this.messageCaptionLabel, true);
        SetBackColor(this.messageCaptionLabel, System.Drawing.Color.Transparent);
        SetLocation(this.messageCaptionLabel, new System.Drawing.Point(11, 68));
        SetName(this.messageCaptionLabel, Module.fx<string>(3577498675u));
        SetSize(this.messageCaptionLabel, new System.Drawing.Size(65, 20));
        SetTabIndex(this.messageCaptionLabel, 2);
        SetTag(this.messageCaptionLabel, Module.fy<string>(1168511751u));
        SetText(this.messageCaptionLabel, Module.fv<string>(2844842599u));
        SetBackColor(this.messageTextBox, GetWindowColor());
        SetButtonImage(GetCustomButton(this.messageTextBox), null);
        SetLocation(GetCustomButton(this.messageTextBox), new System.Drawing.Point(359, 2));
        SetName(GetCustomButton(this.messageTextBox), "");
        SetSize(GetCustomButton(this.messageTextBox), new System.Drawing.Size(77, 77));
        SetButtonStyle(GetCustomButton(this.messageTextBox), MetroFramework.MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(this.messageTextBox), 1);
        SetButtonTheme(GetCustomButton(this.messageTextBox), MetroFramework.MetroThemeStyle.Light);
        SetCustomButtonSelectable(GetCustomButton(this.messageTextBox), true);
        SetVisible(GetCustomButton(this.messageTextBox), false);
        SetLines(this.messageTextBox, new string[0]);
        SetLocation(this.messageTextBox, new System.Drawing.Point(11, 95));
        SetMaxLength(this.messageTextBox, 32767);
        SetMultiline(this.messageTextBox, true);
        SetName(this.messageTextBox, Module.fv<string>(3807516349u));
        SetPasswordChar(this.messageTextBox, '\0');
        SetReadOnly(this.messageTextBox, true);
        SetScrollBars(this.messageTextBox, System.Windows.Forms.ScrollBars.None);
        SetSelectedText(this.messageTextBox, "");
        SetSelectionLength(this.messageTextBox, 0);
        SetSelectionStart(this.messageTextBox, 0);
        SetShortcutsEnabled(this.messageTextBox, true);
        SetSize(this.messageTextBox, new System.Drawing.Size(439, 82));
        SetTabIndex(this.messageTextBox, 3);
        SetTextBoxSelectable(this.messageTextBox, true);
        SetWaterMarkColor(this.messageTextBox, System.Drawing.Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(this.messageTextBox, CreateFont(Module.fv<string>(693033551u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
        SetLocation(this.detailsButton, new System.Drawing.Point(11, 183));
        SetName(this.detailsButton, Module.fy<string>(1213576433u));
        SetSize(this.detailsButton, new System.Drawing.Size(75, 25));
        SetTabIndex(this.detailsButton, 4);
        SetTag(this.detailsButton, Module.fx<string>(1585308494u));
        SetText(this.detailsButton, Module.fz<string>(3170087421u));
        SetSelectable(this.detailsButton, true);
        AddClickHandler(this.detailsButton, new System.EventHandler(this.DetailsButton_Click));
        SetHighlight(this.okButton, true);
        SetLocation(this.okButton, new System.Drawing.Point(375, 183));
        SetName(this.okButton, Module.fy<string>(3344489636u));
        SetSize(this.okButton, new System.Drawing.Size(75, 25));
        SetTabIndex(this.okButton, 5);
        SetTag(this.okButton, Module.fz<string>(1074815055u));
        SetText(this.okButton, Module.fy<string>(1749806096u));
        SetSelectable(this.okButton, true);
        AddClickHandler(this.okButton, new System.EventHandler(this.OkButton_Click));
        SetLocation(this.closeButton, new System.Drawing.Point(294, 183));
        SetName(this.closeButton, Module.fy<string>(3602004579u));
        SetSize(this.closeButton, new System.Drawing.Size(75, 25));
        SetTabIndex(this.closeButton, 6);
        SetTag(this.closeButton, Module.fw<string>(2093781087u));
        SetText(this.closeButton, Module.fz<string>(2618854908u));
        SetSelectable(this.closeButton, true);
        SetVisible(this.closeButton, false);
        AddClickHandler(this.closeButton, new System.EventHandler(this.CloseButton_Click));
        SetBackColor(this.detailsTextBox, GetWindowColor());
        SetButtonImage(GetCustomButton(this.detailsTextBox), null);
        SetLocation(GetCustomButton(this.detailsTextBox), new System.Drawing.Point(197, 2));
        SetName(GetCustomButton(this.detailsTextBox), "");
        SetSize(GetCustomButton(this.detailsTextBox), new System.Drawing.Size(239, 239));
        SetButtonStyle(GetCustomButton(this.detailsTextBox), MetroFramework.MetroColorStyle.Blue);
        SetTabIndex(GetCustomButton(this.detailsTextBox), 1);
        SetButtonTheme(GetCustomButton(this.detailsTextBox), MetroFramework.MetroThemeStyle.Light);
        SetCustomButtonSelectable(GetCustomButton(this.detailsTextBox), true);
        SetVisible(GetCustomButton(this.detailsTextBox), false);
        SetEnabled(this.detailsTextBox, false);
        SetLines(this.detailsTextBox, new string[0]);
        SetLocation(this.detailsTextBox, new System.Drawing.Point(11, 224));
        SetMaxLength(this.detailsTextBox, 32767);
        SetMultiline(this.detailsTextBox, true);
        SetName(this.detailsTextBox, Module.fz<string>(4080367904u));
        SetPasswordChar(this.detailsTextBox, '\0');
        SetReadOnly(this.detailsTextBox, true);
        SetScrollBars(this.detailsTextBox, System.Windows.Forms.ScrollBars.None);
        SetSelectedText(this.detailsTextBox, "");
        SetSelectionLength(this.detailsTextBox, 0);
        SetSelectionStart(this.detailsTextBox, 0);
        SetShortcutsEnabled(this.detailsTextBox, true);
        SetSize(this.detailsTextBox, new System.Drawing.Size(439, 244));
        SetTabIndex(this.detailsTextBox, 8);
        SetTextBoxSelectable(this.detailsTextBox, true);
        SetWaterMarkColor(this.detailsTextBox, System.Drawing.Color.FromArgb(109, 109, 109));
        SetWaterMarkFont(this.detailsTextBox, CreateFont(Module.fv<string>(693033551u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
        SetAutoScaleDimensions(this, new System.Drawing.SizeF(6F, 12F));
        SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
        SetClientSize(this, new System.Drawing.Size(462, 482));
        AddControl(GetControls(this), this.detailsTextBox);
        AddControl(GetControls(this), this.closeButton);
        AddControl(GetControls(this), this.okButton);
        AddControl(GetControls(this), this.detailsButton);
        AddControl(GetControls(this), this.messageTextBox);
        AddControl(GetControls(this), this.messageCaptionLabel);
        AddControl(GetControls(this), this.numberLabel);
        AddControl(GetControls(this), this.numberCaptionLabel);
        SetControlName(this, Module.fz<string>(2439711524u));
        SetControlTag(this, Module.fx<string>(3935625066u));
        SetText(this, Module.fy<string>(3331616487u));
        AddLoadHandler(this, new System.EventHandler(this.ReportDialog_Load));
        ResumeLayoutWith(this, false);
        ApplyLayout(this);
    }

    internal static void SetText(System.Windows.Forms.Control control, string text) {
        control.Text = text;
    }

    /// <summary>
    /// Returns true for both null and "".
    /// </summary>
    internal static bool IsEmpty(string value) {
        return string.IsNullOrEmpty(value);
    }

    internal static string NewLine() {
        return System.Environment.NewLine;
    }

    /// <summary>
    /// String + treats null operands as empty, so a null argument never throws here.
    /// </summary>
    internal static string Concat3(string first, string second, string third) {
        return first + second + third ;
    }

    internal static void SetDialogResult(System.Windows.Forms.Form form, System.Windows.Forms.DialogResult result) {
        form.DialogResult = result;
    }

    internal static void CloseForm(System.Windows.Forms.Form form) {
        form.Close();
    }

    /// <summary>
    /// For a form, Height is the outer height including the title bar and borders, while
    /// GetControlHeight returns the pane's own height.
    /// </summary>
    internal static int GetFormHeight(System.Windows.Forms.Control control) {
        return control.Height;
    }

    internal static int GetControlHeight(System.Windows.Forms.Control control) {
        return control.Height;
    }

    internal static void SetHeight(System.Windows.Forms.Control control, int height) {
        control.Height = height;
    }

    internal static void SetStartPosition(System.Windows.Forms.Form form, System.Windows.Forms.FormStartPosition position) {
        form.StartPosition = position;
    }

    internal static System.Windows.Forms.DialogResult ShowDialogOn(System.Windows.Forms.Form form, System.Windows.Forms.IWin32Window owner) {
        return form.ShowDialog(owner);
    }

    /// <summary>
    /// string.Concat treats null array elements as empty strings.
    /// </summary>
    internal static string ConcatAll(string[] values) {
        return string.Concat(values);
    }

    internal static string Concat4(string first, string second, string third, string fourth) {
        return first + second + third + fourth;
    }

    internal static string Concat2(string first, string second) {
        return first + second;
    }

    /// <summary>
    /// String.Replace throws if oldValue is null or empty.
    /// </summary>
    internal static string ReplaceText(string text, string oldValue, string newValue) {
        return text.Replace(oldValue, newValue);
    }

    internal static System.Text.StringBuilder CreateBuilder() {
        return new System.Text.StringBuilder();
    }

    /// <summary>
    /// Returns the same builder; the callers ignore it.
    /// </summary>
    internal static System.Text.StringBuilder AppendLine(System.Text.StringBuilder builder, string line) {
        return builder.AppendLine(line);
    }

    internal static System.OperatingSystem GetOsVersion() {
        return System.Environment.OSVersion;
    }

    /// <summary>
    /// Calls ToString directly, so a null argument throws NullReferenceException.
    /// </summary>
    internal static string ToText(object value) {
        return value.ToString();
    }

    internal static System.Version GetClrVersion() {
        return System.Environment.Version;
    }

    internal static string GetUserName() {
        return System.Environment.UserName;
    }

    /// <summary>
    /// Application.CurrentCulture is the culture of the current thread.
    /// </summary>
    internal static System.Globalization.CultureInfo GetCurrentCulture() {
        return System.Windows.Forms.Application.CurrentCulture;
    }

    internal static string GetCultureName(System.Globalization.CultureInfo culture) {
        return culture.Name;
    }

    internal static System.Globalization.DateTimeFormatInfo GetDateFormat(System.Globalization.CultureInfo culture) {
        return culture.DateTimeFormat;
    }

    internal static string GetLongDate(System.Globalization.DateTimeFormatInfo format) {
        return format.LongDatePattern;
    }

    internal static string GetLongTime(System.Globalization.DateTimeFormatInfo format) {
        return format.LongTimePattern;
    }

    internal static void DisposeOf(System.IDisposable disposable) {
        disposable.Dispose();
    }

    internal static MetroFramework.Controls.MetroLabel CreateLabel() {
        return new MetroFramework.Controls.MetroLabel();
    }

    internal static MetroFramework.Controls.MetroTextBox CreateTextBox() {
        return new MetroFramework.Controls.MetroTextBox();
    }

    internal static MetroFramework.Controls.MetroButton CreateButton() {
        return new MetroFramework.Controls.MetroButton();
    }

    internal static void BeginLayout(System.Windows.Forms.Control control) {
        control.SuspendLayout();
    }

    internal static void SetAutoSize(System.Windows.Forms.Control control, bool value) {
        control.AutoSize = value;
    }

    internal static void SetBackColor(System.Windows.Forms.Control control, System.Drawing.Color color) {
        control.BackColor = color;
    }

    internal static void SetLocation(System.Windows.Forms.Control control, System.Drawing.Point location) {
        control.Location = location;
    }

    internal static void SetName(System.Windows.Forms.Control control, string name) {
        control.Name = name;
    }

    internal static void SetSize(System.Windows.Forms.Control control, System.Drawing.Size size) {
        control.Size = size;
    }

    internal static void SetTabIndex(System.Windows.Forms.Control control, int index) {
        control.TabIndex = index;
    }

    internal static void SetTag(System.Windows.Forms.Control control, object tag) {
        control.Tag = tag;
    }

    /// <summary>
    /// SystemColors.Window follows the user's system window background color.
    /// </summary>
    internal static System.Drawing.Color GetWindowColor() {
        return System.Drawing.SystemColors.Window;
    }

    internal static MetroFramework.Controls.MetroTextBox.MetroTextButton GetCustomButton(MetroFramework.Controls.MetroTextBox textBox) {
        return textBox.CustomButton;
    }

    internal static void SetButtonImage(MetroFramework.Controls.MetroTextBox.MetroTextButton button, System.Drawing.Image image) {
        button.Image = image;
    }

    internal static void SetButtonStyle(MetroFramework.Controls.MetroTextBox.MetroTextButton button, MetroFramework.MetroColorStyle style) {
        button.Style = style;
    }

    internal static void SetButtonTheme(MetroFramework.Controls.MetroTextBox.MetroTextButton button, MetroFramework.MetroThemeStyle theme) {
        button.Theme = theme;
    }

    internal static void SetCustomButtonSelectable(MetroFramework.Controls.MetroTextBox.MetroTextButton button, bool value) {
        button.UseSelectable = value;
    }

    internal static void SetVisible(System.Windows.Forms.Control control, bool value) {
        control.Visible = value;
    }

    internal static void SetLines(MetroFramework.Controls.MetroTextBox textBox, string[] lines) {
        textBox.Lines = lines;
    }

    internal static void SetMaxLength(MetroFramework.Controls.MetroTextBox textBox, int length) {
        textBox.MaxLength = length;
    }

    internal static void SetMultiline(MetroFramework.Controls.MetroTextBox textBox, bool value) {
        textBox.Multiline = value;
    }

    internal static void SetPasswordChar(MetroFramework.Controls.MetroTextBox textBox, char value) {
        textBox.PasswordChar = value;
    }

    internal static void SetReadOnly(MetroFramework.Controls.MetroTextBox textBox, bool value) {
        textBox.ReadOnly = value;
    }

    internal static void SetScrollBars(MetroFramework.Controls.MetroTextBox textBox, System.Windows.Forms.ScrollBars scrollBars) {
        textBox.ScrollBars = scrollBars;
    }

    internal static void SetSelectedText(MetroFramework.Controls.MetroTextBox textBox, string text) {
        textBox.SelectedText = text;
    }

    internal static void SetSelectionLength(MetroFramework.Controls.MetroTextBox textBox, int length) {
        textBox.SelectionLength = length;
    }

    internal static void SetSelectionStart(MetroFramework.Controls.MetroTextBox textBox, int start) {
        textBox.SelectionStart = start;
    }

    internal static void SetShortcutsEnabled(MetroFramework.Controls.MetroTextBox textBox, bool value) {
        textBox.ShortcutsEnabled = value;
    }

    internal static void SetTextBoxSelectable(MetroFramework.Controls.MetroTextBox textBox, bool value) {
        textBox.UseSelectable = value;
    }

    internal static void SetWaterMarkColor(MetroFramework.Controls.MetroTextBox textBox, System.Drawing.Color color) {
        textBox.WaterMarkColor = color;
    }

    internal static System.Drawing.Font CreateFont(string familyName, float size, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit) {
        return new System.Drawing.Font(familyName, size, style, unit);
    }

    internal static void SetWaterMarkFont(MetroFramework.Controls.MetroTextBox textBox, System.Drawing.Font font) {
        textBox.WaterMarkFont = font;
    }

    /// <summary>
    /// Controls whether the MetroFramework button takes focus when selected.
    /// </summary>
    internal static void SetSelectable(MetroFramework.Controls.MetroButton button, bool value) {
        button.UseSelectable = value;
    }

    internal static void AddClickHandler(System.Windows.Forms.Control control, System.EventHandler handler) {
        control.Click += handler;
    }

    internal static void SetHighlight(MetroFramework.Controls.MetroButton button, bool value) {
        button.Highlight = value;
    }

    internal static void SetEnabled(System.Windows.Forms.Control control, bool value) {
        control.Enabled = value;
    }

    internal static void SetAutoScaleDimensions(System.Windows.Forms.ContainerControl control, System.Drawing.SizeF dimensions) {
        control.AutoScaleDimensions = dimensions;
    }

    internal static void SetAutoScaleMode(System.Windows.Forms.ContainerControl control, System.Windows.Forms.AutoScaleMode mode) {
        control.AutoScaleMode = mode;
    }

    internal static void SetClientSize(System.Windows.Forms.Form form, System.Drawing.Size size) {
        form.ClientSize = size;
    }

    internal static System.Windows.Forms.Control.ControlCollection GetControls(System.Windows.Forms.Control control) {
        return control.Controls;
    }

    internal static void AddControl(System.Windows.Forms.Control.ControlCollection controls, System.Windows.Forms.Control control) {
        controls.Add(control);
    }

    internal static void SetControlName(System.Windows.Forms.Control control, string name) {
        control.Name = name;
    }

    internal static void SetControlTag(System.Windows.Forms.Control control, object tag) {
        control.Tag = tag;
    }

    internal static void AddLoadHandler(System.Windows.Forms.Form form, System.EventHandler handler) {
        form.Load += handler;
    }

    internal static void ResumeLayoutWith(System.Windows.Forms.Control control, bool performLayout) {
        control.ResumeLayout(performLayout);
    }

    /// <summary>
    /// Forces a layout pass, which is needed here because ResumeLayoutWith was called with false.
    /// </summary>
    internal static void ApplyLayout(System.Windows.Forms.Control control) {
        control.PerformLayout();
    }
}
