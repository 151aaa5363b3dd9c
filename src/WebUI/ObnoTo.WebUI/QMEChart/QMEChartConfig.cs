using static ObnoTo.WebUI.QMEChart.QMEChartHelper;

namespace ObnoTo.WebUI.QMEChart
{
    /// <summary>
    /// 基础配置 - 只有一种图表样式
    /// </summary>
    public class QMEChartConfig
    {

        /// <summary>
        /// 加载图表ID
        /// </summary>
        public string PanelID { get; set; }

        /// <summary>
        /// 回调方法
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// 图表类型 - 数组
        /// </summary>
        public string[] ChartTypes { get; set; }

        /// <summary>
        /// 元素图表 JS 对象
        /// </summary>
        public string ChartObj { get; set; }

        /// <summary>
        /// 图表高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 图表 样式
        /// </summary>
        public string ChartStyle { get; set; }

        /// <summary>
        /// 事件类型 {}
        /// </summary>
        public echartEventEnum EventType { get; set; }
        /// <summary>
        /// 事件函数名 {}
        /// </summary>
        public string EventFunctionName { get; set; }
        /// <summary>
        /// 成功后回调方法
        /// </summary>
        public string SuccessBackFuntion { get; set; }

    }
}
