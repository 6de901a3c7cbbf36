// Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization), which Mono does not implement.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A chart that draws each series as a polyline over the control, with the series names as a legend.</summary>
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// Unlike the library chart, which lays out its areas, axes and legends from their
        /// settings, this draws a fixed gray frame, a row of legend entries along the top and each
        /// series as a polyline in one of four colours, whatever its ChartType or ChartArea.
        /// </summary>
        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public ChartNamedElementCollection<Legend> Legends { get; } = new ChartNamedElementCollection<Legend>();
        public SeriesCollection Series { get; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; }
        public BorderSkin BorderSkin { get; } = new BorderSkin();

        public Chart() { Series = new SeriesCollection(this); SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true); }
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle plot = new Rectangle(30, 30, Math.Max(1, Width - 40), Math.Max(1, Height - 50));
            g.DrawRectangle(Pens.Gray, plot);
            float legendX = plot.Left;
            Color[] colors = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Purple };
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                using (Pen pen = new Pen(colors[i % colors.Length], Math.Max(1, s.BorderWidth)))
                {
                    string text = string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText;
                    g.DrawLine(pen, legendX, 15, legendX + 20, 15);
                    g.DrawString(text, Font, Brushes.Black, legendX + 24, 8);
                    legendX += 34 + g.MeasureString(text, Font).Width;
                    if (s.Points.Count < 2) continue;
                    Axis y = ChartAreas.Count > 0 ? ChartAreas[0].AxisY : new Axis();
                    double minX = s.Points.Min(p => p.XValue), maxX = s.Points.Max(p => p.XValue);
                    double minY = double.IsNaN(y.Minimum) ? s.Points.Min(p => p.YValues[0]) : y.Minimum;
                    double maxY = double.IsNaN(y.Maximum) ? s.Points.Max(p => p.YValues[0]) : y.Maximum;
                    double dx = maxX > minX ? maxX - minX : 1, dy = maxY > minY ? maxY - minY : 1;
                    g.DrawLines(pen, s.Points.Select(p => new PointF(
                        (float)(plot.Left + (p.XValue - minX) / dx * plot.Width),
                        (float)(plot.Bottom - (p.YValues[0] - minY) / dy * plot.Height))).ToArray());
                }
            }
        }
    }

    /// <summary>The base of the chart's named parts (areas, legends, series).</summary>
    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>A list of chart parts, reached by position or by name.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        /// <summary>
        /// An unknown name throws InvalidOperationException here, where the library throws
        /// ArgumentException, and names are not checked for uniqueness on adding.
        /// </summary>
        public T this[string name] { get { return this.First(x => x.Name == name); } }
    }

    /// <summary>The chart's series: a series added here redraws this chart when its points are bound.</summary>
    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        private readonly Chart chart;
        internal SeriesCollection(Chart chart) { this.chart = chart; }
        protected override void InsertItem(int index, Series item) { item.Points.Chart = chart; base.InsertItem(index, item); }
    }

    public class BorderSkin
    {
        public BorderSkinStyle SkinStyle { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        public Docking Docking { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public bool IsTextAutoFit { get; set; }
    }
}
