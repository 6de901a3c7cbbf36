/*
 * Runs a modal dialog that creates or edits one log backup plan. Open stores the plan id, and
 * form_Load connects m_repo and, for a non-zero id, loads the plan into the controls, resolving
 * its application ids through ESApplicationRepo. The schedule, application and folder pickers
 * update the shared fields m_objSchedule, m_strAppIds and m_strAppNames. Both action buttons
 * follow the same order: f_CheckInput, then saveData copying controls into m_data, then either
 * m_repo.Save followed by a refresh message, or a one-off m_repo.Exec that stores nothing.
 */
#region using 区域
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MetroFramework;
using MetroFramework.Controls;
using Ocx11;
using CLDBCommon;
#endregion

internal class PlanEditorForm : BaseForm
{
    #region 私有变量
    /// <summary>
    /// Zero means a new plan; any other value makes form_Load fetch that plan.
    /// </summary>
    private int m_id = 0;
    /// <summary>
    /// The schedule dialog receives this instance, and the text is rebuilt from the same instance
    /// after OK, so edits must reach it through the object passed in.
    /// </summary>
    private ESSchedule m_objSchedule = new ESSchedule(); //计划时间
    /// <summary>
    /// Filled by form_Load from the looked-up applications or replaced by the picker, then copied
    /// to m_data.AppIds in saveData.
    /// </summary>
    private string m_strAppIds = ""; //应用ID（分割符：,） 
    private string m_strAppNames = ""; //应用名称（分割符：,）
    private ESLogBKPlanRepo m_repo = new ESLogBKPlanRepo(); //日志备份计划接口
    /// <summary>
    /// Replaced by GetOne when editing; f_CheckInput compares the typed name to its TaskName to
    /// decide whether a uniqueness query is needed.
    /// </summary>
    private ESLogBKPlan m_data = new ESLogBKPlan(); //日志备份计划实体 
    #endregion
    #region 控件
    private System.ComponentModel.IContainer components = null;
    private MetroLabel lblTaskName;
    private MetroTextBox txtTaskName;
    private GroupBox grpApp;
    private MetroButton btnSelectApp;
    private MetroTextBox txtAppList;
    private GroupBox grpPath;
    private MyNoEditCbo cboUnit;
    private MetroTextBox txtDelNumber;
    private MetroCheckBox chkHandleOld;
    private MetroButton btnSelectPath;
    private MetroTextBox txtPath;
    private MetroLabel lblPath;
    private GroupBox grpSchedule;
    private MetroButton btnSelectSchedule;
    private MetroTextBox txtSchedule;
    private MetroButton btnExec;
    private MetroButton btnSaveExec;
    private MetroButton btnClose;
    private MetroCheckBox chkClearLog;
    private GroupBox grpLogType;
    private MetroCheckBox chkMailLog;
    private MetroCheckBox chkImLog;
    private MetroCheckBox chkSmsLog;
    private MetroCheckBox chkLoginLog;
    private MetroCheckBox chkOptLog;
    #endregion
    #region 构造函数
    public PlanEditorForm()
    {
        InitializeComponent();
    }
    #endregion
    #region 对话框显示
    /// <summary>
    /// The id must be stored before ShowDialog, because ShowDialog raises Load, which reads m_id.
    /// </summary>
    public DialogResult Open(Form frm, int id = 0)
    {
        m_id = id;
        this.StartPosition = FormStartPosition.CenterParent;
        return this.ShowDialog(frm);
    }
    #endregion
    #region 窗口事件
    #region 加载窗口
    /// <summary>
    /// Sets defaults for a new plan first; in edit mode the loaded values overwrite them.
    /// </summary>
    private void form_Load(object sender, EventArgs e)
    {
        txtTaskName.Text = LocalizationHelper.TranslateKey(3605, "");
        txtPath.Text = Application.StartupPath;
        // Adds three unit entries from consecutive keys 3609 to 3611; the selected index is what
        // saveData stores as DelUnit.
        for (int i = 0; i < 3; i++)
        {
            cboUnit.AddItem(LocalizationHelper.TranslateKey(3609 + i, ""), "", true);
        }
        cboUnit.SelectedIndex = 1;
        txtDelNumber.Text = "120";
        //连接数据库
        m_repo.Connect(AppState.ConnectionState);
        //不是新增的时候，加载数据数据
        if (this.m_id != 0)
        {
            m_data = m_repo.GetOne(m_id);
            // On a load error the method returns with the defaults shown and skips
            // form_StatusChane, so the count and unit controls keep their designer enabled state.
            if (m_repo.ErrNumber != 0)
            {
                MessageHelper.OpenErrorDialog(this, m_repo.ErrNumber, m_repo.ErrDescription, this.Text);
                return;
            }
            txtTaskName.Text = m_data.TaskName;
            txtPath.Text = m_data.Path;
            if (m_data.DelOld)
            {
                chkHandleOld.Checked = true;
            }
            else
            {
                chkHandleOld.Checked = false;
            }
            txtDelNumber.Text = m_data.DelNum.ToString();
            cboUnit.SelectedIndex = m_data.DelUnit;
            m_objSchedule = m_data.Schedule;
            txtSchedule.Text = m_objSchedule.Description();

            chkClearLog.Checked = m_data.ClearLog;
            chkLoginLog.Checked = m_data.LoginLogEnable;
            chkSmsLog.Checked = m_data.SmsLogEnable;
            chkImLog.Checked = m_data.ImLogEnable;
            chkMailLog.Checked = m_data.MailLogEnable;
            chkOptLog.Checked = m_data.OptLogEnable;

            ESApplicationRepo objAppRepo = new ESApplicationRepo();
            objAppRepo.Connect(AppState.ConnectionState, "", "");
            string strAppIds = m_data.AppIds;
            string[] arrAppIds = strAppIds.Split(',');
            string strAppNames = "";
            // Split on an empty string yields one empty element, which int.Parse would reject, so
            // an empty id list is skipped entirely.
            if (string.IsNullOrEmpty(m_data.AppIds) == false)
            {
                foreach (string appId in arrAppIds)
                {
                    cESApplication objAppInfo = objAppRepo.GetOne(int.Parse(appId));
                    if (objAppRepo.ErrNumber != 0)
                    {
                        MessageHelper.OpenErrorDialog(this, objAppRepo.ErrNumber, objAppRepo.ErrDescription, this.Text);
                        return;
                    }
                    // Ids come from the fetched records rather than the stored string, so
                    // m_strAppIds is rebuilt from what the repository returns.
                    Pubfunc.f_appItemToList(objAppInfo.AppId.ToString(), ref m_strAppIds, ",", false);
                    Pubfunc.f_appItemToList(objAppInfo.AppName, ref strAppNames, ",", false);
                }
            }
            // The plan's stored id list is replaced with the rebuilt one before any save.
            m_data.AppIds = m_strAppIds;
            txtAppList.Text = strAppNames;
        }
        //界面状态控制
        form_StatusChane(null, null);
    }
    #endregion
    #region 选择计划时间
    private void selectSchedule(object sender, EventArgs e)
    {
        ScheduleEditForm frm = new ScheduleEditForm();
        // On cancel the text stays as it was.
        if (frm.ShowScheduleDialog(this, "", m_objSchedule) == DialogResult.OK)
        {
            txtSchedule.Text = m_objSchedule.Description();
        }
    }
    #endregion
    #region 选择应用
    private void selectAppList(object sender, EventArgs e)
    {
        AppPickerDialog frm = new AppPickerDialog();
        // Ids and names are passed by ref so the picker can replace both lists; the text is
        // refreshed only on OK.
        if (frm.ShowPicker(this, ref m_strAppIds, ref m_strAppNames, BackupPlanKind.tp_BkPlan) == DialogResult.OK)
        {
            txtAppList.Text = m_strAppNames;
        }
    }
    #endregion
    #region 选择备份路径
    private void selectPath(object sender, EventArgs e)
    {
        string strPath = "";
        // An empty result, such as a cancelled dialog, leaves the current path unchanged.
        strPath = FolderPicker.SelectFolder("");
        if (!string.IsNullOrEmpty(strPath))
        {
            txtPath.Text = strPath;
        }
    }
    #endregion
    #region 界面状态控制
    /// <summary>
    /// Wired to chkHandleOld.CheckedChanged and also called once at the end of form_Load, so the
    /// enabled state matches the box on first display.
    /// </summary>
    private void form_StatusChane(object sender, EventArgs e)
    {
        //旧日志处理状态
        txtDelNumber.Enabled = chkHandleOld.Checked;
        cboUnit.Enabled = chkHandleOld.Checked;
    }
    #endregion
    #region 关闭
    /// <summary>
    /// Marks the result as Cancel; nothing from the form is written to the repository.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
    {
        //关闭窗口
        this.Close();
        this.DialogResult = DialogResult.Cancel;
    }
    #endregion
    #region 保存并执行
    /// <summary>
    /// Order matters: validate, copy the controls into m_data, then save. Save takes m_data by ref,
    /// and the refresh message and the OK result follow only a successful save.
    /// </summary>
    private void btnSaveExec_Click(object sender, EventArgs e)
    {
        if (!f_CheckInput()) return;
        saveData();
        if (!m_repo.Save(ref m_data))
        {
            MessageHelper.OpenErrorDialog(this, m_repo.ErrNumber, m_repo.ErrDescription, this.Text);
            return;
        }
        ImClient objIma = new ImClient();
        cMsgInfo ojbMsgInfo = new cMsgInfo();
        ojbMsgInfo.MsgType = CESEnum_IMmsgType.tp_bkplan;   //发送通知消息
        ojbMsgInfo.ESop = CESEnum_IMesop.tp_Refresh;
        objIma.SendMsg(CLPubFunc.BK_EVENT_PLAN, AppState.ConnectionState.port, AppState.ConnectionState.proxy, ojbMsgInfo, null);
        this.DialogResult = DialogResult.OK;
        //关闭窗口
        this.Close();
    }
    #region 检查输入
    /// <summary>
    /// Runs the checks in a fixed order. The first failure shows its own error code and returns
    /// false, so at most one message appears.
    /// </summary>
    private bool f_CheckInput()
    {
        if (string.IsNullOrEmpty(txtAppList.Text.Trim()))
        {
            MessageHelper.OpenErrorDialog(this, -2147217890, LocalizationHelper.TranslateKey(3614, ""), this.Text);
            return false;
        }
        if (string.IsNullOrEmpty(txtSchedule.Text.Trim()))
        {
            MessageHelper.OpenErrorDialog(this, -2147217887, LocalizationHelper.TranslateKey(3617, ""), this.Text);
            return false;
        }
        if (string.IsNullOrEmpty(txtTaskName.Text.Trim()))
        {
            MessageHelper.OpenErrorDialog(this, -2147217886, LocalizationHelper.TranslateKey(3617, ""), this.Text);
            return false;
        }
        // The uniqueness query runs only when the name differs from the loaded plan's name, so an
        // edited plan can keep its own name. A false result with a non-zero ErrNumber is a query
        // failure rather than a duplicate name.
        if (txtTaskName.Text.Trim() != m_data.TaskName
            && m_repo.CheckUnique(txtTaskName.Text.Trim()) == false)
        {
            if (m_repo.ErrNumber != 0)
            {
                MessageHelper.OpenErrorDialog(this, m_repo.ErrNumber, m_repo.ErrDescription, this.Text);
            }
            else
            {
                MessageHelper.OpenErrorDialog(this, -2147217885, LocalizationHelper.FormatPlaceholders(3619, new string[] { txtTaskName.Text.Trim() }), this.Text);
            }
            this.txtTaskName.Focus();
            return false;
        }
        if (string.IsNullOrEmpty(txtPath.Text.Trim()))
        {
            MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey("1719", "93"), this.Text);
            return false;
        }
        // At least one log type must be selected; otherwise LogScope would be saved as 0.
        if (!chkLoginLog.Checked && !chkSmsLog.Checked && !chkImLog.Checked
            && !chkMailLog.Checked && !chkOptLog.Checked)
        {
            MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey("1723", "237"), this.Text);
            return false;
        }
        return true;
    }
    #endregion
    #region 保存计划数据（m_data）
    /// <summary>
    /// Does not validate, so callers run f_CheckInput first.
    /// </summary>
    private void saveData()
    {
        m_data.TaskName = txtTaskName.Text.Trim();
        m_data.Path = txtPath.Text.Trim();
        m_data.Schedule = m_objSchedule;
        m_data.DelOld = chkHandleOld.Checked;
        // An empty or non-numeric count is saved as 0. The count and unit are copied even when
        // chkHandleOld is unchecked; DelOld tells which applies.
        int iDelNum;
        // For example, "abc" or "" stores 0, while " 30 " is trimmed and stores 30.
        m_data.DelNum = int.TryParse(txtDelNumber.Text.Trim(), out iDelNum) ? iDelNum : 0;
        m_data.DelUnit = cboUnit.SelectedIndex;
        m_data.AppIds = m_strAppIds;
        m_data.ClearLog = chkClearLog.Checked;
        // Each checkbox adds its own bit: login 1, SMS 2, IM 4, mail 8, operation 16. For example,
        // login plus mail gives 9, and all five give 31.
        int logScope = 0;
        if (chkLoginLog.Checked)
            logScope += 1;
        if (chkSmsLog.Checked)
            logScope += 2;
        if (chkImLog.Checked)
            logScope += 4;
        if (chkMailLog.Checked)
            logScope += 8;
        if (chkOptLog.Checked)
            logScope += 16;
        m_data.LogScope = logScope;
    }
    #endregion
    #endregion
    #region 测试执行
    /// <summary>
    /// Runs the plan once through Exec without saving it. m_data still keeps the copied values in
    /// memory afterwards.
    /// </summary>
    private void btnExec_Click(object sender, EventArgs e)
    {
        if (!f_CheckInput()) return;
        saveData();
        if (!m_repo.Exec(m_data))
        {
            MessageHelper.OpenErrorDialog(this, m_repo.ErrNumber, m_repo.ErrDescription, this.Text);
            return;
        }
        MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(3615, ""), false, "");
        return;
    }
    #endregion
    #endregion
    #region 释放资源
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion
    #region 窗体设计器生成的代码
    /// <summary>
    /// Lays out the controls and wires every event handler used above. All five log-type boxes
    /// start checked, so a new plan covers every log type by default.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblTaskName = new MetroLabel();
        this.txtTaskName = new MetroTextBox();
        this.grpApp = new GroupBox();
        this.btnSelectApp = new MetroButton();
        this.txtAppList = new MetroTextBox();
        this.grpPath = new GroupBox();
        this.cboUnit = new MyNoEditCbo();
        this.txtDelNumber = new MetroTextBox();
        this.chkHandleOld = new MetroCheckBox();
        this.btnSelectPath = new MetroButton();
        this.txtPath = new MetroTextBox();
        this.lblPath = new MetroLabel();
        this.grpSchedule = new GroupBox();
        this.btnSelectSchedule = new MetroButton();
        this.txtSchedule = new MetroTextBox();
        this.btnExec = new MetroButton();
        this.btnSaveExec = new MetroButton();
        this.btnClose = new MetroButton();
        this.chkClearLog = new MetroCheckBox();
        this.grpLogType = new GroupBox();
        this.chkOptLog = new MetroCheckBox();
        this.chkMailLog = new MetroCheckBox();
        this.chkImLog = new MetroCheckBox();
        this.chkSmsLog = new MetroCheckBox();
        this.chkLoginLog = new MetroCheckBox();
        this.grpApp.SuspendLayout();
        this.grpPath.SuspendLayout();
        this.grpSchedule.SuspendLayout();
        this.grpLogType.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblTaskName
        // 
        this.lblTaskName.AutoSize = true;
        this.lblTaskName.Location = new Point(10, 40);
        this.lblTaskName.Name = "lblTaskName";
        this.lblTaskName.Size = new Size(79, 20);
        this.lblTaskName.TabIndex = 0;
        this.lblTaskName.Tag = "";
        this.lblTaskName.Text = "";
        // 
        // txtTaskName
        // 
        this.txtTaskName.CustomButton.Image = null;
        this.txtTaskName.CustomButton.Location = new Point(291, 1);
        this.txtTaskName.CustomButton.Name = "";
        this.txtTaskName.CustomButton.Size = new Size(23, 23);
        this.txtTaskName.CustomButton.Style = MetroColorStyle.Blue;
        this.txtTaskName.CustomButton.TabIndex = 1;
        this.txtTaskName.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtTaskName.CustomButton.UseSelectable = true;
        this.txtTaskName.CustomButton.Visible = false;
        this.txtTaskName.Lines = new string[0];
        this.txtTaskName.Location = new Point(96, 38);
        this.txtTaskName.MaxLength = 32767;
        this.txtTaskName.Name = "txtTaskName";
        this.txtTaskName.PasswordChar = '\0';
        this.txtTaskName.ScrollBars = ScrollBars.None;
        this.txtTaskName.SelectedText = "";
        this.txtTaskName.SelectionLength = 0;
        this.txtTaskName.SelectionStart = 0;
        this.txtTaskName.ShortcutsEnabled = true;
        this.txtTaskName.Size = new Size(315, 25);
        this.txtTaskName.TabIndex = 1;
        this.txtTaskName.UseSelectable = true;
        this.txtTaskName.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtTaskName.WaterMarkFont = new Font("", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtTaskName.WordWrap = true;
        // 
        // grpApp
        // 
        this.grpApp.BackColor = Color.Transparent;
        this.grpApp.Controls.Add(this.btnSelectApp);
        this.grpApp.Controls.Add(this.txtAppList);
        this.grpApp.Location = new Point(15, 69);
        this.grpApp.Name = "grpApp";
        this.grpApp.Size = new Size(446, 104);
        this.grpApp.TabIndex = 2;
        this.grpApp.TabStop = false;
        this.grpApp.Tag = "";
        this.grpApp.Text = "";
        // 
        // btnSelectApp
        // 
        this.btnSelectApp.Location = new Point(402, 73);
        this.btnSelectApp.Name = "btnSelectApp";
        this.btnSelectApp.Size = new Size(38, 23);
        this.btnSelectApp.TabIndex = 1;
        this.btnSelectApp.Text = "";
        this.btnSelectApp.UseSelectable = true;
        this.btnSelectApp.Click += new EventHandler(this.selectAppList);
        // 
        // txtAppList
        // 
        this.txtAppList.BackColor = Color.White;
        this.txtAppList.CustomButton.Image = null;
        this.txtAppList.CustomButton.Location = new Point(310, 2);
        this.txtAppList.CustomButton.Name = "";
        this.txtAppList.CustomButton.Size = new Size(71, 71);
        this.txtAppList.CustomButton.Style = MetroColorStyle.Blue;
        this.txtAppList.CustomButton.TabIndex = 1;
        this.txtAppList.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtAppList.CustomButton.UseSelectable = true;
        this.txtAppList.CustomButton.Visible = false;
        this.txtAppList.Lines = new string[0];
        this.txtAppList.Location = new Point(12, 20);
        this.txtAppList.MaxLength = 32767;
        this.txtAppList.Multiline = true;
        this.txtAppList.Name = "txtAppList";
        this.txtAppList.PasswordChar = '\0';
        this.txtAppList.ReadOnly = true;
        this.txtAppList.ScrollBars = ScrollBars.None;
        this.txtAppList.SelectedText = "";
        this.txtAppList.SelectionLength = 0;
        this.txtAppList.SelectionStart = 0;
        this.txtAppList.ShortcutsEnabled = true;
        this.txtAppList.Size = new Size(384, 76);
        this.txtAppList.TabIndex = 0;
        this.txtAppList.UseSelectable = true;
        this.txtAppList.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtAppList.WaterMarkFont = new Font("", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtAppList.WordWrap = true;
        // 
        // grpPath
        // 
        this.grpPath.BackColor = Color.Transparent;
        this.grpPath.Controls.Add(this.cboUnit);
        this.grpPath.Controls.Add(this.txtDelNumber);
        this.grpPath.Controls.Add(this.chkHandleOld);
        this.grpPath.Controls.Add(this.btnSelectPath);
        this.grpPath.Controls.Add(this.txtPath);
        this.grpPath.Controls.Add(this.lblPath);
        this.grpPath.Location = new Point(15, 179);
        this.grpPath.Name = "grpPath";
        this.grpPath.Size = new Size(446, 120);
        this.grpPath.TabIndex = 3;
        this.grpPath.TabStop = false;
        this.grpPath.Tag = "";
        this.grpPath.Text = "";
        // 
        // cboUnit
        // 
        this.cboUnit.DisplayMember = "";
        this.cboUnit.Font = new Font("", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
        this.cboUnit.FontSize = MetroComboBoxSize.Small;
        this.cboUnit.FormattingEnabled = true;
        this.cboUnit.ItemData = null;
        this.cboUnit.ItemHeight = 19;
        this.cboUnit.Location = new Point(275, 81);
        this.cboUnit.Name = "cboUnit";
        this.cboUnit.Size = new Size(121, 25);
        this.cboUnit.TabIndex = 8;
        this.cboUnit.UseSelectable = true;
        this.cboUnit.ValueMember = "";
        // 
        // txtDelNumber
        // 
        this.txtDelNumber.CustomButton.Image = null;
        this.txtDelNumber.CustomButton.Location = new Point(42, 1);
        this.txtDelNumber.CustomButton.Name = "";
        this.txtDelNumber.CustomButton.Size = new Size(23, 23);
        this.txtDelNumber.CustomButton.Style = MetroColorStyle.Blue;
        this.txtDelNumber.CustomButton.TabIndex = 1;
        this.txtDelNumber.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtDelNumber.CustomButton.UseSelectable = true;
        this.txtDelNumber.CustomButton.Visible = false;
        this.txtDelNumber.FontSize = MetroTextBoxSize.Small;
        this.txtDelNumber.Lines = new string[0];
        this.txtDelNumber.Location = new Point(196, 81);
        this.txtDelNumber.MaxLength = 32767;
        this.txtDelNumber.Name = "txtDelNumber";
        this.txtDelNumber.PasswordChar = '\0';
        this.txtDelNumber.ScrollBars = ScrollBars.None;
        this.txtDelNumber.SelectedText = "";
        this.txtDelNumber.SelectionLength = 0;
        this.txtDelNumber.SelectionStart = 0;
        this.txtDelNumber.ShortcutsEnabled = true;
        this.txtDelNumber.Size = new Size(66, 25);
        this.txtDelNumber.TabIndex = 7;
        this.txtDelNumber.UseSelectable = true;
        this.txtDelNumber.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtDelNumber.WaterMarkFont = new Font("", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtDelNumber.WordWrap = true;
        // 
        // chkHandleOld
        // 
        this.chkHandleOld.AutoSize = true;
        this.chkHandleOld.Location = new Point(10, 85);
        this.chkHandleOld.Name = "chkHandleOld";
        this.chkHandleOld.Size = new Size(180, 17);
        this.chkHandleOld.TabIndex = 6;
        this.chkHandleOld.Tag = "";
        this.chkHandleOld.Text = "";
        this.chkHandleOld.UseSelectable = true;
        this.chkHandleOld.CheckedChanged += new EventHandler(this.form_StatusChane);
        // 
        // btnSelectPath
        // 
        this.btnSelectPath.Location = new Point(402, 44);
        this.btnSelectPath.Name = "btnSelectPath";
        this.btnSelectPath.Size = new Size(38, 25);
        this.btnSelectPath.TabIndex = 2;
        this.btnSelectPath.Text = "";
        this.btnSelectPath.UseSelectable = true;
        this.btnSelectPath.Click += new EventHandler(this.selectPath);
        // 
        // txtPath
        // 
        this.txtPath.BackColor = Color.White;
        this.txtPath.CustomButton.Image = null;
        this.txtPath.CustomButton.Location = new Point(344, 1);
        this.txtPath.CustomButton.Name = "";
        this.txtPath.CustomButton.Size = new Size(23, 23);
        this.txtPath.CustomButton.Style = MetroColorStyle.Blue;
        this.txtPath.CustomButton.TabIndex = 1;
        this.txtPath.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtPath.CustomButton.UseSelectable = true;
        this.txtPath.CustomButton.Visible = false;
        this.txtPath.Lines = new string[0];
        this.txtPath.Location = new Point(28, 44);
        this.txtPath.MaxLength = 32767;
        this.txtPath.Name = "txtPath";
        this.txtPath.PasswordChar = '\0';
        this.txtPath.ScrollBars = ScrollBars.None;
        this.txtPath.SelectedText = "";
        this.txtPath.SelectionLength = 0;
        this.txtPath.SelectionStart = 0;
        this.txtPath.ShortcutsEnabled = true;
        this.txtPath.Size = new Size(368, 25);
        this.txtPath.TabIndex = 1;
        this.txtPath.UseSelectable = true;
        this.txtPath.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtPath.WaterMarkFont = new Font("", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtPath.WordWrap = true;
        // 
        // lblPath
        // 
        this.lblPath.AutoSize = true;
        this.lblPath.Location = new Point(10, 21);
        this.lblPath.Name = "lblPath";
        this.lblPath.Size = new Size(121, 20);
        this.lblPath.TabIndex = 0;
        this.lblPath.Tag = "";
        this.lblPath.Text = "";
        // 
        // grpSchedule
        // 
        this.grpSchedule.BackColor = Color.Transparent;
        this.grpSchedule.Controls.Add(this.btnSelectSchedule);
        this.grpSchedule.Controls.Add(this.txtSchedule);
        this.grpSchedule.Location = new Point(15, 305);
        this.grpSchedule.Name = "grpSchedule";
        this.grpSchedule.Size = new Size(446, 115);
        this.grpSchedule.TabIndex = 4;
        this.grpSchedule.TabStop = false;
        this.grpSchedule.Tag = "";
        this.grpSchedule.Text = "";
        // 
        // btnSelectSchedule
        // 
        this.btnSelectSchedule.Location = new Point(382, 75);
        this.btnSelectSchedule.Name = "btnSelectSchedule";
        this.btnSelectSchedule.Size = new Size(58, 25);
        this.btnSelectSchedule.TabIndex = 1;
        this.btnSelectSchedule.Tag = "";
        this.btnSelectSchedule.Text = "";
        this.btnSelectSchedule.UseSelectable = true;
        this.btnSelectSchedule.Click += new EventHandler(this.selectSchedule);
        // 
        // txtSchedule
        // 
        this.txtSchedule.BackColor = Color.White;
        this.txtSchedule.CustomButton.Image = null;
        this.txtSchedule.CustomButton.Location = new Point(286, 2);
        this.txtSchedule.CustomButton.Name = "";
        this.txtSchedule.CustomButton.Size = new Size(75, 75);
        this.txtSchedule.CustomButton.Style = MetroColorStyle.Blue;
        this.txtSchedule.CustomButton.TabIndex = 1;
        this.txtSchedule.CustomButton.Theme = MetroThemeStyle.Light;
        this.txtSchedule.CustomButton.UseSelectable = true;
        this.txtSchedule.CustomButton.Visible = false;
        this.txtSchedule.Lines = new string[0];
        this.txtSchedule.Location = new Point(12, 20);
        this.txtSchedule.MaxLength = 32767;
        this.txtSchedule.Multiline = true;
        this.txtSchedule.Name = "txtSchedule";
        this.txtSchedule.PasswordChar = '\0';
        this.txtSchedule.ReadOnly = true;
        this.txtSchedule.ScrollBars = ScrollBars.None;
        this.txtSchedule.SelectedText = "";
        this.txtSchedule.SelectionLength = 0;
        this.txtSchedule.SelectionStart = 0;
        this.txtSchedule.ShortcutsEnabled = true;
        this.txtSchedule.Size = new Size(364, 80);
        this.txtSchedule.TabIndex = 0;
        this.txtSchedule.UseSelectable = true;
        this.txtSchedule.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.txtSchedule.WaterMarkFont = new Font("", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.txtSchedule.WordWrap = true;
        // 
        // btnExec
        // 
        this.btnExec.Location = new Point(15, 546);
        this.btnExec.Name = "btnExec";
        this.btnExec.Size = new Size(75, 25);
        this.btnExec.TabIndex = 5;
        this.btnExec.Tag = "";
        this.btnExec.Text = "";
        this.btnExec.UseSelectable = true;
        this.btnExec.Click += new EventHandler(this.btnExec_Click);
        // 
        // btnSaveExec
        // 
        this.btnSaveExec.Highlight = true;
        this.btnSaveExec.Location = new Point(305, 546);
        this.btnSaveExec.Name = "btnSaveExec";
        this.btnSaveExec.Size = new Size(75, 25);
        this.btnSaveExec.TabIndex = 6;
        this.btnSaveExec.Tag = "";
        this.btnSaveExec.Text = "";
        this.btnSaveExec.UseSelectable = true;
        this.btnSaveExec.Click += new EventHandler(this.btnSaveExec_Click);
        // 
        // btnClose
        // 
        this.btnClose.Location = new Point(386, 546);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new Size(75, 25);
        this.btnClose.TabIndex = 9;
        this.btnClose.Tag = "";
        this.btnClose.Text = "";
        this.btnClose.UseSelectable = true;
        this.btnClose.Click += new EventHandler(this.btnClose_Click);
        // 
        // chkClearLog
        // 
        this.chkClearLog.AutoSize = true;
        this.chkClearLog.Location = new Point(15, 518);
        this.chkClearLog.Name = "chkClearLog";
        this.chkClearLog.Size = new Size(108, 17);
        this.chkClearLog.TabIndex = 10;
        this.chkClearLog.Tag = "";
        this.chkClearLog.Text = "";
        this.chkClearLog.UseSelectable = true;
        // 
        // grpLogType
        // 
        this.grpLogType.Controls.Add(this.chkOptLog);
        this.grpLogType.Controls.Add(this.chkMailLog);
        this.grpLogType.Controls.Add(this.chkImLog);
        this.grpLogType.Controls.Add(this.chkSmsLog);
        this.grpLogType.Controls.Add(this.chkLoginLog);
        this.grpLogType.Location = new Point(15, 426);
        this.grpLogType.Name = "grpLogType";
        this.grpLogType.Size = new Size(446, 78);
        this.grpLogType.TabIndex = 11;
        this.grpLogType.TabStop = false;
        this.grpLogType.Tag = "";
        this.grpLogType.Text = "";
        // 
        // chkOptLog
        // 
        this.chkOptLog.AutoSize = true;
        this.chkOptLog.Checked = true;
        this.chkOptLog.CheckState = CheckState.Checked;
        this.chkOptLog.Location = new Point(230, 48);
        this.chkOptLog.Name = "chkOptLog";
        this.chkOptLog.Size = new Size(72, 17);
        this.chkOptLog.TabIndex = 8;
        this.chkOptLog.Tag = "";
        this.chkOptLog.Text = "";
        this.chkOptLog.UseSelectable = true;
        // 
        // chkMailLog
        // 
        this.chkMailLog.AutoSize = true;
        this.chkMailLog.Checked = true;
        this.chkMailLog.CheckState = CheckState.Checked;
        this.chkMailLog.Location = new Point(121, 48);
        this.chkMailLog.Name = "chkMailLog";
        this.chkMailLog.Size = new Size(72, 17);
        this.chkMailLog.TabIndex = 8;
        this.chkMailLog.Tag = "";
        this.chkMailLog.Text = "";
        this.chkMailLog.UseSelectable = true;
        // 
        // chkImLog
        // 
        this.chkImLog.AutoSize = true;
        this.chkImLog.Checked = true;
        this.chkImLog.CheckState = CheckState.Checked;
        this.chkImLog.Location = new Point(12, 48);
        this.chkImLog.Name = "chkImLog";
        this.chkImLog.Size = new Size(72, 17);
        this.chkImLog.TabIndex = 8;
        this.chkImLog.Tag = "";
        this.chkImLog.Text = "";
        this.chkImLog.UseSelectable = true;
        // 
        // chkSmsLog
        // 
        this.chkSmsLog.AutoSize = true;
        this.chkSmsLog.Checked = true;
        this.chkSmsLog.CheckState = CheckState.Checked;
        this.chkSmsLog.Location = new Point(121, 25);
        this.chkSmsLog.Name = "chkSmsLog";
        this.chkSmsLog.Size = new Size(72, 17);
        this.chkSmsLog.TabIndex = 8;
        this.chkSmsLog.Tag = "";
        this.chkSmsLog.Text = "";
        this.chkSmsLog.UseSelectable = true;
        // 
        // chkLoginLog
        // 
        this.chkLoginLog.AutoSize = true;
        this.chkLoginLog.Checked = true;
        this.chkLoginLog.CheckState = CheckState.Checked;
        this.chkLoginLog.Location = new Point(12, 25);
        this.chkLoginLog.Name = "chkLoginLog";
        this.chkLoginLog.Size = new Size(72, 17);
        this.chkLoginLog.TabIndex = 8;
        this.chkLoginLog.Tag = "";
        this.chkLoginLog.Text = "";
        this.chkLoginLog.UseSelectable = true;
        // 
        // PlanEditorForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(475, 586);
        this.Controls.Add(this.grpLogType);
        this.Controls.Add(this.chkClearLog);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnSaveExec);
        this.Controls.Add(this.btnExec);
        this.Controls.Add(this.grpSchedule);
        this.Controls.Add(this.grpPath);
        this.Controls.Add(this.grpApp);
        this.Controls.Add(this.txtTaskName);
        this.Controls.Add(this.lblTaskName);
        this.Name = "PlanEditorForm";
        this.Tag = "";
        this.Text = "";
        this.Load += new EventHandler(this.form_Load);
        this.grpApp.ResumeLayout(false);
        this.grpPath.ResumeLayout(false);
        this.grpPath.PerformLayout();
        this.grpSchedule.ResumeLayout(false);
        this.grpLogType.ResumeLayout(false);
        this.grpLogType.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
