/*
 * Fixed layout in a 460×130 client area, with the path box and browse button on one row and OK and
 * Cancel below. Subclasses supply the browse dialog and the OK action. Cancel sets
 * DialogResult.Cancel, which closes the modal dialog. OK closes only when the subclass sets
 * DialogResult.
 */
using System;
using System.Windows.Forms;

/// <summary>The layout the path dialogs share: a path box with its browse button, OK and Cancel.</summary>
internal abstract class PathForm : BaseForm
{
    protected readonly MetroFramework.Controls.MetroTextBox pathTextBox = new MetroFramework.Controls.MetroTextBox();
    private readonly MetroFramework.Controls.MetroButton browseButton = new MetroFramework.Controls.MetroButton();
    private readonly MetroFramework.Controls.MetroButton okButton = new MetroFramework.Controls.MetroButton();
    private readonly MetroFramework.Controls.MetroButton cancelButton = new MetroFramework.Controls.MetroButton();

    protected PathForm()
    {
        ClientSize = new System.Drawing.Size(460, 130);
        StartPosition = FormStartPosition.CenterParent;
        pathTextBox.SetBounds(20, 40, 330, 23);
        browseButton.SetBounds(360, 40, 75, 23);
        okButton.SetBounds(280, 85, 75, 23);
        cancelButton.SetBounds(360, 85, 75, 23);
        browseButton.Text = "...";
        okButton.Text = LocalizationHelper.TranslateKey("OK");
        cancelButton.Text = LocalizationHelper.TranslateKey("Cancel");
        // Whatever Browse returns replaces the box text, so an override must return the given path
        // to leave it unchanged.
        browseButton.Click += (s, e) => pathTextBox.Text = Browse(pathTextBox.Text);
        okButton.Click += OkButton_Click;
        cancelButton.Click += (s, e) => { DialogResult = DialogResult.Cancel; };
        Controls.AddRange(new Control[] { pathTextBox, browseButton, okButton, cancelButton });
    }

    /// <summary>The path the user picks, starting from the one in the box.</summary>
    protected abstract string Browse(string path);

    /// <summary>
    /// An override that returns without setting DialogResult keeps the dialog open, for example
    /// after a warning.
    /// </summary>
    protected abstract void OkButton_Click(object sender, EventArgs e);
}
