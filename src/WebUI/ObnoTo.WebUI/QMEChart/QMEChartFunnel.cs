/*
 * Funnel chart model that adds a funnel type string to the shared base.
 */
namespace ObnoTo.WebUI.QMEChart
{
    public class QMEChartFunnel: QMEChartBase
    {
        public string FunnelType { get; set; }
    }
}
