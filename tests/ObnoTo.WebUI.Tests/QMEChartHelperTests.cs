/*
 * Tests for QMEChartHelper, which builds ECharts page script and option text from chart models
 * filled with a list of SalesRow objects. Most tests follow one path: Fill sets the shared rows
 * and field names, a CovertDataTo* call turns the rows into series, pie, radar, funnel or scatter
 * data stored back on the chart, and QMECHelper serializes the chart into option text. The
 * assertions match exact substrings, so any change to spacing, quoting or member order in the
 * generated text breaks them. Other tests cover the HTML and script helpers and the lower-level
 * ConvertModelToJson and StatisticsCategory.
 */
using System.Collections.Generic;
using ObnoTo.WebUI.QMEChart;
using ObnoTo.WebUI.QMEChart.Data;
using Xunit;

namespace ObnoTo.WebUI.Tests
{
    /// <summary>
    /// Row type read by the helper through the property names given as strings. Region and Month
    /// act as categories, while Amount and Size are numbers.
    /// </summary>
    public class SalesRow
    {
        public string Region { get; set; }
        public string Month { get; set; }
        public int Amount { get; set; }
        public int Size { get; set; }
        public string Stack { get; set; }
    }

    public class QMEChartHelperTests
    {
        /// <summary>
        /// Four rows in a fixed order: two regions by two months. The expected category orders and
        /// per-region sums below depend on this order, for example North totals 120+130=250 and
        /// South 220+180=400.
        /// </summary>
        private static List<SalesRow> Rows()
        {
            return new List<SalesRow>
            {
                new SalesRow { Region = "North", Month = "Jan", Amount = 120, Size = 10, Stack = "Total" },
                new SalesRow { Region = "North", Month = "Feb", Amount = 130, Size = 20, Stack = "Total" },
                new SalesRow { Region = "South", Month = "Jan", Amount = 220, Size = 30, Stack = "Total" },
                new SalesRow { Region = "South", Month = "Feb", Amount = 180, Size = 40, Stack = "Total" },
            };
        }

        /// <summary>
        /// Generic so each test keeps its concrete chart type after setup. The same instance is
        /// changed and returned, so tests can override any field afterwards.
        /// </summary>
        private static T Fill<T>(T chart) where T : QMEChartBase
        {
            chart.DataList = Rows();
            // Region becomes the legend and series names, Month the category axis, and Amount the
            // plotted value. Stack gives "Total" to the stacked line and bar variants.
            chart.LegendField = "Region";
            chart.XAxisField = "Month";
            chart.YAxisField = "Month";
            chart.ValueField = "Amount";
            chart.StackField = "Stack";
            chart.HaveLegend = true;
            chart.HaveTooltip = true;
            chart.HaveXAxis = true;
            chart.HaveYAxis = true;
            return chart;
        }

        /// <summary>
        /// Returns the text from the start of from up to, but not including, the first to after it.
        /// The result therefore starts with from, which the StartsWith check on the y axis relies
        /// on.
        /// </summary>
        private static string Between(string text, string from, string to)
        {
            int start = text.IndexOf(from);
            Assert.True(start >= 0, from + " missing in " + text);
            return text.Substring(start, text.IndexOf(to, start) - start);
        }

