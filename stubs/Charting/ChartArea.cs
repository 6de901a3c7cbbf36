// Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization), which Mono does not implement.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Unlike the library's chart area, every setting here is only stored: the stub chart reads
    /// nothing of any area but the AxisY Minimum and Maximum of the first one.
    /// </summary>
    public class ChartArea : ChartNamedElement
    {
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color ShadowColor { get; set; }
        public Cursor CursorX { get; } = new Cursor();
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        public Grid MajorGrid { get; } = new Grid();
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        /// <summary>NaN (the default) means automatic: the range of the points.</summary>
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; }
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
    }

    public class AxisScrollBar
    {
        public Color LineColor { get; set; }
        public double Size { get; set; }
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
    }

    public class ChartArea3DStyle
    {
        public int Inclination { get; set; }
        public bool IsClustered { get; set; }
        public bool IsRightAngleAxes { get; set; }
        public int Perspective { get; set; }
        public int Rotation { get; set; }
        public int WallWidth { get; set; }
    }
}
