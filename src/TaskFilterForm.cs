/*
 * Shows a modal dialog that edits a task schedule filter in place. ShowFilterDialog stores the
 * caller's filter object. The Load handler then fills both combo boxes and presets the controls
 * from that filter, and OK writes the chosen values back into the same object before closing with
 * DialogResult.OK. The check box works inverted: when it is checked, the filter group is disabled
 * and OK writes MinValue dates, state -1 and task type 0 instead of the control values.
 */
using MetroFramework.Forms;
using System;
using System.Windows.Forms;


/// <summary>
/// 条件过滤
/// </summary>
partial class TaskFilterForm : BaseForm
{
    /// <summary>
    /// Replaced by the caller's object in ShowFilterDialog. A form opened any other way edits this
    /// default instance.
    /// </summary>
    CESType_FilterTaskSche m_filter = new CESType_FilterTaskSche();
    public TaskFilterForm()
    {
        InitializeComponent();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.Close();
        this.DialogResult = DialogResult.Cancel;
    }

    private void chkUseFilter_CheckedChanged(object sender, EventArgs e)
    {
        // Checked disables the filter controls, matching the branch in btnOk_Click that ignores
        // them.
        this.grpFilter.Enabled = !this.chkUseFilter.Checked;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        if (!this.chkUseFilter.Checked)
        {
            // .Date drops the time of day, so both stored bounds fall at midnight.
            this.m_filter.StartDate = this.dtpStartDate.Value.Date;
            this.m_filter.EndDate = this.dtpendDate.Value.Date;
            this.m_filter.TaskType = (CESEnum_AutoTaskType)this.cboTask.ItemData;
            this.m_filter.State = int.Parse(this.cboState.ItemData.ToString());
        }
        else
        {
            // These are the values LoadItem treats as an unset date and maps to the first entry of
            // each combo box.
            this.m_filter.StartDate = DateTime.MinValue;
            this.m_filter.EndDate = DateTime.MinValue;
            this.m_filter.State = -1;
            this.m_filter.TaskType = 0;
        }
        this.Close();
        this.DialogResult = DialogResult.OK;
    }

    public DialogResult ShowFilterDialog(Form frmOWner, CESType_FilterTaskSche filter)
    {
        // Must happen before ShowDialog, because Load runs inside ShowDialog and LoadItem reads
        // m_filter.
        m_filter = filter;
        this.StartPosition = FormStartPosition.CenterParent;
        return this.ShowDialog(frmOWner);
    }

    private void frmFilter_Load(object sender, EventArgs e)
    {
        this.LoadItem();
    }

    private void frmFilter_FormClosed(object sender, FormClosedEventArgs e)
    {
        this.Close();
    }
    //加载项目
    #region 加载项目
    private void LoadItem()
    {
        // The order of these calls fixes the index mapping used below, so adding or reordering
        // entries means changing that formula too.
        this.cboTask.AddItem(0, LocalizationHelper.TranslateKey(70702, Module.fz<string>(2244101572u)), true);
        this.cboTask.AddItem(2, LocalizationHelper.TranslateKey(52878, Module.fy<string>(4162665297u)), true);
        this.cboTask.AddItem(3, LocalizationHelper.TranslateKey(52877, Module.fy<string>(4072535933u)), true);
        this.cboTask.AddItem(4, LocalizationHelper.TranslateKey(52879, Module.fw<string>(2461845656u)), true);
        this.cboTask.AddItem(5, LocalizationHelper.TranslateKey(52880, Module.fx<string>(1592626618u)), true);
        this.cboTask.AddItem(6, LocalizationHelper.TranslateKey(52884, Module.fx<string>(3942943190u)), true);
        this.cboTask.AddItem(7, LocalizationHelper.TranslateKey(52885, Module.fz<string>(1441762354u)), true);
        this.cboTask.AddItem(8, LocalizationHelper.TranslateKey(70703, Module.fv<string>(4048534734u)), true);
        this.cboTask.AddItem(10, LocalizationHelper.TranslateKey(52859, Module.fz<string>(1121169951u)), true);
        this.cboTask.AddItem(11, LocalizationHelper.TranslateKey(Module.fw<string>(2810038304u), Module.fw<string>(2737498169u)), true);
        this.cboTask.AddItem(12, LocalizationHelper.TranslateKey(Module.fw<string>(2802034621u), Module.fw<string>(2729494486u)), true);
        this.cboTask.AddItem(13, LocalizationHelper.TranslateKey(Module.fv<string>(308663946u), Module.fz<string>(356051205u)), true);
        this.cboTask.AddItem(14, LocalizationHelper.TranslateKey(Module.fw<string>(2983543324u), Module.fv<string>(998114842u)), true);

        this.cboState.AddItem(-1, LocalizationHelper.TranslateKey(70702, Module.fv<string>(1434082370u)), true);
        this.cboState.AddItem(0, LocalizationHelper.TranslateKey(52872, Module.fw<string>(3041575432u)), true);
        this.cboState.AddItem(1, LocalizationHelper.TranslateKey(52871, Module.fv<string>(1073258603u)), true);
        // MinValue marks an unset date. It is also below the DateTimePicker minimum, so assigning
        // it to Value would throw an ArgumentOutOfRangeException.
        if (this.m_filter.StartDate != DateTime.MinValue)
        {
            this.dtpStartDate.Value = this.m_filter.StartDate;
        }
        if (this.m_filter.EndDate != DateTime.MinValue)
        {
            this.dtpendDate.Value = this.m_filter.EndDate;
        }
        // Task values skip 1 and 9, so the index is the value minus 1 only for values 2 to 8
        // (value 5 gives index 4). Values 10 to 14 come after both gaps, so their index is the value minus 2.
        this.cboTask.SelectedIndex = (int)m_filter.TaskType >= 10 ? (int)m_filter.TaskType - 2 : (int)m_filter.TaskType > 0 ? (int)m_filter.TaskType - 1 : (int)m_filter.TaskType;

        // States -1, 0 and 1 map to indexes 0, 1 and 2, the order in which they were added.
        this.cboState.SelectedIndex = m_filter.State + 1;
    }
    #endregion
}
