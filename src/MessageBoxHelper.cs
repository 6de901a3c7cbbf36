/*
 * Forwards each call unchanged to MessageHelper or ErrorReporter and returns its dialog result.
 * Both numbered overloads, ShowMessage and ShowError, open the same error report.
 */
using System.Windows.Forms;

/// <summary>The message boxes under the names some forms call; they show what MessageHelper shows.</summary>
internal static class MessageBoxHelper
{
    internal static DialogResult ShowMessage(Form owner, int number, string message, string title)
    {
        return MessageHelper.OpenErrorDialog(owner, number, message, title);
    }

    internal static DialogResult ShowError(Form owner, int number, string message, string title)
    {
        return MessageHelper.OpenErrorDialog(owner, number, message, title);
    }

    internal static DialogResult ShowMessage(string message, bool okOnly, string title)
    {
        // Unlike the numbered overload, this one goes to ErrorReporter, not to the error report.
        return ErrorReporter.ShowMessage(message, okOnly, title);
    }

    internal static DialogResult MessageWarning(string message, bool okOnly, string title)
    {
        return MessageHelper.ShowWarning(message, okOnly, title);
    }
}