        [Fact]
        public void CreateEchart_WritesDivLoaderModulesThemeAndEvent()
        {
            // Config-object overload. The three CreateEchart calls below use the positional
            // overloads, with and without theme and event arguments.
            string html = QMEChartHelper.CreateEchart(new QMEChartConfig
            {
                PanelID = "main",
                Action = "/Chart/Data",
                ChartTypes = new[] { "bar", "line" },
                ChartObj = "myChart",
                ChartStyle = "infographic",
                EventType = QMEChartHelper.echartEventEnum.click,
                EventFunctionName = "onChartClick",
                SuccessBackFuntion = "done()",
            });
            Assert.Contains("<div id=\"main\" style=\"height:400px\"></div>", html);
            // Each entry in ChartTypes adds its own 'echarts/chart/<type>' module after the base
            // 'echarts' module, in the order given.
            Assert.Contains("require([     'echarts','echarts/chart/bar','echarts/chart/line'],", html);
            Assert.Contains("type : 'POST',", html);
            Assert.Contains("GetEchartData(\"/Chart/Data\", myChart, []);", html);
            Assert.Contains("myChart.on('click', function(param){onChartClick(param);});", html);
            Assert.Contains("chartObj.setOption(dataStr);             done();", html);
            Assert.Contains("require(['themes/theme/infographic'], function (tarTheme) { myChart.setTheme(tarTheme);});", html);

            string plain = QMEChartHelper.CreateEchart("panel", "/Chart/Gauge", new[] { "gauge" }, "gauge", 300);
            Assert.Contains("<div id=\"panel\" style=\"height:300px\"></div>", plain);
            Assert.Contains("'echarts','echarts/chart/gauge'", plain);
            Assert.Contains("require(['themes/theme/macarons']", plain);
            // With no event type passed, no .on( binding is written for the chart object.
            Assert.DoesNotContain("gauge.on(", plain);

            string styled = QMEChartHelper.CreateEchart("p", "/a", new[] { "pie" }, "pie", 300, "shine", QMEChartHelper.echartEventEnum.dblclick, "onDbl");
            Assert.Contains("require(['themes/theme/shine']", styled);
            Assert.Contains("pie.on('dblclick', function(param){onDbl(param);});", styled);
            // A null ChartTypes array is accepted here, and the explicit style still selects the
            // theme.
            Assert.Contains("require(['themes/theme/dark']", QMEChartHelper.CreateEchart("p", "/a", null, "c", 200, "dark"));
            // When no ChartStyle is set, the config overload falls back to the macarons theme, as
            // the positional overload does at 78.
            Assert.Contains("require(['themes/theme/macarons']", QMEChartHelper.CreateEchart(new QMEChartConfig { PanelID = "p", Action = "/a", ChartObj = "c" }));
        }

        [Theory]
        [InlineData("line1", "{name : 'North',type : 'line',data : [120,130]}")]
        [InlineData("line2", "{name : 'North',type : 'line',stack : 'Total',data : [120,130]}")]
        [InlineData("line3", "{name : 'North',type : 'line',smooth : true,data : [120,130],itemStyle : {normal : {areaStyle : {type : 'default'}}}}")]
        [InlineData("line4", "{name : 'North',type : 'line',stack : 'Total',data : [120,130],itemStyle : {normal : {areaStyle : {type : 'default'}}}}")]
        public void LineCharts_FillLegendAxisAndSeries(string lineType, string northSerie)
        {
            // The series names follow the first-seen order of Region and the data follow the order
            // of Month. North therefore gets [120,130] and South gets [220,180].
            QMEChartLine chart = Fill(new QMEChartLine { LineType = lineType });
            chart.Series = QMEChartHelper.CovertDataToSeries(chart);
            string option = QMEChartHelper.QMECHelper<SalesRow>(chart);

            Assert.Contains("legend:{data : ['North','South']}", option);
            // Line charts write boundaryGap : false on the category axis, while the vertical bar
            // types at 133 write true.
            Assert.Contains("xAxis:[{type : 'category',data : ['Jan','Feb'],boundaryGap : false,", option);
            Assert.Contains(northSerie, option);
            Assert.Contains("{name : 'South',type : 'line',", option);
            Assert.Contains("data : [220,180]", option);
        }

