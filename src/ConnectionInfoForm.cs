/*
 * Builds a fixed-layout Metro dialog, fills its title and version labels from resource lookups
 * when it loads, and on the first tick of a 10 ms timer asks a server wrapper to connect using the
 * settings held in AppState.pfn, reporting a failed connection through ErrorMessenger.pet. The
 * load handler also reads one value from a local database accessor and composes a fallback string
 * if the query throws. The run button hands the form's Tag to ProcessLauncher.pah, and the link
 * label starts a process from a looked-up resource string. Most control operations go through
 * one-line static helpers at the bottom of the class.
 */
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

internal class ConnectionInfoForm : FormBase
{
    /// <summary>
    /// Owns the timer created in InitializeComponent, so disposing it in Dispose also disposes
    /// connectTimer.
    /// </summary>
    private IContainer components;
    private MetroLabel titleLabel;
    private MetroLabel noticeLabel;
    private MetroLabel descriptionLabel;
    private MetroButton closeButton;
    private MetroButton runButton;
    private LinkLabel webLink;
    private MetroLabel versionLabel;
    /// <summary>
    /// Its window handle is passed to the server wrapper as an int when connecting, which creates
    /// the handle on first access if it does not exist yet.
    /// </summary>
    internal PictureBox bannerPicture;
    private GroupBox separatorGroup;
    /// <summary>
    /// Its window handle is passed to the server wrapper alongside bannerPicture's when connecting.
    /// </summary>
    internal PictureBox iconPicture;
    /// <summary>
    /// Enabled with a 10 ms interval in InitializeComponent; its first tick switches it off, so the
    /// connection attempt runs once per form.
    /// </summary>
    internal Timer connectTimer;

    public ConnectionInfoForm()
    {
        // Only builds and wires the controls; no text is loaded and no connection is made until
        // Load and the first timer tick, both of which happen inside ShowDialog.
        this.InitializeComponent();
    }

    private void ConnectionInfoFormLoad(object sender, EventArgs e)
    {
        string titleText = "";
        // The title comes from resource 3121, with one substring replaced by another before it is
        // shown.
        titleText = ResourceLookup.pcr(3121,"");
        titleText = ReplaceText(titleText, Module.fx<string>(2709356940u), Module.ft<string>(2254728088u));
        SetControlText(this.titleLabel, titleText);
        // The version label shows resource 3103 followed by AppState.qbe; the next steps read that
        // text back and append a fixed suffix to it.
        SetControlText(this.versionLabel, AppendText(ResourceLookup.pcr(3103,""), AppState.qbe));
        MetroLabel label = this.versionLabel;
        SetControlText(label, AppendText(GetControlText(label), Module.fu<string>(1544616699u)));
        string serverInfo = "";
        string databaseName = Module.fu<string>(3042927422u);
        // Opens a local accessor for the named database with a null option string.
        CLDBCommon.IDBAccessor accessor = CreateAccessor(CreateAccessorCreator(), databaseName, null);
        CLDBCommon.IESRecordset recordset;
        try
        {
            // Selects from one table with a condition and no parameters, ordering, field list or
            // extra clause; the nullable flag is passed as null.
            recordset = SelectTable(accessor, Module.fw<string>(729815709u), Module.fu<string>(1146287499u), null, null, null, null, default(bool?));
            // Reads field 0 with "" as the default and converts it to text; if the query or the
            // read throws, the catch composes a string around AppState.qbe instead.
            serverInfo = ToStringValue(GetFieldValue(recordset, 0, ""));
        }
        catch
        {
            serverInfo = ConcatThree(Module.fu<string>(1344651826u), AppState.qbe, Module.fx<string>(3163553325u));
        }
        serverInfo = ConcatThree(Module.ft<string>(4115031231u), AppState.qbe, Module.fu<string>(911869876u));
        string infoText = serverInfo;
        // Splitting with StringSplitOptions.None keeps empty entries, so each segment stays at its
        // position for the indexed reads that follow.
        string[] parts = SplitLines(infoText, new string[]
		{
			Module.ft<string>(4115031231u)
		}, StringSplitOptions.None);
        string serverName = parts[0];
        string status = parts[8];
        string remaining = parts[3];
        string extraInfo = parts[5];
        string serverAddress = parts[2];
        string message = "";
        if (IsNotEqualText(serverName, ""))
        {
            if (IsNotEqualText(serverName, Module.fw<string>(2424723526u)))
            {
                message = ConcatThree(message, ResourceLookup.pcr(3115,""), serverName);
                message = ConcatAll(new string[]
				{
					message,
					GetNewLine(),
					Module.fu<string>(4141308399u),
					ResourceLookup.pcr(Module.fu<string>(2443032803u)),
					serverAddress,
					Module.fv<string>(910050044u)
				});
                if (IsEqualText(status, Module.fu<string>(4269982047u)))
                {
                    message = AppendText(message, ResourceLookup.pcr(3125,""));
                }
            }
        }
        if (IsEqualText(status, Module.ft<string>(4157852552u)))
        {
            message = AppendText(message, ErrorMessenger.pew(ResourceLookup.pcr(Module.ft<string>(3425798019u)), new object[]
			{
				extraInfo
			}));
        }
        message = AppendText(message, GetNewLine());
        if (IsNotEqualText(remaining, Module.fx<string>(264789774u)))
        {
            message = AppendText(message, ResourceLookup.pcr(3110,""));
            if (ToInt(remaining) < 0)
            {
                message = AppendText(message, ResourceLookup.pcr(3111,""));
            }
            else
            {
                message = AppendText(message, remaining);
            }
            message = AppendText(message, GetNewLine());
        }
        message = AppendText(message, ResourceLookup.pcr(3104,""));
        message = ConcatThree(message, GetNewLine(), ResourceLookup.pcr(3105,""));
        message = ConcatThree(message, GetNewLine(), ResourceLookup.pcr(3106,""));
        SetControlText(this.noticeLabel, ResourceLookup.pcr(3100,""));
    }

