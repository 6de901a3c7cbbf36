// Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization), which Mono does not implement.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum GradientStyle { None, TopBottom }
    public enum ChartDashStyle { NotSet, Solid }
    public enum BorderSkinStyle { None, Emboss }
    [Flags] public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, WordWrap = 4 }
    public enum MarkerStyle { None, Circle }
    public enum Docking { Top }
    public enum SeriesChartType { Line }
    public enum ChartValueType { Auto, Int32, Time }
}