        [Theory]
        [InlineData("bar1", "{subCate : ['',''],name : 'North',type : 'bar',data : [120,130]}")]
        [InlineData("bar2", "{name : 'North',type : 'bar',stack : 'Total',data : [120,130]}")]
        [InlineData("bar3", "{name : 'North',type : 'bar',data : [120,130]}")]
        [InlineData("bar4", "{name : 'North',type : 'bar',stack : 'Total',data : [120,130],itemStyle : {normal : {label : {show : true,position : 'insideRight'}}}}")]
        public void BarCharts_FillLegendAxisAndSeries(string barType, string northSerie)
        {
            QMEChartBar chart = Fill(new QMEChartBar { BarType = barType });
            // For bar3 and bar4 the category field is cleared so that Month shows on the y axis
            // and the x axis becomes a value axis. The expected series text is the same with or
            // without this step.
            if (barType == "bar3" || barType == "bar4")
            {
                chart.XAxisField = null;
            }
            chart.Series = QMEChartHelper.CovertDataToSeries(chart);
            string option = QMEChartHelper.QMECHelper<SalesRow>(chart);

            Assert.Contains("legend:{data : ['North','South']}", option);
            Assert.Contains(northSerie, option);
            string xAxis = Between(option, "xAxis:[", "yAxis:[");
            string yAxis = Between(option, "yAxis:[", "series");
            if (barType == "bar3" || barType == "bar4")
            {
                Assert.Contains("type : 'value'", xAxis);
                Assert.StartsWith("yAxis:[{type : 'category',", yAxis);
                Assert.Contains("data : ['Jan','Feb']", yAxis);
            }
            else
            {
                // The y axis here carries no data list, only the value axis settings.
                Assert.Contains("type : 'category',data : ['Jan','Feb'],boundaryGap : true", xAxis);
                Assert.DoesNotContain("data :", yAxis);
            }
        }

        [Theory]
        [InlineData("pie1", "center : ['50%', '60%']")]
        [InlineData("pie2", "radius : ['55%', '70%']")]
        public void PieCharts_FillLegendAndPieData(string pieType, string shape)
        {
            QMEChartPie chart = Fill(new QMEChartPie { PieType = pieType, SerieName = "Sales", HaveToolBox = true });
            // Two rows, one per region and without Month, so the pie data holds one slice per row.
            chart.DataList = new List<SalesRow>
            {
                new SalesRow { Region = "North", Amount = 120 },
                new SalesRow { Region = "South", Amount = 220 },
            };
            chart.PieData = QMEChartHelper.CovertDataToPieData(chart);
            string option = QMEChartHelper.QMECHelper<SalesRow>(chart);

            Assert.Contains("legend:{data : ['North','South'],orient : 'vertical',x : 'left'}", option);
            Assert.Contains("tooltip:{trigger : 'item',formatter : '{a} <br/>{b} : {c} ({d}%)',", option);
            Assert.Contains("series:[{name : 'Sales',type : 'pie',", option);
            Assert.Contains(shape, option);
            Assert.Contains("data : [{ value:120, name:'North' },{ value:220, name:'South' }]", option);
            // The funnel max of '220' in the toolbox matches the largest slice value in this
            // DataList.
            Assert.Contains("type : ['pie','funnel'],option : {funnel : {x : '25%',width : '50%',funnelAlign : 'left',max : '220'}}", option);

            // With PieData and Toolbox cleared, the series header is still written but no slice
            // data is.
            chart.PieData = null;
            chart.Toolbox = null;
            option = QMEChartHelper.QMECHelper<SalesRow>(chart);
            Assert.Contains("series:[{name : 'Sales',type : 'pie',", option);
            Assert.DoesNotContain("{ value:", option);
        }

        [Fact]
        public void NamesWithQuotes_StayInsideTheirStrings()
        {
            QMEChartLine line = Fill(new QMEChartLine { LineType = "line1" });
            line.DataList = new List<SalesRow> { new SalesRow { Region = "O'Brien", Month = "Jan", Amount = 120 } };
            line.Series = QMEChartHelper.CovertDataToSeries(line);
            string option = QMEChartHelper.QMECHelper<SalesRow>(line);
            Assert.Contains("legend:{data : ['O\\u0027Brien']", option);
            Assert.Contains("{name : 'O\\u0027Brien',type : 'line',data : [120]}", option);

            QMEChartPie pie = Fill(new QMEChartPie { PieType = "pie1" });
            pie.DataList = line.DataList;
            pie.PieData = QMEChartHelper.CovertDataToPieData(pie);
            Assert.Contains("data : [{ value:120, name:'O\\u0027Brien' }]", QMEChartHelper.QMECHelper<SalesRow>(pie));
        }

