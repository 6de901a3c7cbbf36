/*
 * Edits the shared-document server settings held in AppState.SysSettings. Load copies the stored
 * values into the controls, and the two check boxes enable or disable the server and SSL groups.
 * OK validates the input, writes the values back into the same settings object, saves them through
 * ESSysSettingRepo, and then starts or stops the service on a delegate running in the background.
 * The completion callback runs off the UI thread and goes back through btnOk to show an error or
 * close the dialog. Callers open the form modally with ShowSettings.
 */
using System;
using System.Windows.Forms;

internal partial class ShareDocSettingsForm : BaseForm
{
    public ShareDocSettingsForm()
    {
        InitializeComponent();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Turns Enter into Tab. Blanks any character other than the digits 0–9 (codes 48–57) or
    /// backspace (8) by setting it to '\0', so it is never inserted. In the designer this handler
    /// is attached only to txtSvrPort; txtSSLPort has no key filter.
    /// </summary>
    private void txtLsnPort_KeyPress(object sender, KeyPressEventArgs e)
    {
        int keyCode = (byte)e.KeyChar;
        if (keyCode == 13)
        {
            e.KeyChar = '\t';
        }
        else if ((keyCode < 48 || keyCode > 57) && keyCode != 8)
        {
            e.KeyChar = '\0';
        }
    }

    private void ShareDocSettingsForm_Load(object sender, EventArgs e)
    {
        chkUseSvr.Checked = AppState.SysSettings.UseShareDoc;
        txtSvrIP.Text = AppState.SysSettings.ShareDocSvrIpPort;
        txtSvrPort.Text = AppState.SysSettings.ShareDocSvrListenPort.ToString();
        // A stored port of 0 is not shown as "0"; the box gets the text returned by
        // Module.GetCaption instead. The SSL port below is handled the same way, using
        // Module.GetMessage.
        if (AppState.SysSettings.ShareDocSvrListenPort == 0)
        {
            txtSvrPort.Text = Module.GetCaption<string>(2142021458u);
        }
        chkUseSSL.Checked = AppState.SysSettings.ShareDocUseSSL;
        txtSSLIP.Text = AppState.SysSettings.ShareDocSvrSSLIpPort;
        txtSSLPort.Text = AppState.SysSettings.ShareDocSvrSSLPort.ToString();
        if (AppState.SysSettings.ShareDocSvrSSLPort == 0)
        {
            txtSSLPort.Text = Module.GetMessage<string>(2042804192u);
        }
        txtSSLCertFile.Text = AppState.SysSettings.ShareDocSvrSSLCertFile;
        txtSSLKeyFile.Text = AppState.SysSettings.ShareDocSvrSSLKeyFile;
        // Called explicitly because setting Checked to the value it already has raises no
        // CheckedChanged, so the groups would otherwise keep their designer state.
        UpdateControlState();
    }

    private void chkUseSvr_CheckedChanged(object sender, EventArgs e)
    {
        UpdateControlState();
    }

    /// <summary>
    /// grpSSL is a child of grpSvr, so unchecking chkUseSvr also disables the SSL controls, even
    /// when chkUseSSL stays checked.
    /// </summary>
    private void UpdateControlState()
    {
        grpSvr.Enabled = chkUseSvr.Checked;
        grpSSL.Enabled = chkUseSSL.Checked;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        try
        {
            // ValidateInput has already shown the error and focused the bad field, so the form
            // stays open with the user's text untouched.
            if (!ValidateInput())
            {
                return;
            }
            // These lines change the shared AppState.SysSettings object in place before the save.
            // If SetShareDoc fails, memory still holds the new values.
            AppState.SysSettings.UseShareDoc = chkUseSvr.Checked;
            AppState.SysSettings.ShareDocSvrIpPort = txtSvrIP.Text.Trim();
            // TryParse writes straight into the settings field and stores 0 when parsing fails.
            // Ports are only validated while the server is enabled, so with it disabled, text like
            // "abc" is saved as 0.
            int.TryParse(txtSvrPort.Text.Trim(), out AppState.SysSettings.ShareDocSvrListenPort);
            AppState.SysSettings.ShareDocUseSSL = chkUseSSL.Checked;
            AppState.SysSettings.ShareDocSvrSSLIpPort = txtSSLIP.Text.Trim();
            int.TryParse(txtSSLPort.Text.Trim(), out AppState.SysSettings.ShareDocSvrSSLPort);
            AppState.SysSettings.ShareDocSvrSSLCertFile = txtSSLCertFile.Text.Trim();
            AppState.SysSettings.ShareDocSvrSSLKeyFile = txtSSLKeyFile.Text.Trim();
            ESSysSettingRepo repo = new ESSysSettingRepo();
            repo.Connect(AppState.CurrentSession, "", "");
            if (!repo.SetShareDoc(AppState.SysSettings))
            {
                ErrorReporter.ShowError(this, repo.ErrNumber, repo.ErrDescription, this.Text);
                return;
            }
            if (!chkUseSvr.Checked)
            {
                // BeginInvoke runs the service call on a pool thread. The delegate itself is
                // passed as the state object so OnServiceTaskCompleted can call EndInvoke on it.
                Action<string> stopTask = new Action<string>(BackgroundTasks.StopShareDocService);
                stopTask.BeginInvoke(Module.GetCaption<string>(2002737407u), new AsyncCallback(OnServiceTaskCompleted), stopTask);
            }
            else
            {
                // The warning is shown on the UI thread before the start call is queued.
                ErrorReporter.ShowWarning(ResourceText.ComposeText(Module.GetCaption<string>(581723910u), Module.GetHint<string>(81511054u)), false, "");
                Action<string> startTask = new Action<string>(BackgroundTasks.StartShareDocService);
                startTask.BeginInvoke(Module.GetCaption<string>(2002737407u), new AsyncCallback(OnServiceTaskCompleted), startTask);
            }
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, -1, ex.Message, this.Text);
        }
    }

