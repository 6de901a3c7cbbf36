/*
 * A modal dialog for two system options. On Load it connects the shared repo and reads the stored
 * option record into the check boxes. OK writes the boxes back into that same record and saves it
 * through the same repo. The setting field links the two steps: if the read fails it stays null
 * and an error report is shown instead of the values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

/// <summary>The system options (cESSysSetting through ESSysSettingRepo.GetOption / SetOption), opened from the services view.</summary>
internal class LoginSettingsForm : BaseForm
{
    private MetroCheckBox chkMaintainUser;
    private MetroCheckBox chkConsolidatedAccount;
    private MetroButton btnOK;
    private MetroButton btnCancel;
    private ESSysSettingRepo repo = new ESSysSettingRepo();
    private cESSysSetting setting;

    public LoginSettingsForm()
    {
        InitializeComponent();
    }

    public DialogResult ShowSettings(Form owner)
    {
        StartPosition = FormStartPosition.CenterParent;
        return ShowDialog(owner);
    }

    private void LoginSettingsForm_Load(object sender, EventArgs e)
    {
        repo.Connect(AppState.ConnectionState, "", "");
        // GetOption is called with true. A null result means the read failed, and the repo's error
        // number and text, shown under the form's title, tell why.
        setting = repo.GetOption(true);
        if (setting == null)
        {
            MessageHelper.OpenErrorDialog(this, repo.ErrNumber, repo.ErrDescription, Text);
            return;
        }
        chkMaintainUser.Checked = setting.MaintainUser;
        chkConsolidatedAccount.Checked = setting.ConsolidatedAccount;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        // A failed load leaves nothing to save: the stored options are kept.
        if (setting == null) return;
        // The loaded record is changed in place, so fields the dialog does not show keep their
        // stored values when it is saved.
        setting.MaintainUser = chkMaintainUser.Checked;
        setting.ConsolidatedAccount = chkConsolidatedAccount.Checked;
        // On a failed save the error is shown and the form stays open with the user's choices, so
        // they can try again or cancel.
        if (!repo.SetOption(setting))
        {
            MessageHelper.OpenErrorDialog(this, repo.ErrNumber, repo.ErrDescription, Text);
            return;
        }
        Close();
        DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void InitializeComponent()
    {
        chkMaintainUser = new MetroCheckBox();
        chkConsolidatedAccount = new MetroCheckBox();
        btnOK = new MetroButton();
        btnCancel = new MetroButton();
        SuspendLayout();
        chkMaintainUser.AutoSize = true;
        chkMaintainUser.Location = new Point(30, 50);
        chkMaintainUser.Name = "chkMaintainUser";
        chkMaintainUser.Text = "Maintain users and departments here";
        chkMaintainUser.UseSelectable = true;
        chkConsolidatedAccount.AutoSize = true;
        chkConsolidatedAccount.Location = new Point(30, 80);
        chkConsolidatedAccount.Name = "chkConsolidatedAccount";
        chkConsolidatedAccount.Text = "One account for all applications";
        chkConsolidatedAccount.UseSelectable = true;
        btnOK.Highlight = true;
        btnOK.Location = new Point(170, 130);
        btnOK.Name = "btnOK";
        btnOK.Size = new Size(75, 25);
        btnOK.Tag = "OK";
        btnOK.Text = "OK";
        btnOK.UseSelectable = true;
        btnOK.Click += btnOK_Click;
        btnCancel.Location = new Point(251, 130);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(75, 25);
        btnCancel.Tag = "Cancel";
        btnCancel.Text = "Cancel";
        btnCancel.UseSelectable = true;
        btnCancel.Click += btnCancel_Click;
        ClientSize = new Size(350, 175);
        Controls.Add(chkMaintainUser);
        Controls.Add(chkConsolidatedAccount);
        Controls.Add(btnOK);
        Controls.Add(btnCancel);
        Name = "LoginSettingsForm";
        Text = "System options";
        Load += LoginSettingsForm_Load;
        ResumeLayout(false);
        PerformLayout();
    }
}
