using System.Windows.Forms;

partial class ScheduleEditForm
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox m_groupBoxTaskCycle;
    private MetroFramework.Controls.MetroRadioButton m_rbCycleRegTimed;
    private MetroFramework.Controls.MetroRadioButton m_rbCycleMonthly;
    private MetroFramework.Controls.MetroRadioButton m_rbCycleWeekly;
    private MetroFramework.Controls.MetroRadioButton m_rbCycleDaily;
    private System.Windows.Forms.GroupBox m_gbTaskTime;
    private System.Windows.Forms.Panel m_panelSingleTime;
    private System.Windows.Forms.DateTimePicker m_dtpStartTime;
    private MetroFramework.Controls.MetroRadioButton m_rbStopAfterTimes;
    private System.Windows.Forms.DateTimePicker m_dtpEndTime;
    private MetroFramework.Controls.MetroTextBox m_txtInterval;
    private MetroFramework.Controls.MetroRadioButton m_rbEndTime;
    private Ocx11.MyNoEditCbo m_cboIntervalUnit;
    private MetroFramework.Controls.MetroTextBox m_txtName;
    private MetroFramework.Controls.MetroLabel m_label32;
    private MetroFramework.Controls.MetroRadioButton m_rbInterval;
    private System.Windows.Forms.DateTimePicker m_dtpstrat_time;
    private MetroFramework.Controls.MetroRadioButton m_rbOnlyOnceADay;
    private MetroFramework.Controls.MetroTextBox m_txtCycle;
    private System.Windows.Forms.GroupBox m_gbEveryday;
    private System.Windows.Forms.Panel m_panelDaySelect;
    private MetroFramework.Controls.MetroCheckBox m_chkSunday;
    private MetroFramework.Controls.MetroCheckBox m_chkSaturday;
    private MetroFramework.Controls.MetroCheckBox m_chkMonday;
    private MetroFramework.Controls.MetroCheckBox m_chkFriday;
    private MetroFramework.Controls.MetroCheckBox m_chkTuesday;
    private MetroFramework.Controls.MetroCheckBox m_chkThursday;
    private MetroFramework.Controls.MetroCheckBox m_chkWednesday;
    private MetroFramework.Controls.MetroLabel m_label11;
    private Ocx11.MyNoEditCbo m_cboNextDay;
    private MetroFramework.Controls.MetroLabel m_label20;
    private System.Windows.Forms.Panel m_panelMonthSelect;
    private MetroFramework.Controls.MetroCheckBox m_chkDec;
    private MetroFramework.Controls.MetroCheckBox m_chkOct;
    private MetroFramework.Controls.MetroCheckBox m_chkSep;
    private System.Windows.Forms.Panel m_panelMonth;
    private MetroFramework.Controls.MetroLabel m_label18;
    private MetroFramework.Controls.MetroTextBox m_txtCurStartTime;
    private MetroFramework.Controls.MetroLabel m_label15;
    private MetroFramework.Controls.MetroButton m_btnOK;
    private MetroFramework.Controls.MetroButton m_btnCancel;
    private MetroFramework.Controls.MetroButton m_btnApply;
}
