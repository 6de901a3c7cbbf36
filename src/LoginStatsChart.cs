/*
 * Charts session counts over one chosen day as a line, for either one application or every
 * application, picked from a combo box. The query button, a date change, a combo selection change,
 * the control becoming visible and a 10-second timer all go through StartQuery. StartQuery loads
 * the day's list and rebinds the chart, then fetches a current login count and shows it with the
 * refresh time. The combo is filled once, on the first time the control is shown, and StartQuery
 * does nothing until it has items. During auto-refresh, the picker follows the calendar day across
 * midnight.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ocx11;
using MetroFramework.Controls;

public class LoginStatsChart : UserControl
{
    private IContainer components;
    private Chart chart1;
    private Panel panelTop;
    private MyNoEditCbo cboBusiType;
    private MetroLabel lblBusiType;
    private MetroLabel lblDate;
    private DateTimePicker dtpDate;
    private Button btnQuery;
    private System.Windows.Forms.Timer timer1;
    private MetroLabel lbTips;

    public LoginStatsChart()
    {
        this.InitializeComponent();

        // Setting Value can raise ValueChanged and so StartQuery, which returns at once here
        // because the combo is still empty.
        this.dtpDate.Value = DateTime.Now.Date;

        this.chart1.Series[0].LegendText = ResourceText.ComposeText(52888, Module.GetLabel<string>(3595575947u));

        // The chart, its area, legend and series are built in InitializeComponent, so index 0 of
        // each collection exists here.
        this.ApplyChartStyle(this.chart1, this.chart1.ChartAreas[0].Name, this.chart1.Legends[0].Name, this.chart1.Series[0].Name, "", "");
    }
    /// <summary>
    /// Y-axis peak and floor from the last binding, rewritten by every QueryAndShow.
    /// </summary>
    int maxNum = 1;
    int minNum;
    /// <summary>
    /// Calendar day of the last auto-refresh, used to notice that midnight has passed.
    /// </summary>
    DateTime lastAutoDay = DateTime.Now.Date;
    private void btnQuery_Click(object sender, EventArgs e)
    {
        this.StartQuery();
    }

    private void StartQuery(bool autoRefush = false)
    {
        // Queries need the combo's selected id, so every trigger is ignored until VisibleChanged
        // fills the combo.
        if (this.cboBusiType.Items.Count == 0)
        {
            return;
        }

        // Disabling and then re-enabling at the end restarts the timer interval, so the next tick
        // comes 10 s after this query finishes.
        this.timer1.Enabled = false;

        if (autoRefush)
        {
            DateTime now = DateTime.Now;

            // The picker moves to today only if it still shows the day of the last auto-refresh:
            // showing the 10th at a tick on the 11th moves it to the 11th, but a user-chosen 9th
            // stays. Changing Value raises ValueChanged, which runs a nested query before this one
            // goes on.
            if (now.Date > this.dtpDate.Value && this.dtpDate.Value.Date == this.lastAutoDay)
            {
                this.dtpDate.Value = DateTime.Now.Date;
            }
            this.lastAutoDay = now.Date;
        }


        ESLoginStatses logList = this.GetLoginStat();

        this.QueryAndShow(logList);

        int num = this.GetLoginNum();


        this.lbTips.Text = DateTime.Now.ToLongTimeString() + Module.GetCaption<string>(3603878135u) + string.Format(ResourceText.ComposeText(52892, Module.GetLabel<string>(1486884857u)), new object[] { num });

        this.timer1.Enabled = true ;
    }

    private int GetLoginNum()
    {
        ESLoginStatsRepo repo = new ESLoginStatsRepo();
        // A new repository is connected to the current session on every call; none is kept between
        // queries.
        repo.Connect(AppState.CurrentSession, "", "");
        return repo.GetLoginNumber((int)this.cboBusiType.ItemData);

    }

    private ESLoginStatses GetLoginStat()
    {
        ESLoginStatses logList = new ESLoginStatses();
        ESLoginStatsRepo repo = new ESLoginStatsRepo();
        repo.Connect(AppState.CurrentSession, "", "");
        logList = repo.GetList((int)this.cboBusiType.ItemData, this.dtpDate.Value);

        return logList;
    }



    private void QueryAndShow(ESLoginStatses logList)
    {
        // Invoke runs this synchronously on the UI thread, so the chart is rebound before
        // StartQuery reads the login count.
        Action action = () =>
        {
            TimeSpan ts;
            Series s2 = this.chart1.Series[0];
            List<DateTime> xList = new List<DateTime>();

            List<int> yList1 = new List<int>();


            // Suspending updates lets the clear and rebind redraw once, at ResumeUpdates.
            s2.Points.SuspendUpdates();
            s2.Points.Clear();
            this.maxNum = 0;
            this.minNum = 0;

            foreach (ESLoginStats log in logList)
            {
                // maxNum and minNum are reset at the start of each query, so the Y range follows
                // the current list only; minNum starts at 0, so
                // counts are never below it unless SesNumber is negative.
                if (this.maxNum < log.SesNumber)
                {
                    this.maxNum = log.SesNumber;
                }

                if (this.minNum > log.SesNumber)
                {
                    this.minNum = log.SesNumber;
                }
            }

            // An empty list or all-zero counts gives maxNum 1, so the axis spans 0..2 rather than
            // collapsing.
            if (this.maxNum == 0)
            {
                this.maxNum = 1;
            }

            // One unit of headroom: a peak of 37 gives an axis of 0..38.
            this.chart1.ChartAreas[0].AxisY.Maximum = this.maxNum + 1;
            this.chart1.ChartAreas[0].AxisY.Minimum = this.minNum;

            DateTime lastTime = DateTime.Now;

            // Minutes since midnight now, even when a past day is shown: at 14:30 this is 870.
            TimeSpan now = DateTime.Now.Subtract(DateTime.Now.Date);


            int step2 = 0;
            int cycle = Math.Max(1, (int)now.TotalMinutes);

            if (logList.Count > 50)
            {
                // Thinning spacing in minutes, for example 870 / 50 = 17 at 14:30. Before 00:50
                // integer division gives 0, so nothing is thinned.
                step2 = cycle / 50;//固定显示50个结果
            }

            for (int i = 0; i < logList.Count; i++)
            {
                ESLoginStats log = logList[i];
                // The first record is always plotted and sets the reference time.
                if (i == 0)
                {
                    lastTime = log.LogTime;
                }
                else
                {
                    // Records with the same short-time text as the last plotted one are dropped,
                    // leaving lastTime unchanged.
                    if (lastTime.ToShortTimeString() == log.LogTime.ToShortTimeString())
                    {
                        continue;
                    }

                    //判断是否在同一个周期
                    if (logList.Count > 50 && log.SesNumber < this.maxNum)
                    {
                        ts = log.LogTime.Subtract(lastTime);
                        if (ts.TotalMinutes < step2)
                        {
                            continue;
                        }
                    }
                    // Only kept points advance lastTime, so spacing is measured from the last
                    // plotted point.
                    lastTime = log.LogTime;
                }

                xList.Add(log.LogTime);
                yList1.Add(log.SesNumber);
            }


            // With nothing kept the series stays cleared rather than being bound to empty lists.
            if (xList.Count > 0)
            {
                s2.Points.DataBindXY(xList, new System.Collections.IEnumerable[] { yList1 });
            }

            s2.Points.ResumeUpdates();

        };
        this.Invoke(action);
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
        this.StartQuery(true);
    }

    private void dtpDate_ValueChanged(object sender, EventArgs e)
    {
        this.StartQuery();
    }

    private void cboBusiType_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.StartQuery();
    }

    private void LoginStatsChart_VisibleChanged(object sender, EventArgs e)
    {
        // Hiding the control stops auto-refresh; showing it starts it again through StartQuery.
        this.timer1.Enabled = false;

        if (this.DesignMode)
        {
            return;
        }

        if (!this.Visible)
        {
            return;
        }

        //根据条件查询并绑定cboBusiType
        if (this.cboBusiType.Items.Count == 0)
        {
            this.cboBusiType.Clear();
            // Entry with id 0 goes first, ahead of the application list.
            this.cboBusiType.AddItem(0, ResourceText.ComposeText(63203, "全部系统"), true);
            ESApplicationRepo appRepo = new ESApplicationRepo();
            appRepo.Connect(AppState.CurrentSession, Module.GetLabel<string>(2574531451u), "");
            cESApplications appList = appRepo.GetList("");

            // On a repository error the message is shown and the method returns before selecting
            // an entry or querying.
            if (appRepo.ErrNumber != 0)
            {
                ErrorReporter.ShowError(null, appRepo.ErrNumber, appRepo.ErrDescription, "");
                return;
            }

            for (int i = 0; i < appList.Count; i++)
            {
                this.cboBusiType.AddItem(appList[i].AppId, appList[i].AppName, true);
            }

            // Selecting the first entry can raise SelectedIndexChanged and query, and the call
            // below queries again in auto mode.
            this.cboBusiType.SelectedIndex = 0;
        }

        // Auto mode lets a day change that happened while hidden move the picker to today.
        this.StartQuery(true);

    }

    /// <summary>
    /// Area, legend and series are found by the names passed in, but the marker, tooltip and custom
    /// properties always go to Series[0].
    /// </summary>
    public void ApplyChartStyle( Chart   chart1 , string areaName , string legName , string seriesName , string XName , string YName )
    {
        string tahomaStr = "Tahoma";
        chart1.BackColor = Color.WhiteSmoke;
        chart1.BackGradientStyle = GradientStyle.TopBottom;
        chart1.BackSecondaryColor = Color.White;
        chart1.BorderlineColor = Color.FromArgb(26, 59, 105);
        chart1.BorderlineDashStyle = ChartDashStyle.Solid;
        chart1.BorderlineWidth = 2;
        chart1.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
        chart1.ChartAreas[areaName].Area3DStyle.Inclination = 15;
        chart1.ChartAreas[areaName].Area3DStyle.IsClustered = true;
        chart1.ChartAreas[areaName].Area3DStyle.IsRightAngleAxes = false;
        chart1.ChartAreas[areaName].Area3DStyle.Perspective = 10;
        chart1.ChartAreas[areaName].Area3DStyle.Rotation = 10;
        chart1.ChartAreas[areaName].Area3DStyle.WallWidth = 0;
        chart1.ChartAreas[areaName].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.WordWrap;
        chart1.ChartAreas[areaName].AxisX.LabelStyle.Font = new Font(tahomaStr, 8.25F, FontStyle.Bold);
        chart1.ChartAreas[areaName].AxisX.LineColor = Color.FromArgb(64, 64, 64, 64);
        chart1.ChartAreas[areaName].AxisX.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);
        chart1.ChartAreas[areaName].AxisX.ScrollBar.LineColor = Color.Black;
        chart1.ChartAreas[areaName].AxisX.ScrollBar.Size = 10D;
        chart1.ChartAreas[areaName].AxisY.LabelStyle.Font = new Font(tahomaStr, 8.25F, FontStyle.Bold);
        chart1.ChartAreas[areaName].AxisY.LineColor = Color.FromArgb(64, 64, 64, 64);
        chart1.ChartAreas[areaName].AxisY.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);
        chart1.ChartAreas[areaName].AxisY.ScrollBar.LineColor = Color.Black;
        chart1.ChartAreas[areaName].AxisY.ScrollBar.Size = 10D;
        chart1.ChartAreas[areaName].BackColor = Color.Gainsboro;
        chart1.ChartAreas[areaName].BackGradientStyle = GradientStyle.TopBottom;
        chart1.ChartAreas[areaName].BackSecondaryColor = Color.White;
        chart1.ChartAreas[areaName].BorderColor = Color.FromArgb(64, 64, 64, 64);
        chart1.ChartAreas[areaName].BorderDashStyle = ChartDashStyle.Solid;
        chart1.ChartAreas[areaName].CursorX.IsUserEnabled = true;
        chart1.ChartAreas[areaName].ShadowColor = Color.Transparent;
        chart1.Legends[legName].BackColor = Color.Transparent;
        chart1.Legends[legName].Font = new Font("Trebuchet MS", 8.25F, FontStyle.Bold);
        chart1.Legends[legName].IsTextAutoFit = false;
        chart1.Series[seriesName].ShadowColor = Color.Black;
        chart1.Series[seriesName].BorderColor = Color.FromArgb(180, 26, 59, 105);
        chart1.Series[seriesName].Legend = legName;
        chart1.Series[seriesName].BorderWidth = 2;
        chart1.Series[0].MarkerBorderColor = Color.Blue;
        chart1.Series[0].MarkerBorderWidth = 3;
        chart1.Series[0].MarkerColor = Color.White;
        chart1.Series[0].MarkerSize = 8;
        chart1.Series[0].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
        chart1.Series[0].ToolTip = Module.GetCaption<string>(2166786250u) + ResourceText.ComposeText(52888, Module.GetHint<string>(1795000589u)) + Module.GetMessage<string>(1361321741u);
        chart1.Series[0]["BarLabelStyle"] = "Center";
        chart1.Series[0]["DrawSideBySide"] = "False";
    }

    /// <summary>
    /// The timer was created in components, so disposing components releases it too.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds one chart area, a top-docked legend and one Line series with Time X values and Int32
    /// Y values. The panel is docked at the top and the chart fills the rest. The timer tick is set
    /// to 10000 ms here.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        ChartArea chartArea1 = new ChartArea();
        Legend legend1 = new Legend();
        Series series1 = new Series();
        this.chart1 = new Chart();
        this.panelTop = new Panel();
        this.lbTips = new MetroLabel();
        this.btnQuery = new Button();
        this.dtpDate = new DateTimePicker();
        this.lblDate = new MetroLabel();
        this.cboBusiType = new MyNoEditCbo();
        this.lblBusiType = new MetroLabel();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        ((ISupportInitialize)(this.chart1)).BeginInit();
        this.panelTop.SuspendLayout();
        this.SuspendLayout();
        // 
        // chart1
        // 
        chartArea1.AxisX.MajorGrid.Enabled = false;
        chartArea1.Name = Module.GetHint<string>(52564932u);
        this.chart1.ChartAreas.Add(chartArea1);
        this.chart1.Dock = DockStyle.Fill;
        legend1.Docking = Docking.Top;
        legend1.Name = Module.GetMessage<string>(2648713471u);
        this.chart1.Legends.Add(legend1);
        this.chart1.Location = new Point(0, 46);
        this.chart1.Name = Module.GetHint<string>(1215821749u);
        series1.ChartArea = Module.GetHint<string>(52564932u);
        series1.ChartType = SeriesChartType.Line;
        series1.Legend = Module.GetMessage<string>(2648713471u);
        series1.Name = Module.GetHint<string>(3164091129u);
        series1.XValueType = ChartValueType.Time;
        series1.YValueType = ChartValueType.Int32;
        this.chart1.Series.Add(series1);
        this.chart1.Size = new Size(672, 486);
        this.chart1.TabIndex = 0;
        this.chart1.Text = Module.GetText<string>(2658974853u);
        // 
        // panelTop
        // 
        this.panelTop.Controls.Add(this.lbTips);
        this.panelTop.Controls.Add(this.btnQuery);
        this.panelTop.Controls.Add(this.dtpDate);
        this.panelTop.Controls.Add(this.lblDate);
        this.panelTop.Controls.Add(this.cboBusiType);
        this.panelTop.Controls.Add(this.lblBusiType);
        this.panelTop.Dock = DockStyle.Top;
        this.panelTop.Location = new Point(0, 0);
        this.panelTop.Name = Module.GetText<string>(3341334266u);
        this.panelTop.Size = new Size(672, 46);
        this.panelTop.TabIndex = 1;
        // 
        // lbTips
        // 
        this.lbTips.AutoSize = true;
        this.lbTips.BackColor = Color.Transparent;
        this.lbTips.ForeColor = Color.Navy;
        this.lbTips.Location = new Point(535, 12);
        this.lbTips.Name = Module.GetHint<string>(1076284143u);
        this.lbTips.Size = new Size(150, 20);
        this.lbTips.TabIndex = 9;
        this.lbTips.Tag = "";
        this.lbTips.Text = Module.GetCaption<string>(1455193701u);
        this.lbTips.UseCustomForeColor = true;
        // 
        // btnQuery
        // 
        this.btnQuery.Location = new Point(457, 9);
        this.btnQuery.Name = Module.GetHint<string>(1931941693u);
        this.btnQuery.Size = new Size(62, 28);
        this.btnQuery.TabIndex = 8;
        this.btnQuery.Tag = Module.GetCaption<string>(195410236u);
        this.btnQuery.Text = Module.GetCaption<string>(1952819497u);
        this.btnQuery.UseVisualStyleBackColor = true;
        this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
        // 
        // dtpDate
        // 
        this.dtpDate.Location = new Point(74, 12);
        this.dtpDate.Name = Module.GetLabel<string>(3786957254u);
        this.dtpDate.Size = new Size(133, 21);
        this.dtpDate.TabIndex = 7;
        this.dtpDate.Value = new DateTime(2021, 5, 28, 0, 0, 0, 0);
        this.dtpDate.ValueChanged += new EventHandler(this.dtpDate_ValueChanged);
        // 
        // lblDate
        // 
        this.lblDate.AutoSize = true;
        this.lblDate.BackColor = Color.Transparent;
        this.lblDate.Location = new Point(12, 12);
        this.lblDate.Name = Module.GetCaption<string>(1300967327u);
        this.lblDate.Size = new Size(51, 20);
        this.lblDate.TabIndex = 4;
        this.lblDate.Tag = Module.GetLabel<string>(1053572235u);
        this.lblDate.Text = Module.GetHint<string>(2696769974u);
        // 
        // cboBusiType
        // 
        this.cboBusiType.DisplayMember = Module.GetCaption<string>(3896611908u);
        this.cboBusiType.Font = new Font(Module.GetCaption<string>(1711786909u), 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        this.cboBusiType.FormattingEnabled = true;
        this.cboBusiType.ItemData = null;
        this.cboBusiType.ItemHeight = 22;
        this.cboBusiType.Location = new Point(322, 8);
        this.cboBusiType.Name = Module.GetLabel<string>(2665258631u);
        this.cboBusiType.Size = new Size(128, 28);
        this.cboBusiType.TabIndex = 3;
        this.cboBusiType.UseSelectable = true;
        this.cboBusiType.ValueMember = Module.GetText<string>(3795805113u);
        this.cboBusiType.SelectedIndexChanged += new EventHandler(this.cboBusiType_SelectedIndexChanged);
        // 
        // lblBusiType
        // 
        this.lblBusiType.AutoSize = true;
        this.lblBusiType.BackColor = Color.Transparent;
        this.lblBusiType.Location = new Point(226, 12);
        this.lblBusiType.Name = Module.GetHint<string>(3735416363u);
        this.lblBusiType.Size = new Size(51, 20);
        this.lblBusiType.TabIndex = 2;
        this.lblBusiType.Tag = Module.GetMessage<string>(753215875u);
        this.lblBusiType.Text = Module.GetMessage<string>(3199260162u);
        // 
        // timer1
        // 
        this.timer1.Interval = 10000;
        this.timer1.Tick += new EventHandler(this.timer1_Tick);
        // 
        // LoginStatsChart
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.chart1);
        this.Controls.Add(this.panelTop);
        this.Name = Module.GetHint<string>(685287146u);
        this.Size = new Size(672, 532);
        this.VisibleChanged += new EventHandler(this.LoginStatsChart_VisibleChanged);
        ((ISupportInitialize)(this.chart1)).EndInit();
        this.panelTop.ResumeLayout(false);
        this.panelTop.PerformLayout();
        this.ResumeLayout(false);
    }
}
