/*
 * Extends QMEChartBase with a map type string, a data range and roam settings.
 */
using ObnoTo.WebUI.QMEChart.Data;

namespace ObnoTo.WebUI.QMEChart
{
    public class QMEChartMap : QMEChartBase
    {

        public string MapType { get; set; }

        public QMECDataRange dataRange { get; set; }

        public QMECRoamController RoamController { get; set; }
    }
}
