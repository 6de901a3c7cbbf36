using System.Windows.Forms;

namespace Ocx11
{
    /// <summary>An editable combo box whose items are CboItem; ItemData is the selected item's value.</summary>
    public class MyCbo : ComboBox
    {
        public object ItemData
        {
            get { return CboItemData.Get(this); }
            set { CboItemData.Select(this, value); }
        }
    }
}