    private void CloseButtonClick(object sender, EventArgs e)
    {
        CloseForm(this);
    }

    /// <summary>
    /// Passes the form's own Tag, set in InitializeComponent, as text to ProcessLauncher.pah
    /// together with this form.
    /// </summary>
    private void RunButtonClick(object sender, EventArgs e)
    {
        ProcessLauncher.pah(ToStringValue(GetTag(this)), this);
    }

    /// <summary>
    /// Centers the dialog over owner and blocks until it closes, returning the modal result; the
    /// Load handler and the timer's tick both run during this call.
    /// </summary>
    public DialogResult ShowCenteredDialog(Form owner)
    {
        SetStartPosition(this, FormStartPosition.CenterParent);
        return ShowDialogOn(this, owner);
    }

    private void ConnectionInfoFormPaint(object sender, PaintEventArgs e)
    {
    }

    private void ConnectTimerTick(object sender, EventArgs e)
    {
        try
        {
            // Turning the timer off before anything else means the connection is attempted once,
            // even when the call below returns false or throws.
            SetTimerEnabled(this.connectTimer, false);
            // A new wrapper instance is created for each attempt and is not kept after the handler
            // returns.
            CoESDBWrapperLib_x64.cESDBWrapperReg wrapper = CreateServerWrapper();
            // Connects with AppState.pfn's server, port, token, database and driver types, an
            // empty user and password, fixed values 1 and 0, the current culture's name, the
            // session id and client version, and the two picture boxes' window handles as ints.
            if (!ConnectToServer(wrapper, AppState.pfn.server, AppState.pfn.port, "", "", AppState.pfn.token, (int)AppState.pfn.dbmsType, (int)AppState.pfn.dbDriverType, 1, 0, ToStringValue(GetCurrentCulture()), AppState.pfn.loginInfo.sesId, AppState.pfn.clientInfo.version, GetHandle(this.iconPicture).ToInt32(), GetHandle(this.bannerPicture).ToInt32()))
            {
                // On a false return, the wrapper's errNumber and errDescription are passed to
                // ErrorMessenger.pet with this form.
                ErrorMessenger.pet(this, GetErrorNumber(wrapper), GetErrorDescription(wrapper), "");
            }
        }
        catch
        {
        }
    }

