/*
 * Builds a modal dialog that collects export settings, writes them through a COM wrapper to a file
 * the user picks, and can import such a file and then restart a Windows service.
 * InitializeComponent creates and places every control and wires the event handlers. On Load, five
 * of the nine level radio buttons are hidden and the lower part of the form moves up.
 * ExportButton_Click runs ValidateInput, then GetSelectedModules and GetSelectedLevel, and passes
 * the gathered values to the wrapper before saving. The many small internal static methods at the
 * end each wrap a single framework call, and the handlers call through them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CoESDBWrapperLib;
using System.ServiceProcess;
using System.Runtime.InteropServices;




/// <summary>
/// Modal export/import form built on the application's BaseForm. All of its state lives in its
/// controls. Handlers read the controls directly and never cache values in fields.
/// </summary>
internal class ExportDialog : BaseForm
{
    /// <summary>
    /// Component container that Dispose releases when it is not null. InitializeComponent never
    /// assigns it, so it can stay null.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.GroupBox generalGroupBox;

    private System.Windows.Forms.GroupBox moduleGroupBox;

    private System.Windows.Forms.GroupBox detailGroupBox;

    private MetroFramework.Controls.MetroCheckBox optionCheckBox;

    /// <summary>
    /// When checked, the count is sent as 0 and the unlimited flag as true, and
    /// UnlimitedCheckBox_CheckedChanged disables and clears countTextBox.
    /// </summary>
    private MetroFramework.Controls.MetroCheckBox unlimitedCheckBox;

    private MetroFramework.Controls.MetroLabel countLabel;

    private MetroFramework.Controls.MetroTextBox nameTextBox;

    private MetroFramework.Controls.MetroLabel nameLabel;

    private MetroFramework.Controls.MetroCheckBox thirdModuleCheckBox;

    private MetroFramework.Controls.MetroCheckBox secondModuleCheckBox;

    private MetroFramework.Controls.MetroCheckBox firstModuleCheckBox;

    /// <summary>
    /// Mirrors the three module boxes in both directions. Its Click sets all three to its own
    /// state, and each module box's Click sets it to the AND of the three.
    /// </summary>
    private MetroFramework.Controls.MetroCheckBox allModulesCheckBox;

    private MetroFramework.Controls.MetroTextBox detailTextBox7;

    private MetroFramework.Controls.MetroLabel detailLabel7;

    private MetroFramework.Controls.MetroTextBox detailTextBox6;

    private MetroFramework.Controls.MetroLabel detailLabel6;

    private MetroFramework.Controls.MetroTextBox detailTextBox5;

    private MetroFramework.Controls.MetroLabel detailLabel5;

    private MetroFramework.Controls.MetroTextBox detailTextBox4;

    private MetroFramework.Controls.MetroLabel detailLabel4;

    private MetroFramework.Controls.MetroTextBox detailTextBox3;

    private MetroFramework.Controls.MetroLabel detailLabel3;

    private MetroFramework.Controls.MetroTextBox detailTextBox2;

    private MetroFramework.Controls.MetroLabel detailLabel2;

    private MetroFramework.Controls.MetroTextBox detailTextBox1;

    private MetroFramework.Controls.MetroLabel detailLabel1;

    private MetroFramework.Controls.MetroButton exportButton;

    private MetroFramework.Controls.MetroButton importButton;

    private MetroFramework.Controls.MetroButton helpButton;

    private MetroFramework.Controls.MetroButton closeButton;

    /// <summary>
    /// Count field. ValidateInput requires it to be non-blank and numeric unless unlimitedCheckBox
    /// is checked.
    /// </summary>
    private MetroFramework.Controls.MetroTextBox countTextBox;

    /// <summary>
    /// Holds the nine level radio buttons. ExportDialog_Load and GetSelectedLevel find them by
    /// control Name through this box's Controls collection, not through the fields.
    /// </summary>
    private System.Windows.Forms.GroupBox levelGroupBox;

    private MetroFramework.Controls.MetroRadioButton levelRadioButton8;

    private MetroFramework.Controls.MetroRadioButton levelRadioButton6;

    private MetroFramework.Controls.MetroRadioButton levelRadioButton5;

    private MetroFramework.Controls.MetroRadioButton levelRadioButton4;

    private MetroFramework.Controls.MetroRadioButton levelRadioButton7;

    private System.Windows.Forms.StatusStrip statusStrip;

    private System.Windows.Forms.ToolStripStatusLabel statusLabel;

    private MetroFramework.Controls.MetroRadioButton levelRadioButton3;

    private MetroFramework.Controls.MetroRadioButton levelRadioButton9;

    private MetroFramework.Controls.MetroRadioButton levelRadioButton2;

    /// <summary>
    /// Red marker labels shown beside required inputs. They are internal rather than private, so
    /// code outside this class may reach them.
    /// </summary>
    internal MetroFramework.Controls.MetroLabel targetRequiredMark;

    internal MetroFramework.Controls.MetroLabel requiredMarkBottom;

    internal MetroFramework.Controls.MetroLabel requiredMarkMiddle;

    internal MetroFramework.Controls.MetroLabel requiredMarkTop;

    private MetroFramework.Controls.MetroRadioButton levelRadioButton1;
	
	/// <summary>
	/// Builds the control tree only. Load-time adjustments run later, when the Load event fires.
	/// </summary>
	public ExportDialog()
	{
		this.InitializeComponent();
	}
	
	/// <summary>
	/// Centers the dialog on the owner and blocks until it closes, then returns its DialogResult.
	/// StartPosition must be set before ShowDialog, because WinForms reads it when the window is
	/// first shown.
	/// </summary>
	public System.Windows.Forms.DialogResult ShowCentered(System.Windows.Forms.Form owner)
	{
		ExportDialog.SetStartPosition(this, System.Windows.Forms.FormStartPosition.CenterParent);
		return ExportDialog.ShowDialogWithOwner(this, owner);
	}

    /// <summary>
    /// Relabels the level radio buttons and hides the lower ones, then closes the 25-pixel gap this
    /// leaves. It runs once, when the form first loads.
    /// </summary>
    private void ExportDialog_Load(object sender, System.EventArgs e)
    {
        // Fixed to true, so both blocks below always run.
        bool hideLowerLevels = true;
        if (hideLowerLevels)
        {
            int index = 0;
            // Visits indices 0 through 8, which is nine radio buttons.
            while (index <= 8)
            {
                // Looks the radio up by Name: the key is a resource prefix followed by the index
                // digit, and IndexOfKey compares without regard to case. If no control has that
                // Name, IndexOfKey returns -1 and the collection indexer throws
                // ArgumentOutOfRangeException. The Names set in InitializeComponent must therefore
                // match these keys.
                System.Windows.Forms.RadioButton radio = (System.Windows.Forms.RadioButton)ExportDialog.GetControlAt(ExportDialog.GetControls(this.levelGroupBox), ExportDialog.FindControlIndex(ExportDialog.GetControls(this.levelGroupBox), ExportDialog.ConcatText(Module.GetCaption<string>(2839189452u), index.ToString())));
                // Replaces each designer caption with a composed resource text followed by the
                // index, so the index 6 radio ends with "6".
                ExportDialog.SetText(radio, ExportDialog.ConcatText(ResourceText.ComposeText(3126, ""), index.ToString()));
                // True for indices 0 to 4, so five radios are hidden and those for indices 5 to 8
                // stay visible.
                bool flag = hideLowerLevels && index <= 4;
                if (flag)
                {
                    ExportDialog.SetVisible(radio, false);
                }
                index++;
            }
        }
        bool flag2 = hideLowerLevels;
        if (flag2)
        {
            System.Windows.Forms.GroupBox groupBox = this.levelGroupBox;
            // Shrinks the level box by 25 pixels, from 118 to 93. Everything below it then moves
            // up by the same amount to close the gap.
            ExportDialog.SetHeight(groupBox, ExportDialog.GetHeight(groupBox) - 25);
            groupBox = this.moduleGroupBox;
            // The module box moves from top 277 to 252 and the detail box from 374 to 349.
            ExportDialog.SetTop(groupBox, ExportDialog.GetTop(groupBox) - 25);
            groupBox = this.detailGroupBox;
            ExportDialog.SetTop(groupBox, ExportDialog.GetTop(groupBox) - 25);
            MetroFramework.Controls.MetroButton helpBtn = this.helpButton;
            // The help button moves from 564 to 539 and the close button from 598 to 573. The
            // export and import buttons sit above the level box and are not moved.
            ExportDialog.SetTop(helpBtn, ExportDialog.GetTop(helpBtn) - 25);
            MetroFramework.Controls.MetroButton closeBtn = this.closeButton;
            ExportDialog.SetTop(closeBtn, ExportDialog.GetTop(closeBtn) - 25);
            // Form.Height is the outer window height, borders included. Reducing it by 25 keeps
            // the bottom margin the same after the shift.
            ExportDialog.SetFormHeight(this, ExportDialog.GetFormHeight(this) - 25);
        }
    }

    /// <summary>
    /// Re-enabling the box when the check is cleared does not restore any earlier value, because
    /// the text was already cleared.
    /// </summary>
    private void UnlimitedCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
        bool unlimited = IsChecked(unlimitedCheckBox);
        SetEnabled(countTextBox, !unlimited);
        if (unlimited)
        {
            SetText(countTextBox, "");
        }
    }

    /// <summary>
    /// Assigning Checked from code raises CheckedChanged, not Click. So these three assignments do
    /// not start ModuleCheckBox_Click, and the two handlers cannot loop.
    /// </summary>
    private void AllModulesCheckBox_Click(object sender, System.EventArgs e) 
    {
        ExportDialog.SetCheckBoxChecked(this.firstModuleCheckBox, ExportDialog.IsChecked(this.allModulesCheckBox));
        ExportDialog.SetCheckBoxChecked(this.secondModuleCheckBox, ExportDialog.IsChecked(this.allModulesCheckBox));
        ExportDialog.SetCheckBoxChecked(this.thirdModuleCheckBox, ExportDialog.IsChecked(this.allModulesCheckBox));
    }

    private void ModuleCheckBox_Click(object sender, System.EventArgs e) 
    {
        // The all box ends up checked only when all three module boxes are checked. Clearing any
        // one of them clears it.
        ExportDialog.SetCheckBoxChecked(this.allModulesCheckBox, ExportDialog.IsChecked(this.firstModuleCheckBox) && ExportDialog.IsChecked(this.secondModuleCheckBox) && ExportDialog.IsChecked(this.thirdModuleCheckBox));
    }

    /// <summary>
    /// Export flow: validate, build a suggested file name, ask for a path, load the values into a
    /// new wrapper, then save. Each early exit (failed validation, cancelled dialog, empty name)
    /// returns without touching the wrapper.
    /// </summary>
    private void ExportButton_Click(object sender, System.EventArgs e) 
    {
        // ValidateInput shows its own warning, so a failure here only has to stop the flow.
        bool invalid = !this.ValidateInput();
        if (!invalid)
        {
            // ValidateInput does not check modules, so an empty module list can reach the export
            // call.
            string modules = this.GetSelectedModules();
            // Returns -1 if no level radio is checked. That value is passed on unchanged into the
            // file name and the export call.
            int level = this.GetSelectedLevel();
            string fileNameFormat = Module.GetHint<string>(1228088325u);
            // The format string comes from resources. Its placeholders {0} to {4} map to the name
            // text, level, AppState.qce, a composed text, and a second resource string, in that
            // order.
            string fileName = ExportDialog.FormatText(fileNameFormat, new object[]
            {
                ExportDialog.GetText(this.nameTextBox),
                level,
                AppState.qce,
                ResourceText.ComposeText(3126, ""),
                Module.GetHint<string>(1577872624u)
            });
            // The formatted name only pre-fills the dialog. The user's final choice is read back
            // after OK.
            SaveFileDialog saveDialog = ExportDialog.CreateSaveDialog();
            ExportDialog.SetFileName(saveDialog, fileName);
            bool cancelled = ExportDialog.ShowFileDialog(saveDialog) != System.Windows.Forms.DialogResult.OK;
            if (!cancelled)
            {
                bool noFile = ExportDialog.IsEmptyText(ExportDialog.GetFileName(saveDialog));
                if (!noFile)
                {
                    // Replaces the suggested name with the path the user confirmed.
                    fileName = ExportDialog.GetFileName(saveDialog);
                    CoESDBWrapperLib.cESDBWrapperReg wrapper = ExportDialog.CreateExportWrapper();
                    bool unlimited = ExportDialog.IsChecked(this.unlimitedCheckBox);
                    int count;
                    if (unlimited)
                    {
                        count = 0;
                    }
                    else
                    {
                        // TryParse sets count to 0 when the text cannot be parsed as an int, for
                        // example a value too large for int. That is the same value the unlimited
                        // branch uses.
                        int.TryParse(ExportDialog.GetText(this.countTextBox), out count);
                    }
                    // Pushes every setting into the wrapper before saving. This call is outside
                    // the try below, so any COM error it raises leaves the handler without the
                    // special warning.
                    ExportDialog.ExportRecords(wrapper, ExportDialog.GetText(this.nameTextBox), ExportDialog.IsChecked(this.unlimitedCheckBox), count, ExportDialog.GetText(this.detailTextBox1), ExportDialog.GetText(this.detailTextBox2), ExportDialog.GetText(this.detailTextBox3), ExportDialog.GetText(this.detailTextBox4), ExportDialog.GetText(this.detailTextBox5), ExportDialog.GetText(this.detailTextBox6), ExportDialog.GetText(this.detailTextBox7), ExportDialog.IsChecked(this.optionCheckBox), modules, AppState.qce, level);
                    try
                    {
                        // The wrapper reports failure by returning false and filling errNumber and
                        // errDescription. Those two values are read only on this path.
                        bool failed = !ExportDialog.SaveToPath(wrapper, fileName);
                        if (failed)
                        {
                            ErrorReporter.ShowError(this, ExportDialog.GetErrorNumber(wrapper), ExportDialog.GetErrorDescription(wrapper), "");
                        }
                        else
                        {
                            ErrorReporter.ShowWarning(ResourceText.ComposeText(38820, ""), false, "");
                        }
                    }
                    catch (System.Runtime.InteropServices.COMException ex)
                    {
                        // Only one specific COM error code, and only when AppState.pgu is set,
                        // gets the extra warning first. Every other COM error skips it.
                        bool flag5 = AppState.pgu && ExportDialog.GetErrorCode(ex) == -2147220992;
                        if (flag5)
                        {
                            ErrorReporter.ShowWarning(ResourceText.ComposeText(38835, Module.GetLabel<string>(4018586132u)), false, "");
                        }
                        // Plain throw rethrows the same exception with its stack trace intact, so
                        // callers still see the COM failure after the warning.
                        throw;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Scans the same Name keys that ExportDialog_Load uses and returns the first index whose radio
    /// is checked. Radios in one container are mutually exclusive, so at most one should match. The
    /// result is 0 to 8, or -1 when none is checked, and hidden radios are still scanned.
    /// </summary>
    private int GetSelectedLevel()
    {
        int i = 0;
        while (i <= 8)
        {
            bool flag = ExportDialog.IsRadioChecked((System.Windows.Forms.RadioButton)ExportDialog.GetControlAt(ExportDialog.GetControls(this.levelGroupBox), ExportDialog.FindControlIndex(ExportDialog.GetControls(this.levelGroupBox), ExportDialog.ConcatText(Module.GetCaption<string>(2839189452u), i.ToString()))));
            if (flag)
            {
                return i;
            }
            i++;
        }
        return -1;
    }

    /// <summary>
    /// Checks fields in a fixed order and stops at the first failure with a field-specific warning.
    /// The order is name, then count (only when not unlimited), then detail fields 1, 2 and 4.
    /// Detail fields 3, 5, 6 and 7 and the module choice are never checked.
    /// </summary>
    private bool ValidateInput()
    {
        // Trimming first means a name made only of spaces counts as empty.
        bool flag = ExportDialog.IsEmptyText(ExportDialog.TrimText(ExportDialog.GetText(this.nameTextBox)));
        bool result;
        if (flag)
        {
            ErrorReporter.ShowWarning(ResourceText.ComposeText(38816, ""), false, "");
            result = false;
        }
        else
        {
            bool flag2 = !ExportDialog.IsChecked(this.unlimitedCheckBox);
            if (flag2)
            {
                // A count must be non-blank after trimming and must pass Pubfunc.IsNumeric on the
                // untrimmed text. This warning passes true as its second argument, unlike the
                // others here.
                flag2 = (ExportDialog.IsEmptyText(ExportDialog.TrimText(ExportDialog.GetText(this.countTextBox))) || !ExportDialog.IsNumericText(ExportDialog.GetText(this.countTextBox)));
                if (flag2)
                {
                    ErrorReporter.ShowWarning(ResourceText.ComposeText(38817, ""), true, "");
                    // Returns at once, while the other branches set result and fall through to the
                    // single return at the end.
                    return false;
                }
            }
            bool flag3 = ExportDialog.IsEmptyText(ExportDialog.TrimText(ExportDialog.GetText(this.detailTextBox1)));
            if (flag3)
            {
                ErrorReporter.ShowWarning(ResourceText.ComposeText(38818, ""), false, "");
                result = false;
            }
            else
            {
                bool flag4 = ExportDialog.IsEmptyText(ExportDialog.TrimText(ExportDialog.GetText(this.detailTextBox2)));
                if (flag4)
                {
                    ErrorReporter.ShowWarning(ResourceText.ComposeText(38830, ""), false, "");
                    result = false;
                }
                else
                {
                    bool flag6 = ExportDialog.IsEmptyText(ExportDialog.TrimText(ExportDialog.GetText(this.detailTextBox4)));
                    if (flag6)
                    {
                        ErrorReporter.ShowWarning(ResourceText.ComposeText(38819, ""), false, "");
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
        }
        return result;
    }

    private void HelpButton_Click(object sender, System.EventArgs e) 
    {
        DialogLauncher.OpenHelp("", this);
    }

    private void CloseButton_Click(object sender, System.EventArgs e) 
    {
        ExportDialog.CloseForm(this);
    }

	/// <summary>
	/// Appends each checked module's resource text to one string through Pubfunc.f_appItemToList,
	/// in first, second, third order. Each call passes its own separator argument. The result is an
	/// empty string when no module box is checked.
	/// </summary>
	private string GetSelectedModules()
	{
		string modules = "";
		if (ExportDialog.IsChecked(this.firstModuleCheckBox))
		{
			ExportDialog.AppendItemToList(Module.GetText<string>(3623682351u), ref modules, Module.GetLabel<string>(2972970665u), false);
		}
		if (ExportDialog.IsChecked(this.secondModuleCheckBox))
		{
			ExportDialog.AppendItemToList(Module.GetText<string>(3007683129u), ref modules, Module.GetText<string>(143714892u), false);
		}
		if (ExportDialog.IsChecked(this.thirdModuleCheckBox))
		{
			ExportDialog.AppendItemToList(Module.GetText<string>(3751417467u), ref modules, Module.GetHint<string>(110943343u), false);
		}
		return modules;
	}

    /// <summary>
    /// Import flow: pick a file, load it through a fresh wrapper, and on success restart a named
    /// Windows service, nudge a background task, report, and close the dialog. Any exception in
    /// this flow, including service timeouts, is caught at the end and shown as a warning instead
    /// of escaping.
    /// </summary>
    private void ImportButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            string filter = Module.GetMessage<string>(659627053u);
            openDialog.Filter = filter;
            // FileDialog.FilterIndex is one-based, and it is set here to 0.
            openDialog.FilterIndex = 0;
            openDialog.RestoreDirectory = true;
            bool cancelled = openDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK;
            if (!cancelled)
            {
                string fileName = openDialog.FileName;
                bool noFile = string.IsNullOrEmpty(fileName);
                if (!noFile)
                {
                    SetStatusText(statusLabel, ResourceText.ComposeText(38824, Module.GetHint<string>(4220261198u)));
                    // DoEvents lets the status strip repaint before the blocking wrapper call. It
                    // also processes pending input, so other handlers on this form can run at this
                    // point.
                    ProcessPendingEvents();
                    var reg = new cESDBWrapperRegClass();
                    // The wrapper returns false on failure and puts the reason in errDescription,
                    // which is shown in a plain message box. The dialog stays open in that case.
                    bool failed = !reg.BD26C4(fileName);
                    if (failed)
                    {
                        ShowMessage(reg.errDescription);
                    }
                    else
                    {
                        SetStatusText(statusLabel, ResourceText.ComposeText(38824, Module.GetText<string>(574243075u)));
                        ProcessPendingEvents();

                        // The same 30-second limit applies to both the stop wait and the start
                        // wait.
                        TimeSpan timeout = TimeSpan.FromMilliseconds(30000.0);
                        //restart the service
                        ServiceController service = new ServiceController(Module.GetHint<string>(198203776u));
                        // The service is stopped only if it is running or starting. In other
                        // states it goes straight to Start below.
                        if (service.Status == ServiceControllerStatus.Running || service.Status == ServiceControllerStatus.StartPending)
                        {
                            service.Stop();
                            // WaitForStatus throws System.ServiceProcess.TimeoutException if the
                            // service does not stop within 30 seconds. The outer catch turns that
                            // into a warning.
                            service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                        }
                        SetStatusText(statusLabel, ResourceText.ComposeText(38825, Module.GetCaption<string>(2797699062u)));
                        ProcessPendingEvents();

                        service.Start();
                        // Blocks the UI thread for up to 30 seconds until the service reports
                        // Running.
                        service.WaitForStatus(ServiceControllerStatus.Running, timeout);
                        //wake up the task quickly
                        Action<string> wakeUp = new Action<string>(BackgroundTasks.StartServiceIfStopped);
                        // BeginInvoke runs BackgroundTasks.StartServiceIfStopped on a thread-pool thread without
                        // waiting. The dialog closes without waiting for it, and its result is
                        // never collected.
                        wakeUp.BeginInvoke(Module.GetMessage<string>(154336005u), (AsyncCallback)null, null);

                        SetStatusText(statusLabel, ResourceText.ComposeText(38821, Module.GetCaption<string>(3397332279u)));
                        ProcessPendingEvents();

                        ErrorReporter.ShowWarning(ResourceText.ComposeText(38821, Module.GetMessage<string>(834940813u)), false, "");
                        // Closes the dialog only after a successful import and service restart.
                        CloseForm(this);
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            // Shows only the exception's Message text. The type and stack trace are dropped.
            ErrorReporter.ShowWarning(GetExceptionMessage(ex), false, "");
        }
    }

    /// <summary>
    /// Standard WinForms dispose pattern. The components container is released only on an explicit
    /// dispose, and the base class always runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        bool flag = disposing && this.components != null;
        if (flag)
        {
            DisposeObject(this.components);
        }
        base.Dispose(disposing);
    }

	/// <summary>
	/// Creates every control, then suspends layout on the four group boxes, the status strip and
	/// the form while properties are set. It adds children to their containers, wires the handlers,
	/// and resumes layout with performLayout false followed by an explicit PerformLayout. Control
	/// Names come from resource lookups, and the level radio Names must match the keys used by
	/// ExportDialog_Load and GetSelectedLevel. The first level radio starts checked. Click handlers
	/// drive the buttons and module checks, CheckedChanged drives the unlimited check, and Load
	/// drives ExportDialog_Load.
	/// </summary>
	private void InitializeComponent()
	{
		this.statusStrip = ExportDialog.CreateStatusStrip();
		this.statusLabel = ExportDialog.CreateStatusLabel();
		this.levelGroupBox = ExportDialog.CreateGroupBox();
		this.levelRadioButton1 = ExportDialog.CreateRadioButton();
		this.levelRadioButton2 = ExportDialog.CreateRadioButton();
		this.levelRadioButton9 = ExportDialog.CreateRadioButton();
		this.levelRadioButton3 = ExportDialog.CreateRadioButton();
		this.levelRadioButton8 = ExportDialog.CreateRadioButton();
		this.levelRadioButton6 = ExportDialog.CreateRadioButton();
		this.levelRadioButton5 = ExportDialog.CreateRadioButton();
		this.levelRadioButton4 = ExportDialog.CreateRadioButton();
		this.levelRadioButton7 = ExportDialog.CreateRadioButton();
		this.closeButton = ExportDialog.CreateButton();
		this.helpButton = ExportDialog.CreateButton();
		this.importButton = ExportDialog.CreateButton();
		this.exportButton = ExportDialog.CreateButton();
		this.detailGroupBox = ExportDialog.CreateGroupBox();
		this.requiredMarkBottom = ExportDialog.CreateLabel();
		this.requiredMarkMiddle = ExportDialog.CreateLabel();
		this.requiredMarkTop = ExportDialog.CreateLabel();
		this.detailTextBox7 = ExportDialog.CreateTextBox();
		this.detailLabel7 = ExportDialog.CreateLabel();
		this.detailTextBox6 = ExportDialog.CreateTextBox();
		this.detailLabel6 = ExportDialog.CreateLabel();
		this.detailTextBox5 = ExportDialog.CreateTextBox();
		this.detailLabel5 = ExportDialog.CreateLabel();
		this.detailTextBox4 = ExportDialog.CreateTextBox();
		this.detailLabel4 = ExportDialog.CreateLabel();
		this.detailTextBox3 = ExportDialog.CreateTextBox();
		this.detailLabel3 = ExportDialog.CreateLabel();
		this.detailTextBox2 = ExportDialog.CreateTextBox();
		this.detailLabel2 = ExportDialog.CreateLabel();
		this.detailTextBox1 = ExportDialog.CreateTextBox();
		this.detailLabel1 = ExportDialog.CreateLabel();
		this.moduleGroupBox = ExportDialog.CreateGroupBox();
		this.thirdModuleCheckBox = ExportDialog.CreateCheckBox();
		this.secondModuleCheckBox = ExportDialog.CreateCheckBox();
		this.firstModuleCheckBox = ExportDialog.CreateCheckBox();
		this.allModulesCheckBox = ExportDialog.CreateCheckBox();
		this.generalGroupBox = ExportDialog.CreateGroupBox();
		this.targetRequiredMark = ExportDialog.CreateLabel();
		this.optionCheckBox = ExportDialog.CreateCheckBox();
		this.unlimitedCheckBox = ExportDialog.CreateCheckBox();
		this.countTextBox = ExportDialog.CreateTextBox();
		this.countLabel = ExportDialog.CreateLabel();
		this.nameTextBox = ExportDialog.CreateTextBox();
		this.nameLabel = ExportDialog.CreateLabel();
		ExportDialog.SuspendControlLayout(this.statusStrip);
		ExportDialog.SuspendControlLayout(this.levelGroupBox);
		ExportDialog.SuspendControlLayout(this.detailGroupBox);
		ExportDialog.SuspendControlLayout(this.moduleGroupBox);
		ExportDialog.SuspendControlLayout(this.generalGroupBox);
		ExportDialog.SuspendFormLayout(this);
		ExportDialog.AddToolStripItems(ExportDialog.GetToolStripItems(this.statusStrip), new System.Windows.Forms.ToolStripItem[]
		{
			this.statusLabel
		});
		ExportDialog.SetLocation(this.statusStrip, new System.Drawing.Point(1, 645));
		ExportDialog.SetName(this.statusStrip, Module.GetMessage<string>(448723294u));
		ExportDialog.SetSize(this.statusStrip, new System.Drawing.Size(572, 22));
		ExportDialog.SetSizingGrip(this.statusStrip, false);
		ExportDialog.SetTabIndex(this.statusStrip, 9);
		ExportDialog.SetText(this.statusStrip, Module.GetHint<string>(2023193029u));
		ExportDialog.SetStatusName(this.statusLabel, Module.GetText<string>(399406402u));
		ExportDialog.SetStatusSize(this.statusLabel, new System.Drawing.Size(0, 17));
		ExportDialog.SetBackColor(this.levelGroupBox, System.Drawing.Color.Transparent);
		ExportDialog.AddControl(ExportDialog.GetControls(this.levelGroupBox), this.levelRadioButton1);
		ExportDialog.AddControl(ExportDialog.GetControls(this.levelGroupBox), this.levelRadioButton2);
		ExportDialog.AddControl(ExportDialog.GetControls(this.levelGroupBox), this.levelRadioButton9);
		ExportDialog.AddControl(ExportDialog.GetControls(this.levelGroupBox), this.levelRadioButton3);
		ExportDialog.AddControl(ExportDialog.GetControls(this.levelGroupBox), this.levelRadioButton8);
		ExportDialog.AddControl(ExportDialog.GetControls(this.levelGroupBox), this.levelRadioButton6);
		ExportDialog.AddControl(ExportDialog.GetControls(this.levelGroupBox), this.levelRadioButton5);
		ExportDialog.AddControl(ExportDialog.GetControls(this.levelGroupBox), this.levelRadioButton4);
		ExportDialog.AddControl(ExportDialog.GetControls(this.levelGroupBox), this.levelRadioButton7);
		ExportDialog.SetLocation(this.levelGroupBox, new System.Drawing.Point(7, 153));
		ExportDialog.SetName(this.levelGroupBox, Module.GetCaption<string>(1297271335u));
		ExportDialog.SetSize(this.levelGroupBox, new System.Drawing.Size(445, 118));
		ExportDialog.SetTabIndex(this.levelGroupBox, 8);
		ExportDialog.SetTabStop(this.levelGroupBox, false);
		ExportDialog.SetTag(this.levelGroupBox, Module.GetHint<string>(1784486381u));
		ExportDialog.SetText(this.levelGroupBox, Module.GetLabel<string>(3623056944u));
		ExportDialog.SetAutoSize(this.levelRadioButton1, true);
		ExportDialog.SetRadioChecked(this.levelRadioButton1, true);
		ExportDialog.SetLocation(this.levelRadioButton1, new System.Drawing.Point(18, 20));
		ExportDialog.SetName(this.levelRadioButton1, Module.GetText<string>(3389139636u));
		ExportDialog.SetSize(this.levelRadioButton1, new System.Drawing.Size(55, 17));
		ExportDialog.SetTabIndex(this.levelRadioButton1, 9);
		ExportDialog.SetTag(this.levelRadioButton1, "");
		ExportDialog.SetText(this.levelRadioButton1, Module.GetHint<string>(1296980944u));
		ExportDialog.SetRadioSelectable(this.levelRadioButton1, true);
		ExportDialog.SetAutoSize(this.levelRadioButton2, true);
		ExportDialog.SetLocation(this.levelRadioButton2, new System.Drawing.Point(138, 20));
		ExportDialog.SetName(this.levelRadioButton2, Module.GetLabel<string>(1662659963u));
		ExportDialog.SetSize(this.levelRadioButton2, new System.Drawing.Size(55, 17));
		ExportDialog.SetTabIndex(this.levelRadioButton2, 8);
		ExportDialog.SetTag(this.levelRadioButton2, "");
		ExportDialog.SetText(this.levelRadioButton2, Module.GetHint<string>(3504141254u));
		ExportDialog.SetRadioSelectable(this.levelRadioButton2, true);
		ExportDialog.SetAutoSize(this.levelRadioButton9, true);
		ExportDialog.SetLocation(this.levelRadioButton9, new System.Drawing.Point(258, 90));
		ExportDialog.SetName(this.levelRadioButton9, Module.GetLabel<string>(3615664533u));
		ExportDialog.SetSize(this.levelRadioButton9, new System.Drawing.Size(74, 17));
		ExportDialog.SetTabIndex(this.levelRadioButton9, 7);
		ExportDialog.SetText(this.levelRadioButton9, Module.GetLabel<string>(882279514u));
		ExportDialog.SetRadioSelectable(this.levelRadioButton9, true);
		ExportDialog.SetAutoSize(this.levelRadioButton3, true);
		ExportDialog.SetLocation(this.levelRadioButton3, new System.Drawing.Point(258, 20));
		ExportDialog.SetName(this.levelRadioButton3, Module.GetCaption<string>(1303786138u));
		ExportDialog.SetSize(this.levelRadioButton3, new System.Drawing.Size(55, 17));
		ExportDialog.SetTabIndex(this.levelRadioButton3, 1);
		ExportDialog.SetTag(this.levelRadioButton3, "");
		ExportDialog.SetText(this.levelRadioButton3, Module.GetHint<string>(1873563282u));
		ExportDialog.SetRadioSelectable(this.levelRadioButton3, true);
		ExportDialog.SetAutoSize(this.levelRadioButton8, true);
		ExportDialog.SetLocation(this.levelRadioButton8, new System.Drawing.Point(138, 90));
		ExportDialog.SetName(this.levelRadioButton8, Module.GetHint<string>(133724127u));
		ExportDialog.SetSize(this.levelRadioButton8, new System.Drawing.Size(74, 17));
		ExportDialog.SetTabIndex(this.levelRadioButton8, 6);
		ExportDialog.SetText(this.levelRadioButton8, Module.GetMessage<string>(895136223u));
		ExportDialog.SetRadioSelectable(this.levelRadioButton8, true);
		ExportDialog.SetAutoSize(this.levelRadioButton6, true);
		ExportDialog.SetLocation(this.levelRadioButton6, new System.Drawing.Point(258, 55));
		ExportDialog.SetName(this.levelRadioButton6, Module.GetLabel<string>(2054903635u));
		ExportDialog.SetSize(this.levelRadioButton6, new System.Drawing.Size(74, 17));
		ExportDialog.SetTabIndex(this.levelRadioButton6, 4);
		ExportDialog.SetText(this.levelRadioButton6, Module.GetHint<string>(1992916606u));
		ExportDialog.SetRadioSelectable(this.levelRadioButton6, true);
		ExportDialog.SetAutoSize(this.levelRadioButton5, true);
		ExportDialog.SetLocation(this.levelRadioButton5, new System.Drawing.Point(138, 55));
		ExportDialog.SetName(this.levelRadioButton5, Module.GetCaption<string>(3274903268u));
		ExportDialog.SetSize(this.levelRadioButton5, new System.Drawing.Size(74, 17));
		ExportDialog.SetTabIndex(this.levelRadioButton5, 3);
		ExportDialog.SetText(this.levelRadioButton5, Module.GetHint<string>(1655040916u));
		ExportDialog.SetRadioSelectable(this.levelRadioButton5, true);
		ExportDialog.SetAutoSize(this.levelRadioButton4, true);
		ExportDialog.SetLocation(this.levelRadioButton4, new System.Drawing.Point(18, 55));
		ExportDialog.SetName(this.levelRadioButton4, Module.GetHint<string>(4210169057u));
		ExportDialog.SetSize(this.levelRadioButton4, new System.Drawing.Size(55, 17));
		ExportDialog.SetTabIndex(this.levelRadioButton4, 2);
		ExportDialog.SetTag(this.levelRadioButton4, "");
		ExportDialog.SetText(this.levelRadioButton4, Module.GetHint<string>(3862201226u));
		ExportDialog.SetRadioSelectable(this.levelRadioButton4, true);
		ExportDialog.SetAutoSize(this.levelRadioButton7, true);
		ExportDialog.SetLocation(this.levelRadioButton7, new System.Drawing.Point(18, 90));
		ExportDialog.SetName(this.levelRadioButton7, Module.GetCaption<string>(2888977920u));
		ExportDialog.SetSize(this.levelRadioButton7, new System.Drawing.Size(74, 17));
		ExportDialog.SetTabIndex(this.levelRadioButton7, 5);
		ExportDialog.SetText(this.levelRadioButton7, Module.GetHint<string>(24462944u));
		ExportDialog.SetRadioSelectable(this.levelRadioButton7, true);
		ExportDialog.SetLocation(this.closeButton, new System.Drawing.Point(467, 598));
		ExportDialog.SetName(this.closeButton, Module.GetLabel<string>(904973035u));
		ExportDialog.SetSize(this.closeButton, new System.Drawing.Size(95, 28));
		ExportDialog.SetTabIndex(this.closeButton, 6);
		ExportDialog.SetTag(this.closeButton, Module.GetCaption<string>(146010094u));
		ExportDialog.SetText(this.closeButton, Module.GetLabel<string>(2857977605u));
		ExportDialog.SetButtonSelectable(this.closeButton, true);
		ExportDialog.AddClickHandler(this.closeButton, new System.EventHandler(this.CloseButton_Click));
		ExportDialog.SetLocation(this.helpButton, new System.Drawing.Point(467, 564));
		ExportDialog.SetName(this.helpButton, Module.GetText<string>(364648073u));
		ExportDialog.SetSize(this.helpButton, new System.Drawing.Size(95, 28));
		ExportDialog.SetTabIndex(this.helpButton, 5);
		ExportDialog.SetTag(this.helpButton, Module.GetHint<string>(1060512831u));
		ExportDialog.SetText(this.helpButton, Module.GetLabel<string>(508552069u));
		ExportDialog.SetButtonSelectable(this.helpButton, true);
		ExportDialog.AddClickHandler(this.helpButton, new System.EventHandler(this.HelpButton_Click));
		ExportDialog.SetLocation(this.importButton, new System.Drawing.Point(467, 97));
		ExportDialog.SetName(this.importButton, Module.GetCaption<string>(1903419355u));
		ExportDialog.SetSize(this.importButton, new System.Drawing.Size(95, 28));
		ExportDialog.SetTabIndex(this.importButton, 4);
		ExportDialog.SetTag(this.importButton, Module.GetText<string>(3701823277u));
		ExportDialog.SetText(this.importButton, Module.GetText<string>(2206956660u));
		ExportDialog.SetButtonSelectable(this.importButton, true);
		ExportDialog.AddClickHandler(this.importButton, new System.EventHandler(this.ImportButton_Click));
		ExportDialog.SetLocation(this.exportButton, new System.Drawing.Point(467, 60));
		ExportDialog.SetName(this.exportButton, Module.GetLabel<string>(2048332603u));
		ExportDialog.SetSize(this.exportButton, new System.Drawing.Size(95, 28));
		ExportDialog.SetTabIndex(this.exportButton, 3);
		ExportDialog.SetTag(this.exportButton, Module.GetMessage<string>(473328705u));
		ExportDialog.SetText(this.exportButton, Module.GetMessage<string>(3094686752u));
		ExportDialog.SetButtonSelectable(this.exportButton, true);
		ExportDialog.AddClickHandler(this.exportButton, new System.EventHandler(this.ExportButton_Click));
		ExportDialog.SetBackColor(this.detailGroupBox, System.Drawing.Color.Transparent);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.requiredMarkBottom);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.requiredMarkMiddle);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.requiredMarkTop);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailTextBox7);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailLabel7);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailTextBox6);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailLabel6);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailTextBox5);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailLabel5);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailTextBox4);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailLabel4);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailTextBox3);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailLabel3);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailTextBox2);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailLabel2);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailTextBox1);
		ExportDialog.AddControl(ExportDialog.GetControls(this.detailGroupBox), this.detailLabel1);
		ExportDialog.SetLocation(this.detailGroupBox, new System.Drawing.Point(7, 374));
		ExportDialog.SetName(this.detailGroupBox, Module.GetHint<string>(1167535479u));
		ExportDialog.SetSize(this.detailGroupBox, new System.Drawing.Size(445, 265));
		ExportDialog.SetTabIndex(this.detailGroupBox, 2);
		ExportDialog.SetTabStop(this.detailGroupBox, false);
		ExportDialog.SetTag(this.detailGroupBox, Module.GetCaption<string>(3036301165u));
		ExportDialog.SetText(this.detailGroupBox, Module.GetHint<string>(663414596u));
		ExportDialog.SetAutoSize(this.requiredMarkBottom, true);
		ExportDialog.SetBackColor(this.requiredMarkBottom, System.Drawing.Color.Transparent);
		ExportDialog.SetForeColor(this.requiredMarkBottom, System.Drawing.Color.Red);
		ExportDialog.SetLocation(this.requiredMarkBottom, new System.Drawing.Point(424, 87));
		ExportDialog.SetName(this.requiredMarkBottom, Module.GetText<string>(3468325590u));
		ExportDialog.SetSize(this.requiredMarkBottom, new System.Drawing.Size(15, 20));
		ExportDialog.SetTabIndex(this.requiredMarkBottom, 88);
		ExportDialog.SetText(this.requiredMarkBottom, Module.GetMessage<string>(1051115389u));
		ExportDialog.SetUseCustomForeColor(this.requiredMarkBottom, true);
		ExportDialog.SetAutoSize(this.requiredMarkMiddle, true);
		ExportDialog.SetBackColor(this.requiredMarkMiddle, System.Drawing.Color.Transparent);
		ExportDialog.SetForeColor(this.requiredMarkMiddle, System.Drawing.Color.Red);
		ExportDialog.SetLocation(this.requiredMarkMiddle, new System.Drawing.Point(232, 56));
		ExportDialog.SetName(this.requiredMarkMiddle, Module.GetMessage<string>(4104825894u));
		ExportDialog.SetSize(this.requiredMarkMiddle, new System.Drawing.Size(15, 20));
		ExportDialog.SetTabIndex(this.requiredMarkMiddle, 87);
		ExportDialog.SetText(this.requiredMarkMiddle, Module.GetHint<string>(1050420690u));
		ExportDialog.SetUseCustomForeColor(this.requiredMarkMiddle, true);
		ExportDialog.SetAutoSize(this.requiredMarkTop, true);
		ExportDialog.SetBackColor(this.requiredMarkTop, System.Drawing.Color.Transparent);
		ExportDialog.SetForeColor(this.requiredMarkTop, System.Drawing.Color.Red);
		ExportDialog.SetLocation(this.requiredMarkTop, new System.Drawing.Point(424, 24));
		ExportDialog.SetName(this.requiredMarkTop, Module.GetText<string>(2877234102u));
		ExportDialog.SetSize(this.requiredMarkTop, new System.Drawing.Size(15, 20));
		ExportDialog.SetTabIndex(this.requiredMarkTop, 86);
		ExportDialog.SetText(this.requiredMarkTop, Module.GetLabel<string>(188660148u));
		ExportDialog.SetUseCustomForeColor(this.requiredMarkTop, true);
		ExportDialog.SetButtonImage(ExportDialog.GetCustomButton(this.detailTextBox7), null);
		ExportDialog.SetLocation(ExportDialog.GetCustomButton(this.detailTextBox7), new System.Drawing.Point(255, 1));
		ExportDialog.SetName(ExportDialog.GetCustomButton(this.detailTextBox7), "");
		ExportDialog.SetSize(ExportDialog.GetCustomButton(this.detailTextBox7), new System.Drawing.Size(49, 49));
		ExportDialog.SetButtonStyle(ExportDialog.GetCustomButton(this.detailTextBox7), MetroFramework.MetroColorStyle.Blue);
		ExportDialog.SetTabIndex(ExportDialog.GetCustomButton(this.detailTextBox7), 1);
		ExportDialog.SetButtonTheme(ExportDialog.GetCustomButton(this.detailTextBox7), MetroFramework.MetroThemeStyle.Light);
		ExportDialog.SetCustomButtonSelectable(ExportDialog.GetCustomButton(this.detailTextBox7), true);
		ExportDialog.SetVisible(ExportDialog.GetCustomButton(this.detailTextBox7), false);
		ExportDialog.SetLines(this.detailTextBox7, new string[0]);
		ExportDialog.SetLocation(this.detailTextBox7, new System.Drawing.Point(113, 201));
		ExportDialog.SetMaxLength(this.detailTextBox7, 32767);
		ExportDialog.SetMultiline(this.detailTextBox7, true);
		ExportDialog.SetName(this.detailTextBox7, Module.GetHint<string>(1624764493u));
		ExportDialog.SetPasswordChar(this.detailTextBox7, '\0');
		ExportDialog.SetScrollBars(this.detailTextBox7, System.Windows.Forms.ScrollBars.None);
		ExportDialog.SetSelectedText(this.detailTextBox7, "");
		ExportDialog.SetSelectionLength(this.detailTextBox7, 0);
		ExportDialog.SetSelectionStart(this.detailTextBox7, 0);
		ExportDialog.SetShortcutsEnabled(this.detailTextBox7, true);
		ExportDialog.SetSize(this.detailTextBox7, new System.Drawing.Size(305, 51));
		ExportDialog.SetTabIndex(this.detailTextBox7, 13);
		ExportDialog.SetTextBoxSelectable(this.detailTextBox7, true);
		ExportDialog.SetWaterMarkColor(this.detailTextBox7, System.Drawing.Color.FromArgb(109, 109, 109));
		ExportDialog.SetWaterMarkFont(this.detailTextBox7, ExportDialog.CreateFont(Module.GetCaption<string>(1711786909u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
		ExportDialog.SetWordWrap(this.detailTextBox7, true);
		ExportDialog.SetAutoSize(this.detailLabel7, true);
		ExportDialog.SetLocation(this.detailLabel7, new System.Drawing.Point(18, 199));
		ExportDialog.SetName(this.detailLabel7, Module.GetMessage<string>(1025192687u));
		ExportDialog.SetSize(this.detailLabel7, new System.Drawing.Size(37, 20));
		ExportDialog.SetTabIndex(this.detailLabel7, 12);
		ExportDialog.SetTag(this.detailLabel7, Module.GetHint<string>(232893169u));
		ExportDialog.SetText(this.detailLabel7, Module.GetCaption<string>(3430524591u));
		ExportDialog.SetButtonImage(ExportDialog.GetCustomButton(this.detailTextBox6), null);
		ExportDialog.SetLocation(ExportDialog.GetCustomButton(this.detailTextBox6), new System.Drawing.Point(281, 1));
		ExportDialog.SetName(ExportDialog.GetCustomButton(this.detailTextBox6), "");
		ExportDialog.SetSize(ExportDialog.GetCustomButton(this.detailTextBox6), new System.Drawing.Size(23, 23));
		ExportDialog.SetButtonStyle(ExportDialog.GetCustomButton(this.detailTextBox6), MetroFramework.MetroColorStyle.Blue);
		ExportDialog.SetTabIndex(ExportDialog.GetCustomButton(this.detailTextBox6), 1);
		ExportDialog.SetButtonTheme(ExportDialog.GetCustomButton(this.detailTextBox6), MetroFramework.MetroThemeStyle.Light);
		ExportDialog.SetCustomButtonSelectable(ExportDialog.GetCustomButton(this.detailTextBox6), true);
		ExportDialog.SetVisible(ExportDialog.GetCustomButton(this.detailTextBox6), false);
		ExportDialog.SetLines(this.detailTextBox6, new string[0]);
		ExportDialog.SetLocation(this.detailTextBox6, new System.Drawing.Point(113, 170));
		ExportDialog.SetMaxLength(this.detailTextBox6, 32767);
		ExportDialog.SetName(this.detailTextBox6, Module.GetHint<string>(2440053479u));
		ExportDialog.SetPasswordChar(this.detailTextBox6, '\0');
		ExportDialog.SetScrollBars(this.detailTextBox6, System.Windows.Forms.ScrollBars.None);
		ExportDialog.SetSelectedText(this.detailTextBox6, "");
		ExportDialog.SetSelectionLength(this.detailTextBox6, 0);
		ExportDialog.SetSelectionStart(this.detailTextBox6, 0);
		ExportDialog.SetShortcutsEnabled(this.detailTextBox6, true);
		ExportDialog.SetSize(this.detailTextBox6, new System.Drawing.Size(305, 25));
		ExportDialog.SetTabIndex(this.detailTextBox6, 11);
		ExportDialog.SetTextBoxSelectable(this.detailTextBox6, true);
		ExportDialog.SetWaterMarkColor(this.detailTextBox6, System.Drawing.Color.FromArgb(109, 109, 109));
		ExportDialog.SetWaterMarkFont(this.detailTextBox6, ExportDialog.CreateFont(Module.GetHint<string>(3984215152u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
		ExportDialog.SetWordWrap(this.detailTextBox6, true);
		ExportDialog.SetAutoSize(this.detailLabel6, true);
		ExportDialog.SetLocation(this.detailLabel6, new System.Drawing.Point(18, 172));
		ExportDialog.SetName(this.detailLabel6, Module.GetMessage<string>(4243672012u));
		ExportDialog.SetSize(this.detailLabel6, new System.Drawing.Size(37, 20));
		ExportDialog.SetTabIndex(this.detailLabel6, 10);
		ExportDialog.SetTag(this.detailLabel6, Module.GetText<string>(4088486328u));
		ExportDialog.SetText(this.detailLabel6, Module.GetMessage<string>(906120811u));
		ExportDialog.SetButtonImage(ExportDialog.GetCustomButton(this.detailTextBox5), null);
		ExportDialog.SetLocation(ExportDialog.GetCustomButton(this.detailTextBox5), new System.Drawing.Point(257, 2));
		ExportDialog.SetName(ExportDialog.GetCustomButton(this.detailTextBox5), "");
		ExportDialog.SetSize(ExportDialog.GetCustomButton(this.detailTextBox5), new System.Drawing.Size(45, 45));
		ExportDialog.SetButtonStyle(ExportDialog.GetCustomButton(this.detailTextBox5), MetroFramework.MetroColorStyle.Blue);
		ExportDialog.SetTabIndex(ExportDialog.GetCustomButton(this.detailTextBox5), 1);
		ExportDialog.SetButtonTheme(ExportDialog.GetCustomButton(this.detailTextBox5), MetroFramework.MetroThemeStyle.Light);
		ExportDialog.SetCustomButtonSelectable(ExportDialog.GetCustomButton(this.detailTextBox5), true);
		ExportDialog.SetVisible(ExportDialog.GetCustomButton(this.detailTextBox5), false);
		ExportDialog.SetLines(this.detailTextBox5, new string[0]);
		ExportDialog.SetLocation(this.detailTextBox5, new System.Drawing.Point(113, 114));
		ExportDialog.SetMaxLength(this.detailTextBox5, 32767);
		ExportDialog.SetMultiline(this.detailTextBox5, true);
		ExportDialog.SetName(this.detailTextBox5, Module.GetCaption<string>(1724169305u));
		ExportDialog.SetPasswordChar(this.detailTextBox5, '\0');
		ExportDialog.SetScrollBars(this.detailTextBox5, System.Windows.Forms.ScrollBars.None);
		ExportDialog.SetSelectedText(this.detailTextBox5, "");
		ExportDialog.SetSelectionLength(this.detailTextBox5, 0);
		ExportDialog.SetSelectionStart(this.detailTextBox5, 0);
		ExportDialog.SetShortcutsEnabled(this.detailTextBox5, true);
		ExportDialog.SetSize(this.detailTextBox5, new System.Drawing.Size(305, 50));
		ExportDialog.SetTabIndex(this.detailTextBox5, 9);
		ExportDialog.SetTextBoxSelectable(this.detailTextBox5, true);
		ExportDialog.SetWaterMarkColor(this.detailTextBox5, System.Drawing.Color.FromArgb(109, 109, 109));
		ExportDialog.SetWaterMarkFont(this.detailTextBox5, ExportDialog.CreateFont(Module.GetCaption<string>(1711786909u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
		ExportDialog.SetWordWrap(this.detailTextBox5, true);
		ExportDialog.SetAutoSize(this.detailLabel5, true);
		ExportDialog.SetLocation(this.detailLabel5, new System.Drawing.Point(18, 115));
		ExportDialog.SetName(this.detailLabel5, Module.GetText<string>(3177835772u));
		ExportDialog.SetSize(this.detailLabel5, new System.Drawing.Size(37, 20));
		ExportDialog.SetTabIndex(this.detailLabel5, 8);
		ExportDialog.SetTag(this.detailLabel5, Module.GetCaption<string>(129413938u));
		ExportDialog.SetText(this.detailLabel5, Module.GetMessage<string>(3398739685u));
		ExportDialog.SetButtonImage(ExportDialog.GetCustomButton(this.detailTextBox4), null);
		ExportDialog.SetLocation(ExportDialog.GetCustomButton(this.detailTextBox4), new System.Drawing.Point(281, 1));
		ExportDialog.SetName(ExportDialog.GetCustomButton(this.detailTextBox4), "");
		ExportDialog.SetSize(ExportDialog.GetCustomButton(this.detailTextBox4), new System.Drawing.Size(23, 23));
		ExportDialog.SetButtonStyle(ExportDialog.GetCustomButton(this.detailTextBox4), MetroFramework.MetroColorStyle.Blue);
		ExportDialog.SetTabIndex(ExportDialog.GetCustomButton(this.detailTextBox4), 1);
		ExportDialog.SetButtonTheme(ExportDialog.GetCustomButton(this.detailTextBox4), MetroFramework.MetroThemeStyle.Light);
		ExportDialog.SetCustomButtonSelectable(ExportDialog.GetCustomButton(this.detailTextBox4), true);
		ExportDialog.SetVisible(ExportDialog.GetCustomButton(this.detailTextBox4), false);
		ExportDialog.SetLines(this.detailTextBox4, new string[0]);
		ExportDialog.SetLocation(this.detailTextBox4, new System.Drawing.Point(113, 83));
		ExportDialog.SetMaxLength(this.detailTextBox4, 32767);
		ExportDialog.SetName(this.detailTextBox4, Module.GetCaption<string>(1912982940u));
		ExportDialog.SetPasswordChar(this.detailTextBox4, '\0');
		ExportDialog.SetScrollBars(this.detailTextBox4, System.Windows.Forms.ScrollBars.None);
		ExportDialog.SetSelectedText(this.detailTextBox4, "");
		ExportDialog.SetSelectionLength(this.detailTextBox4, 0);
		ExportDialog.SetSelectionStart(this.detailTextBox4, 0);
		ExportDialog.SetShortcutsEnabled(this.detailTextBox4, true);
		ExportDialog.SetSize(this.detailTextBox4, new System.Drawing.Size(305, 25));
		ExportDialog.SetTabIndex(this.detailTextBox4, 7);
		ExportDialog.SetTextBoxSelectable(this.detailTextBox4, true);
		ExportDialog.SetWaterMarkColor(this.detailTextBox4, System.Drawing.Color.FromArgb(109, 109, 109));
		ExportDialog.SetWaterMarkFont(this.detailTextBox4, ExportDialog.CreateFont(Module.GetHint<string>(3984215152u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
		ExportDialog.SetWordWrap(this.detailTextBox4, true);
		ExportDialog.SetAutoSize(this.detailLabel4, true);
		ExportDialog.SetLocation(this.detailLabel4, new System.Drawing.Point(18, 87));
		ExportDialog.SetName(this.detailLabel4, Module.GetCaption<string>(3917421824u));
		ExportDialog.SetSize(this.detailLabel4, new System.Drawing.Size(37, 20));
		ExportDialog.SetTabIndex(this.detailLabel4, 6);
		ExportDialog.SetTag(this.detailLabel4, Module.GetHint<string>(2917466775u));
		ExportDialog.SetText(this.detailLabel4, Module.GetLabel<string>(1271237670u));
		ExportDialog.SetButtonImage(ExportDialog.GetCustomButton(this.detailTextBox3), null);
		ExportDialog.SetLocation(ExportDialog.GetCustomButton(this.detailTextBox3), new System.Drawing.Point(96, 1));
		ExportDialog.SetName(ExportDialog.GetCustomButton(this.detailTextBox3), "");
		ExportDialog.SetSize(ExportDialog.GetCustomButton(this.detailTextBox3), new System.Drawing.Size(23, 23));
		ExportDialog.SetButtonStyle(ExportDialog.GetCustomButton(this.detailTextBox3), MetroFramework.MetroColorStyle.Blue);
		ExportDialog.SetTabIndex(ExportDialog.GetCustomButton(this.detailTextBox3), 1);
		ExportDialog.SetButtonTheme(ExportDialog.GetCustomButton(this.detailTextBox3), MetroFramework.MetroThemeStyle.Light);
		ExportDialog.SetCustomButtonSelectable(ExportDialog.GetCustomButton(this.detailTextBox3), true);
		ExportDialog.SetVisible(ExportDialog.GetCustomButton(this.detailTextBox3), false);
		ExportDialog.SetLines(this.detailTextBox3, new string[0]);
		ExportDialog.SetLocation(this.detailTextBox3, new System.Drawing.Point(298, 52));
		ExportDialog.SetMaxLength(this.detailTextBox3, 32767);
		ExportDialog.SetName(this.detailTextBox3, Module.GetLabel<string>(3264184720u));
		ExportDialog.SetPasswordChar(this.detailTextBox3, '\0');
		ExportDialog.SetScrollBars(this.detailTextBox3, System.Windows.Forms.ScrollBars.None);
		ExportDialog.SetSelectedText(this.detailTextBox3, "");
		ExportDialog.SetSelectionLength(this.detailTextBox3, 0);
		ExportDialog.SetSelectionStart(this.detailTextBox3, 0);
		ExportDialog.SetShortcutsEnabled(this.detailTextBox3, true);
		ExportDialog.SetSize(this.detailTextBox3, new System.Drawing.Size(120, 25));
		ExportDialog.SetTabIndex(this.detailTextBox3, 5);
		ExportDialog.SetTextBoxSelectable(this.detailTextBox3, true);
		ExportDialog.SetWaterMarkColor(this.detailTextBox3, System.Drawing.Color.FromArgb(109, 109, 109));
		ExportDialog.SetWaterMarkFont(this.detailTextBox3, ExportDialog.CreateFont(Module.GetHint<string>(3984215152u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
		ExportDialog.SetWordWrap(this.detailTextBox3, true);
		ExportDialog.SetAutoSize(this.detailLabel3, true);
		ExportDialog.SetLocation(this.detailLabel3, new System.Drawing.Point(254, 56));
		ExportDialog.SetName(this.detailLabel3, Module.GetText<string>(4135366607u));
		ExportDialog.SetSize(this.detailLabel3, new System.Drawing.Size(37, 20));
		ExportDialog.SetTabIndex(this.detailLabel3, 4);
		ExportDialog.SetTag(this.detailLabel3, Module.GetMessage<string>(2837208406u));
		ExportDialog.SetText(this.detailLabel3, Module.GetHint<string>(3026727958u));
		ExportDialog.SetButtonImage(ExportDialog.GetCustomButton(this.detailTextBox2), null);
		ExportDialog.SetLocation(ExportDialog.GetCustomButton(this.detailTextBox2), new System.Drawing.Point(88, 1));
		ExportDialog.SetName(ExportDialog.GetCustomButton(this.detailTextBox2), "");
		ExportDialog.SetSize(ExportDialog.GetCustomButton(this.detailTextBox2), new System.Drawing.Size(23, 23));
		ExportDialog.SetButtonStyle(ExportDialog.GetCustomButton(this.detailTextBox2), MetroFramework.MetroColorStyle.Blue);
		ExportDialog.SetTabIndex(ExportDialog.GetCustomButton(this.detailTextBox2), 1);
		ExportDialog.SetButtonTheme(ExportDialog.GetCustomButton(this.detailTextBox2), MetroFramework.MetroThemeStyle.Light);
		ExportDialog.SetCustomButtonSelectable(ExportDialog.GetCustomButton(this.detailTextBox2), true);
		ExportDialog.SetVisible(ExportDialog.GetCustomButton(this.detailTextBox2), false);
		ExportDialog.SetLines(this.detailTextBox2, new string[0]);
		ExportDialog.SetLocation(this.detailTextBox2, new System.Drawing.Point(114, 52));
		ExportDialog.SetMaxLength(this.detailTextBox2, 32767);
		ExportDialog.SetName(this.detailTextBox2, Module.GetHint<string>(3662596941u));
		ExportDialog.SetPasswordChar(this.detailTextBox2, '\0');
		ExportDialog.SetScrollBars(this.detailTextBox2, System.Windows.Forms.ScrollBars.None);
		ExportDialog.SetSelectedText(this.detailTextBox2, "");
		ExportDialog.SetSelectionLength(this.detailTextBox2, 0);
		ExportDialog.SetSelectionStart(this.detailTextBox2, 0);
		ExportDialog.SetShortcutsEnabled(this.detailTextBox2, true);
		ExportDialog.SetSize(this.detailTextBox2, new System.Drawing.Size(112, 25));
		ExportDialog.SetTabIndex(this.detailTextBox2, 3);
		ExportDialog.SetTextBoxSelectable(this.detailTextBox2, true);
		ExportDialog.SetWaterMarkColor(this.detailTextBox2, System.Drawing.Color.FromArgb(109, 109, 109));
		ExportDialog.SetWaterMarkFont(this.detailTextBox2, ExportDialog.CreateFont(Module.GetCaption<string>(1711786909u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
		ExportDialog.SetWordWrap(this.detailTextBox2, true);
		ExportDialog.SetAutoSize(this.detailLabel2, true);
		ExportDialog.SetLocation(this.detailLabel2, new System.Drawing.Point(18, 57));
		ExportDialog.SetName(this.detailLabel2, Module.GetCaption<string>(3965038691u));
		ExportDialog.SetSize(this.detailLabel2, new System.Drawing.Size(37, 20));
		ExportDialog.SetTabIndex(this.detailLabel2, 2);
		ExportDialog.SetTag(this.detailLabel2, Module.GetText<string>(3162517376u));
		ExportDialog.SetText(this.detailLabel2, Module.GetMessage<string>(1936034195u));
		ExportDialog.SetButtonImage(ExportDialog.GetCustomButton(this.detailTextBox1), null);
		ExportDialog.SetLocation(ExportDialog.GetCustomButton(this.detailTextBox1), new System.Drawing.Point(280, 1));
		ExportDialog.SetName(ExportDialog.GetCustomButton(this.detailTextBox1), "");
		ExportDialog.SetSize(ExportDialog.GetCustomButton(this.detailTextBox1), new System.Drawing.Size(23, 23));
		ExportDialog.SetButtonStyle(ExportDialog.GetCustomButton(this.detailTextBox1), MetroFramework.MetroColorStyle.Blue);
		ExportDialog.SetTabIndex(ExportDialog.GetCustomButton(this.detailTextBox1), 1);
		ExportDialog.SetButtonTheme(ExportDialog.GetCustomButton(this.detailTextBox1), MetroFramework.MetroThemeStyle.Light);
		ExportDialog.SetCustomButtonSelectable(ExportDialog.GetCustomButton(this.detailTextBox1), true);
		ExportDialog.SetVisible(ExportDialog.GetCustomButton(this.detailTextBox1), false);
		ExportDialog.SetLines(this.detailTextBox1, new string[0]);
		ExportDialog.SetLocation(this.detailTextBox1, new System.Drawing.Point(114, 21));
		ExportDialog.SetMaxLength(this.detailTextBox1, 32767);
		ExportDialog.SetName(this.detailTextBox1, Module.GetText<string>(3433527282u));
		ExportDialog.SetPasswordChar(this.detailTextBox1, '\0');
		ExportDialog.SetScrollBars(this.detailTextBox1, System.Windows.Forms.ScrollBars.None);
		ExportDialog.SetSelectedText(this.detailTextBox1, "");
		ExportDialog.SetSelectionLength(this.detailTextBox1, 0);
		ExportDialog.SetSelectionStart(this.detailTextBox1, 0);
		ExportDialog.SetShortcutsEnabled(this.detailTextBox1, true);
		ExportDialog.SetSize(this.detailTextBox1, new System.Drawing.Size(304, 25));
		ExportDialog.SetTabIndex(this.detailTextBox1, 1);
		ExportDialog.SetTextBoxSelectable(this.detailTextBox1, true);
		ExportDialog.SetWaterMarkColor(this.detailTextBox1, System.Drawing.Color.FromArgb(109, 109, 109));
		ExportDialog.SetWaterMarkFont(this.detailTextBox1, ExportDialog.CreateFont(Module.GetHint<string>(3984215152u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
		ExportDialog.SetWordWrap(this.detailTextBox1, true);
		ExportDialog.SetAutoSize(this.detailLabel1, true);
		ExportDialog.SetLocation(this.detailLabel1, new System.Drawing.Point(18, 24));
		ExportDialog.SetName(this.detailLabel1, Module.GetText<string>(2647897931u));
		ExportDialog.SetSize(this.detailLabel1, new System.Drawing.Size(79, 20));
		ExportDialog.SetTabIndex(this.detailLabel1, 0);
		ExportDialog.SetTag(this.detailLabel1, Module.GetHint<string>(1147351197u));
		ExportDialog.SetText(this.detailLabel1, Module.GetHint<string>(799383366u));
		ExportDialog.SetBackColor(this.moduleGroupBox, System.Drawing.Color.Transparent);
		ExportDialog.AddControl(ExportDialog.GetControls(this.moduleGroupBox), this.thirdModuleCheckBox);
		ExportDialog.AddControl(ExportDialog.GetControls(this.moduleGroupBox), this.secondModuleCheckBox);
		ExportDialog.AddControl(ExportDialog.GetControls(this.moduleGroupBox), this.firstModuleCheckBox);
		ExportDialog.AddControl(ExportDialog.GetControls(this.moduleGroupBox), this.allModulesCheckBox);
		ExportDialog.SetLocation(this.moduleGroupBox, new System.Drawing.Point(7, 277));
		ExportDialog.SetName(this.moduleGroupBox, Module.GetText<string>(3995027006u));
		ExportDialog.SetSize(this.moduleGroupBox, new System.Drawing.Size(445, 91));
		ExportDialog.SetTabIndex(this.moduleGroupBox, 1);
		ExportDialog.SetTabStop(this.moduleGroupBox, false);
		ExportDialog.SetTag(this.moduleGroupBox, Module.GetMessage<string>(1196552921u));
		ExportDialog.SetText(this.moduleGroupBox, Module.GetMessage<string>(3642597208u));
		ExportDialog.SetAutoSize(this.thirdModuleCheckBox, true);
		ExportDialog.SetLocation(this.thirdModuleCheckBox, new System.Drawing.Point(258, 62));
		ExportDialog.SetName(this.thirdModuleCheckBox, Module.GetMessage<string>(2741422997u));
		ExportDialog.SetSize(this.thirdModuleCheckBox, new System.Drawing.Size(91, 17));
		ExportDialog.SetTabIndex(this.thirdModuleCheckBox, 3);
		ExportDialog.SetText(this.thirdModuleCheckBox, Module.GetCaption<string>(3519761290u));
		ExportDialog.SetCheckBoxSelectable(this.thirdModuleCheckBox, true);
		ExportDialog.AddClickHandler(this.thirdModuleCheckBox, new System.EventHandler(this.ModuleCheckBox_Click));
		ExportDialog.SetAutoSize(this.secondModuleCheckBox, true);
		ExportDialog.SetLocation(this.secondModuleCheckBox, new System.Drawing.Point(138, 62));
		ExportDialog.SetName(this.secondModuleCheckBox, Module.GetCaption<string>(1959463742u));
		ExportDialog.SetSize(this.secondModuleCheckBox, new System.Drawing.Size(56, 17));
		ExportDialog.SetTabIndex(this.secondModuleCheckBox, 2);
		ExportDialog.SetText(this.secondModuleCheckBox, Module.GetCaption<string>(3716873003u));
		ExportDialog.SetCheckBoxSelectable(this.secondModuleCheckBox, true);
		ExportDialog.AddClickHandler(this.secondModuleCheckBox, new System.EventHandler(this.ModuleCheckBox_Click));
		ExportDialog.SetAutoSize(this.firstModuleCheckBox, true);
		ExportDialog.SetLocation(this.firstModuleCheckBox, new System.Drawing.Point(18, 62));
		ExportDialog.SetName(this.firstModuleCheckBox, Module.GetMessage<string>(728170816u));
		ExportDialog.SetSize(this.firstModuleCheckBox, new System.Drawing.Size(74, 17));
		ExportDialog.SetTabIndex(this.firstModuleCheckBox, 1);
		ExportDialog.SetText(this.firstModuleCheckBox, Module.GetLabel<string>(2475074193u));
		ExportDialog.SetCheckBoxSelectable(this.firstModuleCheckBox, true);
		ExportDialog.AddClickHandler(this.firstModuleCheckBox, new System.EventHandler(this.ModuleCheckBox_Click));
		ExportDialog.SetAutoSize(this.allModulesCheckBox, true);
		ExportDialog.SetLocation(this.allModulesCheckBox, new System.Drawing.Point(18, 30));
		ExportDialog.SetName(this.allModulesCheckBox, Module.GetText<string>(2514956271u));
		ExportDialog.SetSize(this.allModulesCheckBox, new System.Drawing.Size(48, 17));
		ExportDialog.SetTabIndex(this.allModulesCheckBox, 0);
		ExportDialog.SetTag(this.allModulesCheckBox, Module.GetText<string>(1953456547u));
		ExportDialog.SetText(this.allModulesCheckBox, Module.GetText<string>(3384234328u));
		ExportDialog.SetCheckBoxSelectable(this.allModulesCheckBox, true);
		ExportDialog.AddClickHandler(this.allModulesCheckBox, new System.EventHandler(this.AllModulesCheckBox_Click));
		ExportDialog.SetBackColor(this.generalGroupBox, System.Drawing.Color.Transparent);
		ExportDialog.AddControl(ExportDialog.GetControls(this.generalGroupBox), this.targetRequiredMark);
		ExportDialog.AddControl(ExportDialog.GetControls(this.generalGroupBox), this.optionCheckBox);
		ExportDialog.AddControl(ExportDialog.GetControls(this.generalGroupBox), this.unlimitedCheckBox);
		ExportDialog.AddControl(ExportDialog.GetControls(this.generalGroupBox), this.countTextBox);
		ExportDialog.AddControl(ExportDialog.GetControls(this.generalGroupBox), this.countLabel);
		ExportDialog.AddControl(ExportDialog.GetControls(this.generalGroupBox), this.nameTextBox);
		ExportDialog.AddControl(ExportDialog.GetControls(this.generalGroupBox), this.nameLabel);
		ExportDialog.SetLocation(this.generalGroupBox, new System.Drawing.Point(7, 43));
		ExportDialog.SetName(this.generalGroupBox, Module.GetCaption<string>(3980110456u));
		ExportDialog.SetSize(this.generalGroupBox, new System.Drawing.Size(445, 104));
		ExportDialog.SetTabIndex(this.generalGroupBox, 0);
		ExportDialog.SetTabStop(this.generalGroupBox, false);
		ExportDialog.SetTag(this.generalGroupBox, Module.GetHint<string>(2777929169u));
		ExportDialog.SetText(this.generalGroupBox, Module.GetText<string>(1771221933u));
		ExportDialog.SetAutoSize(this.targetRequiredMark, true);
		ExportDialog.SetBackColor(this.targetRequiredMark, System.Drawing.Color.Transparent);
		ExportDialog.SetForeColor(this.targetRequiredMark, System.Drawing.Color.Red);
		ExportDialog.SetLocation(this.targetRequiredMark, new System.Drawing.Point(424, 19));
		ExportDialog.SetName(this.targetRequiredMark, Module.GetText<string>(2564550461u));
		ExportDialog.SetSize(this.targetRequiredMark, new System.Drawing.Size(15, 20));
		ExportDialog.SetTabIndex(this.targetRequiredMark, 85);
		ExportDialog.SetText(this.targetRequiredMark, Module.GetText<string>(63081333u));
		ExportDialog.SetUseCustomForeColor(this.targetRequiredMark, true);
		ExportDialog.SetAutoSize(this.optionCheckBox, true);
		ExportDialog.SetLocation(this.optionCheckBox, new System.Drawing.Point(114, 78));
		ExportDialog.SetName(this.optionCheckBox, Module.GetMessage<string>(3431693449u));
		ExportDialog.SetSize(this.optionCheckBox, new System.Drawing.Size(72, 17));
		ExportDialog.SetTabIndex(this.optionCheckBox, 5);
		ExportDialog.SetTag(this.optionCheckBox, Module.GetText<string>(2894221381u));
		ExportDialog.SetText(this.optionCheckBox, Module.GetHint<string>(1246520239u));
		ExportDialog.SetCheckBoxSelectable(this.optionCheckBox, true);
		ExportDialog.SetAutoSize(this.unlimitedCheckBox, true);
		ExportDialog.SetLocation(this.unlimitedCheckBox, new System.Drawing.Point(225, 53));
		ExportDialog.SetName(this.unlimitedCheckBox, Module.GetMessage<string>(903484576u));
		ExportDialog.SetSize(this.unlimitedCheckBox, new System.Drawing.Size(108, 17));
		ExportDialog.SetTabIndex(this.unlimitedCheckBox, 4);
		ExportDialog.SetTag(this.unlimitedCheckBox, Module.GetHint<string>(2757744887u));
		ExportDialog.SetText(this.unlimitedCheckBox, Module.GetHint<string>(659845760u));
		ExportDialog.SetCheckBoxSelectable(this.unlimitedCheckBox, true);
		ExportDialog.AddCheckedChangedHandler(this.unlimitedCheckBox, new System.EventHandler(this.UnlimitedCheckBox_CheckedChanged));
		ExportDialog.SetButtonImage(ExportDialog.GetCustomButton(this.countTextBox), null);
		ExportDialog.SetLocation(ExportDialog.GetCustomButton(this.countTextBox), new System.Drawing.Point(76, 1));
		ExportDialog.SetName(ExportDialog.GetCustomButton(this.countTextBox), "");
		ExportDialog.SetSize(ExportDialog.GetCustomButton(this.countTextBox), new System.Drawing.Size(23, 23));
		ExportDialog.SetButtonStyle(ExportDialog.GetCustomButton(this.countTextBox), MetroFramework.MetroColorStyle.Blue);
		ExportDialog.SetTabIndex(ExportDialog.GetCustomButton(this.countTextBox), 1);
		ExportDialog.SetButtonTheme(ExportDialog.GetCustomButton(this.countTextBox), MetroFramework.MetroThemeStyle.Light);
		ExportDialog.SetCustomButtonSelectable(ExportDialog.GetCustomButton(this.countTextBox), true);
		ExportDialog.SetVisible(ExportDialog.GetCustomButton(this.countTextBox), false);
		ExportDialog.SetLines(this.countTextBox, new string[0]);
		ExportDialog.SetLocation(this.countTextBox, new System.Drawing.Point(114, 49));
		ExportDialog.SetMaxLength(this.countTextBox, 32767);
		ExportDialog.SetName(this.countTextBox, Module.GetCaption<string>(1137824578u));
		ExportDialog.SetPasswordChar(this.countTextBox, '\0');
		ExportDialog.SetScrollBars(this.countTextBox, System.Windows.Forms.ScrollBars.None);
		ExportDialog.SetSelectedText(this.countTextBox, "");
		ExportDialog.SetSelectionLength(this.countTextBox, 0);
		ExportDialog.SetSelectionStart(this.countTextBox, 0);
		ExportDialog.SetShortcutsEnabled(this.countTextBox, true);
		ExportDialog.SetSize(this.countTextBox, new System.Drawing.Size(100, 25));
		ExportDialog.SetTabIndex(this.countTextBox, 3);
		ExportDialog.SetTextBoxSelectable(this.countTextBox, true);
		ExportDialog.SetWaterMarkColor(this.countTextBox, System.Drawing.Color.FromArgb(109, 109, 109));
		ExportDialog.SetWaterMarkFont(this.countTextBox, ExportDialog.CreateFont(Module.GetCaption<string>(1711786909u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
		ExportDialog.SetWordWrap(this.countTextBox, true);
		ExportDialog.SetAutoSize(this.countLabel, true);
		ExportDialog.SetLocation(this.countLabel, new System.Drawing.Point(18, 50));
		ExportDialog.SetName(this.countLabel, Module.GetLabel<string>(315973893u));
		ExportDialog.SetSize(this.countLabel, new System.Drawing.Size(93, 20));
		ExportDialog.SetTabIndex(this.countLabel, 2);
		ExportDialog.SetTag(this.countLabel, Module.GetMessage<string>(3735746382u));
		ExportDialog.SetText(this.countLabel, Module.GetLabel<string>(1688122712u));
		ExportDialog.SetButtonImage(ExportDialog.GetCustomButton(this.nameTextBox), null);
		ExportDialog.SetLocation(ExportDialog.GetCustomButton(this.nameTextBox), new System.Drawing.Point(280, 1));
		ExportDialog.SetName(ExportDialog.GetCustomButton(this.nameTextBox), "");
		ExportDialog.SetSize(ExportDialog.GetCustomButton(this.nameTextBox), new System.Drawing.Size(23, 23));
		ExportDialog.SetButtonStyle(ExportDialog.GetCustomButton(this.nameTextBox), MetroFramework.MetroColorStyle.Blue);
		ExportDialog.SetTabIndex(ExportDialog.GetCustomButton(this.nameTextBox), 1);
		ExportDialog.SetButtonTheme(ExportDialog.GetCustomButton(this.nameTextBox), MetroFramework.MetroThemeStyle.Light);
		ExportDialog.SetCustomButtonSelectable(ExportDialog.GetCustomButton(this.nameTextBox), true);
		ExportDialog.SetVisible(ExportDialog.GetCustomButton(this.nameTextBox), false);
		ExportDialog.SetLines(this.nameTextBox, new string[0]);
		ExportDialog.SetLocation(this.nameTextBox, new System.Drawing.Point(114, 17));
		ExportDialog.SetMaxLength(this.nameTextBox, 32767);
		ExportDialog.SetName(this.nameTextBox, Module.GetText<string>(3111736838u));
		ExportDialog.SetPasswordChar(this.nameTextBox, '\0');
		ExportDialog.SetScrollBars(this.nameTextBox, System.Windows.Forms.ScrollBars.None);
		ExportDialog.SetSelectedText(this.nameTextBox, "");
		ExportDialog.SetSelectionLength(this.nameTextBox, 0);
		ExportDialog.SetSelectionStart(this.nameTextBox, 0);
		ExportDialog.SetShortcutsEnabled(this.nameTextBox, true);
		ExportDialog.SetSize(this.nameTextBox, new System.Drawing.Size(304, 25));
		ExportDialog.SetTabIndex(this.nameTextBox, 1);
		ExportDialog.SetTextBoxSelectable(this.nameTextBox, true);
		ExportDialog.SetWaterMarkColor(this.nameTextBox, System.Drawing.Color.FromArgb(109, 109, 109));
		ExportDialog.SetWaterMarkFont(this.nameTextBox, ExportDialog.CreateFont(Module.GetText<string>(2914223807u), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
		ExportDialog.SetWordWrap(this.nameTextBox, true);
		ExportDialog.SetAutoSize(this.nameLabel, true);
		ExportDialog.SetLocation(this.nameLabel, new System.Drawing.Point(18, 19));
		ExportDialog.SetName(this.nameLabel, Module.GetText<string>(508184120u));
		ExportDialog.SetSize(this.nameLabel, new System.Drawing.Size(79, 20));
		ExportDialog.SetTabIndex(this.nameLabel, 0);
		ExportDialog.SetTag(this.nameLabel, Module.GetText<string>(101518643u));
		ExportDialog.SetText(this.nameLabel, Module.GetHint<string>(2300515873u));
		ExportDialog.SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 12f));
		ExportDialog.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
		ExportDialog.SetClientSize(this, new System.Drawing.Size(574, 668));
		ExportDialog.AddControl(ExportDialog.GetFormControls(this), this.statusStrip);
		ExportDialog.AddControl(ExportDialog.GetFormControls(this), this.levelGroupBox);
		ExportDialog.AddControl(ExportDialog.GetFormControls(this), this.closeButton);
		ExportDialog.AddControl(ExportDialog.GetFormControls(this), this.helpButton);
		ExportDialog.AddControl(ExportDialog.GetFormControls(this), this.importButton);
		ExportDialog.AddControl(ExportDialog.GetFormControls(this), this.exportButton);
		ExportDialog.AddControl(ExportDialog.GetFormControls(this), this.detailGroupBox);
		ExportDialog.AddControl(ExportDialog.GetFormControls(this), this.moduleGroupBox);
		ExportDialog.AddControl(ExportDialog.GetFormControls(this), this.generalGroupBox);
		ExportDialog.SetFormName(this, Module.GetText<string>(1224518091u));
		ExportDialog.SetFormPadding(this, new System.Windows.Forms.Padding(1, 30, 1, 1));
		ExportDialog.SetFormTag(this, Module.GetText<string>(108916584u));
		ExportDialog.SetText(this, Module.GetText<string>(2882400667u));
		ExportDialog.AddLoadHandler(this, new System.EventHandler(this.ExportDialog_Load));
		ExportDialog.ResumeControlLayout(this.statusStrip, false);
		ExportDialog.PerformControlLayout(this.statusStrip);
		ExportDialog.ResumeControlLayout(this.levelGroupBox, false);
		ExportDialog.PerformControlLayout(this.levelGroupBox);
		ExportDialog.ResumeControlLayout(this.detailGroupBox, false);
		ExportDialog.PerformControlLayout(this.detailGroupBox);
		ExportDialog.ResumeControlLayout(this.moduleGroupBox, false);
		ExportDialog.PerformControlLayout(this.moduleGroupBox);
		ExportDialog.ResumeControlLayout(this.generalGroupBox, false);
		ExportDialog.PerformControlLayout(this.generalGroupBox);
		ExportDialog.ResumeFormLayout(this, false);
		ExportDialog.PerformFormLayout(this);
	}

    internal static void SetStartPosition(System.Windows.Forms.Form form, System.Windows.Forms.FormStartPosition position)
	{
		form.StartPosition = position;
	}

    internal static System.Windows.Forms.DialogResult ShowDialogWithOwner(System.Windows.Forms.Form form, System.Windows.Forms.IWin32Window owner)
	{
		return form.ShowDialog(owner);
	}

    internal static System.Windows.Forms.Control.ControlCollection GetControls(System.Windows.Forms.Control control)
	{
		return control.Controls;
	}

    internal static string ConcatText(string first, string second)
	{
		return first + second;
	}

    /// <summary>
    /// Returns the index of the first control whose Name matches the key, compared without regard
    /// to case, or -1 if none matches.
    /// </summary>
    internal static int FindControlIndex(System.Windows.Forms.Control.ControlCollection controls, string key)
	{
		return controls.IndexOfKey(key);
	}

    /// <summary>
    /// Throws ArgumentOutOfRangeException for -1 or any index past the end of the collection.
    /// </summary>
    internal static System.Windows.Forms.Control GetControlAt(System.Windows.Forms.Control.ControlCollection controls, int index)
	{
		return controls[index];
	}

    internal static void SetText(System.Windows.Forms.Control control, string text)
	{
		control.Text = text;
	}

    internal static void SetVisible(System.Windows.Forms.Control control, bool visible)
	{
		control.Visible = visible;
	}

    internal static int GetHeight(System.Windows.Forms.Control control)
	{
		return control.Height;
	}

    internal static void SetHeight(System.Windows.Forms.Control control, int height)
	{
		control.Height = height;
	}

    internal static int GetTop(System.Windows.Forms.Control control)
	{
		return control.Top;
	}

    internal static void SetTop(System.Windows.Forms.Control control, int top)
	{
		control.Top = top;
	}

    /// <summary>
    /// Same as GetHeight. Applied to a Form, it reads the outer window height.
    /// </summary>
    internal static int GetFormHeight(System.Windows.Forms.Control control)
	{
		return control.Height;
	}

    internal static void SetFormHeight(System.Windows.Forms.Control control, int height)
	{
		control.Height = height;
	}

    internal static void HideControl(System.Windows.Forms.Control control)
	{
		control.Hide();
	}

    internal static bool IsChecked(System.Windows.Forms.CheckBox checkBox)
	{
		return checkBox.Checked;
	}

    internal static void SetEnabled(System.Windows.Forms.Control control, bool enabled)
	{
		control.Enabled = enabled;
	}

    internal static void SetCheckBoxChecked(System.Windows.Forms.CheckBox checkBox, bool value)
	{
		checkBox.Checked = value;
	}

    internal static string GetText(System.Windows.Forms.Control control)
	{
		return control.Text;
	}

    /// <summary>
    /// Throws FormatException if the format refers to a placeholder index beyond the five arguments
    /// supplied.
    /// </summary>
    internal static string FormatText(string format, object[] args)
	{
		return string.Format(format, args);
	}

    internal static System.Windows.Forms.SaveFileDialog CreateSaveDialog()
	{
		return new System.Windows.Forms.SaveFileDialog();
	}

    internal static void SetFileName(System.Windows.Forms.FileDialog dialog, string fileName)
	{
		dialog.FileName = fileName;
	}

    internal static System.Windows.Forms.DialogResult ShowFileDialog(System.Windows.Forms.CommonDialog dialog)
	{
		return dialog.ShowDialog();
	}

    internal static string GetFileName(System.Windows.Forms.FileDialog dialog)
	{
		return dialog.FileName;
	}

    /// <summary>
    /// Treats null and "" as empty. Whitespace counts only after TrimText has removed it.
    /// </summary>
    internal static bool IsEmptyText(string text)
	{
		return string.IsNullOrEmpty(text);
	}

    internal static CoESDBWrapperLib.cESDBWrapperRegClass CreateExportWrapper()
	{
		return new CoESDBWrapperLib.cESDBWrapperRegClass();
	}

    /// <summary>
    /// Passes the fourteen export values to the wrapper's CC231 in this exact order. The argument
    /// order must stay the same as the call in ExportButton_Click.
    /// </summary>
    internal static void ExportRecords(CoESDBWrapperLib.IcESDBWrapperReg wrapper, string name, bool unlimited, int count, string detail1, string detail2, string detail3, string detail4, string detail5, string detail6, string detail7, bool option, string modules, string systemCode, int level)
	{
		wrapper.CC231(name, unlimited, count, detail1, detail2, detail3, detail4, detail5, detail6, detail7, option, modules, systemCode, level);
	}

    /// <summary>
    /// Returns the wrapper's success flag from F34FD409. On false, errNumber and errDescription
    /// hold the reason.
    /// </summary>
    internal static bool SaveToPath(CoESDBWrapperLib.IcESDBWrapperReg wrapper, string path)
	{
		return wrapper.F34FD409(path);
	}

    internal static int GetErrorNumber(CoESDBWrapperLib.IcESDBWrapperReg wrapper)
	{
		return wrapper.errNumber;
	}

    internal static string GetErrorDescription(CoESDBWrapperLib.IcESDBWrapperReg wrapper)
	{
		return wrapper.errDescription;
	}

    /// <summary>
    /// Returns the HRESULT carried by a COMException or another ExternalException.
    /// </summary>
    internal static int GetErrorCode(System.Runtime.InteropServices.ExternalException exception)
	{
		return exception.ErrorCode;
	}

    internal static bool IsRadioChecked(System.Windows.Forms.RadioButton radioButton)
	{
		return radioButton.Checked;
	}

    /// <summary>
    /// Throws NullReferenceException if text is null.
    /// </summary>
    internal static string TrimText(string text)
	{
		return text.Trim();
	}

    internal static bool IsNumericText(string text)
	{
		return Pubfunc.IsNumeric(text);
	}

    internal static void CloseForm(System.Windows.Forms.Form form)
	{
		form.Close();
	}

    /// <summary>
    /// Updates list in place through the ref parameter. The caller's string is replaced by
    /// Pubfunc.f_appItemToList.
    /// </summary>
    internal static void AppendItemToList(string item, ref string list, string separator, bool flag)
	{
		Pubfunc.f_appItemToList(item, ref list, separator, flag);
	}

    internal static System.Windows.Forms.OpenFileDialog CreateOpenDialog()
	{
		return new System.Windows.Forms.OpenFileDialog();
	}

    internal static void SetFilter(System.Windows.Forms.FileDialog dialog, string filter)
	{
		dialog.Filter = filter;
	}

    internal static void SetFilterIndex(System.Windows.Forms.FileDialog dialog, int index)
	{
		dialog.FilterIndex = index;
	}

    internal static void SetRestoreDirectory(System.Windows.Forms.FileDialog dialog, bool restore)
	{
		dialog.RestoreDirectory = restore;
	}

    internal static void SetStatusText(System.Windows.Forms.ToolStripItem item, string text)
	{
		item.Text = text;
	}

    /// <summary>
    /// Application.DoEvents processes every queued window message, repaints included, before
    /// returning.
    /// </summary>
    internal static void ProcessPendingEvents()
	{
		System.Windows.Forms.Application.DoEvents();
	}

    /// <summary>
    /// Returns the wrapper's success flag from BD26C4. On false, errDescription holds the reason.
    /// </summary>
    internal static bool OpenDatabase(CoESDBWrapperLib.IcESDBWrapperReg wrapper, string path)
	{
		return wrapper.BD26C4(path);
	}

    internal static System.Windows.Forms.DialogResult ShowMessage(string text)
	{
		return System.Windows.Forms.MessageBox.Show(text);
	}

    internal static System.ServiceProcess.ServiceController CreateServiceController(string serviceName)
	{
		return new System.ServiceProcess.ServiceController(serviceName);
	}

    internal static System.ServiceProcess.ServiceControllerStatus GetServiceStatus(System.ServiceProcess.ServiceController service)
	{
		return service.Status;
	}

    /// <summary>
    /// Uses the first argument's Equals, so it throws NullReferenceException when the first
    /// argument is null.
    /// </summary>
    internal static bool AreEqual(object first, object second)
	{
		return first.Equals(second);
	}

    internal static void StopService(System.ServiceProcess.ServiceController service)
	{
		service.Stop();
	}

    /// <summary>
    /// Throws System.ServiceProcess.TimeoutException if the status is not reached within the
    /// timeout.
    /// </summary>
    internal static void WaitForServiceStatus(System.ServiceProcess.ServiceController service, System.ServiceProcess.ServiceControllerStatus status, System.TimeSpan timeout)
	{
		service.WaitForStatus(status, timeout);
	}

    internal static void StartService(System.ServiceProcess.ServiceController service)
	{
		service.Start();
	}

    internal static string GetExceptionMessage(System.Exception exception)
	{
		return exception.Message;
	}

    internal static void DisposeObject(System.IDisposable disposable)
	{
		disposable.Dispose();
	}

    internal static System.Windows.Forms.StatusStrip CreateStatusStrip()
	{
		return new System.Windows.Forms.StatusStrip();
	}

    internal static System.Windows.Forms.ToolStripStatusLabel CreateStatusLabel()
	{
		return new System.Windows.Forms.ToolStripStatusLabel();
	}

    internal static System.Windows.Forms.GroupBox CreateGroupBox()
	{
		return new System.Windows.Forms.GroupBox();
	}

    internal static MetroFramework.Controls.MetroRadioButton CreateRadioButton()
	{
		return new MetroFramework.Controls.MetroRadioButton();
	}

    internal static MetroFramework.Controls.MetroButton CreateButton()
	{
		return new MetroFramework.Controls.MetroButton();
	}

    internal static MetroFramework.Controls.MetroLabel CreateLabel()
	{
		return new MetroFramework.Controls.MetroLabel();
	}

    internal static MetroFramework.Controls.MetroTextBox CreateTextBox()
	{
		return new MetroFramework.Controls.MetroTextBox();
	}

    internal static MetroFramework.Controls.MetroCheckBox CreateCheckBox()
	{
		return new MetroFramework.Controls.MetroCheckBox();
	}

    internal static void SuspendControlLayout(System.Windows.Forms.Control control)
	{
		control.SuspendLayout();
	}

    internal static void SuspendFormLayout(System.Windows.Forms.Control control)
	{
		control.SuspendLayout();
	}

    internal static System.Windows.Forms.ToolStripItemCollection GetToolStripItems(System.Windows.Forms.ToolStrip toolStrip)
	{
		return toolStrip.Items;
	}

    internal static void AddToolStripItems(System.Windows.Forms.ToolStripItemCollection items, System.Windows.Forms.ToolStripItem[] newItems)
	{
		items.AddRange(newItems);
	}

    internal static void SetLocation(System.Windows.Forms.Control control, System.Drawing.Point location)
	{
		control.Location = location;
	}

    internal static void SetName(System.Windows.Forms.Control control, string name)
	{
		control.Name = name;
	}

    internal static void SetSize(System.Windows.Forms.Control control, System.Drawing.Size size)
	{
		control.Size = size;
	}
	
	internal static void SetSizingGrip(System.Windows.Forms.StatusStrip statusStrip, bool sizingGrip)
	{
		statusStrip.SizingGrip = sizingGrip;
	}

    internal static void SetTabIndex(System.Windows.Forms.Control control, int tabIndex)
	{
		control.TabIndex = tabIndex;
	}

    internal static void SetStatusName(System.Windows.Forms.ToolStripItem item, string name)
	{
		item.Name = name;
	}

    internal static void SetStatusSize(System.Windows.Forms.ToolStripItem item, System.Drawing.Size size)
	{
		item.Size = size;
	}

    internal static void SetBackColor(System.Windows.Forms.Control control, System.Drawing.Color color)
	{
		control.BackColor = color;
	}

    internal static void AddControl(System.Windows.Forms.Control.ControlCollection controls, System.Windows.Forms.Control control)
	{
		controls.Add(control);
	}

    internal static void SetTabStop(System.Windows.Forms.GroupBox groupBox, bool tabStop)
	{
		groupBox.TabStop = tabStop;
	}

    internal static void SetTag(System.Windows.Forms.Control control, object tag)
	{
		control.Tag = tag;
	}

    internal static void SetAutoSize(System.Windows.Forms.Control control, bool autoSize)
	{
		control.AutoSize = autoSize;
	}

    internal static void SetRadioChecked(System.Windows.Forms.RadioButton radioButton, bool value)
	{
		radioButton.Checked = value;
	}

    internal static void SetRadioSelectable(MetroFramework.Controls.MetroRadioButton radioButton, bool value)
	{
		radioButton.UseSelectable = value;
	}

    internal static void SetButtonSelectable(MetroFramework.Controls.MetroButton button, bool value)
	{
		button.UseSelectable = value;
	}

    internal static void AddClickHandler(System.Windows.Forms.Control control, System.EventHandler handler)
	{
		control.Click += handler;
	}

    internal static void SetForeColor(System.Windows.Forms.Control control, System.Drawing.Color color)
	{
		control.ForeColor = color;
	}

    internal static void SetUseCustomForeColor(MetroFramework.Controls.MetroLabel label, bool value)
	{
		label.UseCustomForeColor = value;
	}

    internal static MetroFramework.Controls.MetroTextBox.MetroTextButton GetCustomButton(MetroFramework.Controls.MetroTextBox textBox)
	{
		return textBox.CustomButton;
	}

    internal static void SetButtonImage(MetroFramework.Controls.MetroTextBox.MetroTextButton button, System.Drawing.Image image)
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

    internal static void SetCustomButtonSelectable(MetroFramework.Controls.MetroTextBox.MetroTextButton button, bool value)
	{
		button.UseSelectable = value;
	}

    internal static void SetLines(MetroFramework.Controls.MetroTextBox textBox, string[] lines)
	{
		textBox.Lines = lines;
	}

    internal static void SetMaxLength(MetroFramework.Controls.MetroTextBox textBox, int maxLength)
	{
		textBox.MaxLength = maxLength;
	}

    internal static void SetMultiline(MetroFramework.Controls.MetroTextBox textBox, bool multiline)
	{
		textBox.Multiline = multiline;
	}

    internal static void SetPasswordChar(MetroFramework.Controls.MetroTextBox textBox, char passwordChar)
	{
		textBox.PasswordChar = passwordChar;
	}

    internal static void SetScrollBars(MetroFramework.Controls.MetroTextBox textBox, System.Windows.Forms.ScrollBars scrollBars)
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

    internal static void SetShortcutsEnabled(MetroFramework.Controls.MetroTextBox textBox, bool enabled)
	{
		textBox.ShortcutsEnabled = enabled;
	}

    internal static void SetTextBoxSelectable(MetroFramework.Controls.MetroTextBox textBox, bool value)
	{
		textBox.UseSelectable = value;
	}

    internal static void SetWaterMarkColor(MetroFramework.Controls.MetroTextBox textBox, System.Drawing.Color color)
	{
		textBox.WaterMarkColor = color;
	}

    /// <summary>
    /// The size is measured in the given unit. With GraphicsUnit.Pixel, 12f means 12 pixels rather
    /// than 12 points.
    /// </summary>
    internal static System.Drawing.Font CreateFont(string familyName, float size, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit)
	{
		return new System.Drawing.Font(familyName, size, style, unit);
	}

    internal static void SetWaterMarkFont(MetroFramework.Controls.MetroTextBox textBox, System.Drawing.Font font)
	{
		textBox.WaterMarkFont = font;
	}

    internal static void SetWordWrap(MetroFramework.Controls.MetroTextBox textBox, bool wordWrap)
	{
		textBox.WordWrap = wordWrap;
	}

    internal static void SetCheckBoxSelectable(MetroFramework.Controls.MetroCheckBox checkBox, bool value)
	{
		checkBox.UseSelectable = value;
	}

    internal static void AddCheckedChangedHandler(System.Windows.Forms.CheckBox checkBox, System.EventHandler handler)
	{
		checkBox.CheckedChanged += handler;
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

    internal static System.Windows.Forms.Control.ControlCollection GetFormControls(System.Windows.Forms.Control control)
	{
		return control.Controls;
	}

    internal static void SetFormName(System.Windows.Forms.Control control, string name)
	{
		control.Name = name;
	}

    internal static void SetFormPadding(MetroFramework.Forms.MetroForm form, System.Windows.Forms.Padding padding)
	{
		form.Padding = padding;
	}

    internal static void SetFormTag(System.Windows.Forms.Control control, object tag)
	{
		control.Tag = tag;
	}

    internal static void AddLoadHandler(System.Windows.Forms.Form form, System.EventHandler handler)
	{
		form.Load += handler;
	}

    /// <summary>
    /// Passing false resumes layout without running it, so PerformControlLayout must follow to lay
    /// the children out once.
    /// </summary>
    internal static void ResumeControlLayout(System.Windows.Forms.Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}

    internal static void PerformControlLayout(System.Windows.Forms.Control control)
	{
		control.PerformLayout();
	}

    internal static void ResumeFormLayout(System.Windows.Forms.Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}

    internal static void PerformFormLayout(System.Windows.Forms.Control control)
	{
		control.PerformLayout();
	}
}
