// Stand-in for the MetroFramework control library.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        public bool UseSelectable { get; set; }
        public bool Highlight { get; set; }
    }
}
