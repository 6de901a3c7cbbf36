/*
 * A modal dialog for editing the SMTP settings. On load it builds a list of preset mail providers
 * from a localized string, reads the stored settings through ESSysSettingRepo, selects the
 * matching preset and fills the controls. Picking a preset overwrites the server, port, auth and
 * SSL fields. OK compares the controls against the loaded settings with IsChangedValues, runs a
 * live connection test through SaveSmtpSetting only if they differ, and then writes the settings
 * with SetSmtp on the repository that Load connected. The Test button runs the same connection
 * test without saving anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

internal class SmtpSettingsForm : BaseForm
{
    #region controls

    private System.ComponentModel.IContainer components;
    private MetroFramework.Controls.MetroLabel lblPublicSmtps;
    private Ocx11.MyNoEditCbo cboPublicSmtps;
    private System.Windows.Forms.GroupBox grpSmtpServer;
    private MetroFramework.Controls.MetroLabel lblSMTPServer;
    private MetroFramework.Controls.MetroTextBox txtSMTPServer;
    private MetroFramework.Controls.MetroTextBox txtSMTPPort;
    private MetroFramework.Controls.MetroLabel lblSMTPPort;
    private MetroFramework.Controls.MetroLabel lblSmtpAuth;
    private MetroFramework.Controls.MetroRadioButton rdoAuthNone;
    private MetroFramework.Controls.MetroRadioButton rdoAuthPlain;
    private MetroFramework.Controls.MetroCheckBox chkUseSSL;
    private MetroFramework.Controls.MetroRadioButton rdoAuthLogin;
    private System.Windows.Forms.GroupBox grpEmailAccount;
    private MetroFramework.Controls.MetroTextBox txtEmailPassword;
    private MetroFramework.Controls.MetroLabel lblEmailPassword;
    private MetroFramework.Controls.MetroTextBox txtEmailAccount;
    private MetroFramework.Controls.MetroLabel lblEmailAccount;
    private MetroFramework.Controls.MetroTextBox txtEmailAddress;
    private MetroFramework.Controls.MetroLabel lblEmailAddress;
    private System.Windows.Forms.GroupBox grpSmtpMaxNum;
    private MetroFramework.Controls.MetroLabel lblSmtpMaxNumDesc;
    private MetroFramework.Controls.MetroLabel lblSmtpMaxNumUnit;
    private MetroFramework.Controls.MetroTextBox txtSmtpMaxNum;
    private MetroFramework.Controls.MetroLabel lblSmtpMaxNum;
    private MetroFramework.Controls.MetroCheckBox chkUseSmtp;
    private MetroFramework.Controls.MetroButton btnOK;
    private MetroFramework.Controls.MetroButton btnCancel;
    private MetroFramework.Controls.MetroButton btnEmailTest;
    private MetroFramework.Controls.MetroButton btnHelp;
    private MetroFramework.Controls.MetroLabel npLabelNaverDesc;
    private MetroFramework.Controls.MetroTextBox txtNickName;
    private MetroFramework.Controls.MetroLabel lblNickName;

    #endregion

    #region local variables

    /// <summary>
    /// Settings as read at load. IsChangedValues compares the controls against this object; if
    /// loading stops early, it stays a fresh default instance.
    /// </summary>
    ESSmtpSetting cSmtp = new ESSmtpSetting();
    /// <summary>
    /// Connected once in the load handler and reused by the OK handler for SetSmtp, so saving
    /// depends on Load having run first.
    /// </summary>
    ESSysSettingRepo oSysSetting = new ESSysSettingRepo();
    /// <summary>
    /// Presets in combo order, with the manual-entry item always last, so combo index i refers to
    /// TSmtps[i]. The Memo fields hold Title as display name, Summary as host, Author as port text,
    /// Revision as auth code and IsPinned as the SSL flag.
    /// </summary>
    List<Memo> TSmtps = new List<Memo>();

    #endregion

    #region constructor

    public SmtpSettingsForm()
    {
        InitializeComponent();
    }

    #endregion

    #region event

    private void SmtpSettingForm_Load(object sender, EventArgs e)
    {
        try
        {
            string sSmtpServer = "";

            // The preset list must exist before the selection loop below. If the localized string
            // is empty, nothing is added, Count is 0 and the default index becomes -1.
            LoadPublicSmtpList();

            oSysSetting.Connect(AppState.ConnectionState, "", "");

            cSmtp = oSysSetting.GetSmtp();

            if (oSysSetting.ErrNumber != 0)
            {
                MessageHelper.OpenErrorDialog(this, oSysSetting.ErrNumber, oSysSetting.ErrDescription, this.Text);

                return;
            }

            // With no stored server, the lookup text becomes the manual item's title. A preset
            // only matches if its host equals that text; otherwise the default last index (the
            // manual item) stays selected.
            if (String.IsNullOrEmpty(cSmtp.SmtpServer))
            {
                sSmtpServer = LocalizationHelper.TranslateKey(36525, "");
            }
            else
            {
                sSmtpServer = cSmtp.SmtpServer;
            }

            // Defaults to the manual-entry item; the loop replaces it with the first preset whose
            // host equals the stored server, e.g. a stored "smtp.example.com" selects the preset
            // with that Summary.
            cboPublicSmtps.SelectedIndex = TSmtps.Count - 1;

            for (int i = 0; i < TSmtps.Count; i++)
            {
                if (TSmtps[i].Summary == sSmtpServer)
                {
                    cboPublicSmtps.SelectedIndex = i;

                    break;
                }
            }                

            // Assigning SelectedIndex can raise SelectedIndexChanged, which rewrites these fields
            // from the preset. Writing the stored values afterwards lets them take precedence.
            txtSMTPServer.Text = cSmtp.SmtpServer;                
            // A stored port of 0 is shown as an empty box rather than "0".
            txtSMTPPort.Text = cSmtp.SmtpPort != 0 ? cSmtp.SmtpPort.ToString() : "";

            // Auth codes map 0 to None, 1 to PLAIN and 2 to LOGIN; any other value leaves
            // whichever radio the combo handler set.
            if (cSmtp.SmtpAuth == 0)
            {
                rdoAuthNone.Checked = true;
            }
            else if (cSmtp.SmtpAuth == 1)
            {
                rdoAuthPlain.Checked = true;
            }
            else if (cSmtp.SmtpAuth == 2)
            {
                rdoAuthLogin.Checked = true;
            }

            txtEmailAddress.Text = cSmtp.EmailAddress;
            txtNickName.Text = cSmtp.NickName;
            txtEmailAccount.Text = cSmtp.EmailAccount;
            txtEmailPassword.Text = cSmtp.EmailPassword;

            chkUseSSL.Checked = cSmtp.UseSSL ? true : false;

            txtSmtpMaxNum.Text = cSmtp.SmtpMaxNum.ToString();
            chkUseSmtp.Checked = cSmtp.UseSmtp;
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, this.Text);
        }
    }

    /// <summary>
    /// Returns false and adds nothing, not even the manual item, when the localized list is empty;
    /// otherwise appends presets plus the manual item to both TSmtps and the combo.
    /// </summary>
    private bool LoadPublicSmtpList()
    {
        string sPublicSmtpStr = LocalizationHelper.TranslateKey(36524, "");

        if (String.IsNullOrEmpty(sPublicSmtpStr))
        {
            return false;
        }

        // Each line holds five '|'-separated fields: title, host, port, auth code (0 to 2) and an
        // SSL flag ("1" means on). A line with fewer fields (such as the bare key that comes back
        // when no language table holds the list) is skipped; an auth code that is not a number
        // throws here, and the load handler reports it.
        foreach (string sPublicSmtp in sPublicSmtpStr.Split('\n'))
        {
            string[] sTempArray = sPublicSmtp.Split('|');
            if (sTempArray.Length < 5) continue;

            Memo Smtp = new Memo();
            Smtp.Title = sTempArray[0];
            Smtp.Summary = sTempArray[1];
            Smtp.Author = sTempArray[2];
            Smtp.Revision = System.Int32.Parse(sTempArray[3]);
            Smtp.IsPinned = sTempArray[4] == "1" ? true : false;

            TSmtps.Add(Smtp);
        }

        // 직접 입력한 설정을 사용하기 위한 아이템 (항상 마지막에 위치한다)
        Memo TEtcSmtp = new Memo();
        TEtcSmtp.Title = LocalizationHelper.TranslateKey(36525, "");
        TEtcSmtp.Summary = "";
        // Selecting this item runs the combo handler's title match too, so the port box ends up as
        // "0" rather than empty.
        TEtcSmtp.Author = "0";
        TEtcSmtp.Revision = 0;
        TEtcSmtp.IsPinned = false;

        TSmtps.Add(TEtcSmtp);

        // 로드된 SMTP를 콤보에 추가한다.
        for(int i=0; i<TSmtps.Count; i++)
        {
            // Adding in list order keeps combo indexes aligned with TSmtps, which the load handler
            // relies on.
            cboPublicSmtps.AddItem(TSmtps[i].Title, "", true);
        }
        
        return true;
    }

    /// <summary>
    /// Builds a settings object from the controls and tests the connection with it; nothing is
    /// persisted here, and UseSmtp and SmtpMaxNum are not set. Returns false after showing a
    /// message when the port is not an integer or the test fails.
    /// </summary>
    bool SaveSmtpSetting()
    {
        // Guards the Int32.Parse below, so a bad port gives a message instead of an exception.
        if(!AppState.IsInteger(txtSMTPPort.Text.Trim()))
        {
            MessageBox.Show("SMTP port is must be numeric");

            return false;
        }

        ESSmtpSetting cSMTPSet = new ESSmtpSetting();

        cSMTPSet.SmtpServer = txtSMTPServer.Text.Trim();
        cSMTPSet.SmtpPort = Int32.Parse(txtSMTPPort.Text.Trim());            
        cSMTPSet.EmailAccount = txtEmailAccount.Text.Trim();
        cSMTPSet.EmailPassword = txtEmailPassword.Text.Trim();
        cSMTPSet.EmailAddress = txtEmailAddress.Text.Trim();
        cSMTPSet.NickName = txtNickName.Text.Trim();

        // If no radio is checked, SmtpAuth keeps the default of the new object.
        if (rdoAuthNone.Checked)
        {
            cSMTPSet.SmtpAuth = 0;
        }
        else if (rdoAuthPlain.Checked)
        {
            cSMTPSet.SmtpAuth = 1;
        }
        else if (rdoAuthLogin.Checked)
        {
            cSMTPSet.SmtpAuth = 2;
        }

        cSMTPSet.UseSSL = chkUseSSL.Checked;

        // 연결 테스트
        ESMailQ oMailQ = new ESMailQ();

        // A new ESMailQ is connected on every call, separate from the settings repository.
        oMailQ.Connect(AppState.ConnectionState, "", "");

        if( oMailQ.TestConnect( cSMTPSet ) == false )
        {
            MessageHelper.OpenErrorDialog(this, 1, LocalizationHelper.TranslateKey(36527, "") + " : " + oMailQ.ErrDescription, this.Text);

            return false;
        }

        return true;
    }

    /// <summary>
    /// Lets through only digits (codes 48 to 57) and backspace (8); any other key has its character
    /// replaced by '\0'.
    /// </summary>
    private void txtSMTPPort_KeyPress(object sender, KeyPressEventArgs e)
    {
        byte ascii = (byte)e.KeyChar;

        if (ascii < 48 || ascii > 57)
        {
            if (ascii != 8)
            {
                e.KeyChar = '\0';
            }
        }
    }
    
    /// <summary>
    /// The success message appears only when both the port check and the connection test pass.
    /// </summary>
    private void btnEmailTest_Click(object sender, EventArgs e)
    {
        if (SaveSmtpSetting())
        {
            MessageBox.Show(LocalizationHelper.TranslateKey(36526, ""), "", MessageBoxButtons.OK);
        }
    }

    /// <summary>
    /// Same digit-and-backspace filter as the port box.
    /// </summary>
    private void txtSmtpMaxNum_KeyPress(object sender, KeyPressEventArgs e)
    {
        byte ascii = (byte)e.KeyChar;

        if (ascii < 48 || ascii > 57)
        {
            if (ascii != 8)
            {
                e.KeyChar = '\0';
            }
        }
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
        // Tag is set to "SmtpSetting" in InitializeComponent and passed as the help topic.
        ProcessLauncher.OpenHelp(this.Tag.ToString(), null);
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        try
        {
            // The connection test runs only when IsChangedValues reports a difference, so
            // unchanged settings are saved without contacting the server. Nickname, UseSmtp and
            // the sending limit are not compared, so changing only those also skips the test.
            if (IsChangedValues())
            {
                if (SaveSmtpSetting() == false)
                {
                    return;
                }
            }

            ESSmtpSetting cSMTPSet = new ESSmtpSetting();

            cSMTPSet.SmtpServer = txtSMTPServer.Text.Trim();
            cSMTPSet.SmtpPort = Int32.Parse(txtSMTPPort.Text.Trim());
            cSMTPSet.EmailAccount = txtEmailAccount.Text.Trim();
            cSMTPSet.EmailPassword = txtEmailPassword.Text.Trim();
            cSMTPSet.EmailAddress = txtEmailAddress.Text.Trim();
            cSMTPSet.NickName = txtNickName.Text.Trim();

            if (rdoAuthNone.Checked)
            {
                cSMTPSet.SmtpAuth = 0;
            }
            else if (rdoAuthPlain.Checked)
            {
                cSMTPSet.SmtpAuth = 1;
            }
            else if (rdoAuthLogin.Checked)
            {
                cSMTPSet.SmtpAuth = 2;
            }

            cSMTPSet.UseSSL = chkUseSSL.Checked;
            cSMTPSet.UseSmtp = chkUseSmtp.Checked;
            // An empty sending-limit box makes Int32.Parse throw; the catch below shows the
            // message and the dialog stays open.
            cSMTPSet.SmtpMaxNum = Int32.Parse(txtSmtpMaxNum.Text.Trim());

            // On failure the repository's error number and text are shown and the dialog stays
            // open.
            if (oSysSetting.SetSmtp(cSMTPSet) == false)
            {
                MessageHelper.OpenErrorDialog(this, oSysSetting.ErrNumber, oSysSetting.ErrDescription, this.Text);

                return;
            }

            this.Close();

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        catch (Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, this.Text);
        }
    }

    /// <summary>
    /// Returns true at the first field whose trimmed control value differs from the loaded
    /// settings. The port is compared as text, so a stored 0 shown as an empty box counts as
    /// changed.
    /// </summary>
    private bool IsChangedValues()
    {
        if (cSmtp.SmtpServer != txtSMTPServer.Text.Trim())
        {
            return true;
        }

        if (cSmtp.SmtpPort.ToString() != txtSMTPPort.Text.Trim())
        {
            return true;
        }

        // The radio matching the stored auth code must still be checked. For example, stored 1
        // with LOGIN checked returns true; a stored code outside 0 to 2 is not compared.
        if (cSmtp.SmtpAuth == 0)
        {
            if (!rdoAuthNone.Checked)
            {
                return true;
            }
        }
        else if (cSmtp.SmtpAuth == 1)
        {
            if (!rdoAuthPlain.Checked)
            {
                return true;
            }
        }
        else if (cSmtp.SmtpAuth == 2)
        {
            if (!rdoAuthLogin.Checked)
            {
                return true;
            }
        }

        if (cSmtp.UseSSL != chkUseSSL.Checked)
        {
            return true;
        }

        if (cSmtp.EmailAccount != txtEmailAccount.Text.Trim())
        {
            return true;
        }

        if (cSmtp.EmailAddress != txtEmailAddress.Text.Trim())
        {
            return true;
        }

        if (cSmtp.EmailPassword != txtEmailPassword.Text.Trim())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Matches the combo text against preset titles and copies that preset's host, port, auth code
    /// and SSL flag into the controls. The loop does not break, so with duplicate titles the last
    /// match wins.
    /// </summary>
    private void cboPublicSmtps_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Clears the server fields for the manual-entry item; the loop below then also matches
            // that item and applies its empty host and port "0".
            if(cboPublicSmtps.Text == LocalizationHelper.TranslateKey(36525, ""))
            {
                txtSMTPServer.Text = "";
                txtSMTPPort.Text = "";
                rdoAuthNone.Checked = true;
                chkUseSSL.Checked = false;
            }   

            for (int i = 0; i < TSmtps.Count; i++)
            {
                Memo TSmtp = TSmtps[i];

                if( TSmtp.Title == cboPublicSmtps.Text )
                {                        
                    txtSMTPServer.Text = TSmtp.Summary;
                    txtSMTPPort.Text = TSmtp.Author;

                    switch(TSmtp.Revision)
                    {
                        case 0:
                            rdoAuthNone.Checked = true;
                            break;
                        case 1:
                            rdoAuthPlain.Checked = true;
                            break;
                        case 2:
                            rdoAuthLogin.Checked = true;
                            break;
                    }

                    chkUseSSL.Checked = TSmtp.IsPinned;

                    // The provider notice is shown only for hosts ending in "naver.com" or
                    // "naver.net". It is toggled only when a title matches, and the manual item's
                    // empty host hides it.
                    if (TSmtp.Summary.EndsWith("naver.com") || TSmtp.Summary.EndsWith("naver.net"))
                    {
                        npLabelNaverDesc.Visible = true;
                    }
                    else
                    {
                        npLabelNaverDesc.Visible = false;
                    }
                }
            }
        }
        catch(Exception ex)
        {
            MessageHelper.OpenErrorDialog(this, -1, ex.Message, this.Text);
        }
    }

    #endregion

    #region dialog

    /// <summary>
    /// Centers the form over the owner and shows it modally; the result is DialogResult.OK only
    /// when the OK handler saved.
    /// </summary>
    public DialogResult ShowSettings(Form OwnerForm)
    {
        StartPosition = FormStartPosition.CenterParent;

        return ShowDialog(OwnerForm);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region layout

    /// <summary>
    /// Besides layout, this wires the load, key-filter, combo and button handlers and sets the Tag
    /// used as the help topic.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmtpSettingsForm));
        this.btnHelp = new MetroFramework.Controls.MetroButton();
        this.btnEmailTest = new MetroFramework.Controls.MetroButton();
        this.btnCancel = new MetroFramework.Controls.MetroButton();
        this.btnOK = new MetroFramework.Controls.MetroButton();
        this.chkUseSmtp = new MetroFramework.Controls.MetroCheckBox();
        this.grpSmtpMaxNum = new System.Windows.Forms.GroupBox();
        this.lblSmtpMaxNumDesc = new MetroFramework.Controls.MetroLabel();
        this.lblSmtpMaxNumUnit = new MetroFramework.Controls.MetroLabel();
        this.txtSmtpMaxNum = new MetroFramework.Controls.MetroTextBox();
        this.lblSmtpMaxNum = new MetroFramework.Controls.MetroLabel();
        this.grpEmailAccount = new System.Windows.Forms.GroupBox();
        this.txtNickName = new MetroFramework.Controls.MetroTextBox();
        this.lblNickName = new MetroFramework.Controls.MetroLabel();
        this.npLabelNaverDesc = new MetroFramework.Controls.MetroLabel();
        this.txtEmailPassword = new MetroFramework.Controls.MetroTextBox();
        this.lblEmailPassword = new MetroFramework.Controls.MetroLabel();
        this.txtEmailAccount = new MetroFramework.Controls.MetroTextBox();
        this.lblEmailAccount = new MetroFramework.Controls.MetroLabel();
        this.txtEmailAddress = new MetroFramework.Controls.MetroTextBox();
        this.lblEmailAddress = new MetroFramework.Controls.MetroLabel();
        this.grpSmtpServer = new System.Windows.Forms.GroupBox();
        this.chkUseSSL = new MetroFramework.Controls.MetroCheckBox();
        this.rdoAuthLogin = new MetroFramework.Controls.MetroRadioButton();
        this.rdoAuthPlain = new MetroFramework.Controls.MetroRadioButton();
        this.rdoAuthNone = new MetroFramework.Controls.MetroRadioButton();
        this.lblSmtpAuth = new MetroFramework.Controls.MetroLabel();
        this.txtSMTPPort = new MetroFramework.Controls.MetroTextBox();
        this.lblSMTPPort = new MetroFramework.Controls.MetroLabel();
        this.txtSMTPServer = new MetroFramework.Controls.MetroTextBox();
        this.lblSMTPServer = new MetroFramework.Controls.MetroLabel();
        this.cboPublicSmtps = new Ocx11.MyNoEditCbo();
        this.lblPublicSmtps = new MetroFramework.Controls.MetroLabel();
        this.grpSmtpMaxNum.SuspendLayout();
        this.grpEmailAccount.SuspendLayout();
        this.grpSmtpServer.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnHelp
        // 
        this.btnHelp.Location = new System.Drawing.Point(546, 524);
        this.btnHelp.Name = "btnHelp";
        this.btnHelp.Size = new System.Drawing.Size(75, 25);
        this.btnHelp.TabIndex = 9;
        this.btnHelp.Text = "Help";
        this.btnHelp.UseSelectable = true;
        this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
        // 
        // btnEmailTest
        // 
        this.btnEmailTest.Location = new System.Drawing.Point(546, 493);
        this.btnEmailTest.Name = "btnEmailTest";
        this.btnEmailTest.Size = new System.Drawing.Size(75, 25);
        this.btnEmailTest.TabIndex = 8;
        this.btnEmailTest.Text = "Test";
        this.btnEmailTest.UseSelectable = true;
        this.btnEmailTest.Click += new System.EventHandler(this.btnEmailTest_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(546, 121);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 25);
        this.btnCancel.TabIndex = 7;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseSelectable = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // btnOK
        // 
        this.btnOK.Highlight = true;
        this.btnOK.Location = new System.Drawing.Point(546, 90);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 25);
        this.btnOK.TabIndex = 6;
        this.btnOK.Text = "OK";
        this.btnOK.UseSelectable = true;
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // chkUseSmtp
        // 
        this.chkUseSmtp.AutoSize = true;
        this.chkUseSmtp.Location = new System.Drawing.Point(15, 555);
        this.chkUseSmtp.Name = "chkUseSmtp";
        this.chkUseSmtp.Size = new System.Drawing.Size(120, 17);
        this.chkUseSmtp.TabIndex = 5;
        this.chkUseSmtp.Text = "Use SMTP";
        this.chkUseSmtp.UseSelectable = true;
        // 
        // grpSmtpMaxNum
        // 
        this.grpSmtpMaxNum.BackColor = System.Drawing.Color.Transparent;
        this.grpSmtpMaxNum.Controls.Add(this.lblSmtpMaxNumDesc);
        this.grpSmtpMaxNum.Controls.Add(this.lblSmtpMaxNumUnit);
        this.grpSmtpMaxNum.Controls.Add(this.txtSmtpMaxNum);
        this.grpSmtpMaxNum.Controls.Add(this.lblSmtpMaxNum);
        this.grpSmtpMaxNum.Location = new System.Drawing.Point(15, 458);
        this.grpSmtpMaxNum.Name = "grpSmtpMaxNum";
        this.grpSmtpMaxNum.Size = new System.Drawing.Size(515, 91);
        this.grpSmtpMaxNum.TabIndex = 4;
        this.grpSmtpMaxNum.TabStop = false;
        this.grpSmtpMaxNum.Text = "Sending limit";
        // 
        // lblSmtpMaxNumDesc
        // 
        this.lblSmtpMaxNumDesc.AutoSize = true;
        this.lblSmtpMaxNumDesc.ForeColor = System.Drawing.SystemColors.Highlight;
        this.lblSmtpMaxNumDesc.Location = new System.Drawing.Point(241, 57);
        this.lblSmtpMaxNumDesc.Name = "lblSmtpMaxNumDesc";
        this.lblSmtpMaxNumDesc.Size = new System.Drawing.Size(111, 20);
        this.lblSmtpMaxNumDesc.TabIndex = 3;
        this.lblSmtpMaxNumDesc.Text = "0 = unlimited";
        this.lblSmtpMaxNumDesc.UseCustomForeColor = true;
        // 
        // lblSmtpMaxNumUnit
        // 
        this.lblSmtpMaxNumUnit.AutoSize = true;
        this.lblSmtpMaxNumUnit.BackColor = System.Drawing.Color.Transparent;
        this.lblSmtpMaxNumUnit.Location = new System.Drawing.Point(338, 23);
        this.lblSmtpMaxNumUnit.Name = "lblSmtpMaxNumUnit";
        this.lblSmtpMaxNumUnit.Size = new System.Drawing.Size(23, 20);
        this.lblSmtpMaxNumUnit.TabIndex = 2;
        this.lblSmtpMaxNumUnit.Text = "mails";
        // 
        // txtSmtpMaxNum
        // 
        this.txtSmtpMaxNum.CustomButton.Image = null;
        this.txtSmtpMaxNum.CustomButton.Location = new System.Drawing.Point(63, 1);
        this.txtSmtpMaxNum.CustomButton.Name = "";
        this.txtSmtpMaxNum.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtSmtpMaxNum.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtSmtpMaxNum.CustomButton.TabIndex = 1;
        this.txtSmtpMaxNum.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtSmtpMaxNum.CustomButton.UseSelectable = true;
        this.txtSmtpMaxNum.CustomButton.Visible = false;
        this.txtSmtpMaxNum.Lines = new string[0];
        this.txtSmtpMaxNum.Location = new System.Drawing.Point(245, 21);
        this.txtSmtpMaxNum.MaxLength = 32767;
        this.txtSmtpMaxNum.Name = "txtSmtpMaxNum";
        this.txtSmtpMaxNum.PasswordChar = '\0';
        this.txtSmtpMaxNum.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtSmtpMaxNum.SelectedText = "";
        this.txtSmtpMaxNum.SelectionLength = 0;
        this.txtSmtpMaxNum.SelectionStart = 0;
        this.txtSmtpMaxNum.ShortcutsEnabled = true;
        this.txtSmtpMaxNum.Size = new System.Drawing.Size(87, 25);
        this.txtSmtpMaxNum.TabIndex = 1;
        this.txtSmtpMaxNum.UseSelectable = true;
        this.txtSmtpMaxNum.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtSmtpMaxNum.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtSmtpMaxNum.WordWrap = true;
        this.txtSmtpMaxNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSmtpMaxNum_KeyPress);
        // 
        // lblSmtpMaxNum
        // 
        this.lblSmtpMaxNum.AutoSize = true;
        this.lblSmtpMaxNum.BackColor = System.Drawing.Color.Transparent;
        this.lblSmtpMaxNum.Location = new System.Drawing.Point(22, 23);
        this.lblSmtpMaxNum.Name = "lblSmtpMaxNum";
        this.lblSmtpMaxNum.Size = new System.Drawing.Size(107, 20);
        this.lblSmtpMaxNum.TabIndex = 0;
        this.lblSmtpMaxNum.Text = "Maximum mails";
        // 
        // grpEmailAccount
        // 
        this.grpEmailAccount.BackColor = System.Drawing.Color.Transparent;
        this.grpEmailAccount.Controls.Add(this.txtNickName);
        this.grpEmailAccount.Controls.Add(this.lblNickName);
        this.grpEmailAccount.Controls.Add(this.npLabelNaverDesc);
        this.grpEmailAccount.Controls.Add(this.txtEmailPassword);
        this.grpEmailAccount.Controls.Add(this.lblEmailPassword);
        this.grpEmailAccount.Controls.Add(this.txtEmailAccount);
        this.grpEmailAccount.Controls.Add(this.lblEmailAccount);
        this.grpEmailAccount.Controls.Add(this.txtEmailAddress);
        this.grpEmailAccount.Controls.Add(this.lblEmailAddress);
        this.grpEmailAccount.Location = new System.Drawing.Point(15, 269);
        this.grpEmailAccount.Name = "grpEmailAccount";
        this.grpEmailAccount.Size = new System.Drawing.Size(515, 183);
        this.grpEmailAccount.TabIndex = 3;
        this.grpEmailAccount.TabStop = false;
        this.grpEmailAccount.Text = "Sender account";
        // 
        // txtNickName
        // 
        this.txtNickName.CustomButton.Image = null;
        this.txtNickName.CustomButton.Location = new System.Drawing.Point(223, 1);
        this.txtNickName.CustomButton.Name = "";
        this.txtNickName.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtNickName.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtNickName.CustomButton.TabIndex = 1;
        this.txtNickName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtNickName.CustomButton.UseSelectable = true;
        this.txtNickName.CustomButton.Visible = false;
        this.txtNickName.Lines = new string[0];
        this.txtNickName.Location = new System.Drawing.Point(243, 121);
        this.txtNickName.MaxLength = 32767;
        this.txtNickName.Name = "txtNickName";
        this.txtNickName.PasswordChar = '\0';
        this.txtNickName.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtNickName.SelectedText = "";
        this.txtNickName.SelectionLength = 0;
        this.txtNickName.SelectionStart = 0;
        this.txtNickName.ShortcutsEnabled = true;
        this.txtNickName.Size = new System.Drawing.Size(247, 25);
        this.txtNickName.TabIndex = 8;
        this.txtNickName.UseSelectable = true;
        this.txtNickName.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtNickName.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtNickName.WordWrap = true;
        // 
        // lblNickName
        // 
        this.lblNickName.AutoSize = true;
        this.lblNickName.Location = new System.Drawing.Point(24, 123);
        this.lblNickName.Name = "lblNickName";
        this.lblNickName.Size = new System.Drawing.Size(51, 20);
        this.lblNickName.TabIndex = 7;
        this.lblNickName.Text = "Sender name";
        // 
        // npLabelNaverDesc
        // 
        this.npLabelNaverDesc.AutoSize = true;
        this.npLabelNaverDesc.ForeColor = System.Drawing.SystemColors.Highlight;
        this.npLabelNaverDesc.Location = new System.Drawing.Point(24, 152);
        this.npLabelNaverDesc.Name = "npLabelNaverDesc";
        this.npLabelNaverDesc.Size = new System.Drawing.Size(219, 20);
        this.npLabelNaverDesc.TabIndex = 6;
        this.npLabelNaverDesc.Text = "Enable SMTP access in the mail account settings.";
        this.npLabelNaverDesc.UseCustomForeColor = true;
        this.npLabelNaverDesc.Visible = false;
        // 
        // txtEmailPassword
        // 
        this.txtEmailPassword.CustomButton.Image = null;
        this.txtEmailPassword.CustomButton.Location = new System.Drawing.Point(223, 1);
        this.txtEmailPassword.CustomButton.Name = "";
        this.txtEmailPassword.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtEmailPassword.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtEmailPassword.CustomButton.TabIndex = 1;
        this.txtEmailPassword.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtEmailPassword.CustomButton.UseSelectable = true;
        this.txtEmailPassword.CustomButton.Visible = false;
        this.txtEmailPassword.Lines = new string[0];
        this.txtEmailPassword.Location = new System.Drawing.Point(243, 90);
        this.txtEmailPassword.MaxLength = 32767;
        this.txtEmailPassword.Name = "txtEmailPassword";
        this.txtEmailPassword.PasswordChar = '*';
        this.txtEmailPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtEmailPassword.SelectedText = "";
        this.txtEmailPassword.SelectionLength = 0;
        this.txtEmailPassword.SelectionStart = 0;
        this.txtEmailPassword.ShortcutsEnabled = true;
        this.txtEmailPassword.Size = new System.Drawing.Size(247, 25);
        this.txtEmailPassword.TabIndex = 5;
        this.txtEmailPassword.UseSelectable = true;
        this.txtEmailPassword.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtEmailPassword.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtEmailPassword.WordWrap = true;
        // 
        // lblEmailPassword
        // 
        this.lblEmailPassword.Location = new System.Drawing.Point(21, 90);
        this.lblEmailPassword.Name = "lblEmailPassword";
        this.lblEmailPassword.Size = new System.Drawing.Size(216, 25);
        this.lblEmailPassword.TabIndex = 4;
        this.lblEmailPassword.Text = "Password";
        this.lblEmailPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtEmailAccount
        // 
        this.txtEmailAccount.CustomButton.Image = null;
        this.txtEmailAccount.CustomButton.Location = new System.Drawing.Point(223, 1);
        this.txtEmailAccount.CustomButton.Name = "";
        this.txtEmailAccount.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtEmailAccount.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtEmailAccount.CustomButton.TabIndex = 1;
        this.txtEmailAccount.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtEmailAccount.CustomButton.UseSelectable = true;
        this.txtEmailAccount.CustomButton.Visible = false;
        this.txtEmailAccount.Lines = new string[0];
        this.txtEmailAccount.Location = new System.Drawing.Point(243, 59);
        this.txtEmailAccount.MaxLength = 32767;
        this.txtEmailAccount.Name = "txtEmailAccount";
        this.txtEmailAccount.PasswordChar = '\0';
        this.txtEmailAccount.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtEmailAccount.SelectedText = "";
        this.txtEmailAccount.SelectionLength = 0;
        this.txtEmailAccount.SelectionStart = 0;
        this.txtEmailAccount.ShortcutsEnabled = true;
        this.txtEmailAccount.Size = new System.Drawing.Size(247, 25);
        this.txtEmailAccount.TabIndex = 3;
        this.txtEmailAccount.UseSelectable = true;
        this.txtEmailAccount.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtEmailAccount.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtEmailAccount.WordWrap = true;
        // 
        // lblEmailAccount
        // 
        this.lblEmailAccount.AutoSize = true;
        this.lblEmailAccount.Location = new System.Drawing.Point(22, 61);
        this.lblEmailAccount.Name = "lblEmailAccount";
        this.lblEmailAccount.Size = new System.Drawing.Size(65, 20);
        this.lblEmailAccount.TabIndex = 2;
        this.lblEmailAccount.Text = "Account";
        // 
        // txtEmailAddress
        // 
        this.txtEmailAddress.CustomButton.Image = null;
        this.txtEmailAddress.CustomButton.Location = new System.Drawing.Point(223, 1);
        this.txtEmailAddress.CustomButton.Name = "";
        this.txtEmailAddress.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtEmailAddress.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtEmailAddress.CustomButton.TabIndex = 1;
        this.txtEmailAddress.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtEmailAddress.CustomButton.UseSelectable = true;
        this.txtEmailAddress.CustomButton.Visible = false;
        this.txtEmailAddress.Lines = new string[0];
        this.txtEmailAddress.Location = new System.Drawing.Point(243, 28);
        this.txtEmailAddress.MaxLength = 32767;
        this.txtEmailAddress.Name = "txtEmailAddress";
        this.txtEmailAddress.PasswordChar = '\0';
        this.txtEmailAddress.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtEmailAddress.SelectedText = "";
        this.txtEmailAddress.SelectionLength = 0;
        this.txtEmailAddress.SelectionStart = 0;
        this.txtEmailAddress.ShortcutsEnabled = true;
        this.txtEmailAddress.Size = new System.Drawing.Size(247, 25);
        this.txtEmailAddress.TabIndex = 1;
        this.txtEmailAddress.UseSelectable = true;
        this.txtEmailAddress.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtEmailAddress.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtEmailAddress.WordWrap = true;
        // 
        // lblEmailAddress
        // 
        this.lblEmailAddress.AutoSize = true;
        this.lblEmailAddress.Location = new System.Drawing.Point(22, 30);
        this.lblEmailAddress.Name = "lblEmailAddress";
        this.lblEmailAddress.Size = new System.Drawing.Size(79, 20);
        this.lblEmailAddress.TabIndex = 0;
        this.lblEmailAddress.Text = "E-mail address";
        // 
        // grpSmtpServer
        // 
        this.grpSmtpServer.BackColor = System.Drawing.Color.Transparent;
        this.grpSmtpServer.Controls.Add(this.chkUseSSL);
        this.grpSmtpServer.Controls.Add(this.rdoAuthLogin);
        this.grpSmtpServer.Controls.Add(this.rdoAuthPlain);
        this.grpSmtpServer.Controls.Add(this.rdoAuthNone);
        this.grpSmtpServer.Controls.Add(this.lblSmtpAuth);
        this.grpSmtpServer.Controls.Add(this.txtSMTPPort);
        this.grpSmtpServer.Controls.Add(this.lblSMTPPort);
        this.grpSmtpServer.Controls.Add(this.txtSMTPServer);
        this.grpSmtpServer.Controls.Add(this.lblSMTPServer);
        this.grpSmtpServer.Location = new System.Drawing.Point(15, 80);
        this.grpSmtpServer.Name = "grpSmtpServer";
        this.grpSmtpServer.Size = new System.Drawing.Size(515, 183);
        this.grpSmtpServer.TabIndex = 2;
        this.grpSmtpServer.TabStop = false;
        this.grpSmtpServer.Text = "SMTP server";
        // 
        // chkUseSSL
        // 
        this.chkUseSSL.Location = new System.Drawing.Point(152, 121);
        this.chkUseSSL.Name = "chkUseSSL";
        this.chkUseSSL.Size = new System.Drawing.Size(357, 56);
        this.chkUseSSL.TabIndex = 8;
        this.chkUseSSL.Text = "Use SSL";
        this.chkUseSSL.UseSelectable = true;
        // 
        // rdoAuthLogin
        // 
        this.rdoAuthLogin.AutoSize = true;
        this.rdoAuthLogin.Location = new System.Drawing.Point(152, 98);
        this.rdoAuthLogin.Name = "rdoAuthLogin";
        this.rdoAuthLogin.Size = new System.Drawing.Size(149, 17);
        this.rdoAuthLogin.TabIndex = 7;
        this.rdoAuthLogin.TabStop = true;
        this.rdoAuthLogin.Text = "LOGIN";
        this.rdoAuthLogin.UseSelectable = true;
        // 
        // rdoAuthPlain
        // 
        this.rdoAuthPlain.AutoSize = true;
        this.rdoAuthPlain.Location = new System.Drawing.Point(152, 75);
        this.rdoAuthPlain.Name = "rdoAuthPlain";
        this.rdoAuthPlain.Size = new System.Drawing.Size(96, 17);
        this.rdoAuthPlain.TabIndex = 6;
        this.rdoAuthPlain.TabStop = true;
        this.rdoAuthPlain.Text = "PLAIN";
        this.rdoAuthPlain.UseSelectable = true;
        // 
        // rdoAuthNone
        // 
        this.rdoAuthNone.AutoSize = true;
        this.rdoAuthNone.Location = new System.Drawing.Point(152, 52);
        this.rdoAuthNone.Name = "rdoAuthNone";
        this.rdoAuthNone.Size = new System.Drawing.Size(72, 17);
        this.rdoAuthNone.TabIndex = 5;
        this.rdoAuthNone.TabStop = true;
        this.rdoAuthNone.Text = "None";
        this.rdoAuthNone.UseSelectable = true;
        // 
        // lblSmtpAuth
        // 
        this.lblSmtpAuth.AutoSize = true;
        this.lblSmtpAuth.Location = new System.Drawing.Point(13, 50);
        this.lblSmtpAuth.Name = "lblSmtpAuth";
        this.lblSmtpAuth.Size = new System.Drawing.Size(65, 20);
        this.lblSmtpAuth.TabIndex = 4;
        this.lblSmtpAuth.Text = "Authentication";
        // 
        // txtSMTPPort
        // 
        this.txtSMTPPort.CustomButton.Image = null;
        this.txtSMTPPort.CustomButton.Location = new System.Drawing.Point(30, 1);
        this.txtSMTPPort.CustomButton.Name = "";
        this.txtSMTPPort.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtSMTPPort.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtSMTPPort.CustomButton.TabIndex = 1;
        this.txtSMTPPort.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtSMTPPort.CustomButton.UseSelectable = true;
        this.txtSMTPPort.CustomButton.Visible = false;
        this.txtSMTPPort.Lines = new string[0];
        this.txtSMTPPort.Location = new System.Drawing.Point(404, 18);
        this.txtSMTPPort.MaxLength = 32767;
        this.txtSMTPPort.Name = "txtSMTPPort";
        this.txtSMTPPort.PasswordChar = '\0';
        this.txtSMTPPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtSMTPPort.SelectedText = "";
        this.txtSMTPPort.SelectionLength = 0;
        this.txtSMTPPort.SelectionStart = 0;
        this.txtSMTPPort.ShortcutsEnabled = true;
        this.txtSMTPPort.Size = new System.Drawing.Size(54, 25);
        this.txtSMTPPort.TabIndex = 3;
        this.txtSMTPPort.UseSelectable = true;
        this.txtSMTPPort.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtSMTPPort.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtSMTPPort.WordWrap = true;
        this.txtSMTPPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSMTPPort_KeyPress);
        // 
        // lblSMTPPort
        // 
        this.lblSMTPPort.AutoSize = true;
        this.lblSMTPPort.Location = new System.Drawing.Point(333, 20);
        this.lblSMTPPort.Name = "lblSMTPPort";
        this.lblSMTPPort.Size = new System.Drawing.Size(65, 20);
        this.lblSMTPPort.TabIndex = 2;
        this.lblSMTPPort.Text = "Port";
        // 
        // txtSMTPServer
        // 
        this.txtSMTPServer.CustomButton.Image = null;
        this.txtSMTPServer.CustomButton.Location = new System.Drawing.Point(146, 1);
        this.txtSMTPServer.CustomButton.Name = "";
        this.txtSMTPServer.CustomButton.Size = new System.Drawing.Size(23, 23);
        this.txtSMTPServer.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtSMTPServer.CustomButton.TabIndex = 1;
        this.txtSMTPServer.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtSMTPServer.CustomButton.UseSelectable = true;
        this.txtSMTPServer.CustomButton.Visible = false;
        this.txtSMTPServer.Lines = new string[0];
        this.txtSMTPServer.Location = new System.Drawing.Point(152, 18);
        this.txtSMTPServer.MaxLength = 32767;
        this.txtSMTPServer.Name = "txtSMTPServer";
        this.txtSMTPServer.PasswordChar = '\0';
        this.txtSMTPServer.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtSMTPServer.SelectedText = "";
        this.txtSMTPServer.SelectionLength = 0;
        this.txtSMTPServer.SelectionStart = 0;
        this.txtSMTPServer.ShortcutsEnabled = true;
        this.txtSMTPServer.Size = new System.Drawing.Size(170, 25);
        this.txtSMTPServer.TabIndex = 1;
        this.txtSMTPServer.UseSelectable = true;
        this.txtSMTPServer.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        this.txtSMTPServer.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtSMTPServer.WordWrap = true;
        // 
        // lblSMTPServer
        // 
        this.lblSMTPServer.AutoSize = true;
        this.lblSMTPServer.Location = new System.Drawing.Point(13, 20);
        this.lblSMTPServer.Name = "lblSMTPServer";
        this.lblSMTPServer.Size = new System.Drawing.Size(93, 20);
        this.lblSMTPServer.TabIndex = 0;
        this.lblSMTPServer.Text = "SMTP server";
        // 
        // cboPublicSmtps
        // 
        this.cboPublicSmtps.DisplayMember = "Text";
        this.cboPublicSmtps.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.cboPublicSmtps.FormattingEnabled = true;
        this.cboPublicSmtps.ItemData = null;
        this.cboPublicSmtps.ItemHeight = 22;
        this.cboPublicSmtps.Location = new System.Drawing.Point(132, 43);
        this.cboPublicSmtps.Name = "cboPublicSmtps";
        this.cboPublicSmtps.Size = new System.Drawing.Size(398, 28);
        this.cboPublicSmtps.TabIndex = 1;
        this.cboPublicSmtps.UseSelectable = true;
        this.cboPublicSmtps.ValueMember = "Value";
        this.cboPublicSmtps.SelectedIndexChanged += new System.EventHandler(this.cboPublicSmtps_SelectedIndexChanged);
        // 
        // lblPublicSmtps
        // 
        this.lblPublicSmtps.AutoSize = true;
        this.lblPublicSmtps.BackColor = System.Drawing.Color.Transparent;
        this.lblPublicSmtps.Location = new System.Drawing.Point(12, 46);
        this.lblPublicSmtps.Name = "lblPublicSmtps";
        this.lblPublicSmtps.Size = new System.Drawing.Size(121, 20);
        this.lblPublicSmtps.TabIndex = 0;
        this.lblPublicSmtps.Text = "Mail provider";
        // 
        // SmtpSettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(636, 588);
        this.Controls.Add(this.btnHelp);
        this.Controls.Add(this.btnEmailTest);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.chkUseSmtp);
        this.Controls.Add(this.grpSmtpMaxNum);
        this.Controls.Add(this.grpEmailAccount);
        this.Controls.Add(this.grpSmtpServer);
        this.Controls.Add(this.cboPublicSmtps);
        this.Controls.Add(this.lblPublicSmtps);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "SmtpSettingsForm";
        this.Tag = "SmtpSetting";
        this.Text = "SMTP Settings";
        this.Load += new System.EventHandler(this.SmtpSettingForm_Load);
        this.grpSmtpMaxNum.ResumeLayout(false);
        this.grpSmtpMaxNum.PerformLayout();
        this.grpEmailAccount.ResumeLayout(false);
        this.grpEmailAccount.PerformLayout();
        this.grpSmtpServer.ResumeLayout(false);
        this.grpSmtpServer.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
