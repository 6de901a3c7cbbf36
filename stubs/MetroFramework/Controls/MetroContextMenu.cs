// Stand-in for the MetroFramework control library.
using System.ComponentModel;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroContextMenu : ContextMenuStrip
    {
        public MetroContextMenu(IContainer container) : base(container) { }
    }
}
