// Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization), which Mono does not implement.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series : ChartNamedElement
    {
        private readonly Dictionary<string, string> custom = new Dictionary<string, string>();
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public Color ShadowColor { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color MarkerBorderColor { get; set; }
        public int MarkerBorderWidth { get; set; }
        public Color MarkerColor { get; set; }
        public int MarkerSize { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public string ToolTip { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
        /// <summary>Named drawing attributes of the series.</summary>
        public string this[string name] { get { return custom.TryGetValue(name, out string v) ? v : null; } set { custom[name] = value; } }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>The chart the series is on (set when it is added to the chart's Series).</summary>
        internal Chart Chart;
        public void SuspendUpdates() { }
        public void ResumeUpdates() { Chart?.Invalidate(); }

        /// <summary>Replaces the points by one point per x value, with the y values at the same position; dates go in as OLE automation dates. The chart then redraws.</summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            List<IEnumerator> ys = new List<IEnumerator>();
            foreach (IEnumerable y in yValues) ys.Add(y.GetEnumerator());
            foreach (object x in xValue)
            {
                double[] values = new double[ys.Count];
                for (int i = 0; i < ys.Count; i++) values[i] = ys[i].MoveNext() ? ToDouble(ys[i].Current) : 0;
                Add(new DataPoint { XValue = ToDouble(x), YValues = values });
            }
            Chart?.Invalidate();
        }

        private static double ToDouble(object value)
        {
            return value is DateTime d ? d.ToOADate() : Convert.ToDouble(value);
        }
    }
}
