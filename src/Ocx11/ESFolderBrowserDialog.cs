/*
 * Wraps the standard folder dialog. It opens at DirectoryPath and copies the chosen folder back
 * only on OK, so a cancel leaves the previous path.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Ocx11
{
    /// <summary>Asks for a folder; the chosen one is in DirectoryPath after OK.</summary>
    public class ESFolderBrowserDialog : Component
    {
        public string DirectoryPath { get; set; } = "";

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = DirectoryPath;
                // A null owner shows the dialog without a parent window.
                DialogResult result = owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
                if (result == DialogResult.OK)
                    DirectoryPath = dialog.SelectedPath;
                return result;
            }
        }
    }
}
