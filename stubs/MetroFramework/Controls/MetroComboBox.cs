// Stand-in for the MetroFramework control library.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroComboBox : ComboBox
    {
        public bool UseSelectable { get; set; }
        public MetroComboBoxSize FontSize { get; set; } = MetroComboBoxSize.Medium;
    }
}
