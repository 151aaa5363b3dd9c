namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// 坐标轴指示器
    /// </summary>
    public class QMECAxisPointer
    {
        /// <summary>
        /// 类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Show is a plain bool, so an unset pointer has Show false.
        /// </summary>
        public bool Show { get; set; }

        public QMECLineStyle LineStyle { get; set; }
    }
}
