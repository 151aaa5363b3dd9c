using ObnoTo.WebUI.QMEChart.Data;

namespace ObnoTo.WebUI.QMEChart
{
    public class QMEChartBar : QMEChartBase
    {
        public string BarType { get; set; }
    }
}
