/*
 * Maps between a combo box's selection and the value behind it. A CboItem stands for its Item, and
 * any other item stands for itself.
 */
using System;
using System.Windows.Forms;

namespace Ocx11
{
    /// <summary>Reads and selects CboItem values in a combo box (shared by MyCbo and MyNoEditCbo).</summary>
    internal static class CboItemData
    {
        internal static object Get(ComboBox combo)
        {
            CboItem item = combo.SelectedItem as CboItem;
            return item == null ? combo.SelectedItem : item.Item;
        }

        internal static void Select(ComboBox combo, object value)
        {
            int found = -1;
            if (value != null)
            {
                // The first match wins. Values also match when their strings are equal, so 5
                // selects an item holding "5".
                for (int i = 0; i < combo.Items.Count && found < 0; i++)
                {
                    CboItem item = combo.Items[i] as CboItem;
                    object data = item == null ? combo.Items[i] : item.Item;
                    if (Equals(data, value) || string.Equals(Convert.ToString(data), Convert.ToString(value)))
                        found = i;
                }
            }
            // With a null value or no match the index is -1, which clears the selection.
            combo.SelectedIndex = found;
        }
    }
}
