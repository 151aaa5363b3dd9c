/*
 * Groups point lists, mark points and an item style, and every list starts null.
 */
using System.Collections.Generic;

namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// 标线
    /// </summary>
    public class QMECMarkLine
    {

        /// <summary>
        /// Data and LineData share the element type QMECPoint.
        /// </summary>
        public List<QMECPoint> Data { get; set; }

        public List<QMECPoint> LineData { get; set; }
        public List<QMECMarkPoint> MarkPoint { get; set; }
        public QMECItemStyle ItemStyle { get; set; }
    }
}
