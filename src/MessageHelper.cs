using System;
using System.Runtime.Remoting.Messaging;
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

    /// <summary>
    /// Ends the service action behind result, a BeginInvoke of an Action&lt;string&gt;. If the action
    /// threw, its message is reported on owner's UI thread (through invoker) and false is returned.
    /// </summary>
    internal static bool EndServiceAction(Form owner, Control invoker, IAsyncResult result)
    {
        try
        {
            ((Action<string>)((AsyncResult)result).AsyncDelegate).EndInvoke(result);
            return true;
        }
        catch (Exception ex)
        {
            Action showError = () => OpenErrorDialog(owner, -1, ex.Message, owner.Text);
            if (invoker.InvokeRequired)
            {
                invoker.BeginInvoke(showError);
            }
            else
            {
                showError();
            }
            return false;
        }
    }

    internal static string FormatString(string format, object[] args)
    {
        return string.Format(format ?? "", args);
    }
}
