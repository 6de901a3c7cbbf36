using System;
using System.Windows.Forms;

/// <summary>Exports the system database to a script file, in the form of an application backup (ESBackUpRepo), that cESRestore can run back.</summary>
internal class DatabaseExportForm : BaseForm
{
    private readonly MetroFramework.Controls.MetroTextBox fileTextBox = new MetroFramework.Controls.MetroTextBox();
    private readonly MetroFramework.Controls.MetroButton browseButton = new MetroFramework.Controls.MetroButton();
    private readonly MetroFramework.Controls.MetroButton okButton = new MetroFramework.Controls.MetroButton();
    private readonly MetroFramework.Controls.MetroButton cancelButton = new MetroFramework.Controls.MetroButton();

    public DatabaseExportForm()
    {
        ClientSize = new System.Drawing.Size(460, 130);
        fileTextBox.SetBounds(20, 40, 330, 23);
        browseButton.SetBounds(360, 40, 75, 23);
        okButton.SetBounds(280, 85, 75, 23);
        cancelButton.SetBounds(360, 85, 75, 23);
        browseButton.Text = "...";
        okButton.Text = LocalizationHelper.TranslateKey("OK");
        cancelButton.Text = LocalizationHelper.TranslateKey("Cancel");
        browseButton.Click += BrowseButton_Click;
        okButton.Click += OkButton_Click;
        cancelButton.Click += (s, e) => { DialogResult = DialogResult.Cancel; };
        Controls.AddRange(new Control[] { fileTextBox, browseButton, okButton, cancelButton });
    }

    public DialogResult ShowExportDialog(Form owner)
    {
        StartPosition = FormStartPosition.CenterParent;
        return ShowDialog(owner);
    }

    private void BrowseButton_Click(object sender, EventArgs e)
    {
        using (SaveFileDialog dialog = new SaveFileDialog { Filter = "SQL (*.sql)|*.sql" })
        {
            if (dialog.ShowDialog(this) == DialogResult.OK) fileTextBox.Text = dialog.FileName;
        }
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        string file = fileTextBox.Text.Trim();
        if (file == "")
        {
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey("FileName"), true, Text);
            return;
        }
        ESBackUpRepo repo = new ESBackUpRepo();
        repo.Connect(AppState.ConnectionState);
        string db = string.IsNullOrEmpty(AppState.ConnectionState.db) ? AppState.ConnectionState.sysDb : AppState.ConnectionState.db;
        if (!repo.Dump(db, file))
        {
            MessageHelper.OpenErrorDialog(this, repo.ErrNumber, repo.ErrDescription, Text);
            return;
        }
        DialogResult = DialogResult.OK;
    }
}