        [Fact]
        public void MapChart_WritesDataRangeRoamControllerAndAreas()
        {
            QMEChartMap chart = Fill(new QMEChartMap { MapType = "map1", HaveDataRange = true, HaveRoamController = true });
            // Legend and stack are swapped for the map: each Month becomes one map series, and
            // each Region becomes an area name inside it.
            chart.LegendField = "Month";
            chart.StackField = "Region";
            chart.Series = QMEChartHelper.CovertDataToSeries(chart);
            // Only the first series is set to roam, so Jan writes roam : true and Feb writes roam
            // : false.
            chart.Series[0].Roam = true;
            string option = QMEChartHelper.QMECHelper<SalesRow>(chart);

            Assert.Contains("legend:{data : ['Jan','Feb'],orient : 'vertical',x : 'left'}", option);
            // The asserted min 250 and max 400 equal the per-Region Amount totals of the four
            // rows.
            Assert.Contains("dataRange:{min : 250,max : 400,x : 'left',y : 'bottom',text : ['高', '低'],calculable : true}", option);
            Assert.Contains("roamController:{show : true,x : 'right',mapTypeControl : {'china' : true}}", option);
            Assert.Contains("{name : 'Jan',type : 'map',roam : true,data : [{name: 'North',value:120},{name: 'South',value:220}],", option);
            Assert.Contains("{name : 'Feb',type : 'map',roam : false,data : [{name: 'North',value:130},{name: 'South',value:180}],", option);
            Assert.Contains("mapType : 'china'", option);
        }

        [Fact]
        public void RadarChart_IndicatorMaxIsScaledLargestValue()
        {
            QMEChartRadar chart = Fill(new QMEChartRadar { RadarType = "radar1" });
            chart.Title.Text = "Budget";
            chart.RadarData = QMEChartHelper.CovertDataToRadarData(chart);
            string option = QMEChartHelper.QMECHelper<SalesRow>(chart);

            Assert.Contains("legend:{data : ['North','South'],orient : 'vertical',x : 'right',y : 'bottom'}", option);
            // Each indicator max is the largest value for that month times 1.2. Jan:
            // max(120,220)=220, and 220*1.2=264. Feb: max(130,180)=180, and 180*1.2=216.
            Assert.Contains("polar:[{indicator : [{text : 'Jan',max : 264},{text : 'Feb',max : 216}]}]", option);
            // The radar series takes its name from the chart title.
            Assert.Contains("{name : 'Budget',type : 'radar',", option);
            Assert.Contains("data : [{value : [120,130],name : 'North'},{value : [220,180],name : 'South'}]", option);
        }

        [Fact]
        public void GaugeChart_WritesGaugeDataAndRefreshTimer()
        {
            QMEChartGauge chart = new QMEChartGauge { GaugeType = "gauge1", HaveTooltip = true };
            // The gauge value is stored as the string "75" but is written unquoted in the data at
            // 223.
            chart.GaugeData.Add(new QMECGaugeData { Name = "完成率", Value = "75" });
            // With GaugeData set to "Auto", the serie writes its data from the chart's GaugeData
            // list, as asserted at 223.
            chart.Serie = new QMECSerie { Name = "业务指标", Type = "gauge", GaugeData = "Auto", Detail = new QMECDetail { Formatter = "{value}%" } };
            string option = QMEChartHelper.QMECHelper<SalesRow>(chart);

            Assert.Contains("tooltip:{trigger : 'axis',formatter : '{a} <br/>{b} : {c}%',", option);
            Assert.Contains("detail : {formatter : '{value}%'},data : [{ value:75, name:'完成率' }]", option);

            // Builds a refresh timer for the named chart object. Per the assertions it clears the
            // named interval, posts to the action URL, merges the result into getOption() and
            // calls setOption(option, true) every 2000 ms.
            string timer = QMEChartHelper.GetGaugeData("myGauge", "/Chart/Gauge", 2000, "timeTicket");
            Assert.Contains("clearInterval(timeTicket);", timer);
            Assert.Contains("url: '/Chart/Gauge',", timer);
            Assert.Contains("var option = myGauge.getOption();", timer);
            Assert.Contains("myGauge.setOption(option, true);", timer);
            Assert.Contains("}, 2000);", timer);
        }

