using System;
using System.Collections.Generic;
using System.Text;
using ObnoTo.WebUI.QMEChart.Data;

namespace ObnoTo.WebUI.QMEChart
{
    /// <summary>
    /// Shared chart settings plus fragment builders. Each Get...Config method returns "key:value,"
    /// text with a trailing comma, to be spliced inside an outer option object literal.
    /// </summary>
    public class QMEChartBase
    {
        /// <summary>
        /// QMEChart定义基类对象
        /// </summary>
        public QMEChartBase() {
            // Title and YAxis start non-null, so title is written unless a caller clears it. Grid
            // starts null, so grid is written only when set.
            Title = new QMECTitle();
            YAxis = new QMECYAxis();
        }
        /// <summary>
        /// 标题属性
        /// </summary>
        public QMECTitle Title { get; set; }

        /// <summary>
        /// 是否有动态改变视图的控件
        /// </summary>
        public bool Calculable { get; set; }

        public QMECSerie Serie { get; set; }

        public List<QMECSerie> Series { get; set; }

        public QMECLegend Legend { get; set; }

        public QMECTooltip Tooltip { get; set; }

        public QMECToolbox Toolbox { get; set; }

        public QMECTextStyle TextStyle { get; set; }

        public QMECXAxis XAxis { get; set; }

        /// <summary>
        /// 轴反转YAxis改变为XAxis
        /// </summary>
        public QMECYAxis YAxis { get; set; }

        /// <summary>
        /// When non-null, these axes are written instead of YAxis.
        /// </summary>
        public List<QMECYAxis> YAxisList { get; set; }

        public bool HaveToolBox { get; set; }

        /// <summary>
        /// False by default, so GetYAxisConfig writes nothing until this is set.
        /// </summary>
        public bool HaveYAxis { get; set; }

        public bool HaveXAxis { get; set; }

        /// <summary>
        /// 绑定DataList数据
        /// </summary>
        public Object DataList { get; set; }

        public string XAxisField { get; set; }

        public string YAxisField { get; set; }

        public string LegendField { get; set; }

        public string ValueField { get; set; }

        public string CateField { get; set; }

        public string SubCateField { get; set; }

        public string StackField { get; set; }

        public string DiameterField { get; set; }

        public bool HaveLegend { get; set; }

        public bool HaveTooltip { get; set; }

        public string SerieName { get; set; }

        /// <summary>
        /// 是否拥有视觉映射工具
        /// </summary>
        public bool HaveDataRange { get; set; }

        /// <summary>
        /// 是否拥有缩放漫游工具
        /// </summary>
        public bool HaveRoamController { get; set; }

        public QMECGrid Grid { get; set; }

        /// <summary>
        /// 获取Javascript的固定配置字符串
        /// </summary>
        /// <returns></returns>
        public string GetChartBaseConfig()
        {
            StringBuilder sbConfig = new StringBuilder();
            //标题
            if (Title != null)
            {
                sbConfig.Append("   title:" + QMEChartHelper.ConvertModelToJson(Title) + ",");
            }
            //表格位置，对应X轴，Y轴
            if (Grid != null)
            {
                sbConfig.Append("   grid:" + QMEChartHelper.ConvertModelToJson(Grid) + ",");
            }

            return sbConfig.ToString();
        }

        /// <summary>
        /// 获取Y轴的配置
        /// </summary>
        /// <returns></returns>
        public string GetYAxisConfig() {
            // Never fills YAxis.Data from DataList; only the overload called with true does that.
            return GetYAxisConfig(false);
        }

        public string GetYAxisConfig(bool buildYAxisData) {
            StringBuilder sbConfig = new StringBuilder();

            if (this.HaveYAxis) {//需要返回Y轴配置信息
                // The default category axis is built only when both YAxis and YAxisList are null.
                // When YAxisList is set it takes precedence over YAxis below.
                if (YAxis == null && YAxisList == null) {//默认Y轴为类目轴且Label的formatter为{value}
                    // The object initializer runs after the constructor, so AxisLabel already
                    // exists when Formatter is set two lines down.
                    YAxis = new QMECYAxis() {
                        Data = new List<string>()
                    };
                    YAxis.Type = "category";
                    YAxis.AxisLabel.Formatter = "{value}";
                }

                if (YAxisList == null) {
                    // This overwrites any Data the caller set with the distinct YAxisField values,
                    // in first-seen order.
                    if (buildYAxisData && this.DataList != null) {
                        YAxis.Data = QMEChartHelper.StatisticsCategory(DataList, YAxisField);
                        // Only an empty Type is defaulted; an existing value such as value is
                        // kept.
                        if (string.IsNullOrEmpty(YAxis.Type)) YAxis.Type = "category";
                    }
                    sbConfig.Append("\t  yAxis:[" + QMEChartHelper.ConvertModelToJson(YAxis) + "],");
                }
                else {//只支持Y轴
                    // Each axis is prefixed with a comma and the first comma is then cut, so two
                    // axes give {a},{b}. An empty list gives yAxis:[].
                    string tempYAxis = "";
                    foreach (var item in YAxisList) {
                        tempYAxis += "," + QMEChartHelper.ConvertModelToJson(item);                        
                    }
                    if (tempYAxis != "") {
                        tempYAxis = tempYAxis.Substring(1);
                    }
                    sbConfig.Append("\t  yAxis:[" + tempYAxis + "],");
                }
            }

            return sbConfig.ToString();
        }

        public string GetToolboxConfig() {
            // With no chart types, a default toolbox gets no magic type switch.
            return GetToolboxConfig(new List<string>());
        }

        public string GetToolboxConfig(List<string> chartTypes) {
            StringBuilder sbConfig = new StringBuilder();
            //工具条
            if (this.HaveToolBox) {//需要返回工具条配置信息
                // Defaults apply only when Toolbox is null. A caller's own toolbox is serialized
                // as given, and chartTypes is then ignored.
                if (this.Toolbox == null) {//构造一个默认的工具条
                    Toolbox = new QMECToolbox() {
                        Feature = new QMECFeature() {
                            Mark = new QMECMark(),
                            MagicType = new QMECMagicType() {
                                Type = new List<string>()
                            },
                            Restore = new QMECRestore(),
                            SaveAsImage = new QMECSaveAsImage()
                        }
                    };
                    this.Toolbox.Show = true;
                    this.Toolbox.Feature.Mark.Show = true;
                    // With no types, MagicType keeps Show false and an empty Type list, and the
                    // empty list is dropped from the output.
                    if (chartTypes.Count > 0) {//用户传入了显示折线图或图柱图就显示功能
                        this.Toolbox.Feature.MagicType.Show = true;
                        this.Toolbox.Feature.MagicType.Type.AddRange(chartTypes);
                    }

                    this.Toolbox.Feature.Restore.Show = true;
                    this.Toolbox.Feature.SaveAsImage.Show = true;
                }
                sbConfig.Append("\t  toolbox:" + QMEChartHelper.ConvertModelToJson(Toolbox) + ",");
            }

            return sbConfig.ToString();
        }

    }
}
