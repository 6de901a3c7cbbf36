/*
 * Supplies a modal property editor that seeds an EditorDialog with the formatted current value and
 * returns the dialog's pxl when it closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

public class FormatStringEditor : UITypeEditor
{
	public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
	{
		return UITypeEditorEditStyle.Modal;
	}

	public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
	{
		EditorDialog dialog = new EditorDialog();
		if (value != null)
		{
			dialog.pxl = FormatStringEditor.FormatValue(Module.fy<string>(3606261359u), value);
		}
		// Any result other than OK, including Cancel, returns the original value unchanged.
		return (dialog.puu(null) != DialogResult.OK) ? value : dialog.pxl;
	}

	internal static string FormatValue(string format, object value)
	{
		return string.Format(format, value);
	}
}
