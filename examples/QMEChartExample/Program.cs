/*
 * Runs a console demo in which four in-memory sales rows feed a bar chart object whose legend,
 * x-axis and value fields name SalesRow properties. The chart's series are derived from that
 * object and stored back on it, and its option text is printed. A separate config object then
 * produces the printed HTML and script.
 */
using System;
using System.Collections.Generic;
using ObnoTo.WebUI.QMEChart;

namespace QMEChartExample
{
    /// <summary>
    /// 业务数据行（调用方自己的数据）
    /// </summary>
    public class SalesRow
    {
        public string Region { get; set; }
        public string Month { get; set; }
        public int Amount { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            // There are two regions and two months, with one Amount for each region-month pair.
            List<SalesRow> rows = new List<SalesRow>
            {
                new SalesRow { Region = "North", Month = "Jan", Amount = 120 },
                new SalesRow { Region = "North", Month = "Feb", Amount = 132 },
                new SalesRow { Region = "South", Month = "Jan", Amount = 220 },
                new SalesRow { Region = "South", Month = "Feb", Amount = 182 },
            };

            //数据Action：由数据行填充图表对象，返回图表配置文本
            QMEChartBar chart = new QMEChartBar
            {
                BarType = "bar1",
                DataList = rows,
                LegendField = "Region",
                XAxisField = "Month",
                ValueField = "Amount",
                HaveTooltip = true,
                HaveLegend = true,
                HaveToolBox = true,
                HaveXAxis = true,
                HaveYAxis = true,
            };
            chart.Title.Text = "Sales";
            // Series is computed from the chart's own DataList and field settings and is assigned
            // back onto the chart before the option text is requested below.
            chart.Series = QMEChartHelper.CovertDataToSeries(chart);
            Console.WriteLine("Option returned by the data action:");
            Console.WriteLine(QMEChartHelper.QMECHelper<SalesRow>(chart));
            Console.WriteLine();

            //视图：嵌入图表的HTML与脚本
            Console.WriteLine("HTML embedded by the view:");
            // This config is built independently of the chart object above. Its Action and
            // ChartObj are plain strings passed through to the helper.
            Console.WriteLine(QMEChartHelper.CreateEchart(new QMEChartConfig
            {
                PanelID = "main",
                Action = "/Chart/Data",
                ChartTypes = new[] { "bar", "line" },
                ChartObj = "myChart",
            }));
        }
    }
}
