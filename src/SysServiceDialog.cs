/*
 * Reads the single SMS setting into the checkbox on Load and writes it back on OK. The save builds
 * a new cESSmsSetting carrying only IfUse. Load and OK share one repo instance, and the save
 * relies on the connection opened in Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

/// <summary>Settings of the SMS service (ESSmsSettingRepo / cESSmsSetting), opened from the services view.</summary>
internal class SysServiceDialog : BaseForm
{
    private MetroCheckBox chkIfUse;
    private MetroButton btnOK;
    private MetroButton btnCancel;
    private ESSmsSettingRepo repo = new ESSmsSettingRepo();

    public SysServiceDialog()
    {
        InitializeComponent();
    }

    public DialogResult ShowSettings(Form owner)
    {
        StartPosition = FormStartPosition.CenterParent;
        return ShowDialog(owner);
    }

    private void SysServiceDialog_Load(object sender, EventArgs e)
    {
        repo.Connect(AppState.ConnectionState, "", "");
        cESSmsSetting setting = repo.GetOne();
        if (setting == null)
        {
            MessageHelper.OpenErrorDialog(this, repo.ErrNumber, repo.ErrDescription, Text);
            // When loading fails, the checkbox keeps its unchecked default and the dialog still
            // opens.
            return;
        }
        chkIfUse.Checked = setting.IfUse;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        // A failed save shows the error and keeps the dialog open so the user can retry or cancel.
        if (!repo.Save(new cESSmsSetting { IfUse = chkIfUse.Checked }))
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
        chkIfUse = new MetroCheckBox();
        btnOK = new MetroButton();
        btnCancel = new MetroButton();
        SuspendLayout();
        chkIfUse.AutoSize = true;
        chkIfUse.Location = new Point(30, 50);
        chkIfUse.Name = "chkIfUse";
        chkIfUse.Text = "Send SMS";
        chkIfUse.UseSelectable = true;
        btnOK.Highlight = true;
        btnOK.Location = new Point(130, 100);
        btnOK.Name = "btnOK";
        btnOK.Size = new Size(75, 25);
        btnOK.Tag = "OK";
        btnOK.Text = "OK";
        btnOK.UseSelectable = true;
        btnOK.Click += btnOK_Click;
        btnCancel.Location = new Point(211, 100);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(75, 25);
        btnCancel.Tag = "Cancel";
        btnCancel.Text = "Cancel";
        btnCancel.UseSelectable = true;
        btnCancel.Click += btnCancel_Click;
        ClientSize = new Size(310, 145);
        Controls.Add(chkIfUse);
        Controls.Add(btnOK);
        Controls.Add(btnCancel);
        Name = "SysServiceDialog";
        Text = "SMS service";
        Load += SysServiceDialog_Load;
        ResumeLayout(false);
        PerformLayout();
    }
}
