/*
 * Lets a property grid edit a value through a modal FormatEditorDialog: the value's text goes in,
 * and the dialog's Value comes back only when the user confirms with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Runtime;

public class FormatEditor : UITypeEditor
{

   //This editor is called when the user clicks on the ellipsis
   //button in the Properties window.
   public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
   {
      return UITypeEditorEditStyle.Modal;
   }

   public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
   {

       var frm = new FormatEditorDialog();
       if (value != null)
       {
           frm.Value = FormatValue("{0}", value);
       }
       // Cancel or any other result returns the original object unchanged, so the property keeps
       // its old value.
       if (frm.ShowEditor(null) == DialogResult.OK)
           return frm.Value;
       else
           return value;
   }

   internal static string FormatValue(string format, object value)
   {
       return string.Format(format, value);
   }
}
