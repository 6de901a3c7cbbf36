// Stand-in for the MetroFramework control library.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTextBox : TextBox
    {
        public bool UseSelectable { get; set; }
        public MetroTextBoxSize FontSize { get; set; } = MetroTextBoxSize.Medium;
        public Color WaterMarkColor { get; set; }
        public Font WaterMarkFont { get; set; }
        // The button the library can show inside the box; callers only style it and keep it hidden.
        public MetroTextButton CustomButton { get; } = new MetroTextButton();

        public class MetroTextButton : Button
        {
            public bool UseSelectable { get; set; }
            public MetroColorStyle Style { get; set; }
            public MetroThemeStyle Theme { get; set; }
        }
    }
}
