/*
 * Edits one backup plan in a modal dialog. ShowEditor stores the plan id. The Load handler then
 * fills in defaults and, for a nonzero id, reads the plan and its applications from the
 * repositories into the controls. The fields m_sSelectAppIds, m_Schedule and m_BK are shared by
 * all handlers. m_BKPlanDB is connected in OnFormLoad and reused by CheckInfo, saving and manual
 * backup, so those depend on Load having run. Save and manual backup both run CheckInfo, then
 * SetValue on m_BK, then Save or Exec. SelApp() and CheckBoxChange recompute which copy-to and
 * delete-count controls are enabled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CLDBCommon;

/// <summary>
/// 备份
/// </summary>
internal partial class BackUpPlanForm : BaseForm
{
    #region 构造
    public BackUpPlanForm()
    {
        InitializeComponent();
    }
    #endregion

    #region 属性及变量
    /// <summary>
    /// Zero means a new plan; any other value makes OnFormLoad read that plan from m_BKPlanDB.
    /// </summary>
    int m_iId;                                    //任务ID
    /// <summary>
    /// Comma-separated application ids, e.g. "3,7". It is rebuilt from the stored plan in
    /// OnFormLoad, replaced by the picker, scanned by SelApp() and written to AppIds by SetValue.
    /// </summary>
    string m_sSelectAppIds = "";                  //要备份的应用ID
    string m_sSelectAppNames = "";                //要备份的应用名
    ESSchedule m_Schedule = new ESSchedule();     //调度策略
    ESBKPlanRepo m_BKPlanDB = new ESBKPlanRepo();  //备份表
    /// <summary>
    /// Starts as an empty plan and is replaced by the loaded one when editing. CheckInfo compares
    /// its TaskName to detect a rename, and SetValue writes the form's values into it before Save
    /// or Exec.
    /// </summary>
    cESBKPlan m_BK = new cESBKPlan();           //备份对象
    #endregion

    #region 公共方法
    /// <summary>
    /// 启动窗体
    /// </summary>
    /// <param name="frm">父窗体</param>
    /// <param name="id">备份计划ID，为0时新建</param>
    public DialogResult ShowEditor(Form frm, int id = 0)
    {
        this.m_iId = id;
        this.StartPosition = FormStartPosition.CenterParent;
        // Blocks until the form closes: SaveBKPlan sets OK on success and Canel sets Cancel.
        return this.ShowDialog(frm);
    }
    #endregion

    #region 事件
    //表单加载
    private void OnFormLoad(object sender, EventArgs e)
    {
        //版本检查
        if (AppState.ServerIniSettings.dbmsType == DBMSTypes.MSDE)
        {
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey("3894", "1166"), false, "");
            this.Close();
        }

        //加载
        if (AppState.IsSpecialDatabase())
        {
            // In special-database mode the user can browse for the local target path; otherwise
            // its browse button is disabled.
            this.lblTargetDir.Text = LocalizationHelper.TranslateKey(3601, "");
            this.btnSelTarget.Enabled = true;
            this.txtSelTargetDir.Enabled = true;
        }
        else
        {
            this.lblTargetDir.Text = LocalizationHelper.TranslateKey(3616, "");
            this.btnSelTarget.Enabled = false;
        }
        // Defaults for a new plan; the editing branch below overwrites the name, path, count and
        // combo selection from the stored plan.
        this.txtAppName.Text = LocalizationHelper.TranslateKey(3605, "");
        this.txtSelTargetDir.Text = System.Windows.Forms.Application.StartupPath;
        for (int i = 0; i < 3; i++)
        {
            // Adds three entries from the consecutive keys 3609, 3610 and 3611. SetValue stores
            // the selected index as DelUnit, and loading sets SelectedIndex from it, so the entry
            // order must match the stored values.
            cboTargetNFS.AddItem(LocalizationHelper.TranslateKey(3609 + i, ""), "", true);
        }
        this.cboTargetNFS.SelectedIndex = 1;
        this.txtDelSessionNum.Text = "20";

        //绑定备份表
        m_BKPlanDB.Connect(AppState.ConnectionState, "", "");
        // On a read error the handler returns early, which skips the enable-state refresh at the
        // end of this method.
        if (m_iId != 0)
        {
            m_BK = m_BKPlanDB.GetOne(m_iId);
            if (m_BKPlanDB.ErrNumber != 0)
            {
                MessageHelper.OpenErrorDialog(this, m_BKPlanDB.ErrNumber, m_BKPlanDB.ErrDescription, this.Text);
                return;
            }

            //绑定控件
            this.txtAppName.Text = m_BK.TaskName;
            this.txtSelTargetDir.Text = m_BK.Path;
            if (m_BK.DelOld)
            {
                // Setting Checked raises CheckedChanged only when the value actually changes; the
                // explicit CheckBoxChange call further down covers the unchanged case.
                this.chkDelSession.Checked = true;
            }
            else
            {
                this.chkDelSession.Checked = false;
            }
            this.txtDelSessionNum.Text = m_BK.DelNum.ToString();
            this.cboTargetNFS.SelectedIndex = m_BK.DelUnit;
            m_Schedule = m_BK.Schedule;
            this.txtPolicyDesc.Text = m_Schedule.Description();

            //绑定所备份的应用
            ESApplicationRepo appDB = new ESApplicationRepo();
            appDB.Connect(AppState.ConnectionState, "", "");
            // Each stored id must be an integer, since int.Parse throws otherwise. Each id is
            // looked up so its name can be shown, and m_sSelectAppIds is rebuilt from the ids the
            // repository returns.
            string[] ids = m_BK.AppIds.Split(',');
            string appNames = "";
            if (!string.IsNullOrEmpty(m_BK.AppIds))
            {
                for (int i = 0; i < ids.Length; i++)
                {
                    cESApplication app = appDB.GetOne(int.Parse(ids[i]));
                    if (appDB.ErrNumber != 0)
                    {
                        MessageHelper.OpenErrorDialog(this, appDB.ErrNumber, appDB.ErrDescription, this.Text);
                        return;
                    }

                    // Ids are added with "," and names with "、" through Pubfunc.f_appItemToList.
                    // Only the local appNames reaches txtAppInfo; m_sSelectAppNames is left as it
                    // was.
                    Pubfunc.f_appItemToList(app.AppId.ToString(), ref m_sSelectAppIds, ",", false);
                    Pubfunc.f_appItemToList(app.AppName, ref appNames, "、", false);
                }
            }
            m_BK.AppIds = m_sSelectAppIds;
            this.txtAppInfo.Text = appNames;

            //如果有网络目录备份
            if (m_BK.BkNFSFile)
            {
                // Checking the box first fires Copy2NFSDirChanged, which in special-database mode
                // copies the target path into txtCopy2NFSDir. Assigning FilePath on the next line
                // afterwards makes the stored path win.
                this.chkCopy2NFSDir.Checked = true;
                this.txtCopy2NFSDir.Text = m_BK.FilePath;
            }
            else
            {
                this.chkCopy2NFSDir.Checked = false;
            }
        }

        //控件启用控制
        this.chkDelSession.Enabled = AppState.IsSpecialDatabase();
        if (!AppState.IsSpecialDatabase())
        {
            this.chkDelSession.Checked = false;
        }

        //绑定更改事件
        this.CheckBoxChange(null, null);
        // Recomputes the copy-to controls for the application ids just loaded.
        this.SelApp();
    }//--函数结束

    //选择时间策略
    private void SelSch(object sender, EventArgs e)
    {
        ScheduleEditForm obj = new ScheduleEditForm();
        // The dialog receives m_Schedule itself. Because the field is not reassigned here, the
        // refreshed description can only reflect changes made to that passed object.
        if (obj.ShowScheduleDialog(this, "", m_Schedule) == DialogResult.OK)
        {
            this.txtPolicyDesc.Text = m_Schedule.Description();
        }
    }

    //选择被备份的应用
    private void SelApp(object sender, EventArgs e)
    {
        AppPickerDialog frm = new AppPickerDialog();
        // Both strings are passed by ref, so the picker can replace the id and name lists
        // directly.
        if (frm.ShowPicker(this, ref m_sSelectAppIds, ref m_sSelectAppNames, BackupPlanKind.tp_BkPlan) == DialogResult.OK)
        {
            txtAppInfo.Text = m_sSelectAppNames;  
        }

        //刷新控件状态
        this.SelApp();
    }

    //根据所选应用是否关联NFS服务器，控制复制到外部目录的控件
    bool SelApp()
    {
        // Becomes true as soon as one selected application has an NFS server according to
        // FindNFSServer. For ids "3,7" where only 7 has one, it checks 3, then 7, and stops.
        bool bHasDBLevel = false;
        ESBackUpRepo logDB = new ESBackUpRepo();
        logDB.Connect(AppState.ConnectionState, "", "");
        if (!string.IsNullOrEmpty(this.m_sSelectAppIds))
        {
            string ids = this.m_sSelectAppIds;
            foreach(string id in ids.Split(','))
            {
                if (logDB.FindNFSServer(int.Parse(id)))
                {
                    bHasDBLevel = true;
                    break;
                }
            }
        }
      
        
        // With an NFS-linked application the checkbox is enabled. In special-database mode the
        // path box is editable but its browse button stays off. Elsewhere the path box and button
        // are enabled only if the box is already checked; an unchecked box leaves their state
        // untouched.
        if(bHasDBLevel)
        {
            this.chkCopy2NFSDir.Enabled = true;

            if (AppState.IsSpecialDatabase())
            {
                this.txtCopy2NFSDir.Enabled = true;
                this.btnSelCopy2Dir.Enabled = false;
            }
            else if (this.chkCopy2NFSDir.Checked)
            {
                this.txtCopy2NFSDir.Enabled = true;
                this.btnSelCopy2Dir.Enabled = true;
            }
        }
        else
        {
            // Disabling does not clear Checked, so CheckInfo and SetValue still read the box's
            // current value.
            this.chkCopy2NFSDir.Enabled = false;
            this.txtCopy2NFSDir.Enabled = false;
            this.btnSelCopy2Dir.Enabled = false;
        }
        // Returns true in every case; the callers shown ignore the result.
        return true;
    }

    //选择本机存储路径
    private void SelTargetDir(object sender, EventArgs e)
    {
        // An empty result from FolderPicker leaves the current target path unchanged.
        string sPath = "";
        //选择文件夹
        sPath = FolderPicker.SelectFolder("");
        //设置
        if (!string.IsNullOrEmpty(sPath))
        {
            this.txtSelTargetDir.Text = sPath;
        }
    }

    //删除文件数量选中状态更改
    private void CheckBoxChange(object sender, EventArgs e)
    {
        // The count box and the combo both follow chkDelSession, because together they set how
        // many old backups are kept.
        this.txtDelSessionNum.Enabled = this.chkDelSession.Checked;
        this.cboTargetNFS.Enabled = this.chkDelSession.Checked;
    }//--退出

    //复制到NFS目录改变
    private void Copy2NFSDirChanged(object sender, EventArgs e)
    {
        // Unchecking only disables entry; the text stays, but SetValue stores an empty FilePath
        // whenever the box is unchecked.
        if (!this.chkCopy2NFSDir.Checked)
        {
            this.txtCopy2NFSDir.Enabled = false;
            this.btnSelCopy2Dir.Enabled = false;
            return;
        }
        // Special-database mode copies the local target path instead of enabling browsing, and
        // keeps the enable state SelApp() set.
        if (AppState.IsSpecialDatabase())
        {
            this.txtCopy2NFSDir.Text = this.txtSelTargetDir.Text;
            return;
        }
        this.txtCopy2NFSDir.Enabled = true;
        this.btnSelCopy2Dir.Enabled = true;
    }

    //退出
    private void Canel(object sender, EventArgs e)
    {
        this.Close();
        this.DialogResult = DialogResult.Cancel;
    }//--退出

    // 保存
    private void SaveBKPlan(object sender, EventArgs e)
    {
        //验证
        if (!CheckInfo())
        {
            return;
        }
        //赋值
        SetValue(m_BK);

        //保存到数据库
        if (!m_BKPlanDB.Save(ref m_BK))
        {
            // On failure the form stays open with m_BK already holding the edited values, so
            // another click retries with them.
            MessageHelper.OpenErrorDialog(this, m_BKPlanDB.ErrNumber, m_BKPlanDB.ErrDescription, this.Text);
            return;
        }
        // After a successful save, an Update message is sent on "AC_BKPLAN" using the connection's
        // port and proxy, and then the dialog closes with OK.
        ImClient ima = new ImClient();
        cMsgInfo msg = new cMsgInfo();
        msg.MsgType = CESEnum_IMmsgType.S_Normal;
        msg.ESop = CESEnum_IMesop.Update;
        ima.SendMsg("AC_BKPLAN", AppState.ConnectionState.port, AppState.ConnectionState.proxy, msg, null);

        //显示
        this.DialogResult = DialogResult.OK;
        this.Close();

    }//--函数结束

    /// <summary>
    /// 检验数据的正确性
    /// </summary>
    /// <returns></returns>
    bool CheckInfo()
    {
        // Checks run in a fixed order and stop at the first failure. The application check tests
        // the displayed names, not m_sSelectAppIds.
        if (string.IsNullOrEmpty(this.txtAppInfo.Text.Trim()))
        {
            MessageHelper.OpenErrorDialog(this, -2147217890, LocalizationHelper.TranslateKey(3614, ""), this.Text);
            return false;
        }

        if (string.IsNullOrEmpty(this.txtPolicyDesc.Text.Trim()))
        {
            MessageHelper.OpenErrorDialog(this, -2147217887, LocalizationHelper.TranslateKey(3617, ""), this.Text);
            return false;
        }

        if (string.IsNullOrEmpty(this.txtAppName.Text.Trim()))
        {
            MessageHelper.OpenErrorDialog(this, -2147217886, LocalizationHelper.TranslateKey(3617, ""), this.Text);
            return false;
        }

        // The uniqueness query runs only when the trimmed name differs from the loaded plan's
        // TaskName, so re-saving a plan under its own name skips it. A false result means a
        // database error when ErrNumber is set, and a duplicate name otherwise.
        if (this.txtAppName.Text.Trim() != this.m_BK.TaskName && !this.m_BKPlanDB.CheckUnique(this.txtAppName.Text.Trim()))
        {
            if (m_BKPlanDB.ErrNumber != 0)
            {
                MessageHelper.OpenErrorDialog(this, m_BKPlanDB.ErrNumber, m_BKPlanDB.ErrDescription, this.Text);
            }
            else
            {
                MessageHelper.OpenErrorDialog(this, -2147217885, LocalizationHelper.FormatPlaceholders(3619, new string[] { this.txtAppName.Text.Trim() }), this.Text);
            }
            this.txtAppName.Focus();
            return false;
        }

        if (string.IsNullOrEmpty(this.txtSelTargetDir.Text.Trim()))
        {
            MessageHelper.OpenErrorDialog(this, -2147217883, LocalizationHelper.TranslateKey(3621, ""), this.Text);
            return false;
        }

        // The copy path is required only when its box is checked.
        if (this.chkCopy2NFSDir.Checked && string.IsNullOrEmpty(this.txtCopy2NFSDir.Text))
        {
            MessageHelper.OpenErrorDialog(this, -2147217882, LocalizationHelper.TranslateKey(3622, ""), this.Text);
            return false;
        }
      
        return true;

    }//--函数结束

    /// <summary>
    /// 向备份对象设置值
    /// </summary>
    /// <param name="obj"></param>
    void SetValue(cESBKPlan obj)
    {
        //赋值
        obj.TaskName = this.txtAppName.Text.Trim();
        // The name and target path are trimmed; the copy path is stored as typed.
        obj.Path = this.txtSelTargetDir.Text.Trim();
        obj.Schedule = m_Schedule;
        obj.DelOld = this.chkDelSession.Checked;
        // A blank or non-numeric count is stored as 0, because nothing in CheckInfo validates this field.
        int iDelNum;
        obj.DelNum = int.TryParse(this.txtDelSessionNum.Text.Trim(), out iDelNum) ? iDelNum : 0;
        obj.DelUnit = this.cboTargetNFS.SelectedIndex;
        obj.AppIds = this.m_sSelectAppIds;
        obj.BkNFSFile = this.chkCopy2NFSDir.Checked;
        obj.FilePath = this.chkCopy2NFSDir.Checked ? this.txtCopy2NFSDir.Text : "";
        // In special-database mode a missing target folder is created here, before Save or Exec,
        // so it exists even if those calls then fail.
        if (AppState.IsSpecialDatabase() && !Directory.Exists(obj.Path))
        {
            Directory.CreateDirectory(obj.Path);
        }
    }//--函数结束

    //测试本地备份
    private void TestLocalBackup(object sender, EventArgs e)
    {
        //验证
        if (!CheckInfo())
        {
            return;
        }
        //赋值
        SetValue(m_BK);
        
        //执行备份
        if (!m_BKPlanDB.Exec(m_BK))
        {
            // Exec runs with the values just written into m_BK, even if they were never saved; on
            // failure the form stays open.
            MessageHelper.OpenErrorDialog(this, m_BKPlanDB.ErrNumber, m_BKPlanDB.ErrDescription, this.Text);
            return;
        }
        // Success is reported through ShowWarning, and the form stays open for further edits.
        MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(3615, ""), false, "");
    }//函数结束

    //选择外部存储目录
    private void SelCopy2NFSDir(object sender, EventArgs e)
    {
        // An empty result from FolderPicker keeps the existing copy path.
        string sPath = FolderPicker.SelectFolder("");
        if (!string.IsNullOrEmpty(sPath))
        {
            this.txtCopy2NFSDir.Text = sPath;
        }
    }
    #endregion
}
