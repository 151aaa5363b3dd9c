/*
 * Extends QMEChartBase with one added string, BarType.
 */
namespace ObnoTo.WebUI.QMEChart
{
    public class QMEChartBar : QMEChartBase
    {
        public string BarType { get; set; }
    }
}
