using ObnoTo.WebUI.QMEChart;

namespace ObnoTo.WebUI.Expand.QMEChart
{
    public class QMEChartGroup
    {
    }
}