        [Fact]
        public void FunnelChart_SumsValuesOfOneName()
        {
            // Rows sharing a legend name are summed: North 120+130=250 and South 220+180=400. The
            // sums are written as quoted strings.
            QMEChartFunnel chart = Fill(new QMEChartFunnel { FunnelType = "funnel1" });
            chart.Series = new List<QMECSerie>
            {
                new QMECSerie { Name = "Sales", Type = "funnel", Width = "40%", FunData = QMEChartHelper.CovertDataToFunnelData(chart) }
            };
            string option = QMEChartHelper.QMECHelper<SalesRow>(chart);

            Assert.Contains("legend:{data : ['North','South']}", option);
            Assert.Contains("series:[{name : 'Sales',type : 'funnel',width : '40%',data : [{value : '250',name : 'North'},{value : '400',name : 'South'}]}]", option);
        }

        [Fact]
        public void ScatterCharts_WritePointsAndBubbleSize()
        {
            QMEChartScatter chart = Fill(new QMEChartScatter { ScatterType = "scatter1" });
            // In scatter mode the axis fields name numeric properties, so each point is [Amount,
            // Size], for example North Jan [120,10].
            chart.XAxisField = "Amount";
            chart.YAxisField = "Size";
            chart.DiameterField = "Amount";
            chart.Series = QMEChartHelper.CovertDataToScatterData(chart);
            string option = QMEChartHelper.QMECHelper<SalesRow>(chart);
            Assert.Contains("legend:{data : ['North','South']}", option);
            Assert.Contains("xAxis:[{type : 'value',scale : true,axisLabel : {formatter : '{value} cm',", option);
            Assert.Contains("{name : 'North',type : 'scatter',data : [[120,10],[130,20]]}", option);

            chart.ScatterType = "scatter2";
            // Clearing XAxis lets scatter2 write its own x axis with splitNumber : 4 and no cm
            // formatter.
            chart.XAxis = null;
            chart.Series = QMEChartHelper.CovertDataToScatterData(chart);
            option = QMEChartHelper.QMECHelper<SalesRow>(chart);
            Assert.Contains("xAxis:[{type : 'value',scale : true,splitNumber : 4,", option);
            // scatter2 appends DiameterField as a third value, and the symbolSize function divides
            // it by 5. For example, [220,30,220] gives a bubble size of round(220/5)=44.
            Assert.Contains("{name : 'South',type : 'scatter',data : [[220,30,220],[180,40,180]],symbolSize : function (value){return Math.round(value[2] / 5);}}", option);
        }

        [Fact]
        public void PageHelpers_WriteThemeSwitcherRefreshButtonAndSetOption()
        {
            // The select id is the prefix plus "Obj". Without a function name, the change handler
            // calls defaultChangeFun, which loads 'themes/theme/' + theme and applies it to the
            // chart object.
            string selector = QMEChartHelper.CreateStyleSelector("theme", "myChart");
            Assert.Contains("<select id=\"themeObj\"></select>", selector);
            Assert.Contains("<option name=\"infographic\">infographic</option>", selector);
            Assert.Contains("defaultChangeFun($(this).val());", selector);
            Assert.Contains("require(['themes/theme/' + theme]", selector);
            Assert.Contains("myChart.setTheme(curTheme);", selector);
            Assert.Contains("function switchTheme(value)", QMEChartHelper.CreateStyleSelector("theme", "myChart", "switchTheme"));

            Assert.Contains("onclick=\"reloadChart()\"", QMEChartHelper.CreateRefresh("reloadChart", "myChart"));
            // SetOption wraps the given option text in a jQuery ready handler without changing it.
            Assert.Equal("<script type='text/javascript'>$(function(){myChart.setOption({series:[]});});</script>",
                QMEChartHelper.SetOption("{series:[]}", "myChart"));
        }

