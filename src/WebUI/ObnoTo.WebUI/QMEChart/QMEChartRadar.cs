/*
 * Adds a radar type, a polar list and radar data to QMEChartBase.
 */
using ObnoTo.WebUI.QMEChart.Data;
using System.Collections.Generic;

namespace ObnoTo.WebUI.QMEChart
{
    public class QMEChartRadar : QMEChartBase
    {

        public QMEChartRadar()
        {
            // Polar starts as an empty list, so Add works at once, while RadarData stays null
            // until set.
            this.Polar = new List<QMECPolar>();
        }

        /// <summary>
        /// 雷达图类型
        /// </summary>
        public string RadarType { get; set; }

        public List<QMECPolar> Polar { get; set; }

        /// <summary>
        /// 雷达数据
        /// </summary>
        public List<QMECRadarData> RadarData { get; set; }
    }
}
