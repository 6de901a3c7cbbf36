// Stand-in for the MetroFramework control library.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroLabel : Label
    {
        /// <summary>
        /// These are only stored; in MetroFramework they set the label's font, colour and wrapping.
        /// </summary>
        public MetroLabelSize FontSize { get; set; } = MetroLabelSize.Medium;
        public bool UseCustomForeColor { get; set; }
        public bool WrapToLine { get; set; }
    }
}
