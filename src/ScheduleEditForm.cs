/*
 * A modal dialog that edits an ESSchedule passed in by the caller. It shows the schedule in its
 * controls on Load, and writes the controls back into that same object only when OK passes
 * validation. ShowScheduleDialog must run first, because it stores the schedule and task name that
 * the Load handler reads. The cycle radio buttons switch which day, week and month panels are
 * visible. The time radio buttons enable either a single daily start time or an interval window
 * that ends either at a time or after a run count. _TaskCheckValue gates _TaskSaveSetting, which
 * copies every control into the schedule before the dialog closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CLDBCommon;

internal partial class ScheduleEditForm : BaseForm
{
    /// <summary>
    /// Task name appended to the window caption on Load; null or empty leaves the caption
    /// unchanged.
    /// </summary>
    private String m_strOldTaskName;
    /// <summary>
    /// Schedule object shared with the caller: Load reads from it, the cycle handlers write Cycle
    /// into it, and OK writes every field into it. Cancel leaves only the Cycle changes made while
    /// the dialog was open.
    /// </summary>
    private ESSchedule m_esSchedule;

    public ScheduleEditForm()
    {
        InitializeComponent();
    }
    
    #region 公共方法
    /// <summary>
    /// Stores the caller's name and schedule before ShowDialog, because Load reads them. Saving
    /// writes into objESSchedule, so OK needs a non-null schedule.
    /// </summary>
    public DialogResult ShowScheduleDialog(Form w, String strName, ESSchedule objESSchedule)
    {
        m_strOldTaskName = strName;
        m_esSchedule = objESSchedule;
        StartPosition = FormStartPosition.CenterParent;
        return ShowDialog(w);
    }
    #endregion
    
    #region 事件
    /// <summary>
    /// Shared Validated handler for both the interval and count text boxes, but it always checks
    /// m_txtName, which holds the interval value that is saved into Interval.
    /// </summary>
    private void m_cboInterval_Validated(object sender, EventArgs e)
    {
        Int32 intValue;

        if (m_txtName.Text.Trim() == "" || Int32.TryParse(m_txtName.Text.Trim(), out intValue) == false)
        {
            MessageBoxHelper.MessageWarning(KeyBuilder.LoadMessageStr(5741, ""), true, "");
            m_txtName.Focus();
            return;
        }

        // Unit index 0 is multiplied by 60 in _TaskCheckValue and index 1 by 1 before AddMinutes,
        // so the caps of 12 and 720 both allow at most 720 minutes. For example, 13 with index 0
        // is rejected, and 700 with index 1 passes.
        if (m_cboIntervalUnit.SelectedIndex == 0 && Int32.Parse(m_txtName.Text.Trim()) > 12
            || m_cboIntervalUnit.SelectedIndex == 1 && Int32.Parse(m_txtName.Text.Trim()) > 720)
        {
            MessageBoxHelper.ShowMessage(this, -2147215764, KeyBuilder.LoadMessageStr(5740, ""), Text);

            m_txtName.Clear();
            m_txtName.Focus();
        }
    }

    private void ScheduleEditForm_Load(object sender, EventArgs e)
    {
        if (String.IsNullOrEmpty(m_strOldTaskName) == false)
        {
            Text = String.Concat(Text, @" - [", m_strOldTaskName, @"]");
        }

        // The first day item is a loaded text entry, followed by the numbers 1 to 30, so each
        // combo index equals its day number. Index 0 is the text entry, and MonthDay stores this
        // index.
        m_cboNextDay.AddItem(KeyBuilder.LoadMessageStr(5723, ""), "", true);

        for (int nLoop = 1; nLoop < 31; ++nLoop)
        {
            m_cboNextDay.AddItem(nLoop, "", true);
        }

        m_cboNextDay.SelectedIndex = 1;
        // Two unit items are added with the same value 0, so only SelectedIndex tells the units
        // apart, and ValUnit stores that index.
        m_cboIntervalUnit.AddItem(0, KeyBuilder.LoadMessageStr(5738, ""), true);
        m_cboIntervalUnit.AddItem(0, KeyBuilder.LoadMessageStr(5739, ""), true);
        m_cboIntervalUnit.SelectedIndex = 0;
        
        //初始化开始时间
        m_txtCurStartTime.Text = DateTime.Now.ToString();

        // With no schedule, the interval box is emptied and the designer defaults stay in place.
        if (m_esSchedule != null)
        {
            InitSchedule();
        }
        else
        {
            m_txtName.Text = @"";
            m_cboIntervalUnit.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Fills the controls from m_esSchedule. Checking a cycle radio fires its CheckedChanged
    /// handler, which updates the panels and writes Cycle back into the schedule.
    /// </summary>
    private void InitSchedule()
    {
        m_rbCycleDaily.Checked = false;
        m_rbCycleWeekly.Checked = false;
        m_rbCycleMonthly.Checked = false;

        switch (m_esSchedule.Cycle)
        {
            case CESEnum_TimeUnit.Daily:
                m_rbCycleDaily.Checked = true;
                break;
            case CESEnum_TimeUnit.Weekly:
                m_rbCycleWeekly.Checked = true;
                break;
            case CESEnum_TimeUnit.Monthly:
                m_rbCycleMonthly.Checked = true;
                break;
            case CESEnum_TimeUnit.RegularTimed:
                m_rbCycleRegTimed.Checked = true;

                // Months is a comma-joined list such as "9,12"; each box is checked by a substring
                // test.
                m_chkSep.Checked = m_esSchedule.Months.Contains(@"9");
                m_chkOct.Checked = m_esSchedule.Months.Contains(@"10");
                m_chkDec.Checked = m_esSchedule.Months.Contains(@"12");
                break;
            default:
                m_rbCycleDaily.Checked = true;
                break;
        }

        m_txtCycle.Text = m_esSchedule.CycleNum.ToString();

        // Wks is a seven-character mask starting at Sunday, where '1' means selected. For example,
        // "0100010" checks Monday and Friday. A non-empty mask must have at least seven characters
        // or the indexing throws.
        String strWks = m_esSchedule.Wks;

        if (String.IsNullOrEmpty(strWks) == true)
        {
            strWks = @"0000000";
        }

        m_chkSunday.Checked = (strWks[0] == '1');
        m_chkMonday.Checked = (strWks[1] == '1');
        m_chkTuesday.Checked = (strWks[2] == '1');
        m_chkWednesday.Checked = (strWks[3] == '1');
        m_chkThursday.Checked = (strWks[4] == '1');
        m_chkFriday.Checked = (strWks[5] == '1');
        m_chkSaturday.Checked = (strWks[6] == '1');

        // MonthDay is used directly as the combo index, so it must lie within 0 to 30.
        m_cboNextDay.SelectedIndex = m_esSchedule.MonthDay;

        if (m_esSchedule.TimesOneDay == 1)
        {
            m_rbOnlyOnceADay.Checked = true;
            m_dtpStartTime.Enabled = true;
            // An unset start time (DateTime.MinValue) shows the current time instead.
            m_dtpStartTime.Value = m_esSchedule.StartTime == DateTime.MinValue ? DateTime.Now : m_esSchedule.StartTime;

            m_rbInterval.Checked = false;
            m_dtpEndTime.Enabled = false;
            m_panelSingleTime.Enabled = false;
        }
        else
        {
            m_rbInterval.Checked = true;
            m_dtpEndTime.Enabled = true;
            // In interval mode, m_dtpEndTime holds the window start and m_dtpstrat_time holds the
            // window end. An unset start defaults to today's midnight.
            m_dtpEndTime.Value = m_esSchedule.StartTime == DateTime.MinValue ? DateTime.Now.Date : m_esSchedule.StartTime;

            m_rbOnlyOnceADay.Checked = false;
            m_dtpStartTime.Enabled = false;
            m_dtpstrat_time.Enabled = true;

            DateTime objDateTimeNow = DateTime.Now;
            // An unset end defaults to 23:59:59 today.
            m_dtpstrat_time.Value = (m_esSchedule.EndTime == DateTime.MinValue)
                ? new DateTime(objDateTimeNow.Year, objDateTimeNow.Month, objDateTimeNow.Day, 23, 59, 59)
                : m_esSchedule.EndTime;

            // A nonzero run count selects stop-after-count. Otherwise the end-time radio keeps its
            // designer default of checked.
            if (m_esSchedule.Times != 0)
            {
                m_rbStopAfterTimes.Checked = true;
            }
        }

        // Interval 0 is shown as an empty box, and an empty box is saved back as 0.
        m_txtName.Text = m_esSchedule.Interval == 0 ? @"" : m_esSchedule.Interval.ToString();
        m_txtInterval.Text = m_esSchedule.Times > 0 ? m_esSchedule.Times.ToString() : @"0";
        m_cboIntervalUnit.SelectedIndex = m_esSchedule.ValUnit;
    }

    private void _buttonCancel_Click(object sender, EventArgs e)
    {
        Close();
        DialogResult = DialogResult.Cancel;
    }

    private void _buttonOk_Click(object sender, EventArgs e)
    {
        if (_TaskSaveSetting() == false)
        {
            return;
        }

        DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// CheckedChanged also fires when the button is unchecked. _TaskSaveSetting sets Cycle again
    /// from whichever button is checked, so that final value is what gets saved.
    /// </summary>
    private void m_rbCycleDaily_CheckedChanged(object sender, EventArgs e)
    {
        m_esSchedule.Cycle = CESEnum_TimeUnit.Daily;
        m_panelDaySelect.Visible = false;
        m_panelMonthSelect.Visible = false;
        m_gbEveryday.Text = m_rbCycleDaily.Text;
        m_panelMonth.Visible = false;
        m_label11.Text = KeyBuilder.LoadMessageStr(5706, "");
    }

    private void m_rbCycleWeekly_CheckedChanged(object sender, EventArgs e)
    {
        m_esSchedule.Cycle = CESEnum_TimeUnit.Weekly;
        m_panelDaySelect.Visible = true;
        m_panelMonthSelect.Visible = false;
        m_gbEveryday.Text = m_rbCycleWeekly.Text;
        m_panelMonth.Visible = false;
        m_label11.Text = KeyBuilder.LoadMessageStr(5707, "");
    }

    private void m_rbCycleMonthly_CheckedChanged(object sender, EventArgs e)
    {
        m_esSchedule.Cycle = CESEnum_TimeUnit.Monthly;
        m_panelDaySelect.Visible = false;
        m_panelMonthSelect.Visible = false;
        m_panelMonth.Visible = true;
        // The day-of-month panel moves up into the slot the hidden month checkboxes would use.
        m_panelMonth.Top = m_panelMonthSelect.Top;
        m_gbEveryday.Text = m_rbCycleMonthly.Text;
        m_label11.Text = KeyBuilder.LoadMessageStr(5708, "");
    }

    private void m_rbOnlyOnceADay_CheckedChanged(object sender, EventArgs e)
    {
        m_dtpStartTime.Enabled = true;
        m_dtpEndTime.Enabled = false;
        m_panelSingleTime.Enabled = false;
        m_txtName.Enabled = false;
        m_cboIntervalUnit.Enabled = false;
    }

    private void m_rbInterval_CheckedChanged(object sender, EventArgs e)
    {
        m_dtpStartTime.Enabled = false;
        m_dtpEndTime.Enabled = true;
        m_panelSingleTime.Enabled = true;
        m_txtName.Enabled = true;
        m_cboIntervalUnit.Enabled = true;
    }

    private void m_rbCycleRegTimed_CheckedChanged(object sender, EventArgs e)
    {
        m_esSchedule.Cycle = CESEnum_TimeUnit.RegularTimed;
        m_panelMonthSelect.Visible = true;
        m_panelMonth.Visible = true;
        // The day-of-month panel is placed below the month checkboxes. With the designer sizes,
        // its Top is 44 + 38 = 82.
        m_panelMonth.Top = m_panelMonthSelect.Top + m_panelMonthSelect.Height;
        m_panelDaySelect.Visible = false;
        m_gbEveryday.Text = m_rbCycleRegTimed.Text;
        m_label11.Text = KeyBuilder.LoadMessageStr(5743, "");
    }

    private void m_rbStopAfterTimes_CheckedChanged(object sender, EventArgs e)
    {
        if (m_rbStopAfterTimes.Checked == true)
        {
            m_dtpstrat_time.Enabled = false;
            m_txtInterval.Enabled = true;
            // A placeholder "0" is cleared so the user can type a count directly.
            if (m_txtInterval.Text == @"0")
            {
                m_txtInterval.Text = @"";
            }
        }
    }

    private void m_rbEndTime_CheckedChanged(object sender, EventArgs e)
    {
        if (m_rbEndTime.Checked == true)
        {
            m_dtpstrat_time.Enabled = true;
            m_txtInterval.Enabled = false;
        }
    }
    #endregion

    #region 业务处理
    /// <summary>
    /// Validation runs first, so each Int32.Parse below sees text that has passed its checks.
    /// Nothing is written into the schedule if validation fails.
    /// </summary>
    private Boolean _TaskSaveSetting()
    {
        if (_TaskCheckValue() == false)
        {
            return false;
        }

        String strWks = "";
        strWks = strWks + (m_chkSunday.Checked ? @"1" : @"0");
        strWks = strWks + (m_chkMonday.Checked ? @"1" : @"0");
        strWks = strWks + (m_chkTuesday.Checked ? @"1" : @"0");
        strWks = strWks + (m_chkWednesday.Checked ? @"1" : @"0");
        strWks = strWks + (m_chkThursday.Checked ? @"1" : @"0");
        strWks = strWks + (m_chkFriday.Checked ? @"1" : @"0");
        strWks = strWks + (m_chkSaturday.Checked ? @"1" : @"0");

        if (m_rbCycleDaily.Checked)
        {
            m_esSchedule.Cycle = CESEnum_TimeUnit.Daily;
        }
        else if (m_rbCycleWeekly.Checked)
        {
            m_esSchedule.Cycle = CESEnum_TimeUnit.Weekly;
        }
        else if (m_rbCycleMonthly.Checked)
        {
            m_esSchedule.Cycle = CESEnum_TimeUnit.Monthly;
        }
        else if (m_rbCycleRegTimed.Checked)
        {
            m_esSchedule.Cycle = CESEnum_TimeUnit.RegularTimed;
            m_esSchedule.Months = m_chkSep.Checked ? @"9," : @"";
            m_esSchedule.Months = m_esSchedule.Months + (m_chkOct.Checked ? @"10," : @"");
            m_esSchedule.Months = m_esSchedule.Months + (m_chkDec.Checked ? @"12" : @"");
            // Trim removes the trailing comma when December is unchecked. For example, "9,10,"
            // becomes "9,10".
            m_esSchedule.Months = m_esSchedule.Months.Trim(',');
        }

        m_esSchedule.CycleNum = Int32.Parse(m_txtCycle.Text.Trim());
        m_esSchedule.Wks = strWks;
        m_esSchedule.MonthDay = m_cboNextDay.SelectedIndex;
        DateTime startTime;

        if (m_rbOnlyOnceADay.Checked)
        {
            m_esSchedule.TimesOneDay = 1;
            startTime = m_dtpStartTime.Value;
        }
        else
        {
            m_esSchedule.TimesOneDay = 0;
            startTime = m_dtpEndTime.Value;
            m_esSchedule.EndTime = m_dtpstrat_time.Value;
            
            if (m_rbStopAfterTimes.Checked)
            {
                // A count-limited window ends at 23:59:59 on the start date. For example, a start
                // at 08:30 gives an end at 23:59:59 that same day, replacing the picker value set
                // just above.
                m_esSchedule.EndTime = startTime.Date.AddDays(1).AddSeconds(-1);
            }
        }
        
        m_esSchedule.StartTime = startTime;
        m_esSchedule.Interval = m_txtName.Text.Trim() == "" ? 0 : Int32.Parse(m_txtName.Text.Trim());
        m_esSchedule.ValUnit = m_cboIntervalUnit.SelectedIndex;
        // Times is nonzero only for an interval window limited by a run count; every other mode
        // saves 0.
        m_esSchedule.Times = (m_rbInterval.Checked && m_rbStopAfterTimes.Checked) ? Int32.Parse(m_txtInterval.Text) : 0;

        return true;            
    }

    private Boolean _TaskCheckValue()
    {
        if (!AppState.IsNumeric(m_txtCycle.Text.Trim()))
        {
            MessageBoxHelper.ShowMessage(this, -2147215779, KeyBuilder.LoadMessageStr(5725, ""), Text);
            m_txtCycle.Focus();
            return false;
        }

        // Only the exact text "0" is rejected here; IsNumeric has already been applied to the
        // trimmed text.
        if (m_txtCycle.Text == @"0")
        {
            MessageBoxHelper.ShowMessage(this, -2147215776, KeyBuilder.LoadMessageStr(5728, ""), Text);
            return false;
        }

        String strWks = "";
        strWks = strWks + (m_chkSunday.Checked ? @"1" : @"0");
        strWks = strWks + (m_chkMonday.Checked ? @"1" : @"0");
        strWks = strWks + (m_chkTuesday.Checked ? @"1" : @"0");
        strWks = strWks + (m_chkWednesday.Checked ? @"1" : @"0");
        strWks = strWks + (m_chkThursday.Checked ? @"1" : @"0");
        strWks = strWks + (m_chkFriday.Checked ? @"1" : @"0");
        strWks = strWks + (m_chkSaturday.Checked ? @"1" : @"0");

        // A weekly cycle needs at least one weekday; the mask "0000000" means none is checked.
        if (m_rbCycleWeekly.Checked)
        {
            if (strWks == @"0000000")
            {
                MessageBoxHelper.ShowMessage(this, -2147215778, KeyBuilder.LoadMessageStr(5726, ""), Text);
                return false;
            }
        }

        if (m_rbCycleRegTimed.Checked && !m_chkSep.Checked && !m_chkOct.Checked && !m_chkDec.Checked)
        {
            MessageBoxHelper.ShowMessage(this, -2147215757, KeyBuilder.LoadMessageStr(5747, ""), Text);
            return false;
        }

        if (m_rbInterval.Checked)
        {
            if (m_rbEndTime.Checked)
            {
                DateTime dtStart = m_dtpEndTime.Value;
                // The end is rebuilt on the start's date, so the comparison uses time of day only.
                // For example, a start of 09:00 and an end of 08:00 is rejected.
                DateTime dtEnd = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day,
                    m_dtpstrat_time.Value.Hour, m_dtpstrat_time.Value.Minute, m_dtpstrat_time.Value.Second);

                if (m_dtpEndTime.Value.CompareTo(dtEnd) > 0)
                {
                    MessageBoxHelper.ShowMessage(this, -2147215756, KeyBuilder.LoadMessageStr(5748, ""), Text);
                    return false;
                }
            }
            else
            {
                // A count limit needs a number of at least 2.
                if (!AppState.IsNumeric(m_txtInterval.Text.Trim()) || int.Parse(m_txtInterval.Text.Trim()) < 2)
                {
                    MessageBoxHelper.ShowMessage(this, -2147215753, KeyBuilder.LoadMessageStr(@"输入{0}不正确，请重新输入!", @"的值与执行次数"), Text);
                    m_txtInterval.Focus();
                    return false;
                }

                int intTimes = int.Parse(m_txtInterval.Text.Trim());
                // Interval is converted to minutes: unit index 0 multiplies by 60 and index 1 by
                // 1.
                int intInterval = int.Parse(m_txtName.Text.Trim())*(m_cboIntervalUnit.SelectedIndex == 0 ? 60 : 1);
                
                // The last run falls at start + interval × (count − 1) and must stay before the
                // next midnight. For example, a start of 22:00, 60 minutes and 3 runs gives 24:00,
                // which is rejected.
                DateTime dateTime4 = m_dtpEndTime.Value.AddMinutes(intInterval * (intTimes - 1));
                if (dateTime4 >= m_dtpEndTime.Value.Date.AddDays(1))
                {
                    // Number of whole intervals left before midnight, shown in the message. For
                    // the 22:00 example with 60 minutes: (86400 − 79200) / 60 / 60 = 2.
                    int i = (86400 - ((m_dtpEndTime.Value.Hour * 60 + m_dtpEndTime.Value.Minute) * 60 +
                             m_dtpEndTime.Value.Second)) / 60 / intInterval;

                    String strMsg = KeyBuilder.LoadMessageStr("", "");
                    MessageBoxHelper.ShowMessage(this, -2147215752,
                        KeyBuilder.Format(strMsg, new String[] { i.ToString() }), "");
                    m_txtInterval.Focus();
                    return false;
                }
            }
        }
        
        return true;
    }
    #endregion

    private void m_txtInterval_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Only the digits '0'–'9' (48–57) and backspace (8) pass unchanged; any other key has its
        // character replaced with NUL.
        int temp = (int)e.KeyChar;
        if ((temp < 48 || temp > 57) && temp != 8)
        {
            e.KeyChar = (char)0;
        }
    }

    protected override void Dispose(Boolean disposing)
    {
        // Releases the designer's component container before the base form disposes its controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    
    #region Windows 窗体设计器生成的代码
    /// <summary>
    /// 设计器支持所需的方法
    /// </summary>
    private void InitializeComponent() {
        this.m_groupBoxTaskCycle = new System.Windows.Forms.GroupBox();
        this.m_rbCycleRegTimed = new MetroFramework.Controls.MetroRadioButton();
        this.m_rbCycleMonthly = new MetroFramework.Controls.MetroRadioButton();
        this.m_rbCycleWeekly = new MetroFramework.Controls.MetroRadioButton();
        this.m_rbCycleDaily = new MetroFramework.Controls.MetroRadioButton();
        this.m_gbTaskTime = new System.Windows.Forms.GroupBox();
        this.m_panelSingleTime = new System.Windows.Forms.Panel();
        this.m_dtpstrat_time = new System.Windows.Forms.DateTimePicker();
        this.m_rbStopAfterTimes = new MetroFramework.Controls.MetroRadioButton();
        this.m_txtInterval = new MetroFramework.Controls.MetroTextBox();
        this.m_rbEndTime = new MetroFramework.Controls.MetroRadioButton();
        this.m_cboIntervalUnit = new Ocx11.MyNoEditCbo();
        this.m_txtName = new MetroFramework.Controls.MetroTextBox();
        this.m_label32 = new MetroFramework.Controls.MetroLabel();
        this.m_dtpEndTime = new System.Windows.Forms.DateTimePicker();
        this.m_rbInterval = new MetroFramework.Controls.MetroRadioButton();
        this.m_dtpStartTime = new System.Windows.Forms.DateTimePicker();
        this.m_rbOnlyOnceADay = new MetroFramework.Controls.MetroRadioButton();
        this.m_txtCurStartTime = new MetroFramework.Controls.MetroTextBox();
        this.m_btnApply = new MetroFramework.Controls.MetroButton();
        this.m_btnOK = new MetroFramework.Controls.MetroButton();
        this.m_btnCancel = new MetroFramework.Controls.MetroButton();
        this.m_gbEveryday = new System.Windows.Forms.GroupBox();
        this.m_label15 = new MetroFramework.Controls.MetroLabel();
        this.m_txtCycle = new MetroFramework.Controls.MetroTextBox();
        this.m_label11 = new MetroFramework.Controls.MetroLabel();
        this.m_chkWednesday = new MetroFramework.Controls.MetroCheckBox();
        this.m_chkThursday = new MetroFramework.Controls.MetroCheckBox();
        this.m_chkTuesday = new MetroFramework.Controls.MetroCheckBox();
        this.m_chkFriday = new MetroFramework.Controls.MetroCheckBox();
        this.m_chkMonday = new MetroFramework.Controls.MetroCheckBox();
        this.m_chkSaturday = new MetroFramework.Controls.MetroCheckBox();
        this.m_chkSunday = new MetroFramework.Controls.MetroCheckBox();
        this.m_panelDaySelect = new System.Windows.Forms.Panel();
        this.m_label18 = new MetroFramework.Controls.MetroLabel();
        this.m_cboNextDay = new Ocx11.MyNoEditCbo();
        this.m_label20 = new MetroFramework.Controls.MetroLabel();
        this.m_panelMonth = new System.Windows.Forms.Panel();
        this.m_chkSep = new MetroFramework.Controls.MetroCheckBox();
        this.m_chkOct = new MetroFramework.Controls.MetroCheckBox();
        this.m_chkDec = new MetroFramework.Controls.MetroCheckBox();
        this.m_panelMonthSelect = new System.Windows.Forms.Panel();
        this.m_groupBoxTaskCycle.SuspendLayout();
        this.m_gbTaskTime.SuspendLayout();
        this.m_panelSingleTime.SuspendLayout();
        this.m_gbEveryday.SuspendLayout();
        this.m_panelDaySelect.SuspendLayout();
        this.m_panelMonth.SuspendLayout();
        this.m_panelMonthSelect.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_groupBoxTaskCycle
        // 
        this.m_groupBoxTaskCycle.Controls.Add(this.m_rbCycleRegTimed);
        this.m_groupBoxTaskCycle.Controls.Add(this.m_rbCycleMonthly);
        this.m_groupBoxTaskCycle.Controls.Add(this.m_rbCycleWeekly);
        this.m_groupBoxTaskCycle.Controls.Add(this.m_rbCycleDaily);
        this.m_groupBoxTaskCycle.Location = new System.Drawing.Point(14, 44);
        this.m_groupBoxTaskCycle.Name = "m_groupBoxTaskCycle";
        this.m_groupBoxTaskCycle.Size = new System.Drawing.Size(116, 122);
        this.m_groupBoxTaskCycle.TabIndex = 0;
        this.m_groupBoxTaskCycle.TabStop = false;
        this.m_groupBoxTaskCycle.Tag = "Common.LoadMessageStr ((int)FormText.TaskCycle)";
        this.m_groupBoxTaskCycle.Text = "任务周期";
        // 
        // m_rbCycleRegTimed
        // 
        this.m_rbCycleRegTimed.AutoSize = true;
        this.m_rbCycleRegTimed.Location = new System.Drawing.Point(7, 89);
        this.m_rbCycleRegTimed.Name = "m_rbCycleRegTimed";
        this.m_rbCycleRegTimed.Size = new System.Drawing.Size(60, 17);
        this.m_rbCycleRegTimed.TabIndex = 2;
        this.m_rbCycleRegTimed.TabStop = true;
        this.m_rbCycleRegTimed.Tag = "Common.LoadMessageStr ((int)TaskCycle.RegularTimed)";
        this.m_rbCycleRegTimed.Text = "定时执行";
        this.m_rbCycleRegTimed.UseSelectable = true;
        this.m_rbCycleRegTimed.CheckedChanged += new System.EventHandler(this.m_rbCycleRegTimed_CheckedChanged);
        // 
        // m_rbCycleMonthly
        // 
        this.m_rbCycleMonthly.AutoSize = true;
        this.m_rbCycleMonthly.Location = new System.Drawing.Point(7, 67);
        this.m_rbCycleMonthly.Name = "m_rbCycleMonthly";
        this.m_rbCycleMonthly.Size = new System.Drawing.Size(48, 17);
        this.m_rbCycleMonthly.TabIndex = 2;
        this.m_rbCycleMonthly.TabStop = true;
        this.m_rbCycleMonthly.Tag = "Common.LoadMessageStr ((int)TaskCycle.Monthly)";
        this.m_rbCycleMonthly.Text = "每月";
        this.m_rbCycleMonthly.UseSelectable = true;
        this.m_rbCycleMonthly.CheckedChanged += new System.EventHandler(this.m_rbCycleMonthly_CheckedChanged);
        // 
        // m_rbCycleWeekly
        // 
        this.m_rbCycleWeekly.AutoSize = true;
        this.m_rbCycleWeekly.Location = new System.Drawing.Point(7, 44);
        this.m_rbCycleWeekly.Name = "m_rbCycleWeekly";
        this.m_rbCycleWeekly.Size = new System.Drawing.Size(48, 17);
        this.m_rbCycleWeekly.TabIndex = 1;
        this.m_rbCycleWeekly.TabStop = true;
        this.m_rbCycleWeekly.Tag = "Common.LoadMessageStr ((int)TaskCycle.Weekly)";
        this.m_rbCycleWeekly.Text = "每周";
        this.m_rbCycleWeekly.UseSelectable = true;
        this.m_rbCycleWeekly.CheckedChanged += new System.EventHandler(this.m_rbCycleWeekly_CheckedChanged);
        // 
        // m_rbCycleDaily
        // 
        this.m_rbCycleDaily.AutoSize = true;
        this.m_rbCycleDaily.Location = new System.Drawing.Point(7, 21);
        this.m_rbCycleDaily.Name = "m_rbCycleDaily";
        this.m_rbCycleDaily.Size = new System.Drawing.Size(48, 17);
        this.m_rbCycleDaily.TabIndex = 0;
        this.m_rbCycleDaily.TabStop = true;
        this.m_rbCycleDaily.Tag = "Common.LoadMessageStr ((int)TaskCycle.Daily)";
        this.m_rbCycleDaily.Text = "每天";
        this.m_rbCycleDaily.UseSelectable = true;
        this.m_rbCycleDaily.CheckedChanged += new System.EventHandler(this.m_rbCycleDaily_CheckedChanged);
        // 
        // m_gbTaskTime
        // 
        this.m_gbTaskTime.Controls.Add(this.m_panelSingleTime);
        this.m_gbTaskTime.Controls.Add(this.m_cboIntervalUnit);
        this.m_gbTaskTime.Controls.Add(this.m_txtName);
        this.m_gbTaskTime.Controls.Add(this.m_label32);
        this.m_gbTaskTime.Controls.Add(this.m_dtpEndTime);
        this.m_gbTaskTime.Controls.Add(this.m_rbInterval);
        this.m_gbTaskTime.Controls.Add(this.m_dtpStartTime);
        this.m_gbTaskTime.Controls.Add(this.m_rbOnlyOnceADay);
        this.m_gbTaskTime.Location = new System.Drawing.Point(14, 172);
        this.m_gbTaskTime.Name = "m_gbTaskTime";
        this.m_gbTaskTime.Size = new System.Drawing.Size(508, 138);
        this.m_gbTaskTime.TabIndex = 2;
        this.m_gbTaskTime.TabStop = false;
        this.m_gbTaskTime.Tag = "Common.LoadMessageStr ((int)FormText.ExecTime)";
        this.m_gbTaskTime.Text = "执行时间";
        // 
        // m_panelSingleTime
        // 
        this.m_panelSingleTime.Controls.Add(this.m_dtpstrat_time);
        this.m_panelSingleTime.Controls.Add(this.m_rbStopAfterTimes);
        this.m_panelSingleTime.Controls.Add(this.m_txtInterval);
        this.m_panelSingleTime.Controls.Add(this.m_rbEndTime);
        this.m_panelSingleTime.Location = new System.Drawing.Point(0, 91);
        this.m_panelSingleTime.Name = "m_panelSingleTime";
        this.m_panelSingleTime.Size = new System.Drawing.Size(508, 45);
        this.m_panelSingleTime.TabIndex = 8;
        // 
        // m_dtpstrat_time
        // 
        this.m_dtpstrat_time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
        this.m_dtpstrat_time.Location = new System.Drawing.Point(156, 12);
        this.m_dtpstrat_time.Name = "m_dtpstrat_time";
        this.m_dtpstrat_time.ShowUpDown = true;
        this.m_dtpstrat_time.Size = new System.Drawing.Size(80, 21);
        this.m_dtpstrat_time.TabIndex = 3;
        this.m_dtpstrat_time.Value = new System.DateTime(2019, 1, 14, 0, 0, 0, 0);
        // 
        // m_rbStopAfterTimes
        // 
        this.m_rbStopAfterTimes.AutoSize = true;
        this.m_rbStopAfterTimes.Location = new System.Drawing.Point(271, 14);
        this.m_rbStopAfterTimes.Name = "m_rbStopAfterTimes";
        this.m_rbStopAfterTimes.Size = new System.Drawing.Size(72, 17);
        this.m_rbStopAfterTimes.TabIndex = 2;
        this.m_rbStopAfterTimes.Tag = "Common.LoadMessageStr ((int)FormText.StopAfter)";
        this.m_rbStopAfterTimes.Text = @"在执行";
        this.m_rbStopAfterTimes.UseSelectable = true;
        this.m_rbStopAfterTimes.CheckedChanged += new System.EventHandler(this.m_rbStopAfterTimes_CheckedChanged);
        // 
        // m_txtInterval
        // 
        // 
        // 
        // 
        this.m_txtInterval.CustomButton.Image = null;
        this.m_txtInterval.CustomButton.Location = new System.Drawing.Point(34, 1);
        this.m_txtInterval.CustomButton.Name = "";
        this.m_txtInterval.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.m_txtInterval.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.m_txtInterval.CustomButton.TabIndex = 1;
        this.m_txtInterval.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.m_txtInterval.CustomButton.UseSelectable = true;
        this.m_txtInterval.CustomButton.Visible = false;
        this.m_txtInterval.FontSize = MetroFramework.MetroTextBoxSize.Small;
        this.m_txtInterval.Lines = new string[] {
    "0"};
        this.m_txtInterval.Location = new System.Drawing.Point(411, 12);
        this.m_txtInterval.MaxLength = 32767;
        this.m_txtInterval.Name = "m_txtInterval";
        this.m_txtInterval.PasswordChar = '\0';
        this.m_txtInterval.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.m_txtInterval.SelectedText = "";
        this.m_txtInterval.SelectionLength = 0;
        this.m_txtInterval.SelectionStart = 0;
        this.m_txtInterval.ShortcutsEnabled = true;
        this.m_txtInterval.Size = new System.Drawing.Size(58, 25);
        this.m_txtInterval.TabIndex = 5;
        this.m_txtInterval.Text = "0";
        this.m_txtInterval.UseSelectable = true;
        this.m_txtInterval.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.m_txtInterval.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.m_txtInterval.WordWrap = true;
        this.m_txtInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtInterval_KeyPress);
        this.m_txtInterval.Validated += new System.EventHandler(this.m_cboInterval_Validated);
        // 
        // m_rbEndTime
        // 
        this.m_rbEndTime.AutoSize = true;
        this.m_rbEndTime.Checked = true;
        this.m_rbEndTime.Location = new System.Drawing.Point(44, 14);
        this.m_rbEndTime.Name = "m_rbEndTime";
        this.m_rbEndTime.Size = new System.Drawing.Size(72, 17);
        this.m_rbEndTime.TabIndex = 2;
        this.m_rbEndTime.TabStop = true;
        this.m_rbEndTime.Tag = "";
        this.m_rbEndTime.Text = "";
        this.m_rbEndTime.UseSelectable = true;
        this.m_rbEndTime.CheckedChanged += new System.EventHandler(this.m_rbEndTime_CheckedChanged);
        // 
        // m_cboIntervalUnit
        // 
        this.m_cboIntervalUnit.DisplayMember = "Text";
        this.m_cboIntervalUnit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.m_cboIntervalUnit.FontSize = MetroFramework.MetroComboBoxSize.Small;
        this.m_cboIntervalUnit.FormattingEnabled = true;
        this.m_cboIntervalUnit.ItemData = null;
        this.m_cboIntervalUnit.ItemHeight = 19;
        this.m_cboIntervalUnit.Location = new System.Drawing.Point(411, 62);
        this.m_cboIntervalUnit.Name = "m_cboIntervalUnit";
        this.m_cboIntervalUnit.Size = new System.Drawing.Size(80, 25);
        this.m_cboIntervalUnit.TabIndex = 6;
        this.m_cboIntervalUnit.UseSelectable = true;
        this.m_cboIntervalUnit.ValueMember = "Value";
        // 
        // m_txtName
        // 
        // 
        // 
        // 
        this.m_txtName.CustomButton.Image = null;
        this.m_txtName.CustomButton.Location = new System.Drawing.Point(34, 1);
        this.m_txtName.CustomButton.Name = "";
        this.m_txtName.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.m_txtName.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.m_txtName.CustomButton.TabIndex = 1;
        this.m_txtName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.m_txtName.CustomButton.UseSelectable = true;
        this.m_txtName.CustomButton.Visible = false;
        this.m_txtName.FontSize = MetroFramework.MetroTextBoxSize.Small;
        this.m_txtName.Lines = new string[] {
    "0"};
        this.m_txtName.Location = new System.Drawing.Point(347, 62);
        this.m_txtName.MaxLength = 32767;
        this.m_txtName.Name = "m_txtName";
        this.m_txtName.PasswordChar = '\0';
        this.m_txtName.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.m_txtName.SelectedText = "";
        this.m_txtName.SelectionLength = 0;
        this.m_txtName.SelectionStart = 0;
        this.m_txtName.ShortcutsEnabled = true;
        this.m_txtName.Size = new System.Drawing.Size(58, 25);
        this.m_txtName.TabIndex = 5;
        this.m_txtName.Text = "0";
        this.m_txtName.UseSelectable = true;
        this.m_txtName.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.m_txtName.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.m_txtName.WordWrap = true;
        this.m_txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtInterval_KeyPress);
        this.m_txtName.Validated += new System.EventHandler(this.m_cboInterval_Validated);
        // 
        // m_label32
        // 
        this.m_label32.AutoSize = true;
        this.m_label32.FontSize = MetroFramework.MetroLabelSize.Small;
        this.m_label32.Location = new System.Drawing.Point(272, 66);
        this.m_label32.Name = "m_label32";
        this.m_label32.Size = new System.Drawing.Size(68, 17);
        this.m_label32.TabIndex = 4;
        this.m_label32.Tag = "Common.LoadMessageStr ((int)LabelLangID.Interval)";
        this.m_label32.Text = "间隔为";
        // 
        // m_dtpEndTime
        // 
        this.m_dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
        this.m_dtpEndTime.Location = new System.Drawing.Point(157, 64);
        this.m_dtpEndTime.Name = "m_dtpEndTime";
        this.m_dtpEndTime.ShowUpDown = true;
        this.m_dtpEndTime.Size = new System.Drawing.Size(80, 21);
        this.m_dtpEndTime.TabIndex = 3;
        this.m_dtpEndTime.Value = new System.DateTime(2019, 1, 14, 0, 0, 0, 0);
        // 
        // m_rbInterval
        // 
        this.m_rbInterval.AutoSize = true;
        this.m_rbInterval.Location = new System.Drawing.Point(7, 66);
        this.m_rbInterval.Name = "m_rbInterval";
        this.m_rbInterval.Size = new System.Drawing.Size(144, 17);
        this.m_rbInterval.TabIndex = 2;
        this.m_rbInterval.TabStop = true;
        this.m_rbInterval.Tag = "Common.LoadMessageStr ((int)FormText.PerformANumber)";
        this.m_rbInterval.Text = @"在一天减之间执行";
        this.m_rbInterval.UseSelectable = true;
        this.m_rbInterval.CheckedChanged += new System.EventHandler(this.m_rbInterval_CheckedChanged);
        // 
        // m_dtpStartTime
        // 
        this.m_dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
        this.m_dtpStartTime.Location = new System.Drawing.Point(156, 25);
        this.m_dtpStartTime.Name = "m_dtpStartTime";
        this.m_dtpStartTime.ShowUpDown = true;
        this.m_dtpStartTime.Size = new System.Drawing.Size(81, 21);
        this.m_dtpStartTime.TabIndex = 1;
        // 
        // m_rbOnlyOnceADay
        // 
        this.m_rbOnlyOnceADay.AutoSize = true;
        this.m_rbOnlyOnceADay.Checked = true;
        this.m_rbOnlyOnceADay.Location = new System.Drawing.Point(7, 27);
        this.m_rbOnlyOnceADay.Name = "m_rbOnlyOnceADay";
        this.m_rbOnlyOnceADay.Size = new System.Drawing.Size(144, 17);
        this.m_rbOnlyOnceADay.TabIndex = 0;
        this.m_rbOnlyOnceADay.TabStop = true;
        this.m_rbOnlyOnceADay.Tag = "Common.LoadMessageStr ((int)FormText.PerformedOnceADay)";
        this.m_rbOnlyOnceADay.Text = "在以下时间执行一天一次:";
        this.m_rbOnlyOnceADay.UseSelectable = true;
        this.m_rbOnlyOnceADay.CheckedChanged += new System.EventHandler(this.m_rbOnlyOnceADay_CheckedChanged);
        // 
        // m_txtCurStartTime
        // 
        // 
        // 
        // 
        this.m_txtCurStartTime.CustomButton.Image = null;
        this.m_txtCurStartTime.CustomButton.Location = new System.Drawing.Point(146, 1);
        this.m_txtCurStartTime.CustomButton.Name = "";
        this.m_txtCurStartTime.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.m_txtCurStartTime.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.m_txtCurStartTime.CustomButton.TabIndex = 1;
        this.m_txtCurStartTime.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.m_txtCurStartTime.CustomButton.UseSelectable = true;
        this.m_txtCurStartTime.CustomButton.Visible = false;
        this.m_txtCurStartTime.Lines = new string[0];
        this.m_txtCurStartTime.Location = new System.Drawing.Point(14, 321);
        this.m_txtCurStartTime.MaxLength = 32767;
        this.m_txtCurStartTime.Name = "m_txtCurStartTime";
        this.m_txtCurStartTime.PasswordChar = '\0';
        this.m_txtCurStartTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.m_txtCurStartTime.SelectedText = "";
        this.m_txtCurStartTime.SelectionLength = 0;
        this.m_txtCurStartTime.SelectionStart = 0;
        this.m_txtCurStartTime.ShortcutsEnabled = true;
        this.m_txtCurStartTime.Size = new System.Drawing.Size(170, 25);
        this.m_txtCurStartTime.TabIndex = 3;
        this.m_txtCurStartTime.UseSelectable = true;
        this.m_txtCurStartTime.Visible = false;
        this.m_txtCurStartTime.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.m_txtCurStartTime.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.m_txtCurStartTime.WordWrap = true;
        // 
        // m_btnApply
        // 
        this.m_btnApply.Location = new System.Drawing.Point(190, 321);
        this.m_btnApply.Name = "m_btnApply";
        this.m_btnApply.Size = new System.Drawing.Size(97, 25);
        this.m_btnApply.TabIndex = 4;
        this.m_btnApply.Tag = "";
        this.m_btnApply.Text = "";
        this.m_btnApply.UseSelectable = true;
        this.m_btnApply.Visible = false;
        // 
        // m_btnOK
        // 
        this.m_btnOK.Highlight = true;
        this.m_btnOK.Location = new System.Drawing.Point(364, 321);
        this.m_btnOK.Name = "m_btnOK";
        this.m_btnOK.Size = new System.Drawing.Size(75, 25);
        this.m_btnOK.TabIndex = 5;
        this.m_btnOK.Tag = "Common.LoadMessageStr ((int)Controls.BtnID.Ok)";
        this.m_btnOK.Text = "确定";
        this.m_btnOK.UseSelectable = true;
        this.m_btnOK.Click += new System.EventHandler(this._buttonOk_Click);
        // 
        // m_btnCancel
        // 
        this.m_btnCancel.Location = new System.Drawing.Point(447, 321);
        this.m_btnCancel.Name = "m_btnCancel";
        this.m_btnCancel.Size = new System.Drawing.Size(75, 25);
        this.m_btnCancel.TabIndex = 6;
        this.m_btnCancel.Tag = "Common.LoadMessageStr ((int)Controls.BtnID.Cancel)";
        this.m_btnCancel.Text = "取消";
        this.m_btnCancel.UseSelectable = true;
        this.m_btnCancel.Click += new System.EventHandler(this._buttonCancel_Click);
        // 
        // m_gbEveryday
        // 
        this.m_gbEveryday.Controls.Add(this.m_panelMonth);
        this.m_gbEveryday.Controls.Add(this.m_panelMonthSelect);
        this.m_gbEveryday.Controls.Add(this.m_label11);
        this.m_gbEveryday.Controls.Add(this.m_txtCycle);
        this.m_gbEveryday.Controls.Add(this.m_label15);
        this.m_gbEveryday.Controls.Add(this.m_panelDaySelect);
        this.m_gbEveryday.Location = new System.Drawing.Point(136, 44);
        this.m_gbEveryday.Name = "m_gbEveryday";
        this.m_gbEveryday.Size = new System.Drawing.Size(386, 122);
        this.m_gbEveryday.TabIndex = 1;
        this.m_gbEveryday.TabStop = false;
        this.m_gbEveryday.Tag = "Common.LoadMessageStr ((int)FormText.TaskCycle)";
        this.m_gbEveryday.Text = "任务周期";
        // 
        // m_label15
        // 
        this.m_label15.AutoSize = true;
        this.m_label15.Location = new System.Drawing.Point(22, 20);
        this.m_label15.Name = "m_label15";
        this.m_label15.Size = new System.Drawing.Size(23, 20);
        this.m_label15.TabIndex = 0;
        this.m_label15.Tag = "Common.LoadMessageStr ((int)LabelLangID.Start)";
        this.m_label15.Text = "从";
        // 
        // m_txtCycle
        // 
        // 
        // 
        // 
        this.m_txtCycle.CustomButton.Image = null;
        this.m_txtCycle.CustomButton.Location = new System.Drawing.Point(76, 1);
        this.m_txtCycle.CustomButton.Name = "";
        this.m_txtCycle.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.m_txtCycle.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.m_txtCycle.CustomButton.TabIndex = 1;
        this.m_txtCycle.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.m_txtCycle.CustomButton.UseSelectable = true;
        this.m_txtCycle.CustomButton.Visible = false;
        this.m_txtCycle.Lines = new string[] {
    "1"};
        this.m_txtCycle.Location = new System.Drawing.Point(77, 18);
        this.m_txtCycle.MaxLength = 32767;
        this.m_txtCycle.Name = "m_txtCycle";
        this.m_txtCycle.PasswordChar = '\0';
        this.m_txtCycle.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.m_txtCycle.SelectedText = "";
        this.m_txtCycle.SelectionLength = 0;
        this.m_txtCycle.SelectionStart = 0;
        this.m_txtCycle.ShortcutsEnabled = true;
        this.m_txtCycle.Size = new System.Drawing.Size(100, 25);
        this.m_txtCycle.TabIndex = 1;
        this.m_txtCycle.Text = "1";
        this.m_txtCycle.UseSelectable = true;
        this.m_txtCycle.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.m_txtCycle.WaterMarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.m_txtCycle.WordWrap = true;
        // 
        // m_label11
        // 
        this.m_label11.AutoSize = true;
        this.m_label11.Location = new System.Drawing.Point(200, 20);
        this.m_label11.Name = "m_label11";
        this.m_label11.Size = new System.Drawing.Size(23, 20);
        this.m_label11.TabIndex = 2;
        this.m_label11.Text = "周";
        // 
        // m_chkWednesday
        // 
        this.m_chkWednesday.AutoSize = true;
        this.m_chkWednesday.Location = new System.Drawing.Point(230, 6);
        this.m_chkWednesday.Name = "m_chkWednesday";
        this.m_chkWednesday.Size = new System.Drawing.Size(60, 17);
        this.m_chkWednesday.TabIndex = 6;
        this.m_chkWednesday.Tag = "Common.LoadMessageStr ((int)Month.Wednesday)";
        this.m_chkWednesday.Text = "星期三";
        this.m_chkWednesday.UseSelectable = true;
        // 
        // m_chkThursday
        // 
        this.m_chkThursday.AutoSize = true;
        this.m_chkThursday.Location = new System.Drawing.Point(302, 6);
        this.m_chkThursday.Name = "m_chkThursday";
        this.m_chkThursday.Size = new System.Drawing.Size(60, 17);
        this.m_chkThursday.TabIndex = 7;
        this.m_chkThursday.Tag = "Common.LoadMessageStr ((int)Month.Thursday)";
        this.m_chkThursday.Text = "星期四";
        this.m_chkThursday.UseSelectable = true;
        // 
        // m_chkTuesday
        // 
        this.m_chkTuesday.AutoSize = true;
        this.m_chkTuesday.Location = new System.Drawing.Point(152, 6);
        this.m_chkTuesday.Name = "m_chkTuesday";
        this.m_chkTuesday.Size = new System.Drawing.Size(60, 17);
        this.m_chkTuesday.TabIndex = 5;
        this.m_chkTuesday.Tag = "Common.LoadMessageStr ((int)Month.Tuesday)";
        this.m_chkTuesday.Text = "星期二";
        this.m_chkTuesday.UseSelectable = true;
        // 
        // m_chkFriday
        // 
        this.m_chkFriday.AutoSize = true;
        this.m_chkFriday.Location = new System.Drawing.Point(5, 27);
        this.m_chkFriday.Name = "m_chkFriday";
        this.m_chkFriday.Size = new System.Drawing.Size(60, 17);
        this.m_chkFriday.TabIndex = 8;
        this.m_chkFriday.Tag = "Common.LoadMessageStr ((int)Month.Friday)";
        this.m_chkFriday.Text = "星期五";
        this.m_chkFriday.UseSelectable = true;
        // 
        // m_chkMonday
        // 
        this.m_chkMonday.AutoSize = true;
        this.m_chkMonday.Location = new System.Drawing.Point(77, 6);
        this.m_chkMonday.Name = "m_chkMonday";
        this.m_chkMonday.Size = new System.Drawing.Size(60, 17);
        this.m_chkMonday.TabIndex = 4;
        this.m_chkMonday.Tag = "Common.LoadMessageStr ((int)Month.Monday)";
        this.m_chkMonday.Text = "星期一";
        this.m_chkMonday.UseSelectable = true;
        // 
        // m_chkSaturday
        // 
        this.m_chkSaturday.AutoSize = true;
        this.m_chkSaturday.Location = new System.Drawing.Point(78, 27);
        this.m_chkSaturday.Name = "m_chkSaturday";
        this.m_chkSaturday.Size = new System.Drawing.Size(60, 17);
        this.m_chkSaturday.TabIndex = 9;
        this.m_chkSaturday.Tag = "Common.LoadMessageStr ((int)Month.Saturday)";
        this.m_chkSaturday.Text = "星期六";
        this.m_chkSaturday.UseSelectable = true;
        // 
        // m_chkSunday
        // 
        this.m_chkSunday.AutoSize = true;
        this.m_chkSunday.Location = new System.Drawing.Point(5, 6);
        this.m_chkSunday.Name = "m_chkSunday";
        this.m_chkSunday.Size = new System.Drawing.Size(60, 17);
        this.m_chkSunday.TabIndex = 3;
        this.m_chkSunday.Tag = "Common.LoadMessageStr ((int)Month.Sunday)";
        this.m_chkSunday.Text = "星期日";
        this.m_chkSunday.UseSelectable = true;
        // 
        // m_panelDaySelect
        // 
        this.m_panelDaySelect.Controls.Add(this.m_chkSunday);
        this.m_panelDaySelect.Controls.Add(this.m_chkSaturday);
        this.m_panelDaySelect.Controls.Add(this.m_chkMonday);
        this.m_panelDaySelect.Controls.Add(this.m_chkFriday);
        this.m_panelDaySelect.Controls.Add(this.m_chkTuesday);
        this.m_panelDaySelect.Controls.Add(this.m_chkThursday);
        this.m_panelDaySelect.Controls.Add(this.m_chkWednesday);
        this.m_panelDaySelect.Location = new System.Drawing.Point(13, 44);
        this.m_panelDaySelect.Name = "m_panelDaySelect";
        this.m_panelDaySelect.Size = new System.Drawing.Size(363, 66);
        this.m_panelDaySelect.TabIndex = 11;
        // 
        // m_label18
        // 
        this.m_label18.AutoSize = true;
        this.m_label18.Location = new System.Drawing.Point(184, 8);
        this.m_label18.Name = "m_label18";
        this.m_label18.Size = new System.Drawing.Size(23, 20);
        this.m_label18.TabIndex = 5;
        this.m_label18.Tag = "Common.LoadMessageStr ((int)LabelLangID.MonthRange)";
        this.m_label18.Text = "每隔：";
        // 
        // m_cboNextDay
        // 
        this.m_cboNextDay.DisplayMember = "Text";
        this.m_cboNextDay.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.m_cboNextDay.FormattingEnabled = true;
        this.m_cboNextDay.ItemData = null;
        this.m_cboNextDay.ItemHeight = 22;
        this.m_cboNextDay.Location = new System.Drawing.Point(63, 4);
        this.m_cboNextDay.Name = "m_cboNextDay";
        this.m_cboNextDay.Size = new System.Drawing.Size(100, 28);
        this.m_cboNextDay.TabIndex = 4;
        this.m_cboNextDay.UseSelectable = true;
        this.m_cboNextDay.ValueMember = "Value";
        // 
        // m_label20
        // 
        this.m_label20.AutoSize = true;
        this.m_label20.Location = new System.Drawing.Point(8, 8);
        this.m_label20.Name = "m_label20";
        this.m_label20.Size = new System.Drawing.Size(51, 20);
        this.m_label20.TabIndex = 3;
        this.m_label20.Tag = "Common.LoadMessageStr ((int)LabelLangID.RepeatDay)";
        this.m_label20.Text = "每隔：";
        // 
        // m_panelMonth
        // 
        this.m_panelMonth.Controls.Add(this.m_label20);
        this.m_panelMonth.Controls.Add(this.m_cboNextDay);
        this.m_panelMonth.Controls.Add(this.m_label18);
        this.m_panelMonth.Location = new System.Drawing.Point(13, 44);
        this.m_panelMonth.Name = "m_panelMonth";
        this.m_panelMonth.Size = new System.Drawing.Size(264, 38);
        this.m_panelMonth.TabIndex = 10;
        // 
        // m_chkSep
        // 
        this.m_chkSep.AutoSize = true;
        this.m_chkSep.Location = new System.Drawing.Point(8, 9);
        this.m_chkSep.Name = "m_chkSep";
        this.m_chkSep.Size = new System.Drawing.Size(72, 17);
        this.m_chkSep.TabIndex = 0;
        this.m_chkSep.Tag = "Common.LoadMessageStr ((int)Month.Month9)";
        this.m_chkSep.Text = "九月";
        this.m_chkSep.UseSelectable = true;
        // 
        // m_chkOct
        // 
        this.m_chkOct.AutoSize = true;
        this.m_chkOct.Location = new System.Drawing.Point(120, 9);
        this.m_chkOct.Name = "m_chkOct";
        this.m_chkOct.Size = new System.Drawing.Size(72, 17);
        this.m_chkOct.TabIndex = 0;
        this.m_chkOct.Tag = "Common.LoadMessageStr ((int)Month.Month10)";
        this.m_chkOct.Text = "十月";
        this.m_chkOct.UseSelectable = true;
        // 
        // m_chkDec
        // 
        this.m_chkDec.AutoSize = true;
        this.m_chkDec.Location = new System.Drawing.Point(232, 9);
        this.m_chkDec.Name = "m_chkDec";
        this.m_chkDec.Size = new System.Drawing.Size(72, 17);
        this.m_chkDec.TabIndex = 0;
        this.m_chkDec.Tag = "Common.LoadMessageStr ((int)Month.Month12)";
        this.m_chkDec.Text = "十二月";
        this.m_chkDec.UseSelectable = true;
        // 
        // m_panelMonthSelect
        // 
        this.m_panelMonthSelect.Controls.Add(this.m_chkDec);
        this.m_panelMonthSelect.Controls.Add(this.m_chkOct);
        this.m_panelMonthSelect.Controls.Add(this.m_chkSep);
        this.m_panelMonthSelect.Location = new System.Drawing.Point(14, 44);
        this.m_panelMonthSelect.Name = "m_panelMonthSelect";
        this.m_panelMonthSelect.Size = new System.Drawing.Size(362, 38);
        this.m_panelMonthSelect.TabIndex = 10;
        // 
        // ScheduleEditForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.ClientSize = new System.Drawing.Size(534, 371);
        this.Controls.Add(this.m_btnCancel);
        this.Controls.Add(this.m_btnOK);
        this.Controls.Add(this.m_btnApply);
        this.Controls.Add(this.m_txtCurStartTime);
        this.Controls.Add(this.m_gbTaskTime);
        this.Controls.Add(this.m_gbEveryday);
        this.Controls.Add(this.m_groupBoxTaskCycle);
        this.Name = "ScheduleEditForm";
        this.Tag = "Common.LoadMessageStr ((int)FormText.TaskManagementPro)";
        this.Text = "任务管理属性";
        this.UseCustomBackColor = true;
        this.Load += new System.EventHandler(this.ScheduleEditForm_Load);
        this.m_groupBoxTaskCycle.ResumeLayout(false);
        this.m_groupBoxTaskCycle.PerformLayout();
        this.m_gbTaskTime.ResumeLayout(false);
        this.m_gbTaskTime.PerformLayout();
        this.m_panelSingleTime.ResumeLayout(false);
        this.m_panelSingleTime.PerformLayout();
        this.m_gbEveryday.ResumeLayout(false);
        this.m_gbEveryday.PerformLayout();
        this.m_panelDaySelect.ResumeLayout(false);
        this.m_panelDaySelect.PerformLayout();
        this.m_panelMonth.ResumeLayout(false);
        this.m_panelMonth.PerformLayout();
        this.m_panelMonthSelect.ResumeLayout(false);
        this.m_panelMonthSelect.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion
}
