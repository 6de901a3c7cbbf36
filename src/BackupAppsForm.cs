/*
 * A modal dialog that backs up the database of every application to a chosen folder, and can also
 * send a user-picked file along. On load it rejects one DBMS type, then probes once for an NFS
 * server. The application-file option can only be used when that probe succeeds. Pressing OK
 * fetches all application ids as a comma-separated list, sizes the progress bar to that count, and
 * passes the list and paths to ESBackUpRepo.BackupApps. BackupApps reports each step back through
 * SendName. The progress label and bar are hidden except while a backup runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using CLDBCommon;

class BackupAppsForm : BaseForm
{
    /// <summary>
    /// When the server's configured DBMS type equals this value, the form warns and closes on load.
    /// </summary>
    private const DBMSTypes UnsupportedDbmsType = (DBMSTypes)15;

    /// <summary>
    /// Set once in InitControl from FindNFSServer. It gates the app checkbox and the mirroring of
    /// the DB path into the app path.
    /// </summary>
    private bool m_bIsSearchNFSServer;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public BackupAppsForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// CenterParent takes effect because ShowDialog is given the owner form to center on.
    /// </summary>
    public DialogResult ShowCentered(Form frmOwner)
    {
        this.StartPosition = FormStartPosition.CenterParent;
        return this.ShowDialog(frmOwner);
    }

    private void frmBackUp_Load(object sender, EventArgs er)
    {
        if (AppState.ServerIniSettings.dbmsType == UnsupportedDbmsType)
        {
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fz<string>(952403519u), Module.fz<string>(631811116u)), false, "");
            Close();
        }
        InitControl();
    }

    private void InitControl()
    {
        // A probe that reports an error shows a dialog and yields false, so app backup is disabled
        // just as when no server exists.
        this.m_bIsSearchNFSServer = FindNFSServer();

        // Setting Checked raises m_metroChkDB_CheckedChanged when the state changes, which clears
        // the DB path.
        this.m_metroChkDB.Checked = true;
        this.ResetDBPanel();

        if (!this.m_bIsSearchNFSServer)
        {
            this.m_metroChkApp.Checked = false;
            this.m_metroChkApp.Enabled = false;
            this.m_metroTxtAppPath.Enabled = false;
            this.m_metroBtnAppPath.Enabled = false;
        }

        // In special mode the user picks the DB folder and the app path is copied from it instead
        // of typed. Otherwise the folder button stays disabled and the red message label is shown.
        if (AppState.IsSpecialDatabase())
        {
            this.m_metroLblMessage.Visible = false;
            this.m_metroBtnSelectDBPath.Enabled = true;
            this.m_metroBtnAppPath.Enabled = false;
            this.m_metroTxtAppPath.Enabled = false;
        } else {
            this.m_metroLblMessage.Visible = true;
            this.m_metroBtnSelectDBPath.Enabled = false;
            if (!this.m_metroChkApp.Checked)
            {
                this.m_metroTxtAppPath.Enabled = false;
                this.m_metroBtnAppPath.Enabled = false;
            }
        }
    }

    private bool FindNFSServer() 
    {
        ESBackUpRepo oESBackUpRepo = new ESBackUpRepo();
        oESBackUpRepo.Connect(AppState.ConnectionState, "", "");
        bool result = oESBackUpRepo.FindNFSServer();
        // A non-zero ErrNumber overrides whatever FindNFSServer returned.
        if (oESBackUpRepo.ErrNumber != 0)
        {
            MessageHelper.OpenErrorDialog(this, oESBackUpRepo.ErrNumber, oESBackUpRepo.ErrDescription, Text);
            return false;
        }
        return result;
    }

    private void m_metroChkDB_CheckedChanged(object sender, EventArgs e)
    {
        m_metroTxtDBPath.Text = "";
    }

    private void m_metroBtnSelectDBPath_Click(object sender, EventArgs e)
    {
        string folderPath = "";
        folderPath = FolderPicker.SelectFolder("");
        // An empty result leaves the current path unchanged.
        if (!string.IsNullOrEmpty(folderPath))
        {
            m_metroTxtDBPath.Text = folderPath;
        }
    }

    private void m_metroChkApp_CheckedChanged(object sender, EventArgs e)
    {
        if (!this.m_metroChkApp.Checked)
        {
            this.m_metroTxtAppPath.Enabled = false;
            this.m_metroBtnAppPath.Enabled = false;
            return;
        }
        // In special mode the app path box stays disabled and just takes the DB path.
        if (AppState.IsSpecialDatabase())
        {
            m_metroTxtAppPath.Text = m_metroTxtDBPath.Text;
        }else{
            this.m_metroTxtAppPath.Enabled = true;
            this.m_metroBtnAppPath.Enabled = true;
        }
    }

    private void m_metroBtnAppPath_Click(object sender, EventArgs e)
    {
        OpenFileDialog openFileDialog = new OpenFileDialog();
        openFileDialog.Multiselect = false;
        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
            m_metroTxtAppPath.Text = openFileDialog.FileName;
        }
    }

    private void m_metroTxtDBPath_TextChanged(object sender, EventArgs e)
    {
        // Keeps the app path equal to the DB path on every DB path edit, while app backup is on in
        // special mode.
        if (AppState.IsSpecialDatabase() && this.m_bIsSearchNFSServer && this.m_metroChkApp.Checked)
        {
            m_metroTxtAppPath.Text = m_metroTxtDBPath.Text;
        }
    }

    private void m_metroBtnOK_Click(object sender, EventArgs e)
    {
        // Returns without any message unless DB backup is checked and the folder text is not
        // blank.
        if (!this.m_metroChkDB.Checked ||
            (string.IsNullOrEmpty(m_metroTxtDBPath.Text.Trim()))) return;

        ESApplicationRepo _oESApps = new ESApplicationRepo();
        _oESApps.Connect(AppState.ConnectionState, "", "");
        string strAppIds = _oESApps.GetAllAppIds();

        if (string.IsNullOrEmpty(strAppIds)) return;
        string[] aAppId = strAppIds.Split(new char[] { ',' });
        if (aAppId.Length == 0) return;
        this.RestoreMessageView();
        this.m_metroProgressBar.Minimum = 1;
        // The range runs from 1 to count+1, with a floor of 2 so a single id still gives a range.
        // For example, "3,7,9" gives 3 ids and Maximum 4, and SendName moves Value upward from 1.
        this.m_metroProgressBar.Maximum = aAppId.Length <= 1 ? 2 : aAppId.Length + 1;
        this.m_metroProgressBar.Value = 1;
        m_metroBtnOK.Enabled = false;
        Cursor.Current = Cursors.WaitCursor;
        this.m_metroLblMktTitle.Text = LocalizationHelper.TranslateKey(38408, "");

        ESBackUpRepo oESRepo = new ESBackUpRepo();
        oESRepo.Connect(AppState.ConnectionState, "", "");
        // The callback must be attached before BackupApps runs so that progress reaches this form.
        oESRepo.m_oSendName = new ESBackUpRepo.SendDBName(SendName);
        string strErr = "";
        // The app path is sent only when the app box is checked; otherwise an empty string is
        // passed.
        if (!oESRepo.BackupApps(1, strAppIds, m_metroTxtDBPath.Text.Trim(), ref strErr,
            this.m_metroChkApp.Checked ? this.m_metroTxtAppPath.Text.Trim() : ""))
        {
            // Both branches restore the idle view, re-enabling OK, before showing a dialog. Only
            // success closes the form.
            ResetMessageView();
            MessageHelper.OpenErrorDialog(this, oESRepo.ErrNumber, oESRepo.ErrDescription, this.Text);
        }
        else
        {
            ResetMessageView();
            MessageBox.Show(LocalizationHelper.TranslateKey(38411, ""), this.Text);
            Close();
        }
    }

    private void m_metroBtnCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void ResetMessageView()
    {
        this.ResetDBPanel();
        Cursor.Current = Cursors.Default;
        m_metroBtnOK.Enabled = true;
    }

    /// <summary>
    /// Called by the repository during the backup. Value is assigned directly, so m_iNum must stay
    /// within the bar's Minimum and Maximum, or ProgressBar throws ArgumentOutOfRangeException.
    /// DoEvents lets the label and bar repaint while the synchronous backup runs, and it also lets
    /// other queued UI events run meanwhile.
    /// </summary>
    private void SendName(int m_iNum, string m_sDBName)
    {
        this.m_metroProgressBar.Value = m_iNum;
        this.m_metroLblMktTitle.Text = LocalizationHelper.FormatPlaceholders(LocalizationHelper.TranslateKey(38409, ""), new string[] { m_sDBName });
        Application.DoEvents();
    }

    /// <summary>
    /// Hides the progress label and bar; RestoreMessageView shows them again.
    /// </summary>
    private void ResetDBPanel()
    {
        this.m_metroLblMktTitle.Visible = false;
        this.m_metroProgressBar.Visible = false;

    }
    private void RestoreMessageView()
    {
        this.m_metroLblMktTitle.Visible = true;
        this.m_metroProgressBar.Visible = true;
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.m_metroLblDBTitle = new MetroFramework.Controls.MetroLabel();
        this.m_metroChkDB = new MetroFramework.Controls.MetroCheckBox();
        this.m_metroTxtDBPath = new MetroFramework.Controls.MetroTextBox();
        this.m_metroBtnSelectDBPath = new MetroFramework.Controls.MetroButton();
        this.m_metroLblMessage = new MetroFramework.Controls.MetroLabel();
        this.m_metroChkApp = new MetroFramework.Controls.MetroCheckBox();
        this.m_metroTxtAppPath = new MetroFramework.Controls.MetroTextBox();
        this.m_metroBtnAppPath = new MetroFramework.Controls.MetroButton();
        this.m_metroLblMktTitle = new MetroFramework.Controls.MetroLabel();
        this.m_metroProgressBar = new System.Windows.Forms.ProgressBar();
        this.m_metroBtnOK = new MetroFramework.Controls.MetroButton();
        this.m_metroBtnCancel = new MetroFramework.Controls.MetroButton();
        this.m_metroPanel = new System.Windows.Forms.Panel();
        this.m_frmMetroMessage = new System.Windows.Forms.PictureBox();
        this.m_metroPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_frmMetroMessage)).BeginInit();
        this.SuspendLayout();
        // 
        // m_metroLblDBTitle
        // 
        this.m_metroLblDBTitle.AutoSize = true;
        this.m_metroLblDBTitle.BackColor = System.Drawing.Color.White;
        this.m_metroLblDBTitle.FontSize = MetroFramework.MetroLabelSize.Tall;
        this.m_metroLblDBTitle.Location = new System.Drawing.Point(12, 50);
        this.m_metroLblDBTitle.Name = Module.fx<string>(1239617244u);
        this.m_metroLblDBTitle.Size = new System.Drawing.Size(154, 24);
        this.m_metroLblDBTitle.TabIndex = 0;
        this.m_metroLblDBTitle.Tag = Module.fv<string>(2424454342u);
        this.m_metroLblDBTitle.Text = Module.fv<string>(3809592541u);
        this.m_metroLblDBTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_metroChkDB
        // 
        this.m_metroChkDB.AutoSize = true;
        this.m_metroChkDB.Location = new System.Drawing.Point(18, 19);
        this.m_metroChkDB.Name = Module.fz<string>(2112361595u);
        this.m_metroChkDB.Size = new System.Drawing.Size(144, 17);
        this.m_metroChkDB.TabIndex = 1;
        this.m_metroChkDB.Tag = Module.fx<string>(2360501131u);
        this.m_metroChkDB.Text = Module.fy<string>(3100231049u);
        this.m_metroChkDB.UseSelectable = true;
        this.m_metroChkDB.CheckedChanged += new System.EventHandler(this.m_metroChkDB_CheckedChanged);
        // 
        // m_metroTxtDBPath
        // 
        // 
        // 
        // 
        this.m_metroTxtDBPath.CustomButton.Image = null;
        this.m_metroTxtDBPath.CustomButton.Location = new System.Drawing.Point(357, 1);
        this.m_metroTxtDBPath.CustomButton.Name = "";
        this.m_metroTxtDBPath.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.m_metroTxtDBPath.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.m_metroTxtDBPath.CustomButton.TabIndex = 1;
        this.m_metroTxtDBPath.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.m_metroTxtDBPath.CustomButton.UseSelectable = true;
        this.m_metroTxtDBPath.CustomButton.Visible = false;
        this.m_metroTxtDBPath.Lines = new string[0];
        this.m_metroTxtDBPath.Location = new System.Drawing.Point(40, 41);
        this.m_metroTxtDBPath.MaxLength = 32767;
        this.m_metroTxtDBPath.Name = Module.fx<string>(3656934947u);
        this.m_metroTxtDBPath.PasswordChar = '\0';
        this.m_metroTxtDBPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.m_metroTxtDBPath.SelectedText = "";
        this.m_metroTxtDBPath.SelectionLength = 0;
        this.m_metroTxtDBPath.SelectionStart = 0;
        this.m_metroTxtDBPath.ShortcutsEnabled = true;
        this.m_metroTxtDBPath.Size = new System.Drawing.Size(381, 25);
        this.m_metroTxtDBPath.TabIndex = 2;
        this.m_metroTxtDBPath.UseSelectable = true;
        this.m_metroTxtDBPath.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.m_metroTxtDBPath.WaterMarkFont = new System.Drawing.Font(Module.fw<string>(2611930931u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.m_metroTxtDBPath.WordWrap = true;
        this.m_metroTxtDBPath.TextChanged += new System.EventHandler(this.m_metroTxtDBPath_TextChanged);
        // 
        // m_metroBtnSelectDBPath
        // 
        this.m_metroBtnSelectDBPath.Location = new System.Drawing.Point(427, 41);
        this.m_metroBtnSelectDBPath.Name = Module.fv<string>(3903437692u);
        this.m_metroBtnSelectDBPath.Size = new System.Drawing.Size(75, 25);
        this.m_metroBtnSelectDBPath.TabIndex = 3;
        this.m_metroBtnSelectDBPath.Tag = Module.fw<string>(1812215534u);
        this.m_metroBtnSelectDBPath.Text = Module.fx<string>(4142037067u);
        this.m_metroBtnSelectDBPath.UseSelectable = true;
        this.m_metroBtnSelectDBPath.Click += new System.EventHandler(this.m_metroBtnSelectDBPath_Click);
        // 
        // m_metroLblMessage
        // 
        this.m_metroLblMessage.FontSize = MetroFramework.MetroLabelSize.Small;
        this.m_metroLblMessage.ForeColor = System.Drawing.Color.Red;
        this.m_metroLblMessage.Location = new System.Drawing.Point(40, 69);
        this.m_metroLblMessage.Name = Module.fv<string>(2357277148u);
        this.m_metroLblMessage.Size = new System.Drawing.Size(462, 43);
        this.m_metroLblMessage.TabIndex = 4;
        this.m_metroLblMessage.Tag = Module.fx<string>(2866522880u);
        this.m_metroLblMessage.Text = Module.fx<string>(3597543531u);
        this.m_metroLblMessage.UseCustomForeColor = true;
        this.m_metroLblMessage.WrapToLine = true;
        // 
        // m_metroChkApp
        // 
        this.m_metroChkApp.AutoSize = true;
        this.m_metroChkApp.Location = new System.Drawing.Point(18, 115);
        this.m_metroChkApp.Name = Module.fz<string>(3715323610u);
        this.m_metroChkApp.Size = new System.Drawing.Size(228, 17);
        this.m_metroChkApp.TabIndex = 5;
        this.m_metroChkApp.Tag = Module.fw<string>(3320459038u);
        this.m_metroChkApp.Text = Module.fw<string>(401072360u);
        this.m_metroChkApp.UseSelectable = true;
        this.m_metroChkApp.CheckedChanged += new System.EventHandler(this.m_metroChkApp_CheckedChanged);
        // 
        // m_metroTxtAppPath
        // 
        // 
        // 
        // 
        this.m_metroTxtAppPath.CustomButton.Image = null;
        this.m_metroTxtAppPath.CustomButton.Location = new System.Drawing.Point(357, 1);
        this.m_metroTxtAppPath.CustomButton.Name = "";
        this.m_metroTxtAppPath.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.m_metroTxtAppPath.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.m_metroTxtAppPath.CustomButton.TabIndex = 1;
        this.m_metroTxtAppPath.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.m_metroTxtAppPath.CustomButton.UseSelectable = true;
        this.m_metroTxtAppPath.CustomButton.Visible = false;
        this.m_metroTxtAppPath.Lines = new string[0];
        this.m_metroTxtAppPath.Location = new System.Drawing.Point(40, 137);
        this.m_metroTxtAppPath.MaxLength = 32767;
        this.m_metroTxtAppPath.Name = Module.fx<string>(2845603251u);
        this.m_metroTxtAppPath.PasswordChar = '\0';
        this.m_metroTxtAppPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.m_metroTxtAppPath.SelectedText = "";
        this.m_metroTxtAppPath.SelectionLength = 0;
        this.m_metroTxtAppPath.SelectionStart = 0;
        this.m_metroTxtAppPath.ShortcutsEnabled = true;
        this.m_metroTxtAppPath.Size = new System.Drawing.Size(381, 25);
        this.m_metroTxtAppPath.TabIndex = 6;
        this.m_metroTxtAppPath.UseSelectable = true;
        this.m_metroTxtAppPath.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.m_metroTxtAppPath.WaterMarkFont = new System.Drawing.Font(Module.fx<string>(2109465583u), 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.m_metroTxtAppPath.WordWrap = true;
        // 
        // m_metroBtnAppPath
        // 
        this.m_metroBtnAppPath.Location = new System.Drawing.Point(427, 137);
        this.m_metroBtnAppPath.Name = Module.fv<string>(1058017533u);
        this.m_metroBtnAppPath.Size = new System.Drawing.Size(75, 25);
        this.m_metroBtnAppPath.TabIndex = 7;
        this.m_metroBtnAppPath.Tag = Module.fz<string>(2786386245u);
        this.m_metroBtnAppPath.Text = Module.fz<string>(3658591762u);
        this.m_metroBtnAppPath.UseSelectable = true;
        this.m_metroBtnAppPath.Click += new System.EventHandler(this.m_metroBtnAppPath_Click);
        // 
        // m_metroLblMktTitle
        // 
        this.m_metroLblMktTitle.AutoSize = true;
        this.m_metroLblMktTitle.Location = new System.Drawing.Point(12, 313);
        this.m_metroLblMktTitle.Name = Module.fy<string>(2385258165u);
        this.m_metroLblMktTitle.Size = new System.Drawing.Size(186, 20);
        this.m_metroLblMktTitle.TabIndex = 8;
        this.m_metroLblMktTitle.Text = Module.fz<string>(1005422649u);
        // 
        // m_metroProgressBar
        // 
        this.m_metroProgressBar.Location = new System.Drawing.Point(12, 336);
        this.m_metroProgressBar.Name = Module.fv<string>(3133298692u);
        this.m_metroProgressBar.Size = new System.Drawing.Size(317, 17);
        this.m_metroProgressBar.TabIndex = 9;
        // 
        // m_metroBtnOK
        // 
        this.m_metroBtnOK.Highlight = true;
        this.m_metroBtnOK.Location = new System.Drawing.Point(376, 328);
        this.m_metroBtnOK.Name = Module.fv<string>(424662976u);
        this.m_metroBtnOK.Size = new System.Drawing.Size(75, 25);
        this.m_metroBtnOK.TabIndex = 10;
        this.m_metroBtnOK.Tag = Module.fv<string>(2368358003u);
        this.m_metroBtnOK.Text = Module.fv<string>(38555380u);
        this.m_metroBtnOK.UseSelectable = true;
        this.m_metroBtnOK.Click += new System.EventHandler(this.m_metroBtnOK_Click);
        // 
        // m_metroBtnCancel
        // 
        this.m_metroBtnCancel.Location = new System.Drawing.Point(457, 328);
        this.m_metroBtnCancel.Name = Module.fz<string>(3097269606u);
        this.m_metroBtnCancel.Size = new System.Drawing.Size(75, 25);
        this.m_metroBtnCancel.TabIndex = 11;
        this.m_metroBtnCancel.Tag = Module.fy<string>(2020194188u);
        this.m_metroBtnCancel.Text = Module.fz<string>(994571804u);
        this.m_metroBtnCancel.UseSelectable = true;
        this.m_metroBtnCancel.Click += new System.EventHandler(this.m_metroBtnCancel_Click);
        // 
        // m_metroPanel
        // 
        this.m_metroPanel.BackColor = System.Drawing.Color.Transparent;
        this.m_metroPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.m_metroPanel.Controls.Add(this.m_metroChkDB);
        this.m_metroPanel.Controls.Add(this.m_metroTxtDBPath);
        this.m_metroPanel.Controls.Add(this.m_metroBtnSelectDBPath);
        this.m_metroPanel.Controls.Add(this.m_metroLblMessage);
        this.m_metroPanel.Controls.Add(this.m_metroChkApp);
        this.m_metroPanel.Controls.Add(this.m_metroBtnAppPath);
        this.m_metroPanel.Controls.Add(this.m_metroTxtAppPath);
        this.m_metroPanel.Location = new System.Drawing.Point(12, 107);
        this.m_metroPanel.Name = Module.fz<string>(1825750839u);
        this.m_metroPanel.Size = new System.Drawing.Size(520, 200);
        this.m_metroPanel.TabIndex = 12;
        // 
        // m_frmMetroMessage
        // 
        this.m_frmMetroMessage.BackColor = System.Drawing.SystemColors.Window;
        this.m_frmMetroMessage.Dock = System.Windows.Forms.DockStyle.Top;
        this.m_frmMetroMessage.Location = new System.Drawing.Point(1, 30);
        this.m_frmMetroMessage.Name = Module.fy<string>(3975395184u);
        this.m_frmMetroMessage.Size = new System.Drawing.Size(547, 64);
        this.m_frmMetroMessage.TabIndex = 13;
        this.m_frmMetroMessage.TabStop = false;
        // 
        // frmBackUp
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(549, 375);
        this.Controls.Add(this.m_metroLblDBTitle);
        this.Controls.Add(this.m_frmMetroMessage);
        this.Controls.Add(this.m_metroPanel);
        this.Controls.Add(this.m_metroBtnCancel);
        this.Controls.Add(this.m_metroBtnOK);
        this.Controls.Add(this.m_metroProgressBar);
        this.Controls.Add(this.m_metroLblMktTitle);
        this.Name = Module.fw<string>(4202766738u);
        this.Padding = new System.Windows.Forms.Padding(1, 30, 1, 1);
        this.Tag = Module.fx<string>(1552536906u);
        this.Text = Module.fv<string>(3068889754u);
        this.Load += new System.EventHandler(this.frmBackUp_Load);
        this.m_metroPanel.ResumeLayout(false);
        this.m_metroPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_frmMetroMessage)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
    private MetroFramework.Controls.MetroLabel m_metroLblDBTitle;
    private MetroFramework.Controls.MetroCheckBox m_metroChkDB;
    private MetroFramework.Controls.MetroTextBox m_metroTxtDBPath;
    private MetroFramework.Controls.MetroButton m_metroBtnSelectDBPath;
    private MetroFramework.Controls.MetroLabel m_metroLblMessage;
    private MetroFramework.Controls.MetroCheckBox m_metroChkApp;
    private MetroFramework.Controls.MetroTextBox m_metroTxtAppPath;
    private MetroFramework.Controls.MetroButton m_metroBtnAppPath;
    /// <summary>
    /// This label and m_metroProgressBar make up the progress display switched by ResetDBPanel and
    /// RestoreMessageView.
    /// </summary>
    private MetroFramework.Controls.MetroLabel m_metroLblMktTitle;
    private ProgressBar m_metroProgressBar;
    private MetroFramework.Controls.MetroButton m_metroBtnOK;
    private MetroFramework.Controls.MetroButton m_metroBtnCancel;
    /// <summary>
    /// The bordered panel holding the DB and application path controls.
    /// </summary>
    private Panel m_metroPanel;
    private PictureBox m_frmMetroMessage;
}