        [Fact]
        public void ConvertModelToJson_WritesEachValueKindByItsRule()
        {
            // Each property checks one serialization rule. The char array is written as the bare
            // word false, a SplitNumber of -1 is left out, an interval of 0 is kept, and the unset
            // scale still appears as false.
            QMECXAxis axis = new QMECXAxis
            {
                Type = "category",
                Data = new List<string> { "Jan", "Feb" },
                BoundaryGap = "false".ToCharArray(),
                SplitNumber = -1,
                interval = 0,
                AxisLabel = new QMECAxisLabel { Formatter = "{value} cm", rotate = 45 },
            };
            Assert.Equal("{type : 'category',data : ['Jan','Feb'],boundaryGap : false,scale : false,axisLabel : {formatter : '{value} cm',interval : 0,rotate : 45},interval : 0}",
                QMEChartHelper.ConvertModelToJson(axis));
            // A formatter that starts with function is written as raw code, not as a quoted
            // string, and the unset showDelay is written as 0.
            Assert.Equal("{trigger : 'item',formatter : function (p) {return p.name;},showDelay : 0}",
                QMEChartHelper.ConvertModelToJson(new QMECTooltip { Trigger = "item", Formatter = "function (p) {return p.name;}" }));
            Assert.Equal("", QMEChartHelper.ConvertModelToJson(null));

            // With Title and YAxis null, YAxisList is written as an array of axis objects under
            // data.
            QMEChartLine chart = new QMEChartLine { Title = null, YAxis = null };
            chart.YAxisList = new List<QMECYAxis> { new QMECYAxis { Type = "value" }, new QMECYAxis { Type = "category" } };
            string json = QMEChartHelper.ConvertModelToJson(chart);
            Assert.Contains("data : [{type : 'value',", json);
            Assert.Contains("},{type : 'category',", json);
        }

        [Fact]
        public void StatisticsCategory_KeepsFirstSeenOrderWithoutRepeats()
        {
            List<SalesRow> rows = Rows();
            // The added rows have no Region. Mar extends the month list once, the repeated Jan
            // adds nothing, and both rows are skipped when Region is counted.
            rows.Add(new SalesRow { Month = "Mar" });
            rows.Add(new SalesRow { Month = "Jan" });
            Assert.Equal(new List<string> { "Jan", "Feb", "Mar" }, QMEChartHelper.StatisticsCategory(rows, "Month"));
            Assert.Equal(new List<string> { "North", "South" }, QMEChartHelper.StatisticsCategory(rows, "Region"));
            // A null list returns null, not an empty list.
            Assert.Null(QMEChartHelper.StatisticsCategory(null, "Month"));
        }

        [Fact]
        public void RowsWithMissingOrUnsetField_AreSkipped()
        {
            QMEChartLine chart = Fill(new QMEChartLine { LineType = "line1" });
            List<SalesRow> rows = Rows();
            // This row has no Region, so no series is created for it and its 999 never reaches the
            // option text.
            rows.Add(new SalesRow { Month = "Jan", Amount = 999 });
            chart.DataList = rows;
            List<QMECSerie> series = QMEChartHelper.CovertDataToSeries(chart);
            Assert.Equal(new[] { "North", "South" }, series.ConvertAll(s => s.Name));
            Assert.DoesNotContain("999", QMEChartHelper.QMECHelper<SalesRow>(chart));

            // Owner is not a property of SalesRow, so no row yields a legend value and the result
            // is empty. The same happens for a funnel whose ValueField is Owner.
            chart.LegendField = "Owner";
            Assert.Empty(QMEChartHelper.CovertDataToSeries(chart));
            Assert.Empty(QMEChartHelper.CovertDataToFunnelData(new QMEChartFunnel { DataList = rows, LegendField = "Region", ValueField = "Owner" }));
        }
    }
}
