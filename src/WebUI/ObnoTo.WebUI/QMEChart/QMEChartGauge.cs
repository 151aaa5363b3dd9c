/*
 * Gauge chart model: the shared base plus a gauge type and gauge entries.
 */
using System.Collections.Generic;
using ObnoTo.WebUI.QMEChart.Data;

namespace ObnoTo.WebUI.QMEChart
{
    public class QMEChartGauge:QMEChartBase
    {
        public QMEChartGauge() {
            // Starts as an empty list, so GaugeData is non-null unless reassigned.
            GaugeData= new List<QMECGaugeData>();
        }
        public string GaugeType { get; set; }
        public List<QMECGaugeData> GaugeData { get; set; }
    }
}