    public DialogResult ShowSettings()
    {
        this.StartPosition = FormStartPosition.CenterParent;
        return this.ShowDialog();
    }

    /// <summary>
    /// Checks run only when the server is enabled, and the SSL checks only when SSL is also
    /// checked. The order is: port, SSL port, certificate path present, certificate file exists,
    /// key path present, key file exists. The first failure reports an error, focuses its field and
    /// returns false. The IP fields are never checked.
    /// </summary>
    private bool ValidateInput()
    {
        if (chkUseSvr.Checked)
        {
            int svrPort;
            // Only parsing is checked, so values such as "70000" or "-1" pass.
            if (!int.TryParse(txtSvrPort.Text.Trim(), out svrPort))
            {
                ErrorReporter.ShowError(this, -1, ResourceText.ComposeText(Module.GetCaption<string>(573425832u), Module.GetHint<string>(3441836040u)), this.Text);
                txtSvrPort.Focus();
                return false;
            }
            if (chkUseSSL.Checked)
            {
                int sslPort;
                if (!int.TryParse(txtSSLPort.Text.Trim(), out sslPort))
                {
                    ErrorReporter.ShowError(this, -1, ResourceText.ComposeText(Module.GetHint<string>(2408024688u), Module.GetLabel<string>(93685275u)), this.Text);
                    txtSSLPort.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtSSLCertFile.Text))
                {
                    ErrorReporter.ShowError(this, -1, ResourceText.ComposeText(Module.GetHint<string>(3223313674u), Module.GetLabel<string>(1265488017u)), this.Text);
                    txtSSLCertFile.Focus();
                    return false;
                }
                if (!System.IO.File.Exists(txtSSLCertFile.Text))
                {
                    ErrorReporter.ShowError(this, -1, ResourceText.ComposeText(Module.GetMessage<string>(1527847500u), Module.GetLabel<string>(3219313966u)), this.Text);
                    txtSSLCertFile.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtSSLKeyFile.Text))
                {
                    ErrorReporter.ShowError(this, -1, ResourceText.ComposeText(Module.GetCaption<string>(2897275998u), Module.GetLabel<string>(86292864u)), this.Text);
                    txtSSLKeyFile.Focus();
                    return false;
                }
                if (!System.IO.File.Exists(txtSSLKeyFile.Text))
                {
                    ErrorReporter.ShowError(this, -1, ResourceText.ComposeText(Module.GetCaption<string>(1534090163u), Module.GetHint<string>(1681812603u)), this.Text);
                    txtSSLKeyFile.Focus();
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Runs on the thread that finished the delegate. EndInvoke rethrows any exception from the
    /// start or stop call. In that case the message is shown on the UI thread and the dialog stays
    /// open.
    /// </summary>
    private void OnServiceTaskCompleted(IAsyncResult result)
    {
        try
        {
            ((Action<string>)result.AsyncState).EndInvoke(result);
        }
        catch (Exception ex)
        {
            string message = ex.Message;
            btnOk.BeginInvoke(new Action(() => ErrorReporter.ShowError(this, -1, message, this.Text)));
            return;
        }
        if (result.IsCompleted)
        {
            // When the callback comes in on a pool thread, CloseWithOk is posted to the UI thread.
            // The branch that disables btnOk runs only if the callback is already on the UI
            // thread.
            if (btnOk.InvokeRequired)
            {
                Action<string> closeAction = new Action<string>(CloseWithOk);
                // The empty string only satisfies the Action<string> signature; CloseWithOk
                // ignores its argument.
                btnOk.BeginInvoke(closeAction, new object[] { "" });
                return;
            }
            btnOk.Enabled = false;
        }
    }

    private void CloseWithOk(string message)
    {
        this.Close();
        this.DialogResult = DialogResult.OK;
    }

    private void chkUseSSL_CheckedChanged(object sender, EventArgs e)
    {
        UpdateControlState();
    }

    /// <summary>
    /// If the picker is cancelled or returns an empty name, the current path is kept.
    /// </summary>
    private void btnSSLCertFile_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Filter = Module.GetMessage<string>(1367032206u);
        dialog.FilterIndex = 0;
        dialog.RestoreDirectory = true;
        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        string fileName = dialog.FileName;
        if (string.IsNullOrEmpty(fileName))
        {
            return;
        }
        txtSSLCertFile.Text = fileName;
    }

    /// <summary>
    /// Same flow as the certificate picker, with a different filter text.
    /// </summary>
    private void btnSSLKeyFile_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Filter = Module.GetMessage<string>(3777486494u);
        dialog.FilterIndex = 0;
        dialog.RestoreDirectory = true;
        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        string fileName = dialog.FileName;
        if (string.IsNullOrEmpty(fileName))
        {
            return;
        }
        txtSSLKeyFile.Text = fileName;
    }
}
