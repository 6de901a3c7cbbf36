using System;
using System.Windows.Forms;

/// <summary>Message boxes and the error report that the forms show.</summary>
internal static class MessageHelper
{
    /// <summary>Shows a message box; a test may replace it to answer without a window.</summary>
    internal static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> Show = MessageBox.Show;

    /// <summary>Shows the error report; a test may replace it to answer without a window.</summary>
    internal static Func<Form, int, string, string, DialogResult> Report = (owner, number, message, title) =>
    {
        using (ReportDialog dialog = new ReportDialog())
        {
            return dialog.ShowReport(owner, number, message, title);
        }
    };

    internal static DialogResult OpenErrorDialog(Form owner, int number, string message, string title)
    {
        return Report(owner, number, message, title);
    }

    /// <summary>A warning that asks OK or Cancel; with okOnly it only informs.</summary>
    internal static DialogResult ShowWarning(string message, bool okOnly, string title)
    {
        return Show(message, title, okOnly ? MessageBoxButtons.OK : MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
    }

    internal static string FormatString(string format, object[] args)
    {
        return string.Format(format ?? "", args);
    }
}
