/*
 * Edits whether the AI service is used and which port it listens on. ShowDialogFor stores a
 * callback and shows the form modally. Load reads the stored setting through repo and fills the
 * controls. OK checks the port, writes the setting, copies it into AppState.AiSetting, and only
 * then runs the callback. The port group is enabled only while the box is ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

/// <summary>Settings of the AI service (ESAiSetting, kept in AppState.AiSetting), opened from the services view. After a save it calls back the main window, which refreshes its view.</summary>
internal class AiSettingsForm : BaseForm
{
    private MetroCheckBox chkUseAi;
    private GroupBox grpAi;
    private MetroLabel lblListenPort;
    private MetroTextBox txtListenPort;
    private MetroButton btnOK;
    private MetroButton btnCancel;
    private ESSysSettingRepo repo = new ESSysSettingRepo();
    private Action onSaved;

    public AiSettingsForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// saved runs only after a successful OK; Cancel or closing the window never calls it.
    /// </summary>
    public DialogResult ShowDialogFor(Action saved)
    {
        onSaved = saved;
        StartPosition = FormStartPosition.CenterParent;
        return ShowDialog();
    }

    private void AiSettingsForm_Load(object sender, EventArgs e)
    {
        repo.Connect(AppState.ConnectionState, "", "");
        ESAiSetting setting = repo.GetAiSetting();
        // When the read fails, the error is shown and the controls keep their designer defaults:
        // the box unticked and the port empty.
        if (setting == null)
        {
            MessageHelper.OpenErrorDialog(this, repo.ErrNumber, repo.ErrDescription, Text);
            return;
        }
        chkUseAi.Checked = setting.UseAi;
        txtListenPort.Text = setting.AiListenPort == 0 ? "" : setting.AiListenPort.ToString();
        // Setting Checked raises CheckedChanged only when the value changes, so this line is still
        // needed when the stored value is false and the box stays as it was.
        grpAi.Enabled = chkUseAi.Checked;
    }

    private void chkUseAi_CheckedChanged(object sender, EventArgs e)
    {
        grpAi.Enabled = chkUseAi.Checked;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        // With the service on, the listen port must be a number; with it off, a port that is none is stored as 0.
        int port;
        if (!int.TryParse(txtListenPort.Text.Trim(), out port) && chkUseAi.Checked)
        {
            MessageHelper.OpenErrorDialog(this, -1, LocalizationHelper.TranslateKey(Module.fz<string>(1200652000U), Module.fx<string>(1479835576U)), Text);
            txtListenPort.Focus();
            return;
        }
        ESAiSetting setting = new ESAiSetting { UseAi = chkUseAi.Checked, AiListenPort = port };
        if (!repo.SetAiSetting(setting))
        {
            MessageHelper.OpenErrorDialog(this, repo.ErrNumber, repo.ErrDescription, Text);
            return;
        }
        AppState.AiSetting = setting;
        if (onSaved != null) onSaved();
        Close();
        DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void InitializeComponent()
    {
        chkUseAi = new MetroCheckBox();
        grpAi = new GroupBox();
        lblListenPort = new MetroLabel();
        txtListenPort = new MetroTextBox();
        btnOK = new MetroButton();
        btnCancel = new MetroButton();
        grpAi.SuspendLayout();
        SuspendLayout();
        chkUseAi.AutoSize = true;
        chkUseAi.Location = new Point(14, 44);
        chkUseAi.Name = "chkUseAi";
        chkUseAi.Text = "Use the AI service";
        chkUseAi.UseSelectable = true;
        chkUseAi.CheckedChanged += chkUseAi_CheckedChanged;
        grpAi.BackColor = Color.Transparent;
        grpAi.Controls.Add(lblListenPort);
        grpAi.Controls.Add(txtListenPort);
        grpAi.Location = new Point(30, 70);
        grpAi.Name = "grpAi";
        grpAi.Size = new Size(300, 90);
        grpAi.TabStop = false;
        lblListenPort.AutoSize = true;
        lblListenPort.Location = new Point(20, 20);
        lblListenPort.Name = "lblListenPort";
        lblListenPort.Text = "Listen port";
        txtListenPort.Location = new Point(20, 45);
        txtListenPort.Name = "txtListenPort";
        txtListenPort.Size = new Size(260, 25);
        txtListenPort.UseSelectable = true;
        btnOK.Highlight = true;
        btnOK.Location = new Point(174, 175);
        btnOK.Name = "btnOK";
        btnOK.Size = new Size(75, 25);
        btnOK.Tag = "OK";
        btnOK.Text = "OK";
        btnOK.UseSelectable = true;
        btnOK.Click += btnOK_Click;
        btnCancel.Location = new Point(255, 175);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(75, 25);
        btnCancel.Tag = "Cancel";
        btnCancel.Text = "Cancel";
        btnCancel.UseSelectable = true;
        btnCancel.Click += btnCancel_Click;
        ClientSize = new Size(360, 220);
        Controls.Add(chkUseAi);
        Controls.Add(grpAi);
        Controls.Add(btnOK);
        Controls.Add(btnCancel);
        Name = "AiSettingsForm";
        Text = "AI service";
        Load += AiSettingsForm_Load;
        grpAi.ResumeLayout(false);
        grpAi.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
