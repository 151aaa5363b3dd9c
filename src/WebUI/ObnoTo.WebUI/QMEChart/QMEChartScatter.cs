namespace ObnoTo.WebUI.QMEChart
{
    /// <summary>
    /// Scatter chart model that adds a scatter type string to the shared base.
    /// </summary>
    public class QMEChartScatter:QMEChartBase
    {
        public string ScatterType { get; set; }
    }
}
