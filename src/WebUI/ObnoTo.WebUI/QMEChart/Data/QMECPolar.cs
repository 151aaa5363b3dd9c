/*
 * Holds a list of indicators, each pairing text with an int maximum.
 */
using System.Collections.Generic;

namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECPolar
    {
        /// <summary>
        /// 对象 Indicator雷达图
        /// </summary>
        public List<QMECIndicator> Indicator { get; set; }

    }
}
