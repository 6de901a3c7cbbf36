/*
 * Checks PromptDialog's ShowPrompt. On OK it writes the typed text into the ref argument; on
 * Cancel it sets that argument to null, even though text was typed.
 */
using System.Windows.Forms;
using Xunit;

public class DialogTests
{
    [Fact]
    public void PromptReturnsTheTypedTextOnOkAndNothingOnCancel()
    {
        using (var dialog = new PromptDialog())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                FormDriver.Field<TextBox>(f, "inputTextBox").Text = "typed";
                FormDriver.Click(f, "OkButton_Click");
            });
            string value = null;
            Assert.Equal(DialogResult.OK, dialog.ShowPrompt(null, "prompt", "title", ref value));
            Assert.Equal("typed", value);
        }
        using (var dialog = new PromptDialog())
        {
            FormDriver.WhenShown(dialog, f =>
            {
                FormDriver.Field<TextBox>(f, "inputTextBox").Text = "typed";
                FormDriver.Click(f, "CancelButton_Click");
            });
            // The value starts as "before", so a null result shows that Cancel clears the argument
            // and does not just leave it alone.
            string value = "before";
            Assert.Equal(DialogResult.Cancel, dialog.ShowPrompt(null, "prompt", "title", ref value));
            Assert.Null(value);
        }
    }
}
