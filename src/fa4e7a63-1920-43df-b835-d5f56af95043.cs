/*
 * Stores item display options and provides a modal property-grid editor for text values.
 * FormattedValueEditor copies the current value into ValueEditorDialog as a string and returns the
 * edited text only when the dialog reports OK.
 */
using System.Windows.Forms;

public class ItemOptions {
    public int Sequence { get; set; }
    public string Label { get; set; }
    public string Hint { get; set; }
    public string Format { get; set; }
    public bool IsEnabled { get; set; }
    public ItemOptions() {
        Reset();
    }
    /// <summary>
    /// Only IsEnabled is restored; the other properties keep their values.
    /// </summary>
    public void Reset() {
        this.IsEnabled = true;
    }
}
public class FormattedValueEditor : System.Drawing.Design.UITypeEditor {
    public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
        return System.Drawing.Design.UITypeEditorEditStyle.Modal;
    }
    public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
        ValueEditorDialog form_TitleEditor = new ValueEditorDialog();
        if (value != null) {
            form_TitleEditor.TitleValue = string.Format("{0}", value);
        }
        // On OK the result is always a string, whatever the type of the original value.
        if (form_TitleEditor.ShowDialog((IWin32Window)null) == DialogResult.OK) {
            return form_TitleEditor.TitleValue;
        }
        // Any other dialog result returns the original value, so the property stays unchanged.
        return value;
    }
}
