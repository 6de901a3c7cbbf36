/*
 * Asks for a target file and dumps a database to it through ESBackUpRepo.Dump, closing with OK
 * only when the dump succeeds. The database is the connection's application database, or the
 * system database when none is set.
 */
using System;
using System.Windows.Forms;

/// <summary>Exports the system database to a script file, in the form of an application backup (ESBackUpRepo), that cESRestore can run back.</summary>
internal class DatabaseExportForm : PathForm
{
    public DialogResult ShowExportDialog(Form owner)
    {
        return ShowDialog(owner);
    }

    protected override string Browse(string path)
    {
        using (SaveFileDialog dialog = new SaveFileDialog { Filter = "SQL (*.sql)|*.sql", FileName = path })
        {
            // Cancelling the save dialog keeps the path already typed.
            return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : path;
        }
    }

    protected override void OkButton_Click(object sender, EventArgs e)
    {
        string file = pathTextBox.Text.Trim();
        // A blank or whitespace-only path only warns and leaves the dialog open.
        if (file == "")
        {
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey("FileName"), true, Text);
            return;
        }
        ESBackUpRepo repo = new ESBackUpRepo();
        repo.Connect(AppState.ConnectionState);
        // A null or empty db falls back to sysDb.
        string db = string.IsNullOrEmpty(AppState.ConnectionState.db) ? AppState.ConnectionState.sysDb : AppState.ConnectionState.db;
        if (!repo.Dump(db, file))
        {
            MessageHelper.OpenErrorDialog(this, repo.ErrNumber, repo.ErrDescription, Text);
            return;
        }
        // Setting DialogResult closes the modal dialog; on a failed dump it stays open after the
        // error is shown.
        DialogResult = DialogResult.OK;
    }
}
