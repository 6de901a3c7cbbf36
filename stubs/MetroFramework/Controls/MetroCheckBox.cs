// Stand-in for the MetroFramework control library.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroCheckBox : CheckBox
    {
        public bool UseSelectable { get; set; }
        public MetroCheckBoxSize FontSize { get; set; } = MetroCheckBoxSize.Medium;
    }
}
