/*
 * Four settings, all strings, including Max.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// funnel   漏斗图
    /// </summary>
    public class QMECFunnel
    {
        /// <summary>
        /// No numeric checks happen on any of these four values.
        /// </summary>
        public string X { get; set; }
        public string Width { get; set; }
        public string FunnelAlign { get; set; }
        public string Max { get; set; }
    }
}
