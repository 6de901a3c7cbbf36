/*
 * Edits a property-grid value in a modal ValueDialog, prefilled with the value's text; the
 * dialog's text replaces the value only on OK.
 */
using System.Drawing.Design;
using System.ComponentModel;
using System;
using System.Windows.Forms;

public class ModalValueEditor : UITypeEditor
{
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
        return UITypeEditorEditStyle.Modal;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider isp, object value)
    {
        ValueDialog fHotkey = new ValueDialog();
        if (value != null)
        {
            fHotkey.HotKeys = string.Format("{0}", value);
        }
        if (System.Windows.Forms.DialogResult.OK == fHotkey.ShowDialog(null))
        {
            return fHotkey.HotKeys;
        }
        // Any other dialog result keeps the original value unchanged.
        return value;
    }
}
