using System.Windows.Forms;

/// <summary>The message boxes under the names some forms call; they show what MessageHelper shows.</summary>
internal static class ErrorReporter
{
    internal static DialogResult ShowError(Form owner, int number, string message, string title)
    {
        return MessageHelper.OpenErrorDialog(owner, number, message, title);
    }

    internal static DialogResult ShowWarning(string message, bool okOnly, string title)
    {
        return MessageHelper.ShowWarning(message, okOnly, title);
    }

    internal static DialogResult ShowMessage(string message, bool okOnly, string title)
    {
        return MessageHelper.Show(message, title, okOnly ? MessageBoxButtons.OK : MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
    }
}
