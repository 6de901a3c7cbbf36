// Stand-in for the MetroFramework control library.
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        public bool DisplayHeader { get; set; } = true;
        public bool UseCustomBackColor { get; set; }

        // Sizable border when true, a fixed one when false.
        public bool Resizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }
    }
}
