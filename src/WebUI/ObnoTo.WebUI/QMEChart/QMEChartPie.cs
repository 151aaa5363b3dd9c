using ObnoTo.WebUI.QMEChart.Data;
using System.Collections.Generic;

namespace ObnoTo.WebUI.QMEChart
{
    /// <summary>
    /// PieData here is a typed list, while QMECSerie.PieData is a string.
    /// </summary>
    public class QMEChartPie : QMEChartBase
    {
        /// <summary>
        /// funnel 漏斗图
        /// </summary>
        public string PieType { get; set; }

        /// <summary>
        /// 对象集合 饼图数据
        /// </summary>
        public List<QMECPieData> PieData { get; set; }

    }
}
