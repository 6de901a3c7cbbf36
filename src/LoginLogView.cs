using System;
using System.Windows.Forms;

/// <summary>The login log of the main window's login-log node: every session of every application, newest first, read again each time the view is shown.</summary>
public class LoginLogView : UserControl
{
    private readonly DataGridView grid = new DataGridView();

    public LoginLogView()
    {
        grid.Dock = DockStyle.Fill;
        grid.ReadOnly = true;
        grid.AllowUserToAddRows = false;
        grid.RowHeadersVisible = false;
        // The headers of the main window's session list, for the same columns.
        foreach (int key in new[] { 52784, 52785, 52788, 52897, 52856, 52786, 52787 }) grid.Columns.Add("c" + key, LocalizationHelper.TranslateKey(key, ""));
        Controls.Add(grid);
        VisibleChanged += (s, e) => { if (Visible) LoadLog(); };
    }

    private void LoadLog()
    {
        ESSessionRepo repo = new ESSessionRepo();
        repo.Connect(AppState.ConnectionState);
        ESSessions log = repo.GetLog(0);
        grid.Rows.Clear();
        if (repo.ErrNumber != 0)
        {
            MessageHelper.OpenErrorDialog(FindForm(), repo.ErrNumber, repo.ErrDescription, "");
            return;
        }
        foreach (ESSession s in log) grid.Rows.Add(s.AppName, s.UserName, s.BeginTime, s.LastActTime, s.LoginTypeDesc, s.Computer, s.Ip);
    }
}
