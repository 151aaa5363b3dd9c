namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// 饼图和图柱图组合数据实体
    /// </summary>
    public class QMECOption
    {
        /// <summary>
        /// 漏斗数据实体
        /// </summary>
        public QMECFunnel Funnel { get; set; }
    }
}
