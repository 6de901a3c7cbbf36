/*
 * Edits the replication settings of one database in a modal dialog. The caller passes the database
 * through ShowSettings, Load fills the screen from ESSyncSettingRepo, and Save writes the edited
 * ESSyncSetting back. The chosen role decides which tabs show: a main server keeps the
 * distribution-server page and a grid of sub servers whose subscribe scopes are edited in a popup,
 * while a sub server keeps the main-server page and, once it has a SyncId, its own scopes. A sub
 * server that saves for the first time, or renames itself, first sends an XML message over TCP to
 * the main server and blocks until a background reader thread parses the reply into m_eDbStatusId.
 * A changed listen port starts a service restart asynchronously after the save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;


using ESSync;
using MetroFramework;
using MetroFramework.Controls;

using Ocx11;

/// <summary>
/// Every handler shares m_Repo, m_SyncSetting and the two grids, and most handlers expect
/// InitSyncSetting to have assigned m_SyncSetting first.
/// </summary>
internal class SyncSettingForm : BaseForm
{
    /// <summary>
    /// Column indexes of grdScope in the order InitGridLitenning adds them. Numbering starts at 1,
    /// which this class treats as the first added column; grdSub_CellEndEdit tests column 1 the
    /// same way.
    /// </summary>
    enum ScopeGridColumn
    {
        RtName = 1,
        FilterDesc = 2,
        Direction = 3,
        SsId = 4,
        SubServerId = 5,
        SyncId = 6,
        RtId = 7
    };
    /// <summary>
    /// Column indexes of grdSub in AddCol order. SubServerId is the hidden key into
    /// m_SyncSetting.SubServers and Scopes, and SubServerNoAlt is the hidden SubServerNo_0 column,
    /// which is filled with the same number at load.
    /// </summary>
    enum SubServerGridColumn
    {
        SubServerNo = 1,
        SubServerName = 2,
        SubscribeScope = 3,
        SubServerId = 4,
        SubServerNoAlt = 5
    };
    /// <summary>
    /// Outcome of the last reply from the main server; notValid means no reply yet, and
    /// SendToMainServer resets the state to notValid before it starts polling.
    /// </summary>
    enum SyncState
    {
        notValid = 1,
        succ = 2,
        fail = 3
    }

    #region 变量定义

    /// <summary>
    /// Database key passed to ShowSettings; it is used to look up the stored setting and is copied
    /// into DB of each setting that is created, saved or sent.
    /// </summary>
    private string m_DistServer_DB;
    /// <summary>
    /// Name shown read-only in txtDbName; nothing else reads it.
    /// </summary>
    private string m_sDbName;

    /// <summary>
    /// Created and connected anew by each InitSyncSetting call; every read, save and delete goes
    /// through it, and its ErrNumber and ErrDescription feed the error dialogs.
    /// </summary>
    private ESSyncSettingRepo m_Repo;
    /// <summary>
    /// The setting being edited, either loaded from the repository or built by NewSyncSetting; a
    /// SyncId of 0 means it has never been saved and, for a sub server, has never connected to the
    /// main server.
    /// </summary>
    private ESSyncSetting m_SyncSetting;
    /// <summary>
    /// Handed to ScheduleEditForm and then read back for the description, and assigned to the
    /// setting on Save; on load it is replaced by the stored schedule object.
    /// </summary>
    private ESSchedule m_Schedule = new ESSchedule();
    /// <summary>
    /// Filled at the end of InitSyncSetting, so it is still null when NewSyncSetting runs during
    /// the first load.
    /// </summary>
    private ESDistServers m_DistServers;
    //加载画面数据时不提示修改复制角色
    private bool m_bLoading;
    /// <summary>
    /// Used only by EncryptPwd.
    /// </summary>
    private CuteNFSClass.cNFSServer m_objNet = new CuteNFSClass.cNFSServer();
    //记下修改之前的监听端口，以便判断是否修改了主机服务
    private int m_iOldPort;

    /// <summary>
    /// Connection to the main server for one request. SendToMainServer sets it, the reader thread
    /// and SendText use it, and it is set to null when the connect attempt fails or times out.
    /// </summary>
    private Socket m_socketSend;

    /// <summary>
    /// Signalled by TextReceivedCallback once BeginConnect completes; SendToMainServer waits on it
    /// for at most 3000 ms.
    /// </summary>
    private ManualResetEvent m_ManualResetEvent = new System.Threading.ManualResetEvent(false);
    /// <summary>
    /// Set by TextReceivedCallback to whether the socket ended up connected.
    /// </summary>
    private bool m_bReceiveMessage;

    /// <summary>
    /// Written by analyseDB on the reader thread and polled by SendToMainServer on the UI thread.
    /// </summary>
    private SyncState m_eDbStatusId = SyncState.notValid;
    /// <summary>
    /// Holds the error text from the main server's reply, which btnSave shows when the state is
    /// fail.
    /// </summary>
    private string m_sDtSubServerName;

    #endregion

    #region 控件定义

    private System.ComponentModel.IContainer components;
    private MetroFramework.Controls.MetroCheckBox chkUseSync;
    private MetroFramework.Controls.MetroButton btnSave;
    private MetroFramework.Controls.MetroButton btnCls;
    private System.Windows.Forms.GroupBox grpSchedule;
    private MetroFramework.Controls.MetroTextBox txtSchedDesc;
    private MetroFramework.Controls.MetroButton btnschedule;
    private MetroFramework.Controls.MetroLabel lblDbName;
    private MetroFramework.Controls.MetroLabel lblSyncRole;
    private MetroFramework.Controls.MetroTextBox txtDbName;
    private MetroFramework.Controls.MetroLabel lblTime;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tbMainSync;
    private System.Windows.Forms.TabPage tbSync;
    private System.Windows.Forms.TabPage tbScope;
    private System.Windows.Forms.TabPage tbSubSet;
    private MetroFramework.Controls.MetroButton btnGetRootPath;
    private MetroFramework.Controls.MetroTextBox txtPath;
    private MetroFramework.Controls.MetroTextBox txtNasIp;
    private MetroFramework.Controls.MetroTextBox txtNasPort;
    private MetroFramework.Controls.MetroLabel lblPath;
    private MetroFramework.Controls.MetroLabel lblNasPort;
    private MetroFramework.Controls.MetroLabel lblNasIp;
    private MetroFramework.Controls.MetroLabel lblServer;
    private Ocx11.MyGrid grdScope;
    private MetroFramework.Controls.MetroLabel lblScope;
    private Ocx11.MyGrid grdSub;
    private MetroFramework.Controls.MetroLabel lblSubServer;
    private MetroFramework.Controls.MetroTextBox txtSubServerNo;
    private MetroFramework.Controls.MetroTextBox txtSubServerName;
    private MetroFramework.Controls.MetroTextBox txtMainPort;
    private MetroFramework.Controls.MetroTextBox txtMainIp;
    private MetroFramework.Controls.MetroLabel lblSubServerNo;
    private MetroFramework.Controls.MetroLabel lblSubServerName;
    private MetroFramework.Controls.MetroLabel lblMainPort;
    private MetroFramework.Controls.MetroLabel lblMainIp;
    private MetroFramework.Controls.MetroLabel lblSubServerNoTip;
    private Ocx11.MyNoEditCbo cboSyncRole;
    private Ocx11.MyCbo cboServer;
    private MetroFramework.Controls.MetroButton btnRemove;
    private System.Windows.Forms.LinkLabel lnkRefresh;
    private MetroFramework.Controls.MetroTextBox txtNasPwd;
    private MetroFramework.Controls.MetroTextBox txtNasLogin;
    private MetroFramework.Controls.MetroLabel lblNasPwd;
    private MetroFramework.Controls.MetroLabel lblNasLogin;
    private MetroFramework.Controls.MetroTextBox txtPort;
    private MetroFramework.Controls.MetroLabel lblPort;
    private MetroFramework.Controls.MetroLabel lblNasIpTip;
    private MetroFramework.Controls.MetroLabel lblNasPortTip;
    private System.Windows.Forms.Panel pnlDistServer;

    #endregion

    #region 构造和窗体事件
    /// <summary>
    /// The designer makes cboServer a DropDownList; switching it to DropDown here lets the user
    /// type a distribution-server name that is not in the list, and Verify and Save then work from
    /// cboServer.Text.
    /// </summary>
    public SyncSettingForm()
    {
        InitializeComponent();

        this.cboServer.DropDownStyle = ComboBoxStyle.DropDown;
    }
    private void btnCls_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    private void chkUseSync_CheckedChanged(object sender, EventArgs e)
    {
        this.RefreshSyncEnabled();
    }
    /// <summary>
    /// Shared KeyPress filter for txtPort, txtMainPort and txtNasPort. Codes 48 to 57 ('0' to '9')
    /// and 8 (backspace) pass, and every other key is replaced by '\0' so that it is dropped. Save
    /// and btnGetRootPath rely on this when they call int.Parse on these boxes.
    /// </summary>
    private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
    {
        byte key = (byte)e.KeyChar;
        if (key < 48 || key > 57)
        {
            if (key != 8)
            {
                e.KeyChar = '\0';
            }
        }
    }
    /// <summary>
    /// The checkbox gates the role combo, the schedule group and all tabs; txtPort sits outside
    /// them and stays editable either way.
    /// </summary>
    private void RefreshSyncEnabled()
    {
        this.cboSyncRole.Enabled = this.chkUseSync.Checked;
        this.grpSchedule.Enabled = this.chkUseSync.Checked;
        this.tabControl1.Enabled = this.chkUseSync.Checked;
    }
    /// <summary>
    /// m_bLoading stays true while InitSyncSetting sets the role index, so
    /// cboSyncRole_SelectedIndexChanged does not ask to delete the stored setting. The grid columns
    /// must exist before InitSyncSetting fills rows.
    /// </summary>
    private void SyncSettingForm_Load(object sender, EventArgs e)
    {
        this.m_bLoading = true;
        this.RefreshSyncEnabled();
        this.InitGridLitenning();
        this.InitSyncSetting();
        this.m_bLoading = false;
    }
    #endregion

    #region 初始化画面数据
    /// <summary>
    /// 根据复制角色影响页面显示
    /// </summary>
    private void RefreshSyncRole()
    {
        // Every page is put back before any is removed, so each call starts from the full set of
        // four whatever the previous role was; tbMainSync goes in at position 0 to keep it first.
        if (!this.tabControl1.TabPages.Contains(this.tbMainSync))
        {
            this.tabControl1.TabPages.Insert(0, this.tbMainSync);
        }
        if (!this.tabControl1.TabPages.Contains(this.tbSync))
        {
            this.tabControl1.TabPages.Add(this.tbSync);
        }
        if (!this.tabControl1.TabPages.Contains(this.tbScope))
        {
            this.tabControl1.TabPages.Add(this.tbScope);
        }
        if (!this.tabControl1.TabPages.Contains(this.tbSubSet))
        {
            this.tabControl1.TabPages.Add(this.tbSubSet);
        }

        // The cast relies on the role items sitting at the positions added in InitSyncSetting (0
        // main, 1 sub); Verify also treats index 0 as the main role.
        CESEnum_SyncRole syncRole = (CESEnum_SyncRole)this.cboSyncRole.SelectedIndex;
        if (syncRole == CESEnum_SyncRole.MainSync)
        {
            this.tabControl1.TabPages.Remove(this.tbMainSync);
            this.tabControl1.TabPages.Remove(this.tbScope);
        }
        else
        {
            //从服务器不显示子服务器列表
            this.tabControl1.TabPages.Remove(this.tbSubSet);

            // A sub server that has never connected shows only the main-server page, because it
            // has no distribution server or scopes yet.
            if (m_SyncSetting.SyncId == 0)//还没连接过主服务器
            {
                this.tabControl1.TabPages.Remove(this.tbSync);
                this.tabControl1.TabPages.Remove(this.tbScope);
            }
        }

        // For a sub server the distribution-server fields stay read-only, because analyseDB fills
        // them from the main server's reply.
        this.pnlDistServer.Enabled = (syncRole == CESEnum_SyncRole.MainSync);

        // The previously selected page may just have been removed, so selection goes back to the
        // first page left.
        this.tabControl1.SelectedIndex = 0;

        this.txtPort.Visible = (syncRole == CESEnum_SyncRole.MainSync);
        this.lblPort.Visible = (syncRole == CESEnum_SyncRole.MainSync);
    }
    /// <summary>
    /// Visible columns get translated headers and widths; zero-width columns carry the ids that
    /// Save, btnRemove and the popup handlers read back. In grdSub the number column is editable
    /// (Border), and the scope column is a PopupText cell whose button and clear actions raise
    /// grdSub_PopUp and grdSub_PopClear.
    /// </summary>
    private void InitGridLitenning()
    {
        this.grdScope.ClearCols();
        this.grdScope.AddCol(LocalizationHelper.TranslateKey("RtName", "业务"), 160, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        this.grdScope.AddCol(LocalizationHelper.TranslateKey("FilterDesc", "过滤条件"), 300, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        this.grdScope.AddCol(LocalizationHelper.TranslateKey("Direction", "方向"), 100, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        this.grdScope.AddCol("SsId", 0, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        this.grdScope.AddCol("SubServerId", 0, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        this.grdScope.AddCol("SyncId", 0, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        this.grdScope.AddCol("RtId", 0, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

        // Overrides the designer's false, so btnRemove can find several checked rows through
        // get_Checked.
        this.grdSub.ChkMultiSelect = true;
        this.grdSub.ClearCols();
        this.grdSub.AddCol(LocalizationHelper.TranslateKey("SubServerNo", "服务器编号"), 90, Ocx11.MyGrid.CESEnum_GridColEditStyle.Border, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        this.grdSub.AddCol(LocalizationHelper.TranslateKey("SubServerName", "服务器名称"), 140, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        this.grdSub.AddCol(LocalizationHelper.TranslateKey("SubscribeScope", "订阅范围"), 220, Ocx11.MyGrid.CESEnum_GridColEditStyle.PopupText, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        this.grdSub.AddCol("SubServerId", 0, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);
        this.grdSub.AddCol("SubServerNo_0", 0, Ocx11.MyGrid.CESEnum_GridColEditStyle.NoEdit, Ocx11.MyGrid.CESEnum_GridColDataType.String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, false, true, false, "", DataGridViewImageCellLayout.Normal, false, 0);

        this.grdSub.MultiSelect = true;
    }
    /// <summary>
    /// Fills the screen from the stored setting, or starts a new one when nothing is stored. The
    /// role items and the dist-server names are cleared first, so Refresh, which calls this
    /// again, does not list them twice.
    /// </summary>
    private void InitSyncSetting()
    {
        this.txtDbName.Text = m_sDbName;
        this.cboSyncRole.Clear();
        this.cboServer.Items.Clear();
        this.cboSyncRole.AddItem(0, LocalizationHelper.TranslateKey("SyncRole_Main", "主服务器"), true);
        this.cboSyncRole.AddItem(1, LocalizationHelper.TranslateKey("SyncRole_Sub", "从服务器"), true);

        // A new repository on every call means lnkRefresh also reconnects before reloading.
        m_Repo = new ESSyncSettingRepo();
        m_Repo.Connect(AppState.ConnectionState, "", "");
        m_SyncSetting = m_Repo.GetOne(m_DistServer_DB);
        // On a read error the method returns before any field is filled and before the
        // distribution-server list is loaded.
        if (m_Repo.ErrNumber != 0)
        {
            MessageHelper.OpenErrorDialog(this, m_Repo.ErrNumber, m_Repo.ErrDescription, this.Text);
            return;
        }

        if (m_SyncSetting != null)
        {
            this.chkUseSync.Checked = m_SyncSetting.UseSync;
            // Setting the index raises cboSyncRole_SelectedIndexChanged; m_SyncSetting is already
            // assigned at that point and m_bLoading is set, so the handler only rebuilds the tabs.
            this.cboSyncRole.SelectedIndex = (int)m_SyncSetting.SyncRole;
            this.txtPort.Text = m_SyncSetting.ListenPort.ToString();
            // Save compares the saved port against this value to decide whether the service must
            // restart.
            this.m_iOldPort = m_SyncSetting.ListenPort;
            this.txtSchedDesc.Text = m_SyncSetting.Schedule.Description();
            // The stored schedule object itself becomes m_Schedule, so schedule edits go straight
            // into the setting.
            this.m_Schedule = m_SyncSetting.Schedule;

            this.txtMainIp.Text = m_SyncSetting.MainServerIp;
            this.txtMainPort.Text = m_SyncSetting.MainServerPort.ToString();
            this.txtSubServerName.Text = m_SyncSetting.SubServerName;
            this.txtSubServerNo.Text = m_SyncSetting.SubServerNo;

            //分发服务器
            this.cboServer.Text = m_SyncSetting.DistServer.DistServerName;
            this.txtNasIp.Text = m_SyncSetting.DistServer.DistServerIp;
            this.txtNasPort.Text = m_SyncSetting.DistServer.DistServerPort.ToString();
            this.txtNasLogin.Text = m_SyncSetting.DistServer.WinLogin;
            // The box shows the stored value that Save produced with EncryptPwd. Save and
            // btnGetRootPath compare the box with the stored value to tell whether the user typed
            // a new plain password that still needs encrypting.
            this.txtNasPwd.Text = m_SyncSetting.DistServer.WinPwd;
            this.txtPath.Text = m_SyncSetting.DistServer.RootPath;

            int row = 0;
            string scopeText;
            ESSubscribeScopes scopes;
            // Main role: one grdSub row per sub server. The scope text comes from Scopes keyed by
            // SubServerId, or a fixed translated text when that sub server has no scopes.
            if (m_SyncSetting.SyncRole == CESEnum_SyncRole.MainSync)
            {
                //子服务器
                this.grdSub.RowCount = m_SyncSetting.SubServers.Count;
                foreach (ESSyncSubServer subServer in m_SyncSetting.SubServers)
                {
                    scopes = m_SyncSetting.Scopes[subServer.SubServerId];
                    if (scopes == null)
                        scopeText = LocalizationHelper.TranslateKey("69742", "");
                    else
                        scopeText = scopes.RtNames();

                    // The values follow SubServerGridColumn order; the number goes into both the
                    // visible column and the hidden SubServerNo_0 column.
                    this.grdSub.SetRow(row, false, new object[] { subServer.SubServerNo, subServer.SubServerName, scopeText, subServer.SubServerId.ToString(), subServer.SubServerNo });
                    row++;
                }
                // Remove is only useful when there is at least one row.
                this.btnRemove.Enabled = this.grdSub.RowCount > 0;
            }
            else if (!string.IsNullOrEmpty(m_SyncSetting.SubServerNo))
            {
                //本服务器的订阅范围
                scopes = m_SyncSetting.Scopes[0];
                // A sub server's own scopes sit under key 0. With none stored, a single
                // placeholder row shows the fixed text and the MainToSub direction, with no ids.
                if (scopes == null)
                {
                    this.grdScope.RowCount = 1;
                    this.grdScope.SetRow(0, new object[] { LocalizationHelper.TranslateKey("69742", ""), "", DirectionText(CESEnum_SyncDirection.MainToSub) });
                }
                else
                {
                    this.grdScope.RowCount = scopes.Count;
                    foreach (ESSubscribeScope scope in scopes)
                    {
                        // Values follow ScopeGridColumn order; the hidden id columns let the scope
                        // be traced back to its records.
                        this.grdScope.SetRow(row, new object[] { scope.RtName, scope.FilterDesc, DirectionText(scope.Direction), scope.SsId, scope.SubServerId, scope.SyncId, scope.RtId });
                        row++;
                    }
                }
            }
        }
        else
        {
            // Nothing stored: default to the main role and start a blank setting; setting the
            // index also rebuilds the tabs through the change handler.
            this.cboSyncRole.SelectedIndex = 0;
            NewSyncSetting();
        }

        // The combo list is filled only here, after the setting is shown; a null list counts as a
        // repository failure.
        m_DistServers = m_Repo.GetDistServers();
        if (m_DistServers == null)
        {
            MessageHelper.OpenErrorDialog(this, m_Repo.ErrNumber, m_Repo.ErrDescription, this.Text);
            return;
        }
        for (int i = 0; i < m_DistServers.Count; i++)
        {
            ESDistServer ds = m_DistServers.Item(i);
            this.cboServer.Items.Add(ds.DistServerName);
        }
    }
    /// <summary>
    /// Builds a blank setting for this database, which has SyncId 0. When the list is loaded and
    /// the combo text names one of its servers, that server becomes the setting's DistServer. It is
    /// called on a first load and after a role change deletes the stored setting.
    /// </summary>
    private void NewSyncSetting()
    {
        m_SyncSetting = new ESSyncSetting();
        m_SyncSetting.DB = m_DistServer_DB;
        if (m_DistServers != null)
        {
            ESDistServer ds = m_DistServers.Item(this.cboServer.Text);
            if (ds != null)
            {
                m_SyncSetting.DistServer = ds;
            }
        }
    }
    #endregion

    #region UI事件

    /// <summary>
    /// The description is read back from m_Schedule after OK, so the dialog is expected to change
    /// that same object.
    /// </summary>
    private void btnschedule_Click(object sender, EventArgs e)
    {
        ScheduleEditForm win = new ScheduleEditForm();
        if (win.ShowScheduleDialog(this, "", m_Schedule) == DialogResult.OK)
        {
            this.txtSchedDesc.Text = m_Schedule.Description();
        }
    }

    /// <summary>
    /// The user is asked only after loading, only when the setting has been saved (SyncId not 0),
    /// and only when the new index differs from the stored role. Answering Yes deletes the stored
    /// setting and starts a blank one with SyncId 0, so later switches no longer ask.
    /// </summary>
    private void cboSyncRole_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!this.m_bLoading && m_SyncSetting.SyncId != 0 && cboSyncRole.SelectedIndex != (int)m_SyncSetting.SyncRole)
        {
            if (MessageBox.Show(LocalizationHelper.TranslateKey(69741, ""), "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                // Restoring the index raises this handler again; the index now matches the stored
                // role, so that call only rebuilds the tabs, and this call returns.
                this.cboSyncRole.SelectedIndex = (int)m_SyncSetting.SyncRole;
                return;
            }

            //清除上次配置的数据
            if (!m_Repo.Delete(m_SyncSetting.SyncId))
            {
                MessageHelper.OpenErrorDialog(this, m_Repo.ErrNumber, m_Repo.ErrDescription, this.Text);
                return;
            }

            NewSyncSetting();
        }

        this.RefreshSyncRole();
    }

    /// <summary>
    /// The remote browser needs IP, port, login and password. The password is passed in its
    /// encrypted form: the stored value when the box is unchanged, otherwise the typed text run
    /// through EncryptPwd. An empty rootPath after the browser returns leaves the current path as
    /// it is.
    /// </summary>
    private void btnGetRootPath_Click(object sender, EventArgs e)
    {
        if (!this.VerifyDistServer())
        {
            return;
        }

        string winPwd = m_SyncSetting.DistServer.WinPwd;
        if (this.txtNasPwd.Text != winPwd)
        {
            winPwd = this.EncryptPwd();
        }

        string rootPath = "";
        RemoteFolderBrowser win = new RemoteFolderBrowser();
        // int.Parse receives digits-only text from the KeyPress filter, and VerifyDistServer has
        // already checked that it is not empty.
        win.SelectRemotePath(this, txtNasIp.Text, int.Parse(this.txtNasPort.Text), txtNasLogin.Text, winPwd, ref rootPath);

        if (!string.IsNullOrEmpty(rootPath))
            this.txtPath.Text = rootPath;
    }

    private string EncryptPwd()
    {
        //分发服务器的密码要求加密
        return this.m_objNet.EncrpytWinUserPwd(txtNasPwd.Text);
    }

    /// <summary>
    /// A direction outside the three listed cases yields an empty string.
    /// </summary>
    private string DirectionText(CESEnum_SyncDirection direction)
    {
        string text = "";
        switch (direction)
        {
            case CESEnum_SyncDirection.MainToSub:
                text = LocalizationHelper.TranslateKey("SyncDirection_MainToSub", "主到从");
                break;
            case CESEnum_SyncDirection.SubToMain:
                text = LocalizationHelper.TranslateKey("SyncDirection_SubToMain", "从到主");
                break;
            case CESEnum_SyncDirection.TwoWay:
                text = LocalizationHelper.TranslateKey("SyncDirection_TwoWay", "双向");
                break;
        }
        return text;
    }

    //保存
    private void btnSave_Click(object sender, EventArgs e)
    {
        // Any exception escaping the steps below is shown with code -1, and the dialog stays open.
        try
        {
            bool result;
            // Unchecked: a stored setting is switched off through StopUseSync before the dialog
            // closes.
            if (!this.chkUseSync.Checked) //不使用复制
            {
                if (m_SyncSetting.SyncId == 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                result = m_Repo.StopUseSync(m_SyncSetting.SyncId);
                if (!result)
                {
                    MessageHelper.OpenErrorDialog(this, m_Repo.ErrNumber, m_Repo.ErrDescription, this.Text);
                    return;
                }
            }
            else
            {
                //验证
                if (!this.Verify())
                {
                    return;
                }

                // Becomes true only on a sub server's first connect; a failed repository save then
                // rolls SyncId back.
                bool isNew = false;
                m_SyncSetting.DB = m_DistServer_DB;
                m_SyncSetting.UseSync = this.chkUseSync.Checked;
                m_SyncSetting.SyncRole = (CESEnum_SyncRole)this.cboSyncRole.SelectedIndex;
                // txtPort is shown only for the main role, so a sub server keeps its stored port.
                // Example: stored 9000 and typed 9100 gives ListenPort 9100, which differs from
                // m_iOldPort and so triggers the restart below.
                m_SyncSetting.ListenPort = m_SyncSetting.SyncRole == CESEnum_SyncRole.MainSync ? int.Parse(this.txtPort.Text) : m_SyncSetting.ListenPort;
                m_SyncSetting.Schedule = m_Schedule;

                // The clone keeps the distribution-server values from before this save;
                // CreateSyncInfo receives it next to the updated setting.
                ESDistServer ds = m_SyncSetting.DistServer.Clone();

                if (m_SyncSetting.SyncRole == CESEnum_SyncRole.MainSync)
                {
                    //分发服务器
                    m_SyncSetting.DistServer.DistServerName = this.cboServer.Text;
                    m_SyncSetting.DistServer.DistServerIp = this.txtNasIp.Text;
                    m_SyncSetting.DistServer.DistServerPort = int.Parse(this.txtNasPort.Text);
                    m_SyncSetting.DistServer.WinLogin = this.txtNasLogin.Text;
                    // If the box still equals the stored value, the encrypted password is kept.
                    // Otherwise the box holds newly typed plain text, for example "abc", and
                    // EncrpytWinUserPwd("abc") is stored.
                    if (this.txtNasPwd.Text != m_SyncSetting.DistServer.WinPwd)
                    {
                        m_SyncSetting.DistServer.WinPwd = this.EncryptPwd();
                    }

                    m_SyncSetting.DistServer.RootPath = txtPath.Text;

                    // A name found in the loaded list takes that server's id; a newly typed name
                    // gets 0.
                    if (!string.IsNullOrEmpty(this.cboServer.Text) && this.m_DistServers.ContainsKey(this.cboServer.Text))
                    {
                        m_SyncSetting.DistServerId = this.m_DistServers.Item(this.cboServer.Text).DistServerId;
                        m_SyncSetting.DistServer.DistServerId = this.m_DistServers.Item(this.cboServer.Text).DistServerId;
                    }
                    else
                    {
                        m_SyncSetting.DistServerId = 0;
                        m_SyncSetting.DistServer.DistServerId = 0;
                    }
                    //子服务器
                    ESSyncSubServer subSvr = null;
                    // The edited numbers are copied from the grid into the matching
                    // ESSyncSubServer, found through the hidden SubServerId column.
                    for (int i = 0; i < this.grdSub.RowCount; i++)
                    {
                        subSvr = m_SyncSetting.SubServers.ItemById(int.Parse(this.grdSub.get_Text(i, (int)SubServerGridColumn.SubServerId)));
                        subSvr.SubServerNo = this.grdSub.get_Text(i, (int)SubServerGridColumn.SubServerNo);
                    }

                    if (this.grdSub.RowCount == 0)
                    {
                        m_SyncSetting.SubServers.Clear();
                    }
                }
                else
                {
                    //子服务器部分设置
                    string oldSubServerName = m_SyncSetting.SubServerName;
                    // The main-server fields are copied before any network call, so the request
                    // uses what the user just entered.
                    m_SyncSetting.MainServerIp = this.txtMainIp.Text;
                    m_SyncSetting.MainServerPort = int.Parse(this.txtMainPort.Text);
                    m_SyncSetting.SubServerName = this.txtSubServerName.Text;

                    isNew = m_SyncSetting.SyncId == 0;
                    if (isNew)//第一次连接主服务器
                    {
                        try
                        {
                            // This blocks the UI thread for up to 3 s while connecting and about
                            // 10 s while waiting for a reply. On success analyseDB has already
                            // written the distribution server into m_SyncSetting.
                            ConnectDataBase(m_SyncSetting.MainServerIp, m_SyncSetting.MainServerPort, m_SyncSetting.SubServerName);

                            // SendToMainServer throws while the state is still notValid, so on
                            // return the state is either succ or fail.
                            if (this.m_eDbStatusId == SyncState.fail)
                            {
                                MessageHelper.OpenErrorDialog(this, -1, this.m_sDtSubServerName, this.Text);
                            }
                            if (this.m_eDbStatusId != SyncState.succ)
                                return;
                        }
                        catch (Exception ex)
                        {
                            MessageHelper.OpenErrorDialog(this, -33, ex.Message, this.Text);
                            return;
                        }
                    }
                    else
                    {
                        try
                        {
                            // The main server is contacted again only when the name differs from
                            // the one that was loaded.
                            if (oldSubServerName != m_SyncSetting.SubServerName)//修改了子服务器名
                            {
                                ModifySubServerName(m_SyncSetting.MainServerIp, m_SyncSetting.MainServerPort, m_SyncSetting.SubServerNo, m_SyncSetting.SubServerName);
                                if (this.m_eDbStatusId == SyncState.fail)
                                {
                                    MessageHelper.OpenErrorDialog(this, -1, this.m_sDtSubServerName, this.Text);
                                }
                                // A refused rename keeps the old name, so the next Save asks the
                                // main server again.
                                if (this.m_eDbStatusId != SyncState.succ)
                                {
                                    m_SyncSetting.SubServerName = oldSubServerName;
                                    return;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception also restores the old name, so the setting in memory
                            // matches what the main server knows.
                            m_SyncSetting.SubServerName = oldSubServerName;
                            MessageHelper.OpenErrorDialog(this, -34, ex.Message, this.Text);
                            return;
                        }
                    }
                }

                //保存
                result = m_Repo.Save(m_SyncSetting);
                // The repository save runs only after the role-specific steps above have
                // succeeded.
                if (!result)
                {
                    if (isNew)
                    {
                        // Resetting SyncId to 0 sends the next Save down the first-connect path
                        // again.
                        m_SyncSetting.SyncId = 0;
                    }
                    MessageHelper.OpenErrorDialog(this, m_Repo.ErrNumber, m_Repo.ErrDescription, this.Text);
                    return;
                }
                //增加订阅信息
                if (m_SyncSetting.SyncRole == CESEnum_SyncRole.MainSync)
                {
                    // The boolean result of CreateSyncInfo is not checked.
                    m_Repo.CreateSyncInfo(m_SyncSetting, ds);
                }

                bool restarted = false;
                // Only a changed listen port leads to a restart; for a sub server the port never
                // changes here.
                if (this.m_iOldPort != m_SyncSetting.ListenPort)
                {//修改了监听端口
                    restarted = true;
                }
                if (restarted)
                {
                    System.Action<string> action = new Action<string>(ServiceHelper.RestartService);
                    // BeginInvoke on the delegate runs RestartService off the UI thread with the
                    // given text, and SaveFinsih runs when it ends. The dialog closes right after
                    // this without waiting.
                    action.BeginInvoke("ESPortal服务重启失败。", new AsyncCallback(SaveFinsih), null);
                }
            }
            // Reached after a successful save and after StopUseSync succeeds.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, this.Text);
        }
    }
    /// <summary>
    /// Runs on the thread that finished the restart. The close is marshalled back to the UI thread
    /// through btnSave. If no invoke is needed, or the window is gone already, the button is only disabled.
    /// </summary>
    private void SaveFinsih(IAsyncResult ar)
    {
        if (ar.IsCompleted)
        {
            if (this.btnSave.IsHandleCreated && this.btnSave.InvokeRequired)
            {
                this.btnSave.BeginInvoke(new Action<string>(this.CloseWin), new object[] { "" });
                return;
            }
            this.btnSave.Enabled = false;
        }
    }
    /// <summary>
    /// Reached from SaveFinsih on the UI thread; restartResult is not used.
    /// </summary>
    private void CloseWin(string restartResult)
    {
        this.Close();
        this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Text typed into the combo that matches no listed server gives null, and the fields keep
    /// their contents.
    /// </summary>
    private void cboServer_SelectedIndexChanged(object sender, EventArgs e)
    {
        ESDistServer ds = this.m_DistServers.Item(this.cboServer.Text);
        if (ds == null)
            return;

        this.txtNasIp.Text = ds.DistServerIp;
        this.txtNasPort.Text = ds.DistServerPort.ToString();
        this.txtNasLogin.Text = ds.WinLogin;
        this.txtNasPwd.Text = ds.WinPwd;
        this.txtPath.Text = ds.RootPath;
        // The stored password is set to the listed one, so the box equals the stored value and
        // Save and btnGetRootPath do not encrypt it a second time.
        m_SyncSetting.DistServer.WinPwd = ds.WinPwd;
    }

    //刷新
    private void lnkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // After the repository refreshes, the whole screen is reloaded with m_bLoading set, so
        // setting the role index does not ask to delete the stored setting.
        if (m_Repo.RefreshSyncInfo())
        {
            this.m_bLoading = true;
            this.InitSyncSetting();
            this.m_bLoading = false;
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(69747, ""), false, this.Text);
            return;
        }
        MessageHelper.ShowWarning(m_Repo.ErrDescription, true, this.Text);
    }

    #region "Connect DataBase"

    #region "XOM Result Parse"

    /// <summary>
    /// Called from ConsolidateStr on the reader thread, once for each extracted message block. A
    /// non-empty Err marks failure and keeps its text for btnSave; anything else marks success.
    /// </summary>
    private void analyseDB(string msg)
    {
        if (string.IsNullOrEmpty(msg))
            return;

        SyncMsg syncMsg = new SyncMsg();
        syncMsg.FromXml(msg);
        if (!string.IsNullOrEmpty(syncMsg.Err))
        {
            this.m_eDbStatusId = SyncState.fail;
            this.m_sDtSubServerName = syncMsg.Err;
            return;
        }

        this.m_eDbStatusId = SyncState.succ;

        // Only a ConnDB reply carries the distribution server, which is copied into the setting
        // field by field.
        if (syncMsg.Op == CESEnum_Syncop.ConnDB)
        {
            ESDistServer distServer = new ESDistServer();
            // If the name already exists locally, the local id is used; otherwise the ids keep
            // their current values, which is 0 for a new setting.
            if (m_Repo.DistServerExists(syncMsg.DistServer.DistServerName, ref distServer))
            {
                m_SyncSetting.DistServerId = distServer.DistServerId;
                m_SyncSetting.DistServer.DistServerId = distServer.DistServerId;
            }

            m_SyncSetting.DistServer.DistServerName = syncMsg.DistServer.DistServerName;
            m_SyncSetting.DistServer.DistServerIp = syncMsg.DistServer.DistServerIp;
            m_SyncSetting.DistServer.DistServerPort = syncMsg.DistServer.DistServerPort;
            m_SyncSetting.DistServer.WinLogin = syncMsg.DistServer.WinLogin;
            m_SyncSetting.DistServer.WinPwd = syncMsg.DistServer.WinPwd;
            m_SyncSetting.DistServer.RootPath = syncMsg.DistServer.RootPath;
        }
    }
    #endregion

    /// <summary>
    /// 确定分发服务器IP，端口，登录名和密码已填写
    /// </summary>
    /// <returns></returns>
    private bool VerifyDistServer()
    {
        // Checks IP, port, login and password in that order and stops at the first empty one,
        // showing its error and switching to tbSync.
        if (string.IsNullOrEmpty(this.txtNasIp.Text))
        {
            MessageHelper.OpenErrorDialog(this, -2147151767, LocalizationHelper.TranslateKey(69737, ""), this.Text);
            this.tabControl1.SelectTab(this.tbSync);
            return false;
        }
        if (string.IsNullOrEmpty(this.txtNasPort.Text))
        {
            MessageHelper.OpenErrorDialog(this, -2147151766, LocalizationHelper.TranslateKey(69738, ""), this.Text);
            this.tabControl1.SelectTab(this.tbSync);
            return false;
        }
        if (string.IsNullOrEmpty(this.txtNasLogin.Text))
        {
            MessageHelper.OpenErrorDialog(this, -2147151765, LocalizationHelper.TranslateKey(69739, ""), this.Text);
            this.tabControl1.SelectTab(this.tbSync);
            return false;
        }
        if (string.IsNullOrEmpty(this.txtNasPwd.Text))
        {
            MessageHelper.OpenErrorDialog(this, -2147151764, LocalizationHelper.TranslateKey(69740, ""), this.Text);
            this.tabControl1.SelectTab(this.tbSync);
            return false;
        }
        return true;
    }

    #endregion

    //撤除
    private void btnRemove_Click(object sender, EventArgs e)
    {
        // The SubServerIds of the checked rows are joined into ss with "@" as separator and sent
        // to DeleteSubServer in one call; an empty ss means nothing was checked.
        string ss = "";
        for (int i = this.grdSub.RowCount - 1; i >= 0; i--)
        {
            if (this.grdSub.get_Checked(i))
            {
                Pubfunc.f_appItemToList(this.grdSub.get_Text(i, (int)SubServerGridColumn.SubServerId), ref ss, "@", false);
            }
        }
        if (string.IsNullOrEmpty(ss))
        {
            MessageHelper.OpenErrorDialog(this, -2147221504, LocalizationHelper.TranslateKey(69745, "请选择子服务器"), this.Text);
            return;
        }
        if (MessageBox.Show(LocalizationHelper.TranslateKey(69746, ""), "", MessageBoxButtons.YesNo) == DialogResult.No)
        {
            return;
        }

        if (!m_Repo.DeleteSubServer(ss))
        {
            MessageHelper.OpenErrorDialog(this, m_Repo.ErrNumber, m_Repo.ErrDescription, this.Text);
            return;
        }
        // Rows are walked from the bottom so that RemoveAt does not shift rows not yet visited.
        // With rows 0 and 2 checked, row 2 goes first and row 0 keeps its index, whereas a forward
        // walk would skip the row after a removal.
        for (int i = this.grdSub.RowCount - 1; i >= 0; i--)
        {
            if (this.grdSub.get_Checked(i))
            {
                // The removed sub server and its scopes also leave the in-memory setting, so Save
                // does not write them back.
                int subServerId = int.Parse(this.grdSub.get_Text(i, (int)SubServerGridColumn.SubServerId));
                m_SyncSetting.SubServers.Remove(m_SyncSetting.SubServers.ItemById(subServerId));
                m_SyncSetting.Scopes[subServerId] = null;
                this.grdSub.Rows.RemoveAt(i);
            }
        }

        // Disabled once the last row is gone, matching the load-time rule.
        this.btnRemove.Enabled = this.grdSub.RowCount > 0;
    }

    //子服务器编号最多4位
    private void grdSub_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        // Column 1 is the editable sub-server number. Longer input is cut to its first 4
        // characters, for example "12345" becomes "1234", and the user is warned.
        if (e.ColumnIndex != 1)
            return;

        string subServer = this.grdSub.CurrentCell.Value.ToString();

        if (subServer.Length > 4)
        {
            this.grdSub.CurrentCell.Value = subServer.Substring(0, 4);
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(69750, ""), false, "");
        }
    }

    /// <summary>
    /// 查看子服务器业务范围
    /// </summary>
    private void grdSub_PopUp(object sender, Ocx11.BtnPopupEventArgs e)
    {
        // The dialog receives the whole setting by reference. After OK the scope text of every row
        // is rebuilt from Scopes, not only the current one, in case the dialog changed other sub
        // servers too.
        int subServerId = int.Parse(this.grdSub.get_Text(this.grdSub.CurrentRowIndex, (int)SubServerGridColumn.SubServerId));
        SubscribeScopeDialog win = new SubscribeScopeDialog();
        if (win.ShowForSubServer(this, subServerId, ref m_SyncSetting) == DialogResult.OK)
        {
            for (int i = 0; i < this.grdSub.RowCount; i++)
            {
                subServerId = int.Parse(this.grdSub.get_Text(i, (int)SubServerGridColumn.SubServerId));
                ESSubscribeScopes row = m_SyncSetting.Scopes[subServerId];
                if (row == null)
                    this.grdSub.set_Text(i, (int)SubServerGridColumn.SubscribeScope, LocalizationHelper.TranslateKey("69742", ""));
                else
                    this.grdSub.set_Text(i, (int)SubServerGridColumn.SubscribeScope, row.RtNames());
            }
        }
    }

    /// <summary>
    /// 清除子服务器业务范围
    /// </summary>
    private void grdSub_PopClear(int row, int col)
    {
        // Clearing sets the display text to the fixed no-scope text and drops that sub server's
        // scopes from the setting.
        this.grdSub.set_Text(row, col, LocalizationHelper.TranslateKey("69742", ""));
        int subServerId = int.Parse(this.grdSub.get_Text(row, (int)SubServerGridColumn.SubServerId));
        m_SyncSetting.Scopes[subServerId] = null;
    }

    #endregion
    #region "接口函数"
    /// <summary>
    /// Use this instead of ShowDialog directly: both fields must be set before Load runs
    /// InitSyncSetting.
    /// </summary>
    public DialogResult ShowSettings(Form parentWin, string db, string dbName)
    {
        m_DistServer_DB = db;
        m_sDbName = dbName;

        return this.ShowDialog(parentWin);
    }
    #endregion
    #region 数据校验
    /// <summary>
    /// 画面检验
    /// </summary>
    /// <returns></returns>
    private bool Verify()
    {
        // Nothing is checked when replication is off. The schedule description must be present,
        // and each failure selects the tab that holds the field at fault.
        if (this.chkUseSync.Checked)
        {
            //复制时间
            if (string.IsNullOrEmpty(this.txtSchedDesc.Text))
            {
                MessageHelper.OpenErrorDialog(this, -2147217887, LocalizationHelper.TranslateKey(3617, ""), this.Text);
                return false;
            }

            // Main role: a distribution-server name, its connection fields, a root path, and a
            // number on every sub-server row; a row with an empty number is selected in the grid.
            if (this.cboSyncRole.SelectedIndex == 0)
            {
                //分发服务器
                if (string.IsNullOrEmpty(this.cboServer.Text))
                {
                    MessageHelper.OpenErrorDialog(this, -2147151773, LocalizationHelper.TranslateKey(69731, ""), this.Text);
                    this.tabControl1.SelectTab(this.tbSync);
                    return false;
                }
                if (!VerifyDistServer())
                {
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtPath.Text))
                {
                    MessageHelper.OpenErrorDialog(this, -2147151772, LocalizationHelper.TranslateKey(69732, ""), this.Text);
                    this.tabControl1.SelectTab(this.tbSync);
                    return false;
                }

                //子服务器编号
                if (this.grdSub.RowCount > 0)
                {
                    string dbSvName;

                    for (int i = 0; i < this.grdSub.RowCount; i++)
                    {
                        dbSvName = this.grdSub.get_Text(i, (int)SubServerGridColumn.SubServerNo);
                        if (string.IsNullOrEmpty(dbSvName))
                        {
                            MessageHelper.OpenErrorDialog(this, -2147151771, LocalizationHelper.TranslateKey(69733, ""), this.Text);
                            this.grdSub.SelectedRow(i);
                            this.tabControl1.SelectTab(this.tbSubSet);
                            return false;
                        }
                    }
                }
            }
            else
            {
                //主服务器IP
                if (string.IsNullOrEmpty(this.txtMainIp.Text))
                {
                    MessageHelper.OpenErrorDialog(this, -2147151770, LocalizationHelper.TranslateKey(69734, ""), this.Text);
                    this.tabControl1.SelectTab(this.tbMainSync);
                    return false;
                }
                //主服务器端口
                if (string.IsNullOrEmpty(this.txtMainPort.Text))
                {
                    MessageHelper.OpenErrorDialog(this, -2147151769, LocalizationHelper.TranslateKey(69735, ""), this.Text);
                    this.tabControl1.SelectTab(this.tbMainSync);
                    return false;
                }
                //服务器名称
                if (string.IsNullOrEmpty(this.txtSubServerName.Text))
                {
                    MessageHelper.OpenErrorDialog(this, -2147151768, LocalizationHelper.TranslateKey(69736, ""), this.Text);
                    this.tabControl1.SelectTab(this.tbMainSync);
                    return false;
                }
            }
        }

        return true;
    }
    #endregion

    #region 域名解析
    //转IP
    private static string resolveDomain(string domain)
    {
        System.Net.IPHostEntry hostName = System.Net.Dns.GetHostEntry(domain);
        foreach (IPAddress IPA in hostName.AddressList)
        {
            if (IPA.AddressFamily == AddressFamily.InterNetwork)
            {
                return IPA.ToString();
            }
        }
        return domain;
    }
    #endregion

    #region 从库连接主库

    //连接主服务器，主服务器返回分发服务器的信息
    private void ConnectDataBase(string mainIp, int mainPort, string subServerName)
    {
        // Sends the database, the ConnDB operation and the chosen sub-server name, and waits for
        // the reply that carries the distribution server.
        SyncMsg msg = new SyncMsg();
        msg.Db = m_SyncSetting.DB;
        msg.Op = CESEnum_Syncop.ConnDB;
        msg.SubServerName = subServerName;
        SendToMainServer(mainIp, mainPort, msg.ToXml(), true);
    }
    //修改子服务器名时，通知主服务器
    private void ModifySubServerName(string mainIp, int mainPort, string subServerNo, string subServerName)
    {
        // Sends the assigned number with the new name, so the main server can find the record to
        // rename.
        SyncMsg msg = new SyncMsg();
        msg.Db = m_SyncSetting.DB;
        msg.Op = CESEnum_Syncop.ModifySubServerName;
        msg.SubServerName = subServerName;
        msg.SubServerNo = subServerNo;
        SendToMainServer(mainIp, mainPort, msg.ToXml(), true);
    }
    private void SendToMainServer(string mainIp, int mainPort, string message, bool waitReply)
    {
        IPAddress iPAddress = null;
        try
        {
            // Anything that does not parse as an IP is treated as a host name and resolved to IPv4
            // first.
            if (!IPAddress.TryParse(mainIp, out iPAddress))
            {
                mainIp = resolveDomain(mainIp);
            }

            IPAddress ip = IPAddress.Parse(mainIp);
            IPEndPoint ipe = new IPEndPoint(ip, mainPort);
            // An IPv4 TCP socket, matching the IPv4-only lookup above.
            m_socketSend = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // Both the flag and the event are reset before connecting, so a signal left over from
            // an earlier request is not mistaken for this one.
            this.m_bReceiveMessage = false;
            this.m_ManualResetEvent.Reset();
            m_socketSend.BeginConnect(ipe, new AsyncCallback(TextReceivedCallback), m_socketSend);
            //等待连接结果
            if (this.m_ManualResetEvent.WaitOne(3000, false))
            {
                if (!this.m_bReceiveMessage)
                    m_socketSend = null;
            }
            else
            {
                m_socketSend = null;
            }

            if (m_socketSend == null)
                throw new Exception("子服务器连接猝管服务器失败");

            // The reader thread runs until the peer closes or a receive fails; as a background
            // thread it does not keep the process alive.
            Thread thread = new Thread(new ParameterizedThreadStart(TextReceived));
            thread.IsBackground = true;
            thread.ApartmentState = System.Threading.ApartmentState.STA;
            thread.Start();

            SendText(message);

            if (!waitReply)
                return;

            // Polls once a second for at most 10 rounds. Example: a reply parsed after 2.5 s ends
            // the loop on its third check, at about 3 s.
            this.m_eDbStatusId = SyncState.notValid;
            for (int i = 0; i < 10 && this.m_eDbStatusId == SyncState.notValid; i++)
            {
                Thread.Sleep(1000);
            }

            if (this.m_eDbStatusId == SyncState.notValid)
                throw new Exception(LocalizationHelper.TranslateKey("-2147219812", ""));
        }
        catch (Exception ex)
        {
            throw ex;
        }
        finally
        {
            // Shutting the socket down in every case also ends the reader thread's blocking
            // Receive.
            CloseSocket();
        }
    }
    //回调函数
    private void TextReceivedCallback(System.IAsyncResult ar)
    {
        // Runs when the connect attempt completes. The event is set in finally, so the waiting
        // thread wakes even if reading the state throws.
        try
        {
            if (ar != null)
            {
                Socket sen = (Socket)ar.AsyncState;
                //判断是否连接成功
                this.m_bReceiveMessage = sen.Connected;
            }
        }
        finally
        {
            this.m_ManualResetEvent.Set();
        }
    }
    /// <summary>
    /// Each received chunk is decoded as UTF-8 and appended to the text still pending.
    /// ConsolidateStr consumes the complete messages and returns the rest for the next round. A
    /// Receive result of 0 means the peer closed.
    /// </summary>
    private void TextReceived(object o)
    {
        try
        {
            string AllReceiveM = "";//经<Msg />分割的所有接收信息  
            while (true)
            {
                // A new 2 MiB (2 × 1024 × 1024 bytes) buffer is allocated on every pass.
                byte[] receiveBuff = new byte[2097152];
                int intReceive = m_socketSend.Receive(receiveBuff);

                if (intReceive == 0)
                    break;

                string recStr = Encoding.UTF8.GetString(receiveBuff, 0, intReceive);
                AllReceiveM = AllReceiveM + recStr;
                AllReceiveM = ConsolidateStr(AllReceiveM);
            }
        }
        catch (Exception)
        {
            // Any receive or parse error shuts the socket down and ends the thread.
            CloseSocket();
        }
    }

    /// <summary>
    /// Does nothing when there is no socket, shuts down both directions only while connected, and
    /// swallows any error.
    /// </summary>
    public void CloseSocket()
    {
        try
        {
            if (this.m_socketSend == null)
                return;

            if (m_socketSend.Connected)
            {
                m_socketSend.Shutdown(SocketShutdown.Both);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Quietly does nothing without a connected socket; otherwise the whole text goes out as UTF-8
    /// in a single Send.
    /// </summary>
    public void SendText(string readStr)
    {
        try
        {
            if (this.m_socketSend == null || !m_socketSend.Connected)
                return;

            string readstr = readStr;
            byte[] buff = Encoding.UTF8.GetBytes(readstr);
            m_socketSend.Send(buff);
        }
        catch (Exception ex)
        {
            throw ex;
        }

    }

    /// <summary>
    /// If either tag is missing the text comes back unchanged to wait for more data. Each pass
    /// hands analyseDB the text from "&lt;Msg&gt;" up to a fixed 10 characters past the start of
    /// "&lt;/Msg&gt;", keeps the text after that cut, and repeats until no complete pair remains.
    /// </summary>
    private string ConsolidateStr(string receiveStr)
    {
        string morchStr;
        int beginIndex = receiveStr.IndexOf("<Msg>");
        int endIndex = receiveStr.IndexOf("</Msg>");
        if ((beginIndex == -1) || (endIndex == -1))
        {
            return receiveStr;
        }

        while ((beginIndex != -1) && (endIndex != -1))
        {
            morchStr = receiveStr.Substring(beginIndex, endIndex - beginIndex + 10);
            analyseDB(morchStr);

            receiveStr = receiveStr.Substring(endIndex + 10);
            beginIndex = receiveStr.IndexOf("<Msg>");
            endIndex = receiveStr.IndexOf("</Msg>");
        }
        return receiveStr;
    }
    #endregion

    /// <summary>
    /// Disposes the designer components along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the controls and wires the handlers: the shared digits-only KeyPress filter on the
    /// three port boxes, grdSub's popup, popClear and CellEndEdit events, and Load; the constructor
    /// later overrides cboServer's drop-down style.
    /// </summary>
    private void InitializeComponent()
    {
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
        this.cboSyncRole = new Ocx11.MyNoEditCbo();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tbMainSync = new System.Windows.Forms.TabPage();
        this.txtSubServerNo = new MetroFramework.Controls.MetroTextBox();
        this.txtSubServerName = new MetroFramework.Controls.MetroTextBox();
        this.txtMainPort = new MetroFramework.Controls.MetroTextBox();
        this.txtMainIp = new MetroFramework.Controls.MetroTextBox();
        this.lblSubServerNoTip = new MetroFramework.Controls.MetroLabel();
        this.lblSubServerNo = new MetroFramework.Controls.MetroLabel();
        this.lblSubServerName = new MetroFramework.Controls.MetroLabel();
        this.lblMainPort = new MetroFramework.Controls.MetroLabel();
        this.lblMainIp = new MetroFramework.Controls.MetroLabel();
        this.tbSync = new System.Windows.Forms.TabPage();
        this.pnlDistServer = new System.Windows.Forms.Panel();
        this.lblNasPortTip = new MetroFramework.Controls.MetroLabel();
        this.lblServer = new MetroFramework.Controls.MetroLabel();
        this.lblNasIpTip = new MetroFramework.Controls.MetroLabel();
        this.txtPath = new MetroFramework.Controls.MetroTextBox();
        this.btnGetRootPath = new MetroFramework.Controls.MetroButton();
        this.txtNasPwd = new MetroFramework.Controls.MetroTextBox();
        this.lblNasIp = new MetroFramework.Controls.MetroLabel();
        this.lblPath = new MetroFramework.Controls.MetroLabel();
        this.cboServer = new Ocx11.MyCbo();
        this.txtNasLogin = new MetroFramework.Controls.MetroTextBox();
        this.txtNasIp = new MetroFramework.Controls.MetroTextBox();
        this.txtNasPort = new MetroFramework.Controls.MetroTextBox();
        this.lblNasLogin = new MetroFramework.Controls.MetroLabel();
        this.lblNasPwd = new MetroFramework.Controls.MetroLabel();
        this.lblNasPort = new MetroFramework.Controls.MetroLabel();
        this.tbScope = new System.Windows.Forms.TabPage();
        this.lnkRefresh = new System.Windows.Forms.LinkLabel();
        this.grdScope = new Ocx11.MyGrid();
        this.lblScope = new MetroFramework.Controls.MetroLabel();
        this.tbSubSet = new System.Windows.Forms.TabPage();
        this.btnRemove = new MetroFramework.Controls.MetroButton();
        this.grdSub = new Ocx11.MyGrid();
        this.lblSubServer = new MetroFramework.Controls.MetroLabel();
        this.grpSchedule = new System.Windows.Forms.GroupBox();
        this.txtSchedDesc = new MetroFramework.Controls.MetroTextBox();
        this.btnschedule = new MetroFramework.Controls.MetroButton();
        this.lblTime = new MetroFramework.Controls.MetroLabel();
        this.lblSyncRole = new MetroFramework.Controls.MetroLabel();
        this.lblDbName = new MetroFramework.Controls.MetroLabel();
        this.btnCls = new MetroFramework.Controls.MetroButton();
        this.btnSave = new MetroFramework.Controls.MetroButton();
        this.txtDbName = new MetroFramework.Controls.MetroTextBox();
        this.chkUseSync = new MetroFramework.Controls.MetroCheckBox();
        this.txtPort = new MetroFramework.Controls.MetroTextBox();
        this.lblPort = new MetroFramework.Controls.MetroLabel();
        this.tabControl1.SuspendLayout();
        this.tbMainSync.SuspendLayout();
        this.tbSync.SuspendLayout();
        this.pnlDistServer.SuspendLayout();
        this.tbScope.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grdScope)).BeginInit();
        this.tbSubSet.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grdSub)).BeginInit();
        this.grpSchedule.SuspendLayout();
        this.SuspendLayout();
        // 
        // cboSyncRole
        // 
        this.cboSyncRole.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.cboSyncRole.FormattingEnabled = true;
        this.cboSyncRole.ItemData = null;
        this.cboSyncRole.ItemHeight = 22;
        this.cboSyncRole.Location = new System.Drawing.Point(112, 77);
        this.cboSyncRole.Name = "cboSyncRole";
        this.cboSyncRole.Size = new System.Drawing.Size(190, 28);
        this.cboSyncRole.TabIndex = 2;
        this.cboSyncRole.UseSelectable = true;
        this.cboSyncRole.SelectedIndexChanged += new System.EventHandler(this.cboSyncRole_SelectedIndexChanged);
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tbMainSync);
        this.tabControl1.Controls.Add(this.tbSync);
        this.tabControl1.Controls.Add(this.tbScope);
        this.tabControl1.Controls.Add(this.tbSubSet);
        this.tabControl1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.tabControl1.Location = new System.Drawing.Point(15, 311);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(542, 250);
        this.tabControl1.TabIndex = 8;
        // 
        // tbMainSync
        // 
        this.tbMainSync.BackColor = System.Drawing.SystemColors.Window;
        this.tbMainSync.Controls.Add(this.txtSubServerNo);
        this.tbMainSync.Controls.Add(this.txtSubServerName);
        this.tbMainSync.Controls.Add(this.txtMainPort);
        this.tbMainSync.Controls.Add(this.txtMainIp);
        this.tbMainSync.Controls.Add(this.lblSubServerNoTip);
        this.tbMainSync.Controls.Add(this.lblSubServerNo);
        this.tbMainSync.Controls.Add(this.lblSubServerName);
        this.tbMainSync.Controls.Add(this.lblMainPort);
        this.tbMainSync.Controls.Add(this.lblMainIp);
        this.tbMainSync.Location = new System.Drawing.Point(4, 26);
        this.tbMainSync.Name = "tbMainSync";
        this.tbMainSync.Padding = new System.Windows.Forms.Padding(3);
        this.tbMainSync.Size = new System.Drawing.Size(534, 220);
        this.tbMainSync.TabIndex = 0;
        this.tbMainSync.Text = "主服务器";
        // 
        // txtSubServerNo
        // 
        this.txtSubServerNo.CustomButton.Image = null;
        this.txtSubServerNo.CustomButton.Location = new System.Drawing.Point(232, 1);
        this.txtSubServerNo.CustomButton.Name = "";
        this.txtSubServerNo.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtSubServerNo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtSubServerNo.CustomButton.TabIndex = 1;
        this.txtSubServerNo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtSubServerNo.CustomButton.UseSelectable = true;
        this.txtSubServerNo.CustomButton.Visible = false;
        this.txtSubServerNo.Enabled = false;
        this.txtSubServerNo.Lines = new string[0];
        this.txtSubServerNo.Location = new System.Drawing.Point(147, 114);
        this.txtSubServerNo.MaxLength = 50;
        this.txtSubServerNo.Name = "txtSubServerNo";
        this.txtSubServerNo.PasswordChar = '\0';
        this.txtSubServerNo.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtSubServerNo.SelectedText = "";
        this.txtSubServerNo.SelectionLength = 0;
        this.txtSubServerNo.SelectionStart = 0;
        this.txtSubServerNo.ShortcutsEnabled = true;
        this.txtSubServerNo.Size = new System.Drawing.Size(256, 25);
        this.txtSubServerNo.TabIndex = 15;
        this.txtSubServerNo.UseSelectable = true;
        this.txtSubServerNo.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtSubServerNo.WaterMarkFont = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtSubServerNo.WordWrap = true;
        // 
        // txtSubServerName
        // 
        this.txtSubServerName.CustomButton.Image = null;
        this.txtSubServerName.CustomButton.Location = new System.Drawing.Point(232, 1);
        this.txtSubServerName.CustomButton.Name = "";
        this.txtSubServerName.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtSubServerName.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtSubServerName.CustomButton.TabIndex = 1;
        this.txtSubServerName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtSubServerName.CustomButton.UseSelectable = true;
        this.txtSubServerName.CustomButton.Visible = false;
        this.txtSubServerName.Lines = new string[0];
        this.txtSubServerName.Location = new System.Drawing.Point(147, 83);
        this.txtSubServerName.MaxLength = 50;
        this.txtSubServerName.Name = "txtSubServerName";
        this.txtSubServerName.PasswordChar = '\0';
        this.txtSubServerName.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtSubServerName.SelectedText = "";
        this.txtSubServerName.SelectionLength = 0;
        this.txtSubServerName.SelectionStart = 0;
        this.txtSubServerName.ShortcutsEnabled = true;
        this.txtSubServerName.Size = new System.Drawing.Size(256, 25);
        this.txtSubServerName.TabIndex = 15;
        this.txtSubServerName.UseSelectable = true;
        this.txtSubServerName.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtSubServerName.WaterMarkFont = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtSubServerName.WordWrap = true;
        // 
        // txtMainPort
        // 
        this.txtMainPort.CustomButton.Image = null;
        this.txtMainPort.CustomButton.Location = new System.Drawing.Point(232, 1);
        this.txtMainPort.CustomButton.Name = "";
        this.txtMainPort.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtMainPort.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtMainPort.CustomButton.TabIndex = 1;
        this.txtMainPort.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtMainPort.CustomButton.UseSelectable = true;
        this.txtMainPort.CustomButton.Visible = false;
        this.txtMainPort.Lines = new string[] { "" };
        this.txtMainPort.Location = new System.Drawing.Point(147, 52);
        this.txtMainPort.MaxLength = 32767;
        this.txtMainPort.Name = "txtMainPort";
        this.txtMainPort.PasswordChar = '\0';
        this.txtMainPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtMainPort.SelectedText = "";
        this.txtMainPort.SelectionLength = 0;
        this.txtMainPort.SelectionStart = 0;
        this.txtMainPort.ShortcutsEnabled = true;
        this.txtMainPort.Size = new System.Drawing.Size(256, 25);
        this.txtMainPort.TabIndex = 15;
        this.txtMainPort.Text = "";
        this.txtMainPort.UseSelectable = true;
        this.txtMainPort.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtMainPort.WaterMarkFont = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtMainPort.WordWrap = true;
        this.txtMainPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
        // 
        // txtMainIp
        // 
        this.txtMainIp.CustomButton.Image = null;
        this.txtMainIp.CustomButton.Location = new System.Drawing.Point(232, 1);
        this.txtMainIp.CustomButton.Name = "";
        this.txtMainIp.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtMainIp.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtMainIp.CustomButton.TabIndex = 1;
        this.txtMainIp.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtMainIp.CustomButton.UseSelectable = true;
        this.txtMainIp.CustomButton.Visible = false;
        this.txtMainIp.Lines = new string[] { "" };
        this.txtMainIp.Location = new System.Drawing.Point(147, 21);
        this.txtMainIp.MaxLength = 50;
        this.txtMainIp.Name = "txtMainIp";
        this.txtMainIp.PasswordChar = '\0';
        this.txtMainIp.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtMainIp.SelectedText = "";
        this.txtMainIp.SelectionLength = 0;
        this.txtMainIp.SelectionStart = 0;
        this.txtMainIp.ShortcutsEnabled = true;
        this.txtMainIp.Size = new System.Drawing.Size(256, 25);
        this.txtMainIp.TabIndex = 15;
        this.txtMainIp.Text = "";
        this.txtMainIp.UseSelectable = true;
        this.txtMainIp.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtMainIp.WaterMarkFont = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtMainIp.WordWrap = true;
        // 
        // lblSubServerNoTip
        // 
        this.lblSubServerNoTip.AutoSize = true;
        this.lblSubServerNoTip.FontSize = MetroFramework.MetroLabelSize.Small;
        this.lblSubServerNoTip.Location = new System.Drawing.Point(147, 148);
        this.lblSubServerNoTip.Name = "lblSubServerNoTip";
        this.lblSubServerNoTip.Size = new System.Drawing.Size(236, 17);
        this.lblSubServerNoTip.TabIndex = 16;
        this.lblSubServerNoTip.Text = "服务器编号由主服务器分配";
        // 
        // lblSubServerNo
        // 
        this.lblSubServerNo.AutoSize = true;
        this.lblSubServerNo.Location = new System.Drawing.Point(26, 116);
        this.lblSubServerNo.Name = "lblSubServerNo";
        this.lblSubServerNo.Size = new System.Drawing.Size(79, 20);
        this.lblSubServerNo.TabIndex = 16;
        this.lblSubServerNo.Text = "服务器编号";
        // 
        // lblSubServerName
        // 
        this.lblSubServerName.AutoSize = true;
        this.lblSubServerName.Location = new System.Drawing.Point(26, 85);
        this.lblSubServerName.Name = "lblSubServerName";
        this.lblSubServerName.Size = new System.Drawing.Size(79, 20);
        this.lblSubServerName.TabIndex = 16;
        this.lblSubServerName.Text = "服务器名称";
        // 
        // lblMainPort
        // 
        this.lblMainPort.AutoSize = true;
        this.lblMainPort.Location = new System.Drawing.Point(26, 54);
        this.lblMainPort.Name = "lblMainPort";
        this.lblMainPort.Size = new System.Drawing.Size(107, 20);
        this.lblMainPort.TabIndex = 16;
        this.lblMainPort.Text = "主服务器端口";
        // 
        // lblMainIp
        // 
        this.lblMainIp.AutoSize = true;
        this.lblMainIp.Location = new System.Drawing.Point(26, 23);
        this.lblMainIp.Name = "lblMainIp";
        this.lblMainIp.Size = new System.Drawing.Size(78, 20);
        this.lblMainIp.TabIndex = 16;
        this.lblMainIp.Text = "主服务器IP";
        // 
        // tbSync
        // 
        this.tbSync.BackColor = System.Drawing.SystemColors.Window;
        this.tbSync.Controls.Add(this.pnlDistServer);
        this.tbSync.Location = new System.Drawing.Point(4, 26);
        this.tbSync.Name = "tbSync";
        this.tbSync.Padding = new System.Windows.Forms.Padding(3);
        this.tbSync.Size = new System.Drawing.Size(534, 220);
        this.tbSync.TabIndex = 1;
        this.tbSync.Text = "分发服务器";
        // 
        // pnlDistServer
        // 
        this.pnlDistServer.Controls.Add(this.lblNasPortTip);
        this.pnlDistServer.Controls.Add(this.lblServer);
        this.pnlDistServer.Controls.Add(this.lblNasIpTip);
        this.pnlDistServer.Controls.Add(this.txtPath);
        this.pnlDistServer.Controls.Add(this.btnGetRootPath);
        this.pnlDistServer.Controls.Add(this.txtNasPwd);
        this.pnlDistServer.Controls.Add(this.lblNasIp);
        this.pnlDistServer.Controls.Add(this.lblPath);
        this.pnlDistServer.Controls.Add(this.cboServer);
        this.pnlDistServer.Controls.Add(this.txtNasLogin);
        this.pnlDistServer.Controls.Add(this.txtNasIp);
        this.pnlDistServer.Controls.Add(this.txtNasPort);
        this.pnlDistServer.Controls.Add(this.lblNasLogin);
        this.pnlDistServer.Controls.Add(this.lblNasPwd);
        this.pnlDistServer.Controls.Add(this.lblNasPort);
        this.pnlDistServer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlDistServer.Location = new System.Drawing.Point(3, 3);
        this.pnlDistServer.Name = "pnlDistServer";
        this.pnlDistServer.Size = new System.Drawing.Size(528, 214);
        this.pnlDistServer.TabIndex = 27;
        // 
        // lblNasPortTip
        // 
        this.lblNasPortTip.AutoSize = true;
        this.lblNasPortTip.Location = new System.Drawing.Point(348, 77);
        this.lblNasPortTip.Name = "lblNasPortTip";
        this.lblNasPortTip.Size = new System.Drawing.Size(93, 20);
        this.lblNasPortTip.TabIndex = 26;
        this.lblNasPortTip.Text = "分发服务端口";
        // 
        // lblServer
        // 
        this.lblServer.AutoSize = true;
        this.lblServer.Location = new System.Drawing.Point(12, 14);
        this.lblServer.Name = "lblServer";
        this.lblServer.Size = new System.Drawing.Size(135, 20);
        this.lblServer.TabIndex = 15;
        this.lblServer.Text = "分发服务器";
        // 
        // lblNasIpTip
        // 
        this.lblNasIpTip.Location = new System.Drawing.Point(348, 37);
        this.lblNasIpTip.Name = "lblNasIpTip";
        this.lblNasIpTip.Size = new System.Drawing.Size(163, 40);
        this.lblNasIpTip.TabIndex = 26;
        this.lblNasIpTip.Text = "可填写IP地址或域名";
        this.lblNasIpTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblNasIpTip.WrapToLine = true;
        // 
        // txtPath
        // 
        this.txtPath.BackColor = System.Drawing.Color.White;
        this.txtPath.CustomButton.Image = null;
        this.txtPath.CustomButton.Location = new System.Drawing.Point(295, 1);
        this.txtPath.CustomButton.Name = "";
        this.txtPath.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtPath.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtPath.CustomButton.TabIndex = 1;
        this.txtPath.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtPath.CustomButton.UseSelectable = true;
        this.txtPath.CustomButton.Visible = false;
        this.txtPath.Enabled = false;
        this.txtPath.Lines = new string[0];
        this.txtPath.Location = new System.Drawing.Point(153, 168);
        this.txtPath.MaxLength = 32767;
        this.txtPath.Name = "txtPath";
        this.txtPath.PasswordChar = '\0';
        this.txtPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtPath.SelectedText = "";
        this.txtPath.SelectionLength = 0;
        this.txtPath.SelectionStart = 0;
        this.txtPath.ShortcutsEnabled = true;
        this.txtPath.Size = new System.Drawing.Size(319, 25);
        this.txtPath.TabIndex = 24;
        this.txtPath.UseSelectable = true;
        this.txtPath.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtPath.WaterMarkFont = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtPath.WordWrap = true;
        // 
        // btnGetRootPath
        // 
        this.btnGetRootPath.Location = new System.Drawing.Point(478, 168);
        this.btnGetRootPath.Name = "btnGetRootPath";
        this.btnGetRootPath.Size = new System.Drawing.Size(38, 25);
        this.btnGetRootPath.TabIndex = 25;
        this.btnGetRootPath.Text = "...";
        this.btnGetRootPath.UseSelectable = true;
        this.btnGetRootPath.Click += new System.EventHandler(this.btnGetRootPath_Click);
        // 
        // txtNasPwd
        // 
        this.txtNasPwd.CustomButton.Image = null;
        this.txtNasPwd.CustomButton.Location = new System.Drawing.Point(295, 1);
        this.txtNasPwd.CustomButton.Name = "";
        this.txtNasPwd.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtNasPwd.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtNasPwd.CustomButton.TabIndex = 1;
        this.txtNasPwd.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtNasPwd.CustomButton.UseSelectable = true;
        this.txtNasPwd.CustomButton.Visible = false;
        this.txtNasPwd.Lines = new string[0];
        this.txtNasPwd.Location = new System.Drawing.Point(153, 137);
        this.txtNasPwd.MaxLength = 32767;
        this.txtNasPwd.Name = "txtNasPwd";
        this.txtNasPwd.PasswordChar = '*';
        this.txtNasPwd.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtNasPwd.SelectedText = "";
        this.txtNasPwd.SelectionLength = 0;
        this.txtNasPwd.SelectionStart = 0;
        this.txtNasPwd.ShortcutsEnabled = true;
        this.txtNasPwd.Size = new System.Drawing.Size(319, 25);
        this.txtNasPwd.TabIndex = 23;
        this.txtNasPwd.UseSelectable = true;
        this.txtNasPwd.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtNasPwd.WaterMarkFont = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtNasPwd.WordWrap = true;
        // 
        // lblNasIp
        // 
        this.lblNasIp.AutoSize = true;
        this.lblNasIp.Location = new System.Drawing.Point(12, 46);
        this.lblNasIp.Name = "lblNasIp";
        this.lblNasIp.Size = new System.Drawing.Size(120, 20);
        this.lblNasIp.TabIndex = 14;
        this.lblNasIp.Text = "分发服务器IP";
        // 
        // lblPath
        // 
        this.lblPath.AutoSize = true;
        this.lblPath.Location = new System.Drawing.Point(12, 170);
        this.lblPath.Name = "lblPath";
        this.lblPath.Size = new System.Drawing.Size(79, 20);
        this.lblPath.TabIndex = 12;
        this.lblPath.Text = "根路径";
        // 
        // cboServer
        // 
        this.cboServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboServer.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.cboServer.FormattingEnabled = true;
        this.cboServer.ItemData = null;
        this.cboServer.Location = new System.Drawing.Point(153, 10);
        this.cboServer.Name = "cboServer";
        this.cboServer.Size = new System.Drawing.Size(189, 28);
        this.cboServer.TabIndex = 19;
        this.cboServer.SelectedIndexChanged += new System.EventHandler(this.cboServer_SelectedIndexChanged);
        // 
        // txtNasLogin
        // 
        this.txtNasLogin.CustomButton.Image = null;
        this.txtNasLogin.CustomButton.Location = new System.Drawing.Point(295, 1);
        this.txtNasLogin.CustomButton.Name = "";
        this.txtNasLogin.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtNasLogin.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtNasLogin.CustomButton.TabIndex = 1;
        this.txtNasLogin.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtNasLogin.CustomButton.UseSelectable = true;
        this.txtNasLogin.CustomButton.Visible = false;
        this.txtNasLogin.Lines = new string[] { "" };
        this.txtNasLogin.Location = new System.Drawing.Point(153, 106);
        this.txtNasLogin.MaxLength = 50;
        this.txtNasLogin.Name = "txtNasLogin";
        this.txtNasLogin.PasswordChar = '\0';
        this.txtNasLogin.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtNasLogin.SelectedText = "";
        this.txtNasLogin.SelectionLength = 0;
        this.txtNasLogin.SelectionStart = 0;
        this.txtNasLogin.ShortcutsEnabled = true;
        this.txtNasLogin.Size = new System.Drawing.Size(319, 25);
        this.txtNasLogin.TabIndex = 22;
        this.txtNasLogin.Text = "";
        this.txtNasLogin.UseSelectable = true;
        this.txtNasLogin.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtNasLogin.WaterMarkFont = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtNasLogin.WordWrap = true;
        // 
        // txtNasIp
        // 
        this.txtNasIp.CustomButton.Image = null;
        this.txtNasIp.CustomButton.Location = new System.Drawing.Point(165, 1);
        this.txtNasIp.CustomButton.Name = "";
        this.txtNasIp.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtNasIp.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtNasIp.CustomButton.TabIndex = 1;
        this.txtNasIp.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtNasIp.CustomButton.UseSelectable = true;
        this.txtNasIp.CustomButton.Visible = false;
        this.txtNasIp.Lines = new string[] { "" };
        this.txtNasIp.Location = new System.Drawing.Point(153, 44);
        this.txtNasIp.MaxLength = 50;
        this.txtNasIp.Name = "txtNasIp";
        this.txtNasIp.PasswordChar = '\0';
        this.txtNasIp.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtNasIp.SelectedText = "";
        this.txtNasIp.SelectionLength = 0;
        this.txtNasIp.SelectionStart = 0;
        this.txtNasIp.ShortcutsEnabled = true;
        this.txtNasIp.Size = new System.Drawing.Size(189, 25);
        this.txtNasIp.TabIndex = 20;
        this.txtNasIp.Text = "";
        this.txtNasIp.UseSelectable = true;
        this.txtNasIp.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtNasIp.WaterMarkFont = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtNasIp.WordWrap = true;
        // 
        // txtNasPort
        // 
        this.txtNasPort.CustomButton.Image = null;
        this.txtNasPort.CustomButton.Location = new System.Drawing.Point(165, 1);
        this.txtNasPort.CustomButton.Name = "";
        this.txtNasPort.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtNasPort.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtNasPort.CustomButton.TabIndex = 1;
        this.txtNasPort.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtNasPort.CustomButton.UseSelectable = true;
        this.txtNasPort.CustomButton.Visible = false;
        this.txtNasPort.Lines = new string[] { "" };
        this.txtNasPort.Location = new System.Drawing.Point(153, 75);
        this.txtNasPort.MaxLength = 32767;
        this.txtNasPort.Name = "txtNasPort";
        this.txtNasPort.PasswordChar = '\0';
        this.txtNasPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtNasPort.SelectedText = "";
        this.txtNasPort.SelectionLength = 0;
        this.txtNasPort.SelectionStart = 0;
        this.txtNasPort.ShortcutsEnabled = true;
        this.txtNasPort.Size = new System.Drawing.Size(189, 25);
        this.txtNasPort.TabIndex = 21;
        this.txtNasPort.Text = "";
        this.txtNasPort.UseSelectable = true;
        this.txtNasPort.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtNasPort.WaterMarkFont = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtNasPort.WordWrap = true;
        this.txtNasPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
        // 
        // lblNasLogin
        // 
        this.lblNasLogin.AutoSize = true;
        this.lblNasLogin.Location = new System.Drawing.Point(12, 108);
        this.lblNasLogin.Name = "lblNasLogin";
        this.lblNasLogin.Size = new System.Drawing.Size(114, 20);
        this.lblNasLogin.TabIndex = 23;
        this.lblNasLogin.Text = "域用户";
        // 
        // lblNasPwd
        // 
        this.lblNasPwd.AutoSize = true;
        this.lblNasPwd.Location = new System.Drawing.Point(12, 139);
        this.lblNasPwd.Name = "lblNasPwd";
        this.lblNasPwd.Size = new System.Drawing.Size(100, 20);
        this.lblNasPwd.TabIndex = 22;
        this.lblNasPwd.Text = "域用户密码";
        // 
        // lblNasPort
        // 
        this.lblNasPort.AutoSize = true;
        this.lblNasPort.Location = new System.Drawing.Point(12, 77);
        this.lblNasPort.Name = "lblNasPort";
        this.lblNasPort.Size = new System.Drawing.Size(51, 20);
        this.lblNasPort.TabIndex = 13;
        this.lblNasPort.Text = "端口";
        // 
        // tbScope
        // 
        this.tbScope.BackColor = System.Drawing.SystemColors.Window;
        this.tbScope.Controls.Add(this.lnkRefresh);
        this.tbScope.Controls.Add(this.grdScope);
        this.tbScope.Controls.Add(this.lblScope);
        this.tbScope.Location = new System.Drawing.Point(4, 26);
        this.tbScope.Name = "tbScope";
        this.tbScope.Padding = new System.Windows.Forms.Padding(3);
        this.tbScope.Size = new System.Drawing.Size(534, 220);
        this.tbScope.TabIndex = 2;
        this.tbScope.Text = "订阅范围";
        // 
        // lnkRefresh
        // 
        this.lnkRefresh.AutoSize = true;
        this.lnkRefresh.Location = new System.Drawing.Point(431, 13);
        this.lnkRefresh.Name = "lnkRefresh";
        this.lnkRefresh.Size = new System.Drawing.Size(80, 17);
        this.lnkRefresh.TabIndex = 18;
        this.lnkRefresh.TabStop = true;
        this.lnkRefresh.Text = "刷新";
        this.lnkRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRefresh_LinkClicked);
        // 
        // grdScope
        // 
        this.grdScope.AllowUserToAddRows = false;
        this.grdScope.AllowUserToDeleteRows = false;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(247, 247, 248);
        this.grdScope.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
        this.grdScope.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.grdScope.AutoSort = true;
        this.grdScope.BackgroundColor = System.Drawing.SystemColors.Window;
        this.grdScope.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.grdScope.CanPaste2Popup = false;
        this.grdScope.ChkMultiSelect = false;
        this.grdScope.ClickCellToChecked = true;
        this.grdScope.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(239, 239, 240);
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        this.grdScope.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.grdScope.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.grdScope.CtrlShiftSelectMode = false;
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(204, 232, 255);
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.grdScope.DefaultCellStyle = dataGridViewCellStyle3;
        this.grdScope.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
        this.grdScope.GridColor = System.Drawing.SystemColors.Control;
        this.grdScope.ImageValue = null;
        this.grdScope.Location = new System.Drawing.Point(6, 33);
        this.grdScope.MultiSelectChecked = false;
        this.grdScope.Name = "grdScope";
        dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(239, 239, 240);
        dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        this.grdScope.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
        this.grdScope.RowHeadersWidth = 30;
        dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
        this.grdScope.RowsDefaultCellStyle = dataGridViewCellStyle5;
        this.grdScope.RowTemplate.Height = 23;
        this.grdScope.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.grdScope.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.grdScope.Size = new System.Drawing.Size(522, 174);
        this.grdScope.TabIndex = 11;
        this.grdScope.Value = null;
        this.grdScope.ValueIsIcon = false;
        // 
        // lblScope
        // 
        this.lblScope.AutoSize = true;
        this.lblScope.Location = new System.Drawing.Point(6, 10);
        this.lblScope.Name = "lblScope";
        this.lblScope.Size = new System.Drawing.Size(317, 20);
        this.lblScope.TabIndex = 10;
        this.lblScope.Text = "本服务器的订阅范围";
        // 
        // tbSubSet
        // 
        this.tbSubSet.BackColor = System.Drawing.SystemColors.Window;
        this.tbSubSet.Controls.Add(this.btnRemove);
        this.tbSubSet.Controls.Add(this.grdSub);
        this.tbSubSet.Controls.Add(this.lblSubServer);
        this.tbSubSet.Location = new System.Drawing.Point(4, 26);
        this.tbSubSet.Name = "tbSubSet";
        this.tbSubSet.Padding = new System.Windows.Forms.Padding(3);
        this.tbSubSet.Size = new System.Drawing.Size(534, 220);
        this.tbSubSet.TabIndex = 3;
        this.tbSubSet.Text = "从服务器";
        // 
        // btnRemove
        // 
        this.btnRemove.Enabled = false;
        this.btnRemove.Location = new System.Drawing.Point(453, 35);
        this.btnRemove.Name = "btnRemove";
        this.btnRemove.Size = new System.Drawing.Size(75, 25);
        this.btnRemove.TabIndex = 18;
        this.btnRemove.Text = "撤除";
        this.btnRemove.UseSelectable = true;
        this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
        // 
        // grdSub
        // 
        this.grdSub.AllowUserToAddRows = false;
        this.grdSub.AllowUserToDeleteRows = false;
        dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(247, 247, 248);
        this.grdSub.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
        this.grdSub.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.grdSub.AutoSort = true;
        this.grdSub.BackgroundColor = System.Drawing.SystemColors.Window;
        this.grdSub.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.grdSub.CanPaste2Popup = false;
        this.grdSub.ChkMultiSelect = false;
        this.grdSub.ClickCellToChecked = true;
        this.grdSub.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(239, 239, 240);
        dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        this.grdSub.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
        this.grdSub.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.grdSub.CtrlShiftSelectMode = false;
        dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(204, 232, 255);
        dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.grdSub.DefaultCellStyle = dataGridViewCellStyle8;
        this.grdSub.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
        this.grdSub.GridColor = System.Drawing.SystemColors.Control;
        this.grdSub.ImageValue = null;
        this.grdSub.Location = new System.Drawing.Point(6, 35);
        this.grdSub.MultiSelectChecked = false;
        this.grdSub.Name = "grdSub";
        dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(239, 239, 240);
        dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        this.grdSub.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
        this.grdSub.RowHeadersWidth = 30;
        dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
        this.grdSub.RowsDefaultCellStyle = dataGridViewCellStyle10;
        this.grdSub.RowTemplate.Height = 23;
        this.grdSub.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.grdSub.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.grdSub.Size = new System.Drawing.Size(440, 172);
        this.grdSub.TabIndex = 9;
        this.grdSub.Value = null;
        this.grdSub.ValueIsIcon = false;
        this.grdSub.popup += new Ocx11.MyGrid.popupEventHandler(this.grdSub_PopUp);
        this.grdSub.popClear += new Ocx11.MyGrid.popClearEventHandler(this.grdSub_PopClear);
        this.grdSub.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSub_CellEndEdit);
        // 
        // lblSubServer
        // 
        this.lblSubServer.AutoSize = true;
        this.lblSubServer.Location = new System.Drawing.Point(6, 12);
        this.lblSubServer.Name = "lblSubServer";
        this.lblSubServer.Size = new System.Drawing.Size(191, 20);
        this.lblSubServer.TabIndex = 8;
        this.lblSubServer.Text = "从服务器列表";
        // 
        // grpSchedule
        // 
        this.grpSchedule.BackColor = System.Drawing.Color.Transparent;
        this.grpSchedule.Controls.Add(this.txtSchedDesc);
        this.grpSchedule.Controls.Add(this.btnschedule);
        this.grpSchedule.ForeColor = System.Drawing.SystemColors.ControlText;
        this.grpSchedule.Location = new System.Drawing.Point(15, 151);
        this.grpSchedule.Name = "grpSchedule";
        this.grpSchedule.Size = new System.Drawing.Size(538, 154);
        this.grpSchedule.TabIndex = 0;
        this.grpSchedule.TabStop = false;
        this.grpSchedule.Text = "复制时间";
        // 
        // txtSchedDesc
        // 
        this.txtSchedDesc.BackColor = System.Drawing.SystemColors.Window;
        this.txtSchedDesc.CustomButton.Image = null;
        this.txtSchedDesc.CustomButton.Location = new System.Drawing.Point(436, 1);
        this.txtSchedDesc.CustomButton.Name = "";
        this.txtSchedDesc.CustomButton.Size = new System.Drawing.Size(85, 85);
        this.txtSchedDesc.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtSchedDesc.CustomButton.TabIndex = 1;
        this.txtSchedDesc.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtSchedDesc.CustomButton.UseSelectable = true;
        this.txtSchedDesc.CustomButton.Visible = false;
        this.txtSchedDesc.Lines = new string[0];
        this.txtSchedDesc.Location = new System.Drawing.Point(10, 51);
        this.txtSchedDesc.MaxLength = 32767;
        this.txtSchedDesc.Multiline = true;
        this.txtSchedDesc.Name = "txtSchedDesc";
        this.txtSchedDesc.PasswordChar = '\0';
        this.txtSchedDesc.ReadOnly = true;
        this.txtSchedDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtSchedDesc.SelectedText = "";
        this.txtSchedDesc.SelectionLength = 0;
        this.txtSchedDesc.SelectionStart = 0;
        this.txtSchedDesc.ShortcutsEnabled = true;
        this.txtSchedDesc.Size = new System.Drawing.Size(522, 87);
        this.txtSchedDesc.TabIndex = 0;
        this.txtSchedDesc.UseSelectable = true;
        this.txtSchedDesc.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtSchedDesc.WaterMarkFont = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtSchedDesc.WordWrap = true;
        // 
        // btnschedule
        // 
        this.btnschedule.BackColor = System.Drawing.SystemColors.Control;
        this.btnschedule.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnschedule.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnschedule.Location = new System.Drawing.Point(457, 20);
        this.btnschedule.Name = "btnschedule";
        this.btnschedule.Size = new System.Drawing.Size(75, 25);
        this.btnschedule.TabIndex = 5;
        this.btnschedule.Text = "设置";
        this.btnschedule.UseSelectable = true;
        this.btnschedule.Click += new System.EventHandler(this.btnschedule_Click);
        // 
        // lblTime
        // 
        this.lblTime.AutoSize = true;
        this.lblTime.Location = new System.Drawing.Point(-146, 99);
        this.lblTime.Name = "lblTime";
        this.lblTime.Size = new System.Drawing.Size(50, 20);
        this.lblTime.TabIndex = 5;
        this.lblTime.Text = "时间";
        // 
        // lblSyncRole
        // 
        this.lblSyncRole.AutoSize = true;
        this.lblSyncRole.BackColor = System.Drawing.Color.Transparent;
        this.lblSyncRole.Location = new System.Drawing.Point(13, 81);
        this.lblSyncRole.Name = "lblSyncRole";
        this.lblSyncRole.Size = new System.Drawing.Size(65, 20);
        this.lblSyncRole.TabIndex = 5;
        this.lblSyncRole.Text = "复制角色";
        // 
        // lblDbName
        // 
        this.lblDbName.AutoSize = true;
        this.lblDbName.BackColor = System.Drawing.Color.Transparent;
        this.lblDbName.Location = new System.Drawing.Point(13, 48);
        this.lblDbName.Name = "lblDbName";
        this.lblDbName.Size = new System.Drawing.Size(65, 20);
        this.lblDbName.TabIndex = 5;
        this.lblDbName.Text = "数据库";
        // 
        // btnCls
        // 
        this.btnCls.Location = new System.Drawing.Point(478, 567);
        this.btnCls.Name = "btnCls";
        this.btnCls.Size = new System.Drawing.Size(75, 25);
        this.btnCls.TabIndex = 27;
        this.btnCls.Text = "关闭";
        this.btnCls.UseSelectable = true;
        this.btnCls.Click += new System.EventHandler(this.btnCls_Click);
        // 
        // btnSave
        // 
        this.btnSave.Highlight = true;
        this.btnSave.Location = new System.Drawing.Point(397, 567);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(75, 25);
        this.btnSave.TabIndex = 26;
        this.btnSave.Text = "保存";
        this.btnSave.UseSelectable = true;
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // txtDbName
        // 
        this.txtDbName.CustomButton.Image = null;
        this.txtDbName.CustomButton.Location = new System.Drawing.Point(180, 1);
        this.txtDbName.CustomButton.Name = "";
        this.txtDbName.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtDbName.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtDbName.CustomButton.TabIndex = 1;
        this.txtDbName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtDbName.CustomButton.UseSelectable = true;
        this.txtDbName.CustomButton.Visible = false;
        this.txtDbName.Enabled = false;
        this.txtDbName.Lines = new string[0];
        this.txtDbName.Location = new System.Drawing.Point(112, 46);
        this.txtDbName.MaxLength = 32767;
        this.txtDbName.Name = "txtDbName";
        this.txtDbName.PasswordChar = '\0';
        this.txtDbName.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtDbName.SelectedText = "";
        this.txtDbName.SelectionLength = 0;
        this.txtDbName.SelectionStart = 0;
        this.txtDbName.ShortcutsEnabled = true;
        this.txtDbName.Size = new System.Drawing.Size(190, 25);
        this.txtDbName.TabIndex = 1;
        this.txtDbName.UseSelectable = true;
        this.txtDbName.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtDbName.WaterMarkFont = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtDbName.WordWrap = true;
        // 
        // chkUseSync
        // 
        this.chkUseSync.AutoSize = true;
        this.chkUseSync.BackColor = System.Drawing.Color.Transparent;
        this.chkUseSync.Location = new System.Drawing.Point(324, 50);
        this.chkUseSync.Name = "chkUseSync";
        this.chkUseSync.Size = new System.Drawing.Size(72, 17);
        this.chkUseSync.TabIndex = 4;
        this.chkUseSync.Text = "启用复制";
        this.chkUseSync.UseSelectable = true;
        this.chkUseSync.CheckedChanged += new System.EventHandler(this.chkUseSync_CheckedChanged);
        // 
        // txtPort
        // 
        this.txtPort.CustomButton.Image = null;
        this.txtPort.CustomButton.Location = new System.Drawing.Point(180, 1);
        this.txtPort.CustomButton.Name = "";
        this.txtPort.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtPort.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtPort.CustomButton.TabIndex = 1;
        this.txtPort.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtPort.CustomButton.UseSelectable = true;
        this.txtPort.CustomButton.Visible = false;
        this.txtPort.Lines = new string[] { "" };
        this.txtPort.Location = new System.Drawing.Point(112, 116);
        this.txtPort.MaxLength = 32767;
        this.txtPort.Name = "txtPort";
        this.txtPort.PasswordChar = '\0';
        this.txtPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtPort.SelectedText = "";
        this.txtPort.SelectionLength = 0;
        this.txtPort.SelectionStart = 0;
        this.txtPort.ShortcutsEnabled = true;
        this.txtPort.Size = new System.Drawing.Size(190, 25);
        this.txtPort.TabIndex = 3;
        this.txtPort.Text = "";
        this.txtPort.UseSelectable = true;
        this.txtPort.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtPort.WaterMarkFont = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtPort.WordWrap = true;
        this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
        // 
        // lblPort
        // 
        this.lblPort.AutoSize = true;
        this.lblPort.BackColor = System.Drawing.Color.Transparent;
        this.lblPort.Location = new System.Drawing.Point(13, 118);
        this.lblPort.Name = "lblPort";
        this.lblPort.Size = new System.Drawing.Size(79, 20);
        this.lblPort.TabIndex = 19;
        this.lblPort.Text = "监听端口";
        // 
        // SyncSettingForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(573, 611);
        this.Controls.Add(this.txtPort);
        this.Controls.Add(this.lblPort);
        this.Controls.Add(this.cboSyncRole);
        this.Controls.Add(this.tabControl1);
        this.Controls.Add(this.grpSchedule);
        this.Controls.Add(this.lblTime);
        this.Controls.Add(this.lblSyncRole);
        this.Controls.Add(this.lblDbName);
        this.Controls.Add(this.btnCls);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.txtDbName);
        this.Controls.Add(this.chkUseSync);
        this.Name = "SyncSettingForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "复制设置";
        this.Load += new System.EventHandler(this.SyncSettingForm_Load);
        this.tabControl1.ResumeLayout(false);
        this.tbMainSync.ResumeLayout(false);
        this.tbMainSync.PerformLayout();
        this.tbSync.ResumeLayout(false);
        this.pnlDistServer.ResumeLayout(false);
        this.pnlDistServer.PerformLayout();
        this.tbScope.ResumeLayout(false);
        this.tbScope.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grdScope)).EndInit();
        this.tbSubSet.ResumeLayout(false);
        this.tbSubSet.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grdSub)).EndInit();
        this.grpSchedule.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
