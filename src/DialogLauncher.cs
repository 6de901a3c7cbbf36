using System.Windows.Forms;

/// <summary>Opens the program's windows that a dialog's buttons lead to.</summary>
public static class DialogLauncher
{
    /// <summary>Opens the help on the topic, as the other dialogs' help buttons do.</summary>
    public static void OpenHelp(string topic, Form owner)
    {
        ProcessLauncher.OpenHelp(topic, owner);
    }
}
