/*
 * Line chart model that adds a line type string to the shared base.
 */
namespace ObnoTo.WebUI.QMEChart
{
    public class QMEChartLine : QMEChartBase
    {
        public string LineType { get; set; }
    }
}
