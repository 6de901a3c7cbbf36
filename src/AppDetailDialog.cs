/*
 * Shows, in a read-only grid that fills the window, the task log runs whose application list names
 * one application, with that application's name as the title.
 */
using System.Windows.Forms;

/// <summary>An application's task history: the runs of the scheduled tasks (backups and the rest) that name the application.</summary>
internal class AppDetailDialog : BaseForm
{
    private readonly Ocx11.MyGrid grid = new Ocx11.MyGrid();

    public AppDetailDialog()
    {
        ClientSize = new System.Drawing.Size(640, 400);
        grid.Dock = DockStyle.Fill;
        grid.ReadOnly = true;
        Controls.Add(grid);
    }

    /// <summary>Lists, newest first, the task runs whose applications include appName.</summary>
    public DialogResult ShowTaskHistory(Form owner, int appId, string appName)
    {
        Text = appName;
        // Columns are added on each call, so one dialog instance serves a single call.
        grid.AddCol(LocalizationHelper.TranslateKey("Time"), 140);
        grid.AddCol(LocalizationHelper.TranslateKey("Task"), 160);
        grid.AddCol(LocalizationHelper.TranslateKey("State"), 60);
        grid.AddCol(LocalizationHelper.TranslateKey("Message"), 240);
        ESAutoTaskRepo repo = new ESAutoTaskRepo();
        repo.Connect(AppState.ConnectionState);
        int total = 0;
        // The filter keeps its defaults, so the log is read without date, kind or state limits,
        // and the application is matched below row by row.
        var runs = repo.GetTaskScheLog(1, 0, ref total, new CESType_FilterTaskSche());
        if (runs == null)
        {
            // On failure the error dialog's result is returned and this dialog is never shown.
            return MessageHelper.OpenErrorDialog(owner, repo.ErrNumber, repo.ErrDescription, Text);
        }
        foreach (ESTaskSche run in runs)
        {
            if (!Pubfunc.f_itemExists(appName, run.AppName, ",")) continue;
            grid.RowCount++;
            grid.SetRow(grid.RowCount - 1, run.PTime.ToString("yyyy-MM-dd HH:mm:ss"), run.TaskName, run.State, run.Msg);
        }
        StartPosition = FormStartPosition.CenterParent;
        return ShowDialog(owner);
    }
}
