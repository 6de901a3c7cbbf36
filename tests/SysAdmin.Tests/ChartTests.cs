using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CLDBCommon;
using Ocx11;
using Xunit;

/// <summary>The login statistics chart: its query plots the counts the repository gives and redraws the chart.</summary>
[Collection("db")]
public class ChartTests
{
    [Fact]
    public void ChartPlotsTheLoginCountsOfTheDay()
    {
        DateTime today = DateTime.Today;
        TestDb.Exec("DELETE FROM es_session");
        foreach (object[] row in new[] { new object[] { "a", today.AddHours(8), today.AddHours(9) }, new object[] { "b", today.AddHours(8).AddMinutes(30), null }, new object[] { "c", today.AddDays(-1), null } })
            TestDb.Exec("INSERT INTO es_session (id, app_id, db, app_name, user_name, begin_time, last_act_time, end_time) VALUES (@i, 1, 'd', 'app', 'user', @b, @b, @e)",
                new cESParams().Add("i", row[0]).Add("b", row[1]).Add("e", row[2]));
        ESLoginStatsRepo repo = new ESLoginStatsRepo();
        repo.Connect(TestDb.Connect());
        ESLoginStatses expected = repo.GetList(0, today);

        Func<Form, int, string, string, DialogResult> report = MessageHelper.Report;
        MessageHelper.Report = (owner, number, text, title) => DialogResult.OK;
        try
        {
            using (Form form = new Form())
            {
                LoginStatsChart chart = new LoginStatsChart { Dock = DockStyle.Fill };
                form.Controls.Add(chart);
                form.Show();
                Chart plot = FormDriver.Field<Chart>(chart, "chart1");
                bool redrawn = false;
                plot.Invalidated += (sender, e) => redrawn = true;
                // Becoming visible fills the system list with its "all systems" entry (the application list itself is read
                // from a database whose name is a hidden string); choosing that entry runs the query.
                FormDriver.Field<MyNoEditCbo>(chart, "cboBusiType").SelectedIndex = 0;
                Assert.True(redrawn);
                DataPointCollection points = plot.Series[0].Points;
                Assert.Equal(expected.ConvertAll(s => s.LogTime), points.Select(p => DateTime.FromOADate(p.XValue)).ToList());
                Assert.Equal(new[] { 1, 2, 3, 2 }, expected.ConvertAll(s => s.SesNumber));
                Assert.Equal(expected.ConvertAll(s => (double)s.SesNumber), points.Select(p => p.YValues[0]).ToList());
            }
        }
        finally { MessageHelper.Report = report; }
    }
}
