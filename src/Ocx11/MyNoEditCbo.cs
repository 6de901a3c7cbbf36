using System;
using System.Windows.Forms;

namespace Ocx11
{
    /// <summary>A drop-down list (no typing) whose items are CboItem: text shown, value in ItemData.</summary>
    public class MyNoEditCbo : MetroFramework.Controls.MetroComboBox
    {
        public MyNoEditCbo()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>Adds an item with the value itemData; an empty text shows the value itself. Returns its index.</summary>
        public int AddItem(object itemData, string text, bool flag)
        {
            string shown = string.IsNullOrEmpty(text) ? Convert.ToString(itemData) : text;
            return Items.Add(new CboItem(shown, itemData));
        }

        /// <summary>Removes all items.</summary>
        public void Clear()
        {
            Items.Clear();
        }

        /// <summary>The value of the selected item (null when none); setting it selects the first item with that value, or none.</summary>
        public object ItemData
        {
            get { return CboItemData.Get(this); }
            set { CboItemData.Select(this, value); }
        }
    }
}
