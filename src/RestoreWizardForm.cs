/*
 * On OK the folder is checked, all applications are read and each one's newest matching backup is
 * restored through one cESRestore. Applications with no file in the folder are skipped. The first
 * failed restore shows an error and stops. Applications already restored stay restored, and the
 * dialog stays open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>Restores every application from a backup folder (BackupAppsForm's backups): each application whose backup file is found there gets its newest one back.</summary>
internal class RestoreWizardForm : PathForm
{
    public DialogResult ShowWizard(Form owner)
    {
        return ShowDialog(owner);
    }

    protected override string Browse(string path)
    {
        return FolderPicker.SelectFolder(path);
    }

    protected override void OkButton_Click(object sender, EventArgs e)
    {
        string folder = pathTextBox.Text.Trim();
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
            // The length filter keeps only names of prefix plus 18 characters, that is 14
            // timestamp digits and ".sql". Fixed-width timestamps make name order match time
            // order, so the last name is the newest.
            string file = Directory.GetFiles(folder, prefix + "*.sql").Where(f => Path.GetFileName(f).Length == prefix.Length + 18).OrderBy(f => f).LastOrDefault();
            if (file != null && !restore.RestoreDB(app.AppId, file))
            {
                MessageHelper.OpenErrorDialog(this, restore.ErrNumber, restore.ErrDescription, app.AppName);
                // Returning here ends the loop without setting DialogResult, so the dialog remains
                // open.
                return;
            }
        }
        DialogResult = DialogResult.OK;
    }
}