    private void WebLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Looks up a resource string and hands it straight to Process.Start, so whatever that
        // string names is started.
        StartProcess(ResourceLookup.pcr(Module.fv<string>(3624533174u)));
    }

    /// <summary>
    /// components holds connectTimer, so disposing it here stops and releases the timer along with
    /// the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            DisposeObject(this.components);
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, then sets their properties between BeginInit/EndInit on the two
    /// picture boxes and a SuspendLayout/ResumeLayout(false) pair, so the changes do not trigger
    /// layout one at a time; PerformLayout at the end lays the form out once. The timer is created
    /// into components so Dispose reaches it, and it is enabled here, but Tick only fires once the
    /// message loop runs. Controls are added icon first, putting the icon frontmost and the title
    /// label rearmost in the z-order. Load and Paint handlers are attached last.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = CreateContainer();
        this.titleLabel = CreateMetroLabel();
        this.noticeLabel = CreateMetroLabel();
        this.descriptionLabel = CreateMetroLabel();
        this.closeButton = CreateMetroButton();
        this.runButton = CreateMetroButton();
        this.webLink = CreateLinkLabel();
        this.versionLabel = CreateMetroLabel();
        this.bannerPicture = CreatePictureBox();
        this.separatorGroup = CreateGroupBox();
        this.iconPicture = CreatePictureBox();
        this.connectTimer = CreateTimer(this.components);
        BeginInit(this.bannerPicture);
        BeginInit(this.iconPicture);
        SuspendLayout(this);
        SetBackColor(this.titleLabel, Color.Transparent);
        SetLocation(this.titleLabel, new Point(80, 45));
        SetName(this.titleLabel, Module.ft<string>(624169349u));
        SetSize(this.titleLabel, new Size(284, 19));
        SetTabIndex(this.titleLabel, 1);
        SetTag(this.titleLabel, Module.fx<string>(129421920u));
        this.titleLabel.Text = Module.fw<string>(2938791934u);
        SetAutoSize(this.noticeLabel, true);
        SetBackColor(this.noticeLabel, Color.Transparent);
        SetFontSize(this.noticeLabel, MetroLabelSize.Small);
        SetLocation(this.noticeLabel, new Point(80, 203));
        SetName(this.noticeLabel, Module.fu<string>(2944370810u));
        SetSize(this.noticeLabel, new Size(272, 17));
        SetTabIndex(this.noticeLabel, 4);
        SetTag(this.noticeLabel, Module.fu<string>(4009899583u));
        this.noticeLabel.Text = Module.fu<string>(2744405937u);
        SetBackColor(this.descriptionLabel, Color.Transparent);
        SetFontSize(this.descriptionLabel, MetroLabelSize.Small);
        SetLocation(this.descriptionLabel, new Point(22, 241));
        SetName(this.descriptionLabel, Module.fu<string>(1478912291u));
        SetSize(this.descriptionLabel, new Size(295, 58));
        SetTabIndex(this.descriptionLabel, 5);
        SetTag(this.descriptionLabel, Module.fu<string>(747608856u));
        this.descriptionLabel.Text = Module.fu<string>(314826906u);
        SetWrapToLine(this.descriptionLabel, true);
        SetLocation(this.closeButton, new Point(331, 236));
        SetName(this.closeButton, Module.ft<string>(1886308452u));
        SetSize(this.closeButton, new Size(75, 25));
        SetTabIndex(this.closeButton, 6);
        SetTag(this.closeButton, Module.fv<string>(3476359272u));
        this.closeButton.Text = Module.fv<string>(620079474u);
        SetUseSelectable(this.closeButton, true);
        AddClickHandler(this.closeButton, new EventHandler(this.CloseButtonClick));
        SetLocation(this.runButton, new Point(331, 269));
        SetName(this.runButton, Module.fu<string>(3711378098u));
        SetSize(this.runButton, new Size(75, 25));
        SetTabIndex(this.runButton, 7);
        SetTag(this.runButton, Module.fv<string>(3192622415u));
        this.runButton.Text = Module.fx<string>(125728617u);
        SetUseSelectable(this.runButton, true);
        AddClickHandler(this.runButton, new EventHandler(this.RunButtonClick));
        SetAutoSize(this.webLink, true);
        SetLocation(this.webLink, new Point(80, 183));
        SetName(this.webLink, Module.fx<string>(2298650581u));
        SetSize(this.webLink, new Size(131, 12));
        SetTabIndex(this.webLink, 8);
        SetLinkTabStop(this.webLink, true);
        SetTag(this.webLink, Module.fu<string>(2213067375u));
        this.webLink.Text = Module.fx<string>(2752846966u);
        AddLinkClickedHandler(this.webLink, new LinkLabelLinkClickedEventHandler(this.WebLinkClicked));
        SetBackColor(this.versionLabel, Color.Transparent);
        SetLocation(this.versionLabel, new Point(80, 64));
        SetName(this.versionLabel, Module.fx<string>(23975353u));
        SetSize(this.versionLabel, new Size(284, 17));
        SetTabIndex(this.versionLabel, 9);
        this.versionLabel.Text = Module.fw<string>(3225543577u);
        SetBackColor(this.bannerPicture, Color.Transparent);
        SetLocation(this.bannerPicture, new Point(80, 84));
        SetName(this.bannerPicture, Module.fw<string>(2968509373u));
        SetSize(this.bannerPicture, new Size(326, 90));
        SetPictureTabIndex(this.bannerPicture, 12);
        SetPictureTabStop(this.bannerPicture, false);
        SetLocation(this.separatorGroup, new Point(13, 222));
        SetName(this.separatorGroup, Module.fv<string>(1049960169u));
        SetSize(this.separatorGroup, new Size(397, 8));
        SetTabIndex(this.separatorGroup, 13);
        SetGroupTabStop(this.separatorGroup, false);
        SetLocation(this.iconPicture, new Point(13, 45));
        SetName(this.iconPicture, Module.fv<string>(4133575980u));
        SetSize(this.iconPicture, new Size(53, 50));
        SetPictureTabIndex(this.iconPicture, 14);
        SetPictureTabStop(this.iconPicture, false);
        SetTimerEnabled(this.connectTimer, true);
        SetTimerInterval(this.connectTimer, 10);
        AddTickHandler(this.connectTimer, new EventHandler(this.ConnectTimerTick));
        SetAutoScaleDimensions(this, new SizeF(6f, 12f));
        SetAutoScaleMode(this, AutoScaleMode.Font);
        SetClientSize(this, new Size(417, 319));
        AddControl(GetControls(this), this.iconPicture);
        AddControl(GetControls(this), this.separatorGroup);
        AddControl(GetControls(this), this.bannerPicture);
        AddControl(GetControls(this), this.versionLabel);
        AddControl(GetControls(this), this.webLink);
        AddControl(GetControls(this), this.runButton);
        AddControl(GetControls(this), this.closeButton);
        AddControl(GetControls(this), this.descriptionLabel);
        AddControl(GetControls(this), this.noticeLabel);
        AddControl(GetControls(this), this.titleLabel);
        SetFormName(this, Module.fx<string>(3207043351u));
        SetFormTag(this, Module.fu<string>(2812961994u));
        this.Text = Module.fu<string>(2380180044u);
        AddLoadHandler(this, new EventHandler(this.ConnectionInfoFormLoad));
        AddPaintHandler(this, new PaintEventHandler(this.ConnectionInfoFormPaint));
        EndInit(this.bannerPicture);
        EndInit(this.iconPicture);
        ResumeLayoutWith(this, false);
        PerformLayout(this);
    }

    internal static string ReplaceText(string text, string oldValue, string newValue)
    {
        return text.Replace(oldValue, newValue);
    }

    internal static void SetControlText(Control control, string text)
    {
        control.Text = text;
    }

    internal static string AppendText(string text, string suffix)
    {
        return text + suffix;
    }

    internal static string GetControlText(Control control)
    {
        return control.Text;
    }

    internal static CLDBCommon.cDBAccessorCreator CreateAccessorCreator()
    {
        return new CLDBCommon.cDBAccessorCreator();
    }

    internal static CLDBCommon.IDBAccessor CreateAccessor(CLDBCommon.cDBAccessorCreator creator, string name, string option)
    {
        return creator.CreateAccessor_Local(name, option);
    }

    internal static CLDBCommon.IESRecordset SelectTable(CLDBCommon.IDBAccessor accessor, string tableName, string condition, CLDBCommon.cESParams parameters, string orderBy, string fieldList, string extra, bool? flag)
    {
        return accessor.SelectTable(tableName, condition, parameters, orderBy, fieldList, extra, flag);
    }

    internal static object GetFieldValue(CLDBCommon.IESRecordset recordset, object field, object defaultValue)
    {
        return recordset.get_fields(field, defaultValue);
    }

    /// <summary>
    /// Calls ToString on the value, so a null value throws NullReferenceException; callers pass a
    /// field value, the form's Tag and the current culture.
    /// </summary>
    internal static string ToStringValue(object value)
    {
        return value.ToString();
    }

    internal static string ConcatThree(string first, string second, string third)
    {
        return first + second + third;
    }

    /// <summary>
    /// Splits on any of the separator strings; with StringSplitOptions.None, adjacent separators
    /// yield empty entries instead of being merged.
    /// </summary>
    internal static string[] SplitLines(string text, string[] separators, StringSplitOptions options)
    {
        return text.Split(separators, options);
    }

    /// <summary>
    /// Ordinal, case-sensitive comparison through the string operator; null is unequal to every
    /// non-null string.
    /// </summary>
    internal static bool IsNotEqualText(string left, string right)
    {
        return left != right;
    }

    internal static string GetNewLine()
    {
        return Environment.NewLine;
    }

    internal static string ConcatAll(string[] values)
    {
        return string.Concat(values);
    }

    /// <summary>
    /// Ordinal, case-sensitive comparison through the string operator; null equals only null.
    /// </summary>
    internal static bool IsEqualText(string left, string right)
    {
        return left == right;
    }

    /// <summary>
    /// Delegates to Pubfunc.ToInt, which decides how text that is not a number is handled.
    /// </summary>
    internal static int ToInt(string text)
    {
        return Pubfunc.ToInt(text);
    }

    internal static bool IsNullOrEmptyText(string text)
    {
        return string.IsNullOrEmpty(text);
    }

    internal static void CloseForm(Form form)
    {
        form.Close();
    }

    internal static object GetTag(Control control)
    {
        return control.Tag;
    }

    internal static void SetStartPosition(Form form, FormStartPosition position)
    {
        form.StartPosition = position;
    }

    internal static DialogResult ShowDialogOn(Form form, IWin32Window owner)
    {
        return form.ShowDialog(owner);
    }

    internal static void SetTimerEnabled(Timer timer, bool enabled)
    {
        timer.Enabled = enabled;
    }

    internal static CoESDBWrapperLib_x64.cESDBWrapperRegClass CreateServerWrapper()
    {
        return new CoESDBWrapperLib_x64.cESDBWrapperRegClass();
    }

    internal static CultureInfo GetCurrentCulture()
    {
        return CultureInfo.CurrentCulture;
    }

    /// <summary>
    /// Reading Handle creates the control's window handle if it has not been created yet.
    /// </summary>
    internal static IntPtr GetHandle(Control control)
    {
        return control.Handle;
    }

    /// <summary>
    /// Forwards all fourteen arguments in the same order to the wrapper's D7BD26C4C and returns its
    /// result; ConnectTimerTick treats false as a failed connection.
    /// </summary>
    internal static bool ConnectToServer(CoESDBWrapperLib_x64.IcESDBWrapperReg wrapper, string server, int port, string user, string password, string token, int dbmsType, int driverType, int mode, int option, string culture, string sessionId, string version, int iconHandle, int bannerHandle)
    {
        return wrapper.D7BD26C4C(server, port, user, password, token, dbmsType, driverType, mode, option, culture, sessionId, version, iconHandle, bannerHandle);
    }

    internal static int GetErrorNumber(CoESDBWrapperLib_x64.IcESDBWrapperReg wrapper)
    {
        return wrapper.errNumber;
    }

    internal static string GetErrorDescription(CoESDBWrapperLib_x64.IcESDBWrapperReg wrapper)
    {
        return wrapper.errDescription;
    }

    /// <summary>
    /// WebLinkClicked ignores the returned Process.
    /// </summary>
    internal static Process StartProcess(string fileName)
    {
        return Process.Start(fileName);
    }

    internal static void DisposeObject(IDisposable disposable)
    {
        disposable.Dispose();
    }

    internal static Container CreateContainer()
    {
        return new Container();
    }

    internal static MetroLabel CreateMetroLabel()
    {
        return new MetroLabel();
    }

    internal static MetroButton CreateMetroButton()
    {
        return new MetroButton();
    }

    internal static LinkLabel CreateLinkLabel()
    {
        return new LinkLabel();
    }

    internal static PictureBox CreatePictureBox()
    {
        return new PictureBox();
    }

    internal static GroupBox CreateGroupBox()
    {
        return new GroupBox();
    }

    /// <summary>
    /// Passing the container registers the timer with it, so disposing the container disposes the
    /// timer.
    /// </summary>
    internal static Timer CreateTimer(IContainer container)
    {
        return new Timer(container);
    }

    internal static void BeginInit(ISupportInitialize target)
    {
        target.BeginInit();
    }

    internal static void SuspendLayout(Control control)
    {
        control.SuspendLayout();
    }

    internal static void SetBackColor(Control control, Color color)
    {
        control.BackColor = color;
    }

    internal static void SetLocation(Control control, Point location)
    {
        control.Location = location;
    }

    internal static void SetName(Control control, string name)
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

    internal static void SetTag(Control control, object tag)
    {
        control.Tag = tag;
    }

    internal static void SetAutoSize(Control control, bool autoSize)
    {
        control.AutoSize = autoSize;
    }

    internal static void SetFontSize(MetroLabel label, MetroLabelSize size)
    {
        label.FontSize = size;
    }

    internal static void SetWrapToLine(MetroLabel label, bool wrap)
    {
        label.WrapToLine = wrap;
    }

    internal static void SetUseSelectable(MetroButton button, bool useSelectable)
    {
        button.UseSelectable = useSelectable;
    }

    internal static void AddClickHandler(Control control, EventHandler handler)
    {
        control.Click += handler;
    }

    internal static void SetLinkTabStop(LinkLabel link, bool tabStop)
    {
        link.TabStop = tabStop;
    }

    internal static void AddLinkClickedHandler(LinkLabel link, LinkLabelLinkClickedEventHandler handler)
    {
        link.LinkClicked += handler;
    }

    internal static void SetPictureTabIndex(PictureBox picture, int index)
    {
        picture.TabIndex = index;
    }

    internal static void SetPictureTabStop(PictureBox picture, bool tabStop)
    {
        picture.TabStop = tabStop;
    }

    internal static void SetGroupTabStop(GroupBox group, bool tabStop)
    {
        group.TabStop = tabStop;
    }

    internal static void SetTimerInterval(Timer timer, int interval)
    {
        timer.Interval = interval;
    }

    internal static void AddTickHandler(Timer timer, EventHandler handler)
    {
        timer.Tick += handler;
    }

    internal static void SetAutoScaleDimensions(ContainerControl container, SizeF dimensions)
    {
        container.AutoScaleDimensions = dimensions;
    }

    internal static void SetAutoScaleMode(ContainerControl container, AutoScaleMode mode)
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

    internal static void AddPaintHandler(Control control, PaintEventHandler handler)
    {
        control.Paint += handler;
    }

    internal static void EndInit(ISupportInitialize target)
    {
        target.EndInit();
    }

    /// <summary>
    /// With false, layout is not forced on resume; InitializeComponent calls PerformLayout
    /// separately afterwards.
    /// </summary>
    internal static void ResumeLayoutWith(Control control, bool performLayout)
    {
        control.ResumeLayout(performLayout);
    }

    internal static void PerformLayout(Control control)
    {
        control.PerformLayout();
    }
}
