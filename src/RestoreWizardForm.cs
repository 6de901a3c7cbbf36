using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>Restores every application from a backup folder (BackupAppsForm's backups): each application whose backup file is found there gets its newest one back.</summary>
internal class RestoreWizardForm : BaseForm
{
    private readonly MetroFramework.Controls.MetroTextBox folderTextBox = new MetroFramework.Controls.MetroTextBox();
    private readonly MetroFramework.Controls.MetroButton browseButton = new MetroFramework.Controls.MetroButton();
    private readonly MetroFramework.Controls.MetroButton okButton = new MetroFramework.Controls.MetroButton();
    private readonly MetroFramework.Controls.MetroButton cancelButton = new MetroFramework.Controls.MetroButton();

    public RestoreWizardForm()
    {
        ClientSize = new System.Drawing.Size(460, 130);
        folderTextBox.SetBounds(20, 40, 330, 23);
        browseButton.SetBounds(360, 40, 75, 23);
        okButton.SetBounds(280, 85, 75, 23);
        cancelButton.SetBounds(360, 85, 75, 23);
        browseButton.Text = "...";
        okButton.Text = LocalizationHelper.TranslateKey("OK");
        cancelButton.Text = LocalizationHelper.TranslateKey("Cancel");
        browseButton.Click += (s, e) => folderTextBox.Text = FolderPicker.SelectFolder(folderTextBox.Text);
        okButton.Click += OkButton_Click;
        cancelButton.Click += (s, e) => { DialogResult = DialogResult.Cancel; };
        Controls.AddRange(new Control[] { folderTextBox, browseButton, okButton, cancelButton });
    }

    public DialogResult ShowWizard(Form owner)
    {
        StartPosition = FormStartPosition.CenterParent;
        return ShowDialog(owner);
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        string folder = folderTextBox.Text.Trim();
        if (!Directory.Exists(folder))
        {
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey("FolderNotFound", folder), true, Text);
            return;
        }
        ESApplicationRepo apps = new ESApplicationRepo();
        apps.Connect(AppState.ConnectionState);
        cESApplications list = apps.GetAll();
        if (list == null)
        {
            MessageHelper.OpenErrorDialog(this, apps.ErrNumber, apps.ErrDescription, Text);
            return;
        }
        cESRestore restore = new cESRestore();
        restore.Connect(AppState.ConnectionState);
        foreach (cESApplication app in list)
        {
            // DB_{db}_{yyyyMMddHHmmss}.sql, as ESBackUpRepo names it; the newest sorts last.
            string prefix = "DB_" + app.Db + "_";
            string file = Directory.GetFiles(folder, prefix + "*.sql").Where(f => Path.GetFileName(f).Length == prefix.Length + 18).OrderBy(f => f).LastOrDefault();
            if (file != null && !restore.RestoreDB(app.AppId, file))
            {
                MessageHelper.OpenErrorDialog(this, restore.ErrNumber, restore.ErrDescription, app.AppName);
                return;
            }
        }
        DialogResult = DialogResult.OK;
    }
}
