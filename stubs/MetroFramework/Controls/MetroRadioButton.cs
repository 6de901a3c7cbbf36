// Stand-in for the MetroFramework control library.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroRadioButton : RadioButton
    {
        public bool UseSelectable { get; set; }
    }
}
